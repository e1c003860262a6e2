/*
 * Loads an XML data file into an object through an XmlSerializer that a subclass supplies,
 * optionally checking the file against a schema first, and disposes of the loaded object. The
 * three-argument parseHeaderData runs validateHeaderSchema only when a schema name is given and
 * validation is requested, and stops if that fails. It then calls the one-argument overload, which
 * deserializes either the whole document or just the element named by m_moduleName. The result is
 * kept in m_xmlData, read through get_data and released by Dispose. Errors are written to the
 * console and returned as false instead of being thrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using T = System;

namespace XmlHeaderLibrary
{
    public abstract class BaseXmlHeader : T::IDisposable
    {
        /// <summary>
        /// Holds the last deserialized object; it is null until a parse succeeds and again after
        /// Dispose.
        /// </summary>
        protected System.Object m_xmlData;
        /// <summary>
        /// When non-null, deserialization starts at the first element with this name instead of at
        /// the document root.
        /// </summary>
        protected System.String m_moduleName;

        // Auxiliary Xml File Handler
        protected XmlSerializer m_xmlHandler;

        public BaseXmlHeader()
        {
            m_xmlData = null;
        }

        private void releaseData()
        {
            IDisposable disposableData;
            System.Object data = m_xmlData;
            if (data != null)
            {
                // Only objects implementing IDisposable are disposed, but the field is cleared in
                // every case.
                disposableData = data as IDisposable;
                if (disposableData != null)
                {
                    disposableData.Dispose();
                }
            }
            m_xmlData = null;
        }

        public Object get_data()
        {
            return m_xmlData;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool validateHeaderSchema(String schemaFileName, String dataFileName)
        {
            XmlReader xmlReader = null;

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add("", schemaFileName);
                settings.ValidationType = ValidationType.Schema;
                xmlReader = XmlReader.Create(dataFileName, settings);

                var eventHandler = new ValidationEventHandler(Module1.qr);

                // Parse the file.
                var doc = new XmlDocument();
                // The reader validates while it loads, and with no handler on the settings a
                // schema error throws here and is caught below.
                doc.Load(xmlReader);

                // Validate the document
                doc.Validate(eventHandler);
                // The reader is closed on success and then set to null, so the finally block does
                // not close it a second time.
                xmlReader.Close();
                settings = null;
                xmlReader = null;
                doc = null;
                eventHandler = null;
                return true;
            }
            catch (XmlSchemaValidationException ex)
            {
                Console.WriteLine("schemaFileName = " + schemaFileName +
                                    ", dataFileName = " + dataFileName + ", " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("schemaFileName = " + schemaFileName +
                                    ", dataFileName = " + dataFileName + ", " + ex.Message);
            }
            finally
            {
                // On the exception paths the reader is still open and gets closed here.
                if (xmlReader != null) xmlReader.Close();
            }

            // Reached only after an exception, so any schema or I/O failure yields false.
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool parseHeaderData(String dataFileName)
        {
            try
            {
                // With no serializer set, nothing is read, m_xmlData keeps its value, and the
                // method still returns true.
                if (m_xmlHandler != null)
                {
                    XmlReader xmlReader = XmlReader.Create(dataFileName);
                    if (m_moduleName != null)
                    {
                        // Moves the reader to the named element, and ReadSubtree limits the
                        // serializer to that element and its children.
                        xmlReader.ReadToFollowing(m_moduleName);
                        m_xmlData = m_xmlHandler.Deserialize(xmlReader.ReadSubtree());
                    }
                    else
                    {
                        m_xmlData = m_xmlHandler.Deserialize(xmlReader);
                    }
                    xmlReader.Close();
                }
                return true;
            }
            catch (System.InvalidOperationException ioe)
            {
                Console.WriteLine("parseHeaderData::Error: failed to deserialize xml file " +
                                    "with the exception message\n{0}", ioe);
                return false;
            }
            catch (System.FormatException fe)
            {
                Console.WriteLine("parseHeaderData::Error: failed to deserialize xml file " +
                                    "with the exception message\n{0}", fe);
                return false;
            }
            catch (System.Exception e)
            {
                Console.WriteLine("parseHeaderData::Error: failed to deserialize xml file " +
                                    "with the exception message\n{0}", e);
                return false;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool parseHeaderData(String schemaFileName, String dataFileName,
                                        [MarshalAs(UnmanagedType.U1)] bool bValidation)
        {
            bool flag;
            // A null schema name or a false flag skips validation and goes straight to
            // deserialization.
            if (schemaFileName != null && bValidation)
            {
                flag = validateHeaderSchema(schemaFileName, dataFileName);
                if (!flag)
                {
                    return flag;
                }
            }
            flag = parseHeaderData(dataFileName);
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool generateHeaderData(String dataFileName)
        {
            // The base version writes nothing and reports success; subclasses are expected to
            // override it.
            return true;
        }

        // Protected implementation of Dispose pattern. 
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Called with false, nothing is released, because the held object may already have
            // been finalized.
            if (disposing)
            {
                releaseData();
            }
        }
        //  Take yourself off the Finalization queue 
        //  to prevent finalization code for this object
        //  from executing a second time.

        public void Dispose()
        {
            Dispose(true);
            // Disposal is already finished, so the garbage collector need not run a finalizer for
            // this object.
            GC.SuppressFinalize(this);
        }
    }
}
