using RalnoZa;

namespace ColorCorrection
{
    /// <summary>
    /// Version 1.2.0 accessor: the matrix is the c table of the region (cc12_rgn_data).
    /// </summary>
    class CC120 : ParameterBase
    {
        cc_1_2_0.cc12_rgn_dataTypeClass m_rgn_data;

        public CC120(Parameter p)
        {
            m_rgn_data = new cc_1_2_0.cc12_rgn_dataTypeClass(p);
        }

        public Parameter GetCCMParameter(int index)
        {
            return m_rgn_data.c_tab.c.Parameter[index];
        }
    }
}
