/*
 * Binds chromatix_gtm11TypeClass to the "gtm11_ife" entry of a parameter set; Valid is false when
 * that lookup or the binding throws, and true otherwise.
 */
namespace gtm_1_1_0
{
    public class gtm11_ifeClass : gtm_1_1_0.chromatix_gtm11TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        bool m_valid;
        public gtm11_ifeClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            this.m_valid = true;
            try
            {
                this.Parameter = pipeline["gtm11_ife"];
            }
            catch
            {
                this.m_valid = false;
            }
        }
        public bool Valid { get { return this.m_valid; } }
    }
}
