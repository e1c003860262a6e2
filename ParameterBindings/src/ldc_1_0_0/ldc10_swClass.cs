/*
 * Binds the chromatix_ldc10TypeClass tree to the ldc10_sw entry of a ParameterSet and records
 * whether that bind succeeded.
 */
namespace ldc_1_0_0
{
    using RalnoZa;

    public class ldc10_swClass : chromatix_ldc10TypeClass
    {
        public const ushort MAJOR = 3;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;

        public ldc10_swClass(ParameterSet pipeline) : base(null)
        {
            this.m_valid = true;
            try
            {
                base.Parameter = pipeline["ldc10_sw"];
            }
            catch
            {
                // Any exception from the lookup or from rebuilding the sections marks the object
                // invalid.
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
