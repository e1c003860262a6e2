/*
 * Binds the ica20_ife_module2 entry of a parameter set to the inherited accessors; Valid shows
 * whether the lookup and binding finished without an exception.
 */
using RalnoZa;

namespace ica_2_0_0
{
    public class ica20_ife_module2Class : chromatix_ica20TypeClass
    {
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;

        private bool m_valid;

        public ica20_ife_module2Class(ParameterSet pipeline) : base(null)
        {
            // The flag starts true and is cleared only in the catch, so Valid is true exactly when
            // the assignment completed.
            m_valid = true;
            try
            {
                Parameter = pipeline["ica20_ife_module2"];
            }
            catch
            {
                m_valid = false;
            }
        }

        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
