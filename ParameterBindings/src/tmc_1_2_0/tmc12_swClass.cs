/*
 * Binds the tmc12_sw entry of a parameter set to the version 1.2.0 wrapper, recording failure in
 * Valid instead of throwing.
 */
namespace tmc_1_2_0
{
    #region Root parameter class
    public class tmc12_swClass : chromatix_tmc12TypeClass
    {
        #region Version constants
        public const ushort MAJOR = 1;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;

        #endregion

        #region Private data members
        private bool m_valid;

        #endregion

        #region Constructors
        public tmc12_swClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            m_valid = true;

            try
            {
                // Any exception during lookup or binding is swallowed; when Valid is false,
                // sections may be null or partly built.
                Parameter = pipeline["tmc12_sw"];
            }
            catch
            {
                m_valid = false;
            }
        }

        #endregion

        #region Parameter field properties
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
        #endregion
    }
    #endregion
}
