/*
 * Binds the lenr10 wrapper tree to the pipeline set's lenr10_ipe entry and records whether that
 * bind completed.
 */
namespace lenr_1_0_0
{
    
    public class lenr10_ipeClass : chromatix_lenr10TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        
        private bool m_valid;
        
        public lenr10_ipeClass(RalnoZa.ParameterSet pipeline) : base()
        {
            m_valid = true;
            // Any exception from the lookup or the bind is caught and only clears Valid, so
            // callers must check Valid before using the sections.
            try
            {
                Parameter = pipeline["lenr10_ipe"];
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
