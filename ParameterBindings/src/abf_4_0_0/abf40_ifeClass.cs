/*
 * Binds the "abf40_ife" node of a parameter set to the ABF 4.0 accessors inherited from
 * chromatix_abf40TypeClass, and Valid records whether that binding succeeded.
 */
using RalnoZa;

namespace abf_4_0_0
{
    public class abf40_ifeClass : chromatix_abf40TypeClass
    {
        public const ushort MAJOR = 4;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;

        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }

        private bool m_valid;

        public abf40_ifeClass(ParameterSet pipeline) : base()
        {
            m_valid = true;

            // Any exception from the lookup or from the inherited binding leaves Valid false.
            try
            {
                Parameter = pipeline["abf40_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }
    }
}
