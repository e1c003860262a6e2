/*
 * Binds the bpcabf41_ope entry of a parameter set to the inherited typed wrapper and records
 * whether the binding succeeded.
 */
using RalnoZa;
using System.Xml.Serialization;

namespace bpcabf_4_1_0
{
    public class bpcabf41_opeClass : chromatix_bpcabf41TypeClass
    {

        public const ushort MAJOR = 4;
        public const ushort MINOR = 1;
        public const ushort PATCH = 0;

        private bool m_valid = false;

        public bpcabf41_opeClass(ParameterSet pipeline) : base()
        {
            m_valid = true;
            // Any exception from the lookup or from binding leaves Valid false, including a null
            // result, because Initialize then throws when it dereferences it.
            try
            {
                Parameter = pipeline["bpcabf41_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }

        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
