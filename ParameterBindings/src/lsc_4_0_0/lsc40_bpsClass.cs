namespace lsc_4_0_0
{
    using RalnoZa;

    public class lsc40_bpsClass : chromatix_lsc40TypeClass
    {
        /// <summary>Major value of the Chromatix version associated with the BPS LSC module.</summary>
        public const ushort MAJOR = 4;
        /// <summary>Minor value of the Chromatix version associated with the BPS LSC module.</summary>
        public const ushort MINOR = 0;
        /// <summary>Patch value of the Chromatix version associated with the BPS LSC module.</summary>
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
        public lsc40_bpsClass(ParameterSet pipeline)
            : base()
        { 
            // Assumed valid until binding fails. The flag is the only signal of failure, because
            // the constructor swallows the exception.
            m_valid = true;

            try
            {
                // The lookup and the whole child build run inside the try, so a failure anywhere
                // in the tree leaves a partly built object with Valid false.
                Parameter = pipeline["lsc40_bps"];
            }
            catch
            {
                // Every exception type is swallowed. Callers must check Valid before using any
                // child.
                m_valid = false;
            } // try-catch
        } // lsc40_bpsClass()
    } // lsc40_bpsClass
} // namespace
