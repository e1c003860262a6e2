/*
 * Adds grain_strength to the region data wrapper. It is read and written by name through the
 * m_parameter field that the other part of the class binds.
 */
using System.Drawing.Design;
using RalnoZa;

namespace gra_1_0_0
{
    public partial class gra10_rgn_dataTypeClass
    {

        public Parameter grain_strengthParameter { get { return m_parameter["grain_strength"]; } }
        public uint grain_strength
        {
            get { return (uint)grain_strengthParameter.Value; }
            set { grain_strengthParameter.Value =  value;}
        }

    }
}
