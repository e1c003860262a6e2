using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using DataModel.Xml;

namespace DataModel.Ini
{
    /// <summary>
    /// An ini file read into sections of "name=value" lines. Lines before the first "[section]"
    /// header belong to the section "". Blank lines and lines starting with ';' or '#' are
    /// skipped; names and values are trimmed and looked up without regard to case. A missing file
    /// gives an empty ini. Sections and lines keep their file order, and new ones are added at
    /// the end, so ToString and Save write them back in that order.
    /// </summary>
    public class IniFile : IEnumerable<IniSection>
    {
        private readonly List<IniSection> m_sections = new List<IniSection>();
        private readonly string m_path;

        public IniFile(string path)
        {
            m_path = path;
            var section = GetSection(string.Empty);
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    var text = line.Trim();
                    if (text.Length == 0 || text[0] == ';' || text[0] == '#')
                        continue;

                    if (text[0] == '[' && text[text.Length - 1] == ']')
                    {
                        section = GetSection(text.Substring(1, text.Length - 2).Trim());
                        continue;
                    }

                    // The value is everything after the first '='; a name given twice keeps its last value.
                    int i = text.IndexOf('=');
                    if (i > 0)
                        section[text.Remove(i).Trim()] = text.Substring(i + 1).Trim();
                }
            }
        }

        private IniSection FindSection(string name) => m_sections.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

        private IniSection GetSection(string name)
        {
            var section = FindSection(name);
            if (section == null)
            {
                section = new IniSection(name);
                m_sections.Add(section);
            }
            return section;
        }

        /// <summary>
        /// The value of name in section; null when either is missing. Setting adds the section
        /// and the line when they are missing.
        /// </summary>
        public string this[string section, string name]
        {
            get { return FindSection(section)?[name]; }
            set { GetSection(section)[name] = value; }
        }

        /// <summary>
        /// The value of name in the section "" (the lines before any section header).
        /// </summary>
        public string this[string name]
        {
            get { return this[string.Empty, name]; }
            set { this[string.Empty, name] = value; }
        }

        /// <summary>
        /// True when no section holds a line, as for a missing or blank file.
        /// </summary>
        public bool IsEmpty => m_sections.All(s => !s.Any());

        /// <summary>
        /// Stores value as its text (current culture).
        /// </summary>
        public void Set(string section, string name, object value)
        {
            this[section, name] = Convert.ToString(value);
        }

        /// <summary>
        /// Writes every data node under node as a name=value line of section; a node with
        /// children of its own goes to the subsection "section\name".
        /// </summary>
        public void SetXml(string section, XmlWrapper node)
        {
            for (int i = 0; i < node.ChildrenCount; i++)
            {
                var child = node[i];
                if (child is XmlWrapperData data)
                    Set(section, data.Name, data.ValueString);
                else
                    SetXml($"{section}\\{child.Name}", child);
            }
        }

        /// <summary>
        /// The value of name converted to T (current culture); default(T) when it is missing.
        /// </summary>
        public T GetT<T>(string section, string name)
        {
            var value = this[section, name];
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }

        public T GetT<T>(string name) => GetT<T>(string.Empty, name);

        /// <summary>
        /// The value of name cut at any of separator, empty parts dropped; no parts when missing.
        /// </summary>
        public string[] Split(string section, string name, char[] separator)
        {
            return (this[section, name] ?? string.Empty).Split(separator, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Writes the ini text to path, or back to the file it was read from when path is null.
        /// </summary>
        public void Save(string path)
        {
            File.WriteAllText(path ?? m_path, ToString());
        }

        /// <summary>
        /// The ini text: the lines of section "" first, then each other section under its header.
        /// </summary>
        public override string ToString()
        {
            var text = new StringBuilder();
            foreach (var section in m_sections)
            {
                if (section.Name.Length > 0)
                {
                    if (text.Length > 0)
                        text.AppendLine();
                    text.AppendLine($"[{section.Name}]");
                }
                foreach (var pair in section)
                    text.AppendLine($"{pair.Name}={pair.Value}");
            }
            return text.ToString();
        }

        public IEnumerator<IniSection> GetEnumerator() => m_sections.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// One "[name]" section of an ini file; its lines are looked up without regard to case.
    /// </summary>
    public class IniSection : IEnumerable<IniLinePair>
    {
        private readonly List<IniLinePair> m_lines = new List<IniLinePair>();

        public string Name { get; }

        internal IniSection(string name)
        {
            Name = name;
        }

        private IniLinePair Find(string name) => m_lines.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));

        public string this[string name]
        {
            get { return Find(name)?.Value; }
            set
            {
                var line = Find(name);
                if (line == null)
                    m_lines.Add(new IniLinePair(name, value));
                else
                    line.Value = value;
            }
        }

        public bool Remove(string name)
        {
            var line = Find(name);
            return line != null && m_lines.Remove(line);
        }

        /// <summary>
        /// Walks a copy of the lines, so lines may be removed while walking.
        /// </summary>
        public IEnumerator<IniLinePair> GetEnumerator() => m_lines.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// One "name=value" line of an ini section.
    /// </summary>
    public class IniLinePair
    {
        public string Name { get; }
        public string Value { get; set; }

        internal IniLinePair(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
