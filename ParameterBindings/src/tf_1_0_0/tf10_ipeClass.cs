/*
 * Binds the "tf10_ipe" entry of a RalnoZa.ParameterSet through chromatix_tf10TypeClass and tags
 * the version as 1.0.0 with PipelineHeader attributes. Binding failures are caught and reported
 * through Valid instead of being thrown.
 */
namespace tf_1_0_0
{
    using RalnoZa;


    public class tf10_ipeClass : chromatix_tf10TypeClass
    {
        [PipelineHeader(PipelineVersionField.VERSION_MAJOR)]
        public const ushort MAJOR = 1;
        
        [PipelineHeader(PipelineVersionField.VERSION_MINOR)]
        public const ushort MINOR = 0;
        
        [PipelineHeader(PipelineVersionField.VERSION_PATCH)]
        public const ushort PATCH = 0;

        private bool m_valid;
        
        public tf10_ipeClass(ParameterSet pipeline) :
            base(null)
        {
            this.m_valid = true;
            try
            {
                // Any exception from the lookup or from Initialize makes Valid false; fields built
                // before the failure keep their new values.
                this.Parameter = pipeline["tf10_ipe"];
            }
            catch
            {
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
