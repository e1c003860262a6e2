/*
 * Binds the "asf30_ipe" entry of a parameter set to the inherited accessor tree and records
 * whether that binding succeeded, so callers test Valid instead of catching an exception.
 */
using System;

namespace asf_3_0_0_ss
{
    public class asf30_ipeClass : chromatix_asf30TypeClass
    {
        public const UInt16 MAJOR = 3;
        public const UInt16 MINOR = 0;
        public const UInt16 PATCH = 0;

        private bool m_valid;

        public asf30_ipeClass(RalnoZa.ParameterSet pipeline)
            : base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["asf30_ipe"];
            }
            catch
            {
                // The catch covers both the lookup in the parameter set and the rebinding done by
                // the Parameter setter, so a failure in either step leaves the object invalid.
                m_valid = false;
            }
        }

        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
