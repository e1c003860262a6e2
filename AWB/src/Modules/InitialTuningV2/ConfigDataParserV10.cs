/*
 * Parses and validates version 1.0 configuration files on top of ConfigDataParserBase.
 * ParseConfigDataFile runs the base section parsers in a fixed order, with the plottable list last
 * because it filters the parsed points. ValidateConfigDataFile checks the file against an embedded
 * XSD, runs the index-point and description checks only if that found nothing, and throws one
 * exception carrying every collected message.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    public class ConfigDataParserV10 : ConfigDataParserBase
    {

        /// <summary>
        /// Without a path no validation runs, because the schema reader opens the file itself.
        /// </summary>
        public ConfigDataParserV10(XmlDocument doc, RalnoZa.Parameter parameter, string filePath = null) : base(doc, parameter)
        {
            if (filePath != null)
            {
                ConfigDataFilePath = filePath;
                ValidateConfigDataFile();
            }
        }

        private string ConfigDataFilePath { get; set; }

        public override Version GetVersion()
        {
            return new Version() { Major = 1, Minor = 0 };
        }

        public override void ParseConfigDataFile()
        {
            ParseProjectPath();
            ParseSourceData();
            ParseDistanceConfigData();
            ParseLuxConfigData();
            ParsePointsConfigData();
            ParsePlottablePointsConfigData();
        }

        public override void ValidateConfigDataFile()
        {
            // Cleared first so the result reflects only this run.
            ConfigDataFileParsingErrors = new List<string>();
            var xsdStream =
                XmlReader.Create(GetType().Assembly.GetManifestResourceStream(Constants.XSDPathVersion10));
            var settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += ValidationEventHandler;
            settings.Schemas.Add("", xsdStream);
            // Reads the file at ConfigDataFilePath, not the in-memory document, to its end; each
            // schema error or warning reaches ValidationEventHandler instead of throwing.
            var reader = XmlReader.Create(ConfigDataFilePath, settings);
            while (reader.Read()) ;
            reader.Close();
            // Index and description checks run only when the schema pass recorded nothing.
            if (ConfigDataFileParsingErrors.Count == 0)
            {
                AreIndexPointsValid();
                ValidateAllDescriptions();
            }

            if (ConfigDataFileParsingErrors.Count > 0)
            {
                // The collected messages travel in the exception's Data under "Errors".
                throw new ConfigDataFileValidationException("Check for validation errors in the 'Validate Configuration Data' tab")
                {
                    Data = { { "Errors", ConfigDataFileParsingErrors } }
                };
            }
        }
    }
}
