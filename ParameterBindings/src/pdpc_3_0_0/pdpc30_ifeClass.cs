namespace pdpc_3_0_0
{
    using RalnoZa;

    /// <summary>
    /// Binds the pdpc30 tree to the pdpc30_ife entry of a pipeline. The version constants are
    /// 3.0.0.
    /// </summary>
    public class pdpc30_ifeClass : chromatix_pdpc30TypeClass
    {
        #region Constants

        /// <summary>
        /// This is a major class constant.
        /// </summary>
        public const ushort MAJOR = 3;

        /// <summary>
        /// This is a minor class constant.
        /// </summary>
        public const ushort MINOR = 0;

        /// <summary>
        /// This is a patch version class constant.
        /// </summary>
        public const ushort PATCH = 0;

        #endregion

        private bool m_valid;

        /// <summary>
        /// Initializes a new instance of the <see cref="pdpc30_ifeClass"/> class.
        /// </summary>
        public pdpc30_ifeClass(RalnoZa.ParameterSet pipeline)
        {
            // Starts out valid. A failed lookup or bind clears the flag instead of letting the
            // exception escape.
            m_valid = true;
            try
            {
                // Binding builds every nested wrapper, and an exception from any of them is caught
                // below.
                Parameter = pipeline["pdpc30_ife"];
            }
            catch
            {
                // When invalid, some fields may be unset or partly built, so Valid must be checked
                // before use.
                m_valid = false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="pdpc30_ifeClass"/> is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
