using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace RalnoZa
{
    /// <summary>
    /// One element of a simple XML file: a name, a text value (for an element without child
    /// elements) and the child elements in file order. Names are matched without regard to case.
    /// </summary>
    public class XMLValue
    {
        internal readonly List<XMLValue> m_children = new List<XMLValue>();

        public XMLValue(string name, string value = null)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; set; }

        /// <summary>
        /// The value as an integer; 0 when it is missing or not a number.
        /// </summary>
        public int IntValue
        {
            get { return Utilities.Convert<int>(Value, 0); }
        }

        /// <summary>
        /// Marks an element whose children are the items of a list, all of one name.
        /// </summary>
        public bool IsArray { get; set; }

        public XMLValue[] Children
        {
            get { return m_children.ToArray(); }
        }

        public int Count
        {
            get { return m_children.Count; }
        }

        public XMLValue this[int index]
        {
            get { return m_children[index]; }
        }

        /// <summary>
        /// The first child of that name, or null.
        /// </summary>
        public XMLValue this[string name]
        {
            get { return Find(name); }
        }

        public XMLValue Find(string name)
        {
            return m_children.FirstOrDefault(x => Utilities.StringCompare(x.Name, name));
        }

        public XMLValue[] FindAll(string name)
        {
            return m_children.Where(x => Utilities.StringCompare(x.Name, name)).ToArray();
        }

        /// <summary>
        /// The descendant along a dot-separated path of names, such as "PixelMap.Pixel", or null.
        /// </summary>
        public XMLValue FromPath(string path)
        {
            XMLValue value = this;
            foreach (string name in path.Split('.'))
            {
                value = value.Find(name);
                if (value == null)
                {
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Appends a child element and returns it.
        /// </summary>
        public XMLValue Add(string name, string value = null)
        {
            XMLValue child = new XMLValue(name, value);
            m_children.Add(child);
            return child;
        }

        internal static XMLValue FromElement(XElement element)
        {
            XMLValue value = new XMLValue(element.Name.LocalName, element.HasElements ? null : element.Value.Trim());
            foreach (XElement child in element.Elements())
            {
                value.m_children.Add(FromElement(child));
            }
            return value;
        }

        internal XElement ToElement()
        {
            XElement element = new XElement(Name);
            if (m_children.Count > 0)
            {
                element.Add(m_children.Select(x => x.ToElement()));
            }
            else if (Value != null)
            {
                element.Value = Value;
            }
            return element;
        }
    }

    /// <summary>
    /// A whole XML file: its children are the top element(s), and the years of its "Copyright (c)
    /// start-end" comment are kept so that a rewritten file carries them again.
    /// </summary>
    public class XMLFile : XMLValue
    {
        public XMLFile()
            : base(null)
        {
        }

        public int CopyrightStart { get; set; }

        public int CopyrightEnd { get; set; }
    }

    /// <summary>
    /// Reads and writes XMLFile documents.
    /// </summary>
    public static class XMLHelper
    {
        private static readonly Regex s_copyright = new Regex(@"Copyright\s*\(c\)\s*(\d{4})(?:\s*-\s*(\d{4}))?", RegexOptions.IgnoreCase);

        /// <summary>
        /// The file's elements; null when the file is missing or is not well-formed XML.
        /// </summary>
        public static XMLFile ReadXML(string fileName)
        {
            XDocument document;
            try
            {
                document = XDocument.Load(fileName);
            }
            catch (Exception)
            {
                return null;
            }

            XMLFile file = new XMLFile();
            foreach (XComment comment in document.Nodes().OfType<XComment>())
            {
                Match match = s_copyright.Match(comment.Value);
                if (match.Success)
                {
                    file.CopyrightStart = int.Parse(match.Groups[1].Value);
                    file.CopyrightEnd = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : file.CopyrightStart;
                    break;
                }
            }
            if (document.Root != null)
            {
                file.m_children.Add(XMLValue.FromElement(document.Root));
            }
            return file;
        }

        /// <summary>
        /// Writes the document's first element as the root; false when nothing could be written.
        /// </summary>
        public static bool WriteXML(string fileName, XMLFile file)
        {
            if (file == null || file.Count == 0)
            {
                return false;
            }
            try
            {
                XDocument document = new XDocument();
                if (file.CopyrightStart != 0)
                {
                    string years = file.CopyrightEnd != 0 && file.CopyrightEnd != file.CopyrightStart
                        ? String.Format("{0}-{1}", file.CopyrightStart, file.CopyrightEnd)
                        : file.CopyrightStart.ToString();
                    document.Add(new XComment(" Copyright (c) " + years + " "));
                }
                document.Add(file[0].ToElement());
                document.Save(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The values of a simulator metadata file (meta_config.xml, root MetaConfig): the
        /// exposure and white-balance state a simulation runs with.
        /// </summary>
        public struct MetadataFormat
        {
            public uint CCT;
            public float LuxIndex;
            public float Gain;
            public float DigitalGain;
            public float ExpSensitivityRatio;
            public float ExpTimeRatio;
            public float DRCGain;
            public float LensPosition;
            public uint HDRMode;
            public float Gain_R;
            public float Gain_G;
            public float Gain_B;
            public uint HDRZrecSel;
            public uint HDRZrecPattern;
            public uint HDRZrecFirstRBExp;
            public float LEDSensitivity;
            public uint NumOfLed;
            public float Led1IdxRatio;
            public float Led2IdxRatio;
        }

        // Element names of the metadata file, in the order of the MetadataFormat fields
        private static readonly string[] s_metaNames = { "CCT", "LuxIdx", "Gain", "digitalGain", "ExpSensitivityRatio",
            "ExpTimeRatio", "DrcGain", "LensPosition", "HDRMode", "gain_r", "gain_g", "gain_b", "HDRZrecSel",
            "HDRZrecPattern", "HDRZrecFirstRBExp", "LEDSensitivity", "NumOfLed", "Led1IdxRatio", "Led2IdxRatio" };

        private static object[] MetaValues(MetadataFormat m)
        {
            return new object[] { m.CCT, m.LuxIndex, m.Gain, m.DigitalGain, m.ExpSensitivityRatio, m.ExpTimeRatio,
                m.DRCGain, m.LensPosition, m.HDRMode, m.Gain_R, m.Gain_G, m.Gain_B, m.HDRZrecSel, m.HDRZrecPattern,
                m.HDRZrecFirstRBExp, m.LEDSensitivity, m.NumOfLed, m.Led1IdxRatio, m.Led2IdxRatio };
        }

        private static XElement FindMetaElement(XDocument document, string name)
        {
            return document.Descendants().FirstOrDefault(x => !x.HasElements && Utilities.StringCompare(x.Name.LocalName, name));
        }

        /// <summary>
        /// Reads the values of a metadata file into data; values the file lacks keep what data
        /// held. False when the file cannot be read.
        /// </summary>
        public static bool GetMetadata(string fileName, ref MetadataFormat data)
        {
            XDocument document;
            try
            {
                document = XDocument.Load(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            Func<string, XElement> get = name => FindMetaElement(document, name);
            Func<string, float, float> f = (name, old) => get(name) == null ? old : Utilities.Convert<float>(get(name).Value.Trim(), old);
            Func<string, uint, uint> u = (name, old) => get(name) == null ? old : (uint)Utilities.Convert<float>(get(name).Value.Trim(), old);
            data.CCT = u("CCT", data.CCT);
            data.LuxIndex = f("LuxIdx", data.LuxIndex);
            data.Gain = f("Gain", data.Gain);
            data.DigitalGain = f("digitalGain", data.DigitalGain);
            data.ExpSensitivityRatio = f("ExpSensitivityRatio", data.ExpSensitivityRatio);
            data.ExpTimeRatio = f("ExpTimeRatio", data.ExpTimeRatio);
            data.DRCGain = f("DrcGain", data.DRCGain);
            data.LensPosition = f("LensPosition", data.LensPosition);
            data.HDRMode = u("HDRMode", data.HDRMode);
            data.Gain_R = f("gain_r", data.Gain_R);
            data.Gain_G = f("gain_g", data.Gain_G);
            data.Gain_B = f("gain_b", data.Gain_B);
            data.HDRZrecSel = u("HDRZrecSel", data.HDRZrecSel);
            data.HDRZrecPattern = u("HDRZrecPattern", data.HDRZrecPattern);
            data.HDRZrecFirstRBExp = u("HDRZrecFirstRBExp", data.HDRZrecFirstRBExp);
            data.LEDSensitivity = f("LEDSensitivity", data.LEDSensitivity);
            data.NumOfLed = u("NumOfLed", data.NumOfLed);
            data.Led1IdxRatio = f("Led1IdxRatio", data.Led1IdxRatio);
            data.Led2IdxRatio = f("Led2IdxRatio", data.Led2IdxRatio);
            return true;
        }

        /// <summary>
        /// Writes outputFile as a copy of the metadata file templateFile with its values replaced
        /// by data; elements the template lacks are not added. False when nothing was written.
        /// </summary>
        public static bool GenerateMetaFile(MetadataFormat data, string templateFile, string outputFile)
        {
            try
            {
                XDocument document = XDocument.Load(templateFile);
                object[] values = MetaValues(data);
                for (int i = 0; i < s_metaNames.Length; i++)
                {
                    XElement element = FindMetaElement(document, s_metaNames[i]);
                    if (element != null)
                    {
                        element.Value = Convert.ToString(values[i], System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                document.Save(outputFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A small XML tree kept in memory: named nodes with attributes and a text value (Date),
        /// saved to and loaded from a file. Names are matched without regard to case.
        /// </summary>
        public class XMLObjects
        {
            private readonly List<KeyValuePair<string, string>> m_attributes = new List<KeyValuePair<string, string>>();
            private readonly List<XMLObjects> m_children = new List<XMLObjects>();

            public XMLObjects(string name, string data, XMLObjects parent)
            {
                Name = name;
                Date = data;
                Parent = parent;
            }

            public string Name { get; set; }

            /// <summary>
            /// The node's text value.
            /// </summary>
            public string Date { get; set; }

            public XMLObjects Parent { get; private set; }

            public XMLObjects[] Children
            {
                get { return m_children.ToArray(); }
            }

            public void SetAttribute(string name, string value)
            {
                m_attributes.RemoveAll(x => Utilities.StringCompare(x.Key, name));
                m_attributes.Add(new KeyValuePair<string, string>(name, value));
            }

            /// <summary>
            /// The attribute's value; an empty string when the node has no such attribute.
            /// </summary>
            public string GetAttribute(string name)
            {
                foreach (KeyValuePair<string, string> pair in m_attributes)
                {
                    if (Utilities.StringCompare(pair.Key, name))
                    {
                        return pair.Value ?? String.Empty;
                    }
                }
                return String.Empty;
            }

            /// <summary>
            /// This node or the first descendant of that name, or null.
            /// </summary>
            private XMLObjects FindNode(string name)
            {
                if (Utilities.StringCompare(Name, name))
                {
                    return this;
                }
                foreach (XMLObjects child in m_children)
                {
                    XMLObjects found = child.FindNode(name);
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }

            /// <summary>
            /// The child named name of the node named parentName, or null.
            /// </summary>
            public XMLObjects Find(string name, string parentName)
            {
                XMLObjects parent = FindNode(parentName);
                return parent == null ? null : parent.m_children.FirstOrDefault(x => Utilities.StringCompare(x.Name, name));
            }

            /// <summary>
            /// Sets the text of the child named name of the node named parentName, adding the
            /// child when it is missing; nothing happens when there is no such parent.
            /// </summary>
            public void SetData(string name, string data, string parentName)
            {
                XMLObjects parent = FindNode(parentName);
                if (parent != null)
                {
                    XMLObjects child = parent.m_children.FirstOrDefault(x => Utilities.StringCompare(x.Name, name));
                    if (child == null)
                    {
                        parent.m_children.Add(new XMLObjects(name, data, parent));
                    }
                    else
                    {
                        child.Date = data;
                    }
                }
            }

            /// <summary>
            /// Drops the attributes and children.
            /// </summary>
            public void Reset()
            {
                m_attributes.Clear();
                m_children.Clear();
                Date = null;
            }

            public bool SavetoXMLFile(string fileName)
            {
                try
                {
                    new XDocument(ToElement()).Save(fileName);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Replaces this tree by the file's root element; false (tree unchanged) when the file
            /// cannot be read.
            /// </summary>
            public bool LoadXMLFile(string fileName)
            {
                XDocument document;
                try
                {
                    document = XDocument.Load(fileName);
                }
                catch (Exception)
                {
                    return false;
                }
                Reset();
                FromElement(document.Root);
                return true;
            }

            private void FromElement(XElement element)
            {
                Name = element.Name.LocalName;
                Date = element.HasElements ? null : element.Value;
                foreach (XAttribute attribute in element.Attributes())
                {
                    m_attributes.Add(new KeyValuePair<string, string>(attribute.Name.LocalName, attribute.Value));
                }
                foreach (XElement childElement in element.Elements())
                {
                    XMLObjects child = new XMLObjects(null, null, this);
                    child.FromElement(childElement);
                    m_children.Add(child);
                }
            }

            private XElement ToElement()
            {
                XElement element = new XElement(Name);
                foreach (KeyValuePair<string, string> pair in m_attributes)
                {
                    element.SetAttributeValue(pair.Key, pair.Value);
                }
                if (m_children.Count > 0)
                {
                    element.Add(m_children.Select(x => x.ToElement()));
                }
                else if (Date != null)
                {
                    element.Value = Date;
                }
                return element;
            }
        }
    }
}
