/*
 * Same as lsc34_bpsClass but for the entry named lsc34_ife: Parameter is assigned inside try, and
 * any exception clears m_valid, which Valid exposes.
 */
namespace lsc_3_4_0_ss
{
    public class lsc34_ifeClass : chromatix_lsc34TypeClass
    {
        public const ushort MAJOR = 3;
        public const ushort MINOR = 4;
        public const ushort PATCH = 1;

        private bool m_valid;

        public lsc34_ifeClass(RalnoZa.ParameterSet pipeline)
          : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["lsc34_ife"];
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
