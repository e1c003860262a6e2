/*
 * Looks up the demosaic37_ife entry in a pipeline ParameterSet and binds it through the base
 * class, recording in Valid whether that worked.
 */
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_7_0
{
    public class demosaic37_ifeClass : chromatix_demosaic37TypeClass
    {
		public const ushort MAJOR = 3;
        public const ushort MINOR = 7;
        public const ushort PATCH = 0;

        bool m_valid;

		public demosaic37_ifeClass(RalnoZa.ParameterSet pipeline)
            : base ()
        {
			m_valid = true;
            try
            {
				Parameter = pipeline["demosaic37_ife"];
            }
            catch
            {
                // Any exception from the lookup or from binding lands here.
                m_valid = false;
            }
        }

		public bool Valid
        {
            get { return m_valid; }
        }
    }
}
