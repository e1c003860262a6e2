/*
 * Binds the abf34_ife entry of a ParameterSet to the inherited typed wrapper, and Valid reports
 * whether that lookup and binding ran without throwing.
 */
using RalnoZa;

namespace abf_3_4_0_ss
{
    public class abf34_ifeClass : chromatix_abf34TypeClass
    {
        public const ushort MAJOR = 3;
        public const ushort MINOR = 4;
        public const ushort PATCH = 0;

        private bool m_valid;

        public abf34_ifeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["abf34_ife"];
            }
            catch
            {
                // Any exception from the indexer or from the Initialize call behind the Parameter
                // setter ends up here.
                m_valid = false;
            }
        }

        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
