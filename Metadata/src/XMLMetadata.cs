using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace RalnoZa
{
    /// <summary>
    /// Metadata written as an XML document: the AWB simulation's debug data (format XML) and the
    /// AWB statistics images (AWBStats, AWBBayerGridStats). The root element names the format (XML
    /// when it names none); each Section is one section, each Field a value or a structure of
    /// fields, each Item an element of an array, and values are written in the invariant culture:
    ///   &lt;XMLMetadata Format="XML"&gt;
    ///     &lt;Section Name="AWB LuxIndex" Value="231.5"/&gt;
    ///     &lt;Section Name="AWB CurFrameDecision"&gt;
    ///       &lt;Item&gt;&lt;Field Name="Point"&gt;&lt;Field Name="R/G Ratio" Value="0.72"/&gt;&lt;Field Name="B/G Ratio" Value="0.61"/&gt;&lt;/Field&gt;
    ///             &lt;Field Name="CCT" Value="5120"/&gt;&lt;/Item&gt;
    ///     &lt;/Section&gt;
    ///   &lt;/XMLMetadata&gt;
    /// The document is a buffer of its own, or carried by a JPEG in the application segment that
    /// starts with it and the segments after it.
    /// </summary>
    [Serializable]
    public class XMLMetadata : CloneBase<XMLMetadata>, IMetadata
    {
        private List<MetadataObject> m_sections = new List<MetadataObject>();
        private byte[] m_buffer;
        private bool m_valid;
        private MetadataFormat m_format = MetadataFormat.XML;

        static public string NodeName
        {
            get
            {
                return "XMLMetadata";
            }
        }

        public MetadataFormat Format { get { return m_format; } }

        public string BlockTag { get { return NodeName; } }

        public byte Major { get { return 0; } }
        public byte Minor { get { return 0; } }
        public UInt16 Patch { get { return 0; } }
        public UInt16 SWMajor { get { return 0; } }
        public UInt16 SWMinor { get { return 0; } }
        public UInt32 SWPatch { get { return 0; } }

        public bool Valid { get { return m_valid; } }

        public bool Error { get { return false; } }

        public byte[] Buffer { get { return m_buffer; } }

        public MetadataObject[] Sections { get { return m_sections.ToArray(); } }

        public int Count { get { return m_sections.Count; } }

        public MetadataObject this[int index] { get { return m_sections[index]; } }

        public MetadataObject this[string path]
        {
            get
            {
                MetadataObject mdo = Find(path);
                if (mdo == null)
                    throw new KeyNotFoundException("Path: \"" + path + "\" not found in Metadata");
                return mdo;
            }
        }

        /// <summary>
        /// Path form is "Section[i][j].Field.Field", as for Spectra metadata.
        /// </summary>
        public MetadataObject Find(string path)
        {
            string[] names = path.Split('.');
            string[] parts = names[0].Split(new char[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
            MetadataObject mdo = (parts.Length > 0) ? m_sections.Find(x => x.Name == parts[0]) : null;

            for (int i = 1; mdo != null && i < parts.Length; i++)
                mdo = mdo.FindName("[" + parts[i] + "]");

            if (mdo != null && names.Length > 1)
                mdo = mdo.Find(MetadataObject.SubJoin(".", names, 1));

            return mdo;
        }

        /// <summary>
        /// The displays made for any metadata type whose section and condition hold here.
        /// </summary>
        public MetadataDisplay[] Displays
        {
            get
            {
                List<MetadataDisplay> displays = new List<MetadataDisplay>();

                foreach (MetadataDisplay md in MetadataManager.Instance.GetDisplays(MetadataDisplayObject.MetadataTypes.Any))
                {
                    if (md.MetadataType != MetadataDisplayObject.MetadataTypes.Any)
                        continue;
                    MetadataDisplay mdi = (MetadataDisplay)md.Clone(md.Parent);
                    mdi.Metadata = this;
                    if (((mdi.SectionStr == null) || (mdi.Section != null)) && mdi.Condition)
                        displays.Add(mdi);
                }

                return displays.ToArray();
            }
        }

        public bool Validate(Stream stream, bool ignoreVersion = false)
        {
            bool valid = (stream != null) && (GetRoot(FindDocument(stream)) != null);

            if (stream != null)
                stream.Position = 0;

            return valid;
        }

        public bool Parse(Stream stream, bool ignoreVersion = false)
        {
            m_valid = false;
            m_sections.Clear();
            m_buffer = (stream != null) ? FindDocument(stream) : null;

            XmlElement root = GetRoot(m_buffer);
            if (root != null)
            {
                m_format = Utilities.GetAttribute<string, MetadataFormat>("Format", root, MetadataFormat.XML);
                if (m_format < MetadataFormat.XML)
                    m_format = MetadataFormat.XML;

                foreach (XmlElement node in root.ChildNodes.OfType<XmlElement>().Where(x => x.Name == "Section"))
                    m_sections.Add(CreateObject(node, Utilities.GetAttribute<string>("Name", node)));

                m_valid = true;
            }

            return m_valid;
        }

        /// <summary>
        /// A Section or Field with Field children is a structure, one with Item children an array
        /// (its elements named [0], [1], ...), any other a value.
        /// </summary>
        private MetadataObject CreateObject(XmlElement node, string name)
        {
            List<XmlElement> children = node.ChildNodes.OfType<XmlElement>().ToList();
            bool isArray = children.Count > 0 && children.All(x => x.Name == "Item");
            MetadataObject.ObjectType type = MetadataObject.ObjectType.Structure;
            object value = null;

            if (children.Count == 0)
                value = GetValue(Utilities.GetAttribute<string>("Value", node), out type);

            MetadataObject mdo = new MetadataObject(this, 0, name, Utilities.GetAttribute<string>("Description", node), null, type, null, isArray, value);

            for (int i = 0; i < children.Count; i++)
                mdo.Add(CreateObject(children[i], isArray ? "[" + i + "]" : Utilities.GetAttribute<string>("Name", children[i])));

            return mdo;
        }

        /// <summary>
        /// Whole numbers read as int (long beyond its range), other numbers as double, then true
        /// and false, else the text itself.
        /// </summary>
        private static object GetValue(string text, out MetadataObject.ObjectType type)
        {
            long whole;
            double number;
            bool flag;

            if (text == null)
            {
                type = MetadataObject.ObjectType.Unknown;
                return null;
            }
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
            {
                bool isInt = whole >= int.MinValue && whole <= int.MaxValue;
                type = isInt ? MetadataObject.ObjectType.Int : MetadataObject.ObjectType.Long;
                return isInt ? (object)(int)whole : whole;
            }
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                type = MetadataObject.ObjectType.Double;
                return number;
            }
            if (bool.TryParse(text, out flag))
            {
                type = MetadataObject.ObjectType.Boolean;
                return flag;
            }
            type = MetadataObject.ObjectType.String;
            return text;
        }

        /// <summary>
        /// The bytes of the document: the whole stream, or for a JPEG the first application segment
        /// that starts like an XML document joined with the segments after it until the document is
        /// whole.
        /// </summary>
        private static byte[] FindDocument(Stream stream)
        {
            byte[] document = null;
            byte[] head = new byte[2];

            stream.Position = 0;
            stream.Read(head, 0, 2);
            stream.Position = 0;

            if (head[0] == 0xFF && head[1] == 0xD8)
            {
                byte[] block;
                while ((document == null || GetRoot(document) == null) && (block = EXIFUtils.GetNextBlock(stream)) != null)
                {
                    if (document != null)
                        document = document.Concat(block).ToArray();
                    else if (StartsDocument(block))
                        document = block;
                }
            }
            else
            {
                document = new byte[stream.Length];
                stream.Read(document, 0, document.Length);
            }

            return document;
        }

        private static bool StartsDocument(byte[] buffer)
        {
            int i = (buffer.Length >= 3 && buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF) ? 3 : 0;
            while (i < buffer.Length && char.IsWhiteSpace((char)buffer[i]))
                i++;
            return i < buffer.Length && buffer[i] == '<';
        }

        /// <summary>
        /// The root element when the buffer holds a whole document whose root is NodeName; else
        /// null.
        /// </summary>
        private static XmlElement GetRoot(byte[] buffer)
        {
            if (buffer == null || !StartsDocument(buffer))
                return null;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                using (MemoryStream stream = new MemoryStream(buffer))
                    doc.Load(stream);
                return (doc.DocumentElement != null && doc.DocumentElement.Name == NodeName) ? doc.DocumentElement : null;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        public bool ExportBinary(string fileName)
        {
            if (m_buffer == null)
                return false;

            File.WriteAllBytes(fileName, m_buffer);
            return true;
        }

        /// <summary>
        /// Values as "name = value"; structures and arrays as a "[path]" heading over their
        /// members, each level indented two spaces.
        /// </summary>
        public bool ExportText(string fileName)
        {
            if (m_buffer == null)
                return false;

            using (StreamWriter file = new StreamWriter(fileName))
            {
                foreach (MetadataObject mo in m_sections)
                {
                    WriteObject(file, mo, "");
                    file.WriteLine();
                }
            }
            return true;
        }

        private static void WriteObject(StreamWriter file, MetadataObject mo, string pad)
        {
            if (mo.Count == 0)
            {
                file.WriteLine(pad + mo.Name + " = " + mo.Text);
                return;
            }

            file.WriteLine(pad + "[" + mo.Path + "]");
            foreach (MetadataObject child in mo)
                WriteObject(file, child, pad + "  ");
        }

        /// <summary>
        /// An XML document keeps no parse log.
        /// </summary>
        public bool ExportLog(string fileName)
        {
            return false;
        }

        public object GetUserValue(string name)
        {
            return null;
        }

        public void SetUserValue(string name, object value)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return m_sections.GetEnumerator();
        }
    }
}
