/*
 * Binds the cvp10_ipe entry of a pipeline to the chromatix_cvp10TypeClass view and records whether
 * that binding succeeded.
 */
using RalnoZa;
using cvp_1_0_0;

namespace cvp_1_0_0
{
    public class cvp10_ipeClass : chromatix_cvp10TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;

        public cvp10_ipeClass(ParameterSet pipeline)
          : base((Parameter)null)
        {
            this.m_valid = true;
            try
            {
                this.Parameter = pipeline["cvp10_ipe"];
            }
            catch
            {
                // Any exception, from the lookup or from building child wrappers, marks the object
                // invalid instead of propagating.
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
