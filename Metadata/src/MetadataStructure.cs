/*
 * Describes one structure inside a legacy metadata section: an ordered list of values, each also
 * reachable by lower-cased name. Update places the structure right after the section header or,
 * once the section has a buffer, right after the previous structure. It also sums the byte sizes
 * of the structure's values. MetadataVersion is a structure that creates its own section with no
 * size field and registers itself in it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace RalnoZa
{
    /// <summary>
    /// Metadata structure class that contains individual structure information
    /// </summary>
    [Serializable]
    public class MetadataStructure : IEnumerable
    {
        #region Enumerator
        [Serializable]
        public class Enumerator : IEnumerator
        {
            private MetadataStructure m_enumerable;
            int m_position;

            public Enumerator(MetadataStructure enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public bool MoveNext()
            {
                m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position = -1;
            }

            public object Current
            {
                get { return m_enumerable[m_position]; }
            }
        }
        #endregion Enumerator
        
        private int m_size;
        private int m_offset;
        /// <summary>
        /// Position within the owning section; Update reads the structure at m_index - 1 to chain
        /// offsets.
        /// </summary>
        private int m_index;

        private string m_name;
        private MetadataSection m_section;
        private List<MetadataValue> m_values;
        private Dictionary<string, MetadataValue> m_dictionary;

        /// <summary>
        /// Offset and size stay zero until Update runs, which happens when the structure is added
        /// to a section or a value is added to it.
        /// </summary>
        public MetadataStructure(MetadataSection section, string name, int index)
        {
            m_name = name;
            m_section = section;
            m_index = index;
            m_values = new List<MetadataValue>();
            m_dictionary = new Dictionary<string, MetadataValue>();
        }

        /// <summary>
        /// The value's index is the current count, which is its position in the list.
        /// </summary>
        public MetadataValue Add(XmlNode valueNode, string group)
        {
            MetadataValue value = new MetadataValue(this, valueNode, Count, group);
            Add(value);

            return value;
        }

        /// <summary>
        /// Names are keyed lower-cased, so a duplicate that differs only in case makes
        /// Dictionary.Add throw.
        /// </summary>
        public void Add(MetadataValue value)
        {
            m_values.Add(value);
            m_dictionary.Add(value.Name.ToLower(), value);

            Update();
        }

        public MetadataSection Section
        {
            get
            {
                return m_section;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public MetadataValue this[string name]
        {
            get
            {
                return m_dictionary[name.ToLower()];
            }
        }

        public MetadataValue this[int index]
        {
            get
            {
                return m_values[index];
            }
        }

        public int Count
        {
            get
            {
                return m_values.Count;
            }
        }

        public int Size
        {
            get
            {
                return m_size;
            }
        }

        public int Offset
        {
            get
            {
                return m_offset;
            }
        }
       
        /// <summary>
        /// Adds a child node to the section node covering m_size bytes at m_offset of the section's
        /// buffer, then lets each value add its own node beneath it.
        /// </summary>
        public MetadataObject CreateMetadataObject(IMetadata metadata, MetadataObject section)
        {
            MetadataObject structure = new MetadataObject(metadata, 0, m_name, type: MetadataObject.ObjectType.Structure, buffer: section.Buffer, offset: m_offset, size: m_size);
            section.Add(structure);

            foreach (MetadataValue value in m_values)
            {
                value.CreateMetadataObject(metadata, structure);
            }

            return structure;
        }

        /// <summary>
        /// Without a buffer, or for the first structure, the offset sits just after the section
        /// header (tag plus size field). Otherwise it follows the previous structure: a previous
        /// structure at 9 with size 12 puts this one at 21. Each value contributes Size * Dim1 *
        /// Dim2 bytes, so a 4-byte value with dimensions 3 and 2 adds 24.
        /// </summary>
        public void Update()
        {
            m_size = 0;
            m_offset = m_section.TagSize + m_section.SizeSize;

            if (m_section.Buffer != null && m_index > 0)
            {
                m_offset = m_section[m_index - 1].Offset + m_section[m_index - 1].Size;
            }

            foreach (MetadataValue value in this)
            {
                value.Update();
                m_size += value.Size * value.Dim1 * value.Dim2;
            }
        }

        /// <summary>
        /// One part names a value in this structure. Two parts name a structure and value in this
        /// section. Three parts name a section, structure and value in the owning configuration.
        /// Failed lookups and a null string give null.
        /// </summary>
        public MetadataValue GetValue(string valueStr)
        {
            MetadataValue value = null;
            try
            {
                MetadataStructure structure = this;
                string[] parts = valueStr.Split(new char[] { '.' });
                if (parts.Length == 3)
                {
                    structure = structure.Section.Metadata.LegacySections[parts[0]][parts[1]];
                    value = structure[parts[2]];
                }
                else if (parts.Length == 2)
                {
                    structure = structure.Section[parts[0]];
                    value = structure[parts[1]];
                }
                else
                {
                    value = structure[parts[0]];
                }
            }
            catch
            {
            }

            return value;
        }

        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }
    }
    #region LegacyMetadataVersionFormat
    [Serializable]
    public class MetadataVersion : MetadataStructure
    {
        /// <summary>
        /// Builds its own section named "3A Debug Data" with a null tag, the configuration's
        /// BlockTagSize as tag size, and no size field. It then adds itself to that section as
        /// structure 0, which runs the section's Update.
        /// </summary>
        public MetadataVersion(LegacyMetadata md)
            : base(new MetadataSection(md, "3A Debug Data", null, md.BlockTagSize, 0, 0), "Version", 0)
        {
            this.Section.Add(this);
        }
    }
    #endregion LegacyMetadataVersionFormat


}
