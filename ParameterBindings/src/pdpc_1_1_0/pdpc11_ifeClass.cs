/*
 * Binds the pdpc 1.1 root wrapper to the pipeline entry named pdpc11_ife. Any exception from the
 * lookup or from binding marks the object not valid, and it may then be partly bound.
 */
using RalnoZa;
using ispglobalelements;

namespace pdpc_1_1_0
{
    public class pdpc11_ifeClass : chromatix_pdpc11TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 1;
        public const ushort PATCH = 0;

        public pdpc11_ifeClass(ParameterSet pipeline):base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["pdpc11_ife"];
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
