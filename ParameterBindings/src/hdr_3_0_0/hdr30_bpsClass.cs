/*
 * Binds the hdr30_bps node of a pipeline to the hdr30 section wrappers and records whether binding
 * succeeded.
 */
using hdr_3_0_0;

namespace hdr_3_0_0 {
    
    /// <summary>
    ///A class representing the hdr30_bps_Class module type.
    ///</summary>
    public class hdr30_bpsClass : chromatix_hdr30TypeClass {
        new public const ushort MAJOR=3;
        new public const ushort MINOR=0;
        new public const ushort PATCH=0;
        private bool m_valid;
        public hdr30_bpsClass( RalnoZa.ParameterSet pipeline) : 
                base( null) {
            m_valid = true;
            try {
                Parameter = pipeline["hdr30_bps"];
            }
            catch {
                // Any exception, from the pipeline lookup or from Initialize, clears Valid; check
                // Valid before using the sections.
                m_valid = false;
            }
        }
        public bool Valid {
            get { return m_valid; }
        }
    }
}
