/*
 * Binds the pdpc 2.0 root wrapper, chromatix_pdpc20TypeClass, to the pipeline entry named
 * pdpc20_bps through the base Parameter setter; any exception leaves Valid false.
 */
using RalnoZa;
using globalelements;

namespace pdpc_2_0_0
{
    public class pdpc20_bpsClass : chromatix_pdpc20TypeClass
    {
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;

        public pdpc20_bpsClass(ParameterSet pipeline):base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["pdpc20_bps"];
            }
            catch
            {
                m_valid = false;
            }
        }

        public bool Valid { get { return m_valid; } }
        private bool m_valid;
    }
}
