/*
 * Binds the hdr23_ife entry of a pipeline parameter set to the chromatix_HDR23 wrapper and records
 * in Valid whether that binding finished without an exception.
 */
namespace hdr_2_3_0{
    using RalnoZa;
    /// <summary>
    ///Class to map to HDR23 in IFE pipeline
    /// </summary>
    public class hdr23_ifeClass : chromatix_hdr23TypeClass{
    
        public const ushort MAJOR = 2;

        public const ushort MINOR = 3;

        public const ushort PATCH = 0;
        private bool m_valid;
    
        public hdr23_ifeClass(ParameterSet pipeline) : 
                base()
        {
            this.m_valid = true;
            try
            {
                this.Parameter = pipeline["hdr23_ife"];
            }
            catch
            {
                // Any exception from the lookup or the base Initialize is swallowed here; sections
                // built before the throw stay assigned.
                this.m_valid = false;
            }
        }
        public bool Valid
        {
            get
            {
                return this.m_valid;
            }
        }
    }
}
