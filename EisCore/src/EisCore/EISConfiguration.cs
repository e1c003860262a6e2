/*
 * Holds the EIS tool settings (tool paths, logs, video, frame offset, frame count, error
 * threshold) as an XML document tied to a schema. The schema and default XML come from embedded
 * resources loaded once in the static constructor and shared by every instance.
 */
using DataModel;
using DataModel.ISPCode;
using DataModel.Xml;
using DataModel.Xsd;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace EisCore
{
    public class EISConfiguration : LdcBaseCore.LDCConfiguration
    {
        #region Static Fields

        private static XsdSchema DataSchema { get; }
        private static string XmlBaseContent { get; }

        #endregion

        #region Fields

        /// <summary>
        /// Each accessor looks up the first child node of that name; if the node has another
        /// wrapper type, the as-cast gives null.
        /// </summary>
        public XmlWrapperBool UseVideoFastConverter => Node["UseVideoFastConverter", 0] as XmlWrapperBool;
        public XmlWrapperString ConfigurationFile => Node["ConfigurationFile", 0] as XmlWrapperString;
        public XmlWrapperString FFMpegFile => Node["FFMpegFile", 0] as XmlWrapperString;
        public XmlWrapperString GyroLog => Node["GyroLog", 0] as XmlWrapperString;
        public XmlWrapperString FrameLog => Node["FrameLog", 0] as XmlWrapperString;
        public XmlWrapperString OisLog => Node["OisLog", 0] as XmlWrapperString;
        public XmlWrapperString CalibrateVideo => Node["CalibrateVideo", 0] as XmlWrapperString;
        public XmlWrapperFix FrameOffset => Node["FrameOffset", 0] as XmlWrapperFix;
        public XmlWrapperBool FrameOffsetAutoDetect => Node["FrameOffsetAutoDetect", 0] as XmlWrapperBool;
        public XmlWrapperFix NumOfFrames => Node["NumOfFrames", 0] as XmlWrapperFix;
        public XmlWrapperDouble ErrorThreshold => Node["ErrorThreshold", 0] as XmlWrapperDouble;
        #endregion

        #region Constructors

        static EISConfiguration()
        {
            var schemaFile = new FileInfo(Path.Combine(ModelManager.AppPath, "EISConfiguration.xsd"));
            var assembly = Assembly.GetAssembly(typeof(EISConfiguration));
            var resourceXsd = ModelManager.CopyResourceToString("EIS.Core.EISConfiguration.xsd", assembly);
            // If the resource is not found under the first name, the second name is tried; both
            // refer to EISConfiguration.xsd.
            if (resourceXsd == null) // if needed
            {
                resourceXsd = ModelManager.CopyResourceToString("EisCore.EISConfiguration.xsd", assembly);
            }

            // schemaFile names EISConfiguration.xsd in the application folder, while the schema
            // contents come from the embedded resource parsed here.
            DataSchema = new XsdSchema(XDocument.Parse(resourceXsd), schemaFile, null);


            XmlBaseContent = ModelManager.CopyResourceToString("EIS.Core.EISConfiguration.xml", assembly);
            if (XmlBaseContent == null) // if needed
            {
                XmlBaseContent = ModelManager.CopyResourceToString("EisCore.EISConfiguration.xml", assembly);
            }

        }

        /// <summary>
        /// Each instance is bound to the given EIS model; the loader can pass null here when the
        /// model is of another type.
        /// </summary>
        public EISConfiguration(EISISPModel eisCore) : base(DataSchema, XmlBaseContent, eisCore)
        {
        }

        #endregion
    }
}
