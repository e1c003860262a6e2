/*
 * Builds the ICA configuration from a schema and a base XML document loaded once from resources
 * embedded in this assembly. The static constructor loads both, each time trying two resource
 * names, and every instance passes them with the ISP model to the LDC configuration base.
 */
using System.IO;
using System.Xml.Linq;
using System.Reflection;
using DataModel;
using DataModel.Modules;
using DataModel.Xml;
using DataModel.Xsd;
using LdcBaseCore;



namespace IcaCore
{
    #region ICAConfiguration

    /// <summary>
    /// Configuration schema file, and registry functionality
    /// </summary>
    public class ICAConfiguration : LDCConfiguration
    {
        /// <summary>Configuration schema</summary>
        private static XsdSchema DataSchema { get; }

        /// <summary>Base XML content</summary>
        private static string XmlBaseContent { get; }

        /// <summary>Static class constructor</summary>
        static ICAConfiguration()
        {
            // This file path is passed to XsdSchema along with the parsed schema; the schema
            // content itself comes from the embedded resource.
            var configSchemaPath = new FileInfo(Path.Combine(ModelManager.AppPath, "ICAConfiguration.xsd"));
            var executingAssembly = Assembly.GetAssembly(typeof(ICAConfiguration));
            var configContent = ModelManager.CopyResourceToString("ICA.Core.ICAConfiguration.xsd", executingAssembly);
            if (configContent == null)
            {
                // The second name is only tried when the first one is not found, so either project
                // namespace layout can supply the resource.
                configContent = ModelManager.CopyResourceToString("IcaCore.ICAConfiguration.xsd", executingAssembly);
            }
            DataSchema = new XsdSchema(XDocument.Parse(configContent), configSchemaPath, null);
            XmlBaseContent = ModelManager.CopyResourceToString("ICA.Core.ICAConfiguration.xml", executingAssembly);
            if (XmlBaseContent == null)
            {
                XmlBaseContent = ModelManager.CopyResourceToString("IcaCore.ICAConfiguration.xml", executingAssembly);
            }
        }

        /// <summary>Default ICAConfiguration Constructor</summary>
        public ICAConfiguration(ICAISPModel icaCore) : base(DataSchema, XmlBaseContent, icaCore)
        {
        }
    }

    #endregion
}
