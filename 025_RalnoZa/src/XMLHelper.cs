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
    }
}
