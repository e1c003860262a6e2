/*
 * Schema and base XML for the TF configuration are loaded once per type in the static constructor,
 * then handed to ANRTFConfiguration for every instance.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Xml;
using DataModel.Xsd;
using DataModel.Modules;
using AnrTfCore;
using ChromatixFramework;
using RalnoZa;
using DataModel;

namespace TfCore
{
    public class TFConfiguration : ANRTFConfiguration
    {
        /// <summary>
        /// The static constructor runs before the first instance is created, so DataSchema and
        /// XmlBaseContent are already set when they are passed to the base.
        /// </summary>
        public TFConfiguration(TFISPModel tfCore) : base(DataSchema, XmlBaseContent, tfCore) { }

        private static XsdSchema DataSchema { get; }
        private static string XmlBaseContent { get; }

        static TFConfiguration()
        {
            // The schema is paired with a file path under the application folder; the text itself
            // comes from the embedded resource.
            var xsd_file = new FileInfo(Path.Combine(ModelManager.AppPath, "TFConfiguration.xsd"));

            var assemb = Assembly.GetAssembly(typeof(TFConfiguration));

            // Two resource names are tried in turn. The second is used when the first lookup
            // returns null.
            var schema_txt = ModelManager.CopyResourceToString("TF.Core.TFConfiguration.xsd", assemb) ??
                ModelManager.CopyResourceToString("TfCore.TFConfiguration.xsd", assemb);

            DataSchema = new XsdSchema(XDocument.Parse(schema_txt), xsd_file);
            // The base XML uses the same two-name fallback as the schema.
            XmlBaseContent = ModelManager.CopyResourceToString("TF.Core.TFConfiguration.xml", assemb) ??
                ModelManager.CopyResourceToString("TfCore.TFConfiguration.xml", assemb);
        }
    }
}
