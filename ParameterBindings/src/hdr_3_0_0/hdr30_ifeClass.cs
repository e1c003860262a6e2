/*
 * Binds the pipeline's hdr30_ife node as an hdr30 wrapper; any exception during the lookup or
 * binding is caught and reported through Valid.
 */
using hdr_3_0_0;

namespace hdr_3_0_0 {
    
    /// <summary>
    ///A class representing the hdr30_ife_Class module type.
    ///</summary>
    public class hdr30_ifeClass : chromatix_hdr30TypeClass {
        new public const ushort MAJOR=3;
        new public const ushort MINOR=0;
        new public const ushort PATCH=0;
        private bool m_valid;
        public hdr30_ifeClass( RalnoZa.ParameterSet pipeline) : 
                base( null) {
            m_valid = true;
            try {
                Parameter = pipeline["hdr30_ife"];
            }
            catch {
                // Valid is false here even if the lookup succeeded and Initialize failed partway
                // through.
                m_valid = false;
            }
        }
        public bool Valid {
            get { return m_valid; }
        }
    }
}
