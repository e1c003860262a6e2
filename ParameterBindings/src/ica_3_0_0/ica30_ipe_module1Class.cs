/*
 * Binds the pipeline entry named ica30_ipe_module1 to the section layout of its base class. The
 * base is built unbound, and the lookup plus the Parameter assignment, which builds every section
 * wrapper, run inside a try. Any exception sets Valid to false instead of propagating.
 */
namespace ica_3_0_0
{
    using ica_2_0_0;
    using ispglobalelements;
    
    
    public class ica30_ipe_module1Class : chromatix_ica30TypeClass
    {
        /// <summary>
        /// Being const, these values are compiled into calling code.
        /// </summary>
        new public const ushort MAJOR = 3;
        new public const ushort MINOR = 0;
        new public const ushort PATCH = 0;

        private bool m_valid;
        
        public ica30_ipe_module1Class(RalnoZa.ParameterSet pipeline) : 
                base(null)
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["ica30_ipe_module1"];
            }
            catch
            {
                m_valid = false;
                return;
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
