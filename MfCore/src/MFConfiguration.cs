/*
 * Builds the MF configuration from an XSD schema and a base XML document embedded as resources in
 * this assembly. The static constructor loads both once, and every instance then passes them to
 * the base class along with its owning model.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using DataModel;
using DataModel.Modules;
using DataModel.Xsd;

namespace MfCore
{
    public class MFConfiguration : ISPConfiguration
    {
        private static XsdSchema DataSchema { get; }
        private static string XmlBaseContent { get; }
        static MFConfiguration()
        {
            // The schema text comes from the embedded resource, not from this file; the path is
            // only handed to XsdSchema.
            FileInfo schemaPath = new FileInfo(Path.Combine(ModelManager.AppPath, "MFConfiguration.xsd"));
            Assembly assembly = Assembly.GetAssembly(typeof(MFConfiguration));

            DataSchema = new XsdSchema(XDocument.Parse(ModelManager.CopyResourceToString($"MfCore.MFConfiguration.xsd", assembly)), schemaPath, null);
            XmlBaseContent = ModelManager.CopyResourceToString($"MfCore.MFConfiguration.xml", assembly);
        }

        /// <summary>
        /// Each instance reuses the shared static schema and base XML.
        /// </summary>
        public MFConfiguration(MFISPModel mfCore) : base(DataSchema, XmlBaseContent, mfCore) { }
    }

}
