/*
 * Binds the "shdr10_sw" entry of a ParameterSet to the chromatix_shdr10TypeClass view and records
 * in Valid whether that binding succeeded.
 */
#pragma warning disable 1591
using RalnoZa;

namespace shdr_1_0_0
{
    /// <summary>
    /// Software from which the XSD is generated.
    /// </summary>
    [System.Serializable(), System.Xml.Serialization.XmlRoot("shdr10_sw")]
    public class shdr10_swClass : chromatix_shdr10TypeClass
    {
        #region Version number
        // Version number
        public const ushort MAJOR = 1; // Major number is specific to each component.
        /// <summary>
        /// Compile-time constants; together with MAJOR they give the number 1.0.0, and callers get
        /// these values copied in when they are compiled.
        /// </summary>
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        #endregion

        /// <summary>
        /// Set to false only when the binding in the constructor throws.
        /// </summary>
        private bool m_valid;

        /// <summary>
        /// Passes null to the base constructor so that no binding happens there; the binding is
        /// done below through Parameter.
        /// </summary>
        public shdr10_swClass(ParameterSet pipeline)
            : base(null)
        {
            m_valid = true;
            // Any exception from the lookup, including a null pipeline, or from Initialize is
            // caught. In that case the sections may be partly built or still null, so callers
            // should check Valid before using them.
            try
            {
                Parameter = pipeline["shdr10_sw"];
            }
            catch
            {
                m_valid = false;
            }
        }

        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
#pragma warning restore 1591
