using RalnoZa;

namespace ColorCorrection
{
    /// <summary>
    /// Version 1.3.0 accessor: the matrix is the c table of the region (cc13_rgn_data).
    /// </summary>
    class CC130 : ParameterBase
    {
        cc_1_3_0.cc13_rgn_dataTypeClass m_rgn_data;

        public CC130(Parameter p)
        {
            m_rgn_data = new cc_1_3_0.cc13_rgn_dataTypeClass(p);
        }

        public Parameter GetCCMParameter(int index)
        {
            return m_rgn_data.c_tab.c.Parameter[index];
        }
    }
}
