/*
 * Builds the ANR configuration from an XSD schema and a base XML. Both are read once per process
 * from resources embedded in this assembly and shared by every instance through static properties.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using DataModel;
using DataModel.Xsd;
using AnrTfCore;
using DataModel.ISPCode;
using DataModel.Modules;

namespace AnrCore
{
    public class ANRConfiguration : ANRTFConfiguration
    {
        private static XsdSchema DataSchema { get; set; }
        private static string XmlBaseContent { get; set; }
        static ANRConfiguration()
        {
            FileInfo schemaFile = new FileInfo(Path.Combine(ModelManager.AppPath, "ANRConfiguration.xsd"));
            //Don't upgrade to Assembly.GetCallingAssembly(). ANRCore and TFCore have diffrent embeded resource locations 
            Assembly asm = Assembly.GetAssembly(typeof(ANRConfiguration));
            // The resource is looked up under the first name and, only when that returns null,
            // under the second; the XML below uses the same order.
            string schemaContent = ModelManager.CopyResourceToString("ANR.Core.ANRConfiguration.xsd", asm) ?? ModelManager.CopyResourceToString("AnrCore.ANRConfiguration.xsd", asm);
            DataSchema = new XsdSchema(XDocument.Parse(schemaContent), schemaFile, null);

            XmlBaseContent = ModelManager.CopyResourceToString("ANR.Core.ANRConfiguration.xml", asm) ?? ModelManager.CopyResourceToString("AnrCore.ANRConfiguration.xml", asm);
        }

        public ANRConfiguration(ANRISPModel anrCore)
            : base(DataSchema, XmlBaseContent, anrCore)
        { }
    }
}
