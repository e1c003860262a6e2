using System;
using System.Collections.Generic;
using System.IO;

namespace DataModel.Ini
{
    /// <summary>
    /// An ini file read into sections of "name=value" lines. Lines before the first "[section]"
    /// header belong to the section "". Blank lines and lines starting with ';' or '#' are
    /// skipped; names and values are trimmed and looked up without regard to case. A missing file
    /// gives an empty ini.
    /// </summary>
    public class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            if (File.Exists(path))
            {
                var section = GetSection(string.Empty);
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

        private Dictionary<string, string> GetSection(string name)
        {
            if (!m_sections.TryGetValue(name, out var section))
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                m_sections.Add(name, section);
            }
            return section;
        }

        /// <summary>
        /// The value of name in section; null when either is missing.
        /// </summary>
        public string this[string section, string name]
        {
            get
            {
                string value = null;
                if (m_sections.TryGetValue(section, out var lines))
                    lines.TryGetValue(name, out value);
                return value;
            }
        }
    }
}
