/*
 * Binds the sce11_ipe entry of a ParameterSet to the chromatix_sce11 layout; any exception during
 * lookup or initialisation is swallowed and reported through Valid as false.
 */
using RalnoZa;

namespace sce_1_1_0 {

    public class sce11_ipeClass : chromatix_sce11TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 1;
        public const ushort PATCH = 0;

        private bool m_valid;
        
        public sce11_ipeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["sce11_ipe"];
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
