/*
 * Binds the base wrapper to the pipeline entry named cac22_ipe and reports through Valid whether
 * that succeeded.
 */
namespace cac_2_2_0
{
    using RalnoZa;

    public class cac22_ipeClass : chromatix_cac22TypeClass
    {
        public const ushort MAJOR = 2;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;
        private bool m_valid;

        public cac22_ipeClass(ParameterSet pipeline) : base(null)
        {
            this.m_valid = true;
            // Any exception from the lookup, the cast or child construction clears Valid; the base
            // may already be partly bound by then.
            try
            {
                base.Parameter = (RalnoZa.Parameter) pipeline["cac22_ipe"];
            }
            catch
            {
                this.m_valid = false;
            }
        }

        public bool Valid
        {
            get
            {
                return this.m_valid;
            }
        }
    }
}
