/*
 * Binds the same HNR10 section type under the hnr10_ipe pipeline entry, with version constants and
 * a Valid flag that is false when the constructor's lookup or binding threw.
 */
namespace hnr_1_0_0 {
    public class hnr10_ipeClass : chromatix_hnr10TypeClass {

        public const ushort MAJOR = 1;

        public const ushort MINOR = 0;

        public const ushort PATCH = 0;

        private bool m_valid;

        public hnr10_ipeClass(RalnoZa.ParameterSet pipeline) : base(null) {
            this.m_valid = true;
            try {
                this.Parameter = pipeline["hnr10_ipe"];
            } catch {
                this.m_valid = false;
            }
        }

        public bool Valid {
            get {
                return this.m_valid;
            }
        }
    }
}
