/*
 * Binds the inherited section wrappers to the pipeline's "mf10_sw" entry. Any exception from that
 * lookup or from binding is caught, and Valid then reports false.
 */
namespace mf_1_0_0 {
    public class mf10_swClass : chromatix_mf10TypeClass {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 1;

        private bool m_valid = true;
        public mf10_swClass(RalnoZa.ParameterSet pipeline) : base(null) {
            try {
                Parameter = pipeline["mf10_sw"];
            } catch {
                m_valid = false;
            }
        }

        public bool Valid {
            get { return m_valid; }
        }
    }
}
