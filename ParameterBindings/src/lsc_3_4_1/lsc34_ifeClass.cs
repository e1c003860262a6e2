/*
 * Binds the chromatix_lsc34TypeClass wrapper tree to the pipeline's "lsc34_ife" entry; any
 * exception from the lookup or from building the nested wrappers leaves Valid false instead of
 * escaping the constructor.
 */
using RalnoZa;

namespace lsc_3_4_1
{
    public class lsc34_ifeClass : chromatix_lsc34TypeClass
    {
        public const ushort MAJOR = 3;
        public const ushort MINOR = 4;
        public const ushort PATCH = 1;

        private bool m_valid;
        
        public lsc34_ifeClass(ParameterSet pipeline) : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["lsc34_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid { get { return m_valid; } }
    }
}
