/*
 * Two pipeline-specific bindings of the gtm10 type. Each looks up its own entry in a ParameterSet
 * ("gtm10_bps" or "gtm10_ife"), binds it, and records in Valid whether that succeeded. Both carry
 * the version constants 1, 0, 0.
 */
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public class gtm10_bpsClass : chromatix_gtm10TypeClass
    {

        /// <summary>
        /// The base constructor gets null, so it binds nothing. Binding happens through the
        /// Parameter setter, and any exception from the lookup or from building the children sets
        /// m_valid to false.
        /// </summary>
        public gtm10_bpsClass(ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["gtm10_bps"];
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

        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;
    }

    public class gtm10_ifeClass : chromatix_gtm10TypeClass
    {

        /// <summary>
        /// Same pattern as gtm10_bpsClass, but keyed on "gtm10_ife".
        /// </summary>
        public gtm10_ifeClass(ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["gtm10_ife"];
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

        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;
    }
}
