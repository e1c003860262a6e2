namespace pdpc_3_0_0
{
    using RalnoZa;

    /// <summary>
    /// Binds the pdpc30 tree to the pdpc30_bps entry of a pipeline. The version constants are
    /// 3.0.0.
    /// </summary>
    public class pdpc30_bpsClass : chromatix_pdpc30TypeClass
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
        /// Initializes a new instance of the <see cref="pdpc30_bpsClass"/> class.
        /// </summary>
        public pdpc30_bpsClass(RalnoZa.ParameterSet pipeline)
        {
            // Starts out valid. Any failure while looking up or binding the node marks the
            // instance invalid instead of throwing.
            m_valid = true;
            try
            {
                // Binding runs the whole Initialize chain, so an exception anywhere in it,
                // including in nested wrappers, is also caught.
                Parameter = pipeline["pdpc30_bps"];
            }
            catch
            {
                // When invalid, the wrapper may be partly bound, so its members should not be
                // used.
                m_valid = false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="pdpc30_bpsClass"/> is valid.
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
