namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;
    using System.Xml.Schema;

    /// <summary>
    /// One XML document checked against its XSD schema, with the wrapper tree over its root
    /// element. The document is validated when it is opened, which also leaves on every node the
    /// schema information that the element checks of the wrappers need.
    /// </summary>
    public class XmlDataWrapperRoot
    {
        private static int s_lastID;
        private static int s_lastKey;

        private readonly XsdSchema m_schema;

        /// <summary>
        /// Identifies the document in the wrapper keys (see <see cref="XmlWrapper.FullKey"/>).
        /// </summary>
        public int ID { get; }

        /// <summary>
        /// The file the document is saved to; null for a document that has no file.
        /// </summary>
        public FileInfo FilePath { get; }

        public XDocument Document { get; private set; }

        /// <summary>
        /// Wrapper of the root element; null when the document could not be read.
        /// </summary>
        public XmlWrapper Node { get; private set; }

        /// <summary>
        /// The problems found when the document was opened with errors caught; empty otherwise.
        /// </summary>
        public string[] OpenErrors { get; private set; } = new string[0];

        internal string XsNs => m_schema.XsNs;

        /// <summary>
        /// Raised after a data leaf took a new value.
        /// </summary>
        public event Action<XmlWrapperData, string, object> ValueUpdated;

        /// <summary>
        /// A document already in memory, saved to folder\fileName (fileName null: not saved).
        /// With catchErrors, schema errors and wrapper errors are listed in OpenErrors; without,
        /// they throw.
        /// </summary>
        public XmlDataWrapperRoot(XDocument doc, string folder, string fileName, bool catchErrors, XsdSchema xsdSchema)
        {
            ID = Interlocked.Increment(ref s_lastID);
            m_schema = xsdSchema;
            FilePath = fileName == null ? null : new FileInfo(Path.Combine(folder, fileName));
            Open(doc, catchErrors);
        }

        /// <summary>
        /// A document read from file. With catchErrors a file that can't be read leaves Node null
        /// and its error in OpenErrors.
        /// </summary>
        public XmlDataWrapperRoot(FileInfo file, bool catchErrors, XsdSchema xsdSchema)
        {
            ID = Interlocked.Increment(ref s_lastID);
            m_schema = xsdSchema;
            FilePath = file;
            XDocument doc = null;
            try
            {
                doc = XDocument.Load(file.FullName);
            }
            catch (Exception e) when (catchErrors)
            {
                OpenErrors = new[] { $"{file.FullName}: {e.Message}" };
            }
            if (doc != null)
            {
                Open(doc, catchErrors);
            }
        }

        private void Open(XDocument doc, bool catchErrors)
        {
            Document = doc;
            var errors = new List<string>();
            string result = Validate(!catchErrors);
            if (result.Length > 0)
            {
                errors.Add(result);
            }

            try
            {
                string name = doc.Root.Name.ToString();
                Node = new XmlWrapper(doc.Root, null, this, m_schema.GetElement(name), m_schema.GetElementModel(name));
                Node.Load();
            }
            catch (Exception e) when (catchErrors)
            {
                errors.Add(e.Message);
            }
            OpenErrors = errors.ToArray();
        }

        /// <summary>
        /// Hands out the key of a new wrapper; keys are unique over all documents.
        /// </summary>
        internal int Add(XmlWrapper item)
        {
            return Interlocked.Increment(ref s_lastKey);
        }

        /// <summary>
        /// Checks the whole document against the schema and renews the schema information of its
        /// nodes. Returns the errors and warnings as lines, "" when valid; with throwOnError the
        /// first error throws instead.
        /// </summary>
        public string Validate(bool throwOnError)
        {
            var errors = new StringBuilder();
            Document.Validate(m_schema.SchemaSet, (sender, e) =>
            {
                if (throwOnError && e.Severity == XmlSeverityType.Error)
                {
                    throw new XmlSchemaValidationException($"{FilePath?.FullName}: {e.Message}", e.Exception);
                }
                errors.AppendLine(e.Message);
            }, true);
            return errors.ToString();
        }

        internal void OnValueUpdatedSuccess(XmlWrapperData sender, string oldValue, string newValue)
        {
            ValueUpdated?.Invoke(sender, oldValue, newValue);
        }

        /// <summary>
        /// A refused change: the old value was kept; the reason goes to the log.
        /// </summary>
        internal void OnValueUpdatedFail(XmlWrapper sender, string oldValue, string newValue, string error)
        {
            ModelManager.PrintLog($"Error: {sender.GetPath()} in {FilePath?.FullName}: \"{newValue}\" refused, \"{oldValue}\" kept. {error}");
        }

        /// <summary>
        /// Commits the pending changes of the wrappers and writes the document to its file when
        /// there were any, or always with force. Returns true when the file was written.
        /// </summary>
        public virtual bool Save(bool force = false)
        {
            bool changed = Node != null && Node.Save();
            bool write = (changed || force) && FilePath != null && Document != null;
            if (write)
            {
                FilePath.Directory.Create();
                Document.Save(FilePath.FullName);
                FilePath.Refresh();
            }
            return write;
        }

        /// <summary>
        /// Writes the whole document, as it is now, to file.
        /// </summary>
        internal void SaveBackup(FileInfo file)
        {
            file.Directory.Create();
            Document.Save(file.FullName);
        }

        public override string ToString()
        {
            return FilePath?.FullName ?? Document?.Root?.Name.ToString();
        }
    }
}
