/*
 * Binds the "bds10_tfe" entry of a parameter set to the chromatix_bds10TypeClass view, and reports
 * through Valid any exception thrown by the lookup or the binding instead of letting it escape.
 */
namespace bds_1_0
{
    public class bds10_tfeClass : bds_1_0.chromatix_bds10TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;

        bool m_valid;

        /// <summary>
        /// The base constructor gets null, so it skips binding; binding then runs through the
        /// Parameter setter inside the try block.
        /// </summary>
        public bds10_tfeClass(RalnoZa.ParameterSet pipeline) :
            base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["bds10_tfe"];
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
