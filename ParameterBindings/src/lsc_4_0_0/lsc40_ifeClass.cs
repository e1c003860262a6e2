namespace lsc_4_0_0
{
    using RalnoZa;

    public class lsc40_ifeClass : chromatix_lsc40TypeClass
    {
        /// <summary>Major value of the Chromatix version associated with the IFE LSC module.</summary>
        public const ushort MAJOR = 4;
        /// <summary>Minor value of the Chromatix version associated with the IFE LSC module.</summary>
        public const ushort MINOR = 0;
        /// <summary>Patch value of the Chromatix version associated with the IFE LSC module.</summary>
        public const ushort PATCH = 0;

        /// <summary>Checks whether the LSC object has been correctly initialized.</summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            } // get
        } // Valid

        /// <summary>Indicates if the object has been initialized correctly.</summary>
        private bool m_valid;

        /// <summary>Initializes the class instance around the given Pipeline.</summary>
        public lsc40_ifeClass(ParameterSet pipeline)
            : base()
        { 
            // Assumed valid until binding fails. A failure is reported only through Valid, never
            // thrown.
            m_valid = true;

            try
            {
                // Any failure while looking up or building the tree lands in the catch, which may
                // leave the children partly initialised.
                Parameter = pipeline["lsc40_ife"];
            }
            catch
            {
                // All exceptions are absorbed here, so Valid must be checked before any use.
                m_valid = false;
            } // try-catch
        } // lsc40_ifeClass()
    } // lsc40_ifeClass
} // namespace
