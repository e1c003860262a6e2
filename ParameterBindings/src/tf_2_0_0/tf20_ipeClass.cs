/*
 * Binds the "tf20_ipe" entry of a pipeline parameter set to the tf20 wrapper, and Valid reports
 * whether that binding succeeded.
 */
namespace tf_2_0_0
{
    public class tf20_ipeClass : chromatix_tf20TypeClass
    {
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;
        public tf20_ipeClass(RalnoZa.ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            try
            {
                // Any exception here, including a null entry failing inside Initialize, leaves
                // Valid false.
                this.Parameter = pipeline["tf20_ipe"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get {return this.m_valid;}
        }
    }
}
