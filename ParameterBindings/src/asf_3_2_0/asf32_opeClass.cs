/*
 * Binds the "asf32_ope" entry of a ParameterSet to the typed ASF wrapper, and reports through
 * Valid whether that lookup and the wrapper's setup succeeded.
 */
using RalnoZa;

namespace asf_3_2_0
{
    #region Class asf32_opeClass

    public class asf32_opeClass : chromatix_asf32TypeClass
    {
        public const ushort MAJOR = 3;
        public const ushort MINOR = 2;
        public const ushort PATCH = 0;
        private bool m_valid;

        public asf32_opeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            // Any exception, from the lookup or from Initialize, clears m_valid.
            try
            {
                Parameter = pipeline["asf32_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid { get { return m_valid; } }
    }

    #endregion

}
