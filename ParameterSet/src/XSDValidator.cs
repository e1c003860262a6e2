using System;
using System.Xml;
using System.Xml.Schema;

namespace RalnoZa
{
    /// <summary>
    /// Checks that a parameter schema file is a valid XML schema: it is read and compiled with its
    /// includes, and every problem found is added to the error list.
    /// </summary>
    public class XSDValidator
    {
        public bool Validate(string file, ErrorList errors)
        {
            int count = errors.Count;
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.ValidationEventHandler += (sender, e) =>
                errors.Add(file, (e.Severity == XmlSeverityType.Warning) ? ErrorEntry.ErrorType.Warning : ErrorEntry.ErrorType.Error,
                    "XSD Validation", e.Message + " (line " + e.Exception?.LineNumber + ")");
            try
            {
                using (XmlReader reader = XmlReader.Create(file))
                    schemas.Add(null, reader);
                schemas.Compile();
            }
            catch (Exception ex)
            {
                errors.Add(file, ErrorEntry.ErrorType.Error, "XSD Validation", ex.Message);
            }
            return errors.Count == count;
        }
    }
}
