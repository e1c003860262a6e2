/*
 * Binds the ltm15_ope entry of a pipeline parameter set to the typed tree and records whether that
 * binding succeeded.
 */
namespace ltm_1_5_0
{
    using RalnoZa;

    public class ltm15_opeClass : chromatix_ltm15TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 5;
        public const ushort PATCH = 0;

        private bool m_valid;

        public ltm15_opeClass(ParameterSet pipeline) : base()
        {
            m_valid = true;

            // Any exception while binding clears Valid.
            try
            {
                Parameter = pipeline["ltm15_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }

        public bool Valid { get { return m_valid; } }
    }
}
