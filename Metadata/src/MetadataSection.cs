/*
 * Models the sections of a legacy binary metadata block. Each MetadataSection has a tag, an
 * optional size field, and an ordered list of structures whose offsets and sizes are recomputed
 * whenever a structure is added or the raw buffer changes. MetadataSectionCollection holds the
 * sections of one LegacyMetadata configuration and finds them by name or tag.
 * UnknownMetadataSection builds a bare section from a zero-terminated tag found in a raw block.
 * CreateMetadataObject turns a section and its structures into a tree of MetadataObject nodes over
 * the same buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;


namespace RalnoZa
{
    /// <summary>
    /// Metadata section class that contains individual section information
    /// </summary>
    [Serializable]
    public class MetadataSection : IEnumerable
    {
        #region Enumerator
        /// <summary>
        /// Walks structures by index starting at -1, reading through the integer indexer.
        /// </summary>
        [Serializable]
        public class Enumerator : IEnumerator
        {
            private MetadataSection m_enumerable;
            int m_position;

            public Enumerator(MetadataSection enumerable)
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

        /// <summary>
        /// Byte length of the size field that UnknownMetadataSection copies after the tag.
        /// </summary>
        public const int SECTION_SIZE_SIZE = 4;

        private LegacyMetadata m_metadata;
        private string m_name;
        private string m_tag;
        /// <summary>
        /// Header layout: m_tagSize bytes of tag, then m_sizeSize bytes of size field. m_sizeOffset
        /// is added to the size read from the buffer.
        /// </summary>
        private int m_tagSize;
        private int m_sizeSize;
        private int m_sizeOffset;

        private byte[] m_buffer;
        /// <summary>
        /// Computed size: header bytes plus the sizes of all structures, rebuilt by Update.
        /// </summary>
        private int m_size;

        private List<MetadataStructure> m_structures;
        /// <summary>
        /// The same structures keyed by lower-cased name for case-insensitive lookup.
        /// </summary>
        private Dictionary<string, MetadataStructure> m_dictionary;

        public MetadataSection(LegacyMetadata metadata, string name, string tag, int tagSize, int sizeSize, int sizeOffset)
        {
            m_metadata = metadata;
            m_name = name;
            m_tag = tag;
            m_tagSize = tagSize;
            m_sizeSize = sizeSize;
            m_sizeOffset = sizeOffset;
            m_size = 0;
            m_buffer = null;
            m_structures = new List<MetadataStructure>();
            m_dictionary = new Dictionary<string, MetadataStructure>();
        }

        public LegacyMetadata Metadata
        {
            get
            {
                return m_metadata;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public string Tag
        {
            get
            {
                return m_tag;
            }
        }

        public int TagSize
        {
            get
            {
                return m_tagSize;
            }
        }
        
        public int SizeSize
        {
            get
            {
                return m_sizeSize;
            }
        }

        /// <summary>
        /// The new structure's index is its position in the list, which MetadataStructure.Update
        /// uses to find the structure before it.
        /// </summary>
        public MetadataStructure Add(string name)
        {
            MetadataStructure structure = new MetadataStructure(this, name, m_structures.Count);
            Add(structure);

            return structure;
        }

        /// <summary>
        /// A name already present, in any letter case, makes Dictionary.Add throw. Update then
        /// recomputes every structure's offset and size, since adding one changes the total.
        /// </summary>
        public void Add(MetadataStructure structure)
        {
            m_structures.Add(structure);
            m_dictionary.Add(structure.Name.ToLower(), structure);

            Update();
        }

        /// <summary>
        /// With a size field and a buffer present, the size is taken from the buffer:
        /// Payload.FromBuffer is given offset m_tagSize, and m_sizeOffset is added to the result.
        /// Otherwise the computed m_size is returned.
        /// </summary>
        public int Size
        {
            get
            {
                int size = m_size;
                if (m_sizeSize != 0 && m_buffer != null)
                {
                    Payload.FromBuffer(ref size, m_buffer, m_tagSize);
                    size += m_sizeOffset;
                }
                return size;
            }
        }      

        public int SizeOffset
        {
            get
            {
                return m_sizeOffset;
            }
        }

        public byte[] Buffer
        {
            get
            {
                return m_buffer;
            }
            // Setting the buffer reruns Update, because structures chain their offsets from one to
            // the next only while a buffer is present.
            set
            {
                m_buffer = value;
                Update();
            }
        }

        public MetadataStructure this[string name]
        {
            get
            {
                // Lookup is case-insensitive; a missing name throws KeyNotFoundException.
                string key = name;
                if(name != null)
                {
                    key = name.ToLower();
                }
                return m_dictionary[key];
            }
        }

        public MetadataStructure this[int index]
        {
            get
            {
                return m_structures[index];
            }
        }

        public int Count
        {
            get
            {
                return m_structures.Count;
            }
        }

        /// <summary>
        /// Accepts "section.structure.value", resolving the section through the owning
        /// configuration, or "structure.value" within this section. Any other part count, a null
        /// string, or a failed lookup gives null, because lookup exceptions are swallowed.
        /// </summary>
        public MetadataValue GetValue(string valueStr)
        {
            MetadataValue value = null;

            MetadataSection section = this;

            if(valueStr != null)
            {
                try
                {
                    string[] parts = valueStr.Split(new char[] { '.' });

                    if(parts.Length == 3)
                    {
                        section = this.Metadata.LegacySections[parts[0]];
                        value = section[parts[1]][parts[2]];
                    }
                    else if(parts.Length == 2)
                    {
                        value = section[parts[0]][parts[1]];
                    }
                }
                catch
                {
                }
            }

            return value;
        }

        public MetadataObject CreateMetadataObject(IMetadata metadata)
        {
            // The section node spans the whole buffer, or has size zero when no buffer is set.
            // Each structure then adds its own child node over the same buffer.
            MetadataObject obj = new MetadataObject(metadata, 0, m_name, tag: m_tag, type: MetadataObject.ObjectType.Structure, buffer: m_buffer, offset: 0, size: m_buffer != null ? m_buffer.Length : 0);
            foreach (MetadataStructure structure in m_structures)
            {
                structure.CreateMetadataObject(metadata, obj);
            }

            return obj;
        }

        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }
        
        /// <summary>
        /// Structures are updated in index order, which matters because each one takes its offset
        /// from the one before it. Example: a tag size of 4 and a size field of 4 give a start of
        /// 8; structures of 12 and 20 bytes then give m_size 40.
        /// </summary>
        private void Update()
        {
            m_size = m_tagSize + m_sizeSize;
            foreach (MetadataStructure structure in this)
            {
               structure.Update();
               m_size += structure.Size;
            }            
        }
    }
    #region SectionCollection
    [Serializable]
    public class MetadataSectionCollection : List<NameValuePair<MetadataSection>>
    {
        public const string HEADER_TAG_VALUE = "";

        private LegacyMetadata m_config;

        public MetadataSectionCollection(LegacyMetadata config)
        {
            m_config = config;
        }

        /// <summary>
        /// Creates the section bound to this collection's configuration and stores it under its
        /// name.
        /// </summary>
        public MetadataSection Add(string name, string tag, int tagSize, int sizeSize, int sizeOffset)
        {
            MetadataSection section = new MetadataSection(m_config, name, tag, tagSize, sizeSize, sizeOffset);
            this.Add(new NameValuePair<MetadataSection>(section.Name, section));
            return section;
        }
        /// <summary>
        /// Linear, case-insensitive search matching either the name or the tag. The first hit wins,
        /// and KeyNotFoundException is thrown when none matches.
        /// </summary>
        public MetadataSection this[string name]
        {
            get
            {
                MetadataSection section = null;

                foreach (KeyValuePair<string, MetadataSection> pair in this)
                {
                    MetadataSection s = pair.Value;

                    if (s.Name.ToLower() == name.ToLower() || s.Tag.ToLower() == name.ToLower())
                    {
                        section = s;
                        break;
                    }

                }

                if (section == null)
                {
                    throw new KeyNotFoundException();
                }
                return section;
            }
        }
    }
    #endregion SectionCollection


    #region UnknownMetadataSection
    [Serializable]
    public class UnknownMetadataSection
    {
        /// <summary>
        /// Looks for a zero byte within the ten bytes starting at blockPos; the text before it
        /// serves as both tag and name. tagSize counts the zero byte, and the copied buffer holds
        /// the tag, the zero and the 4-byte size field. Example: tag "ABC" gives tagSize 4, an
        /// 8-byte buffer and sizeOffset 8, so Size is the stored value plus 8. Returns null when no
        /// terminator is found, the tag is empty, or Size is zero; blockPos is not changed here.
        /// </summary>
        public static MetadataSection Parse(LegacyMetadata config, ref byte[] block, ref int blockPos)
        {
            byte linefeed = 0;
            MetadataSection unknownSection = null;

            int linefeedPosition = Array.IndexOf<byte>(block, linefeed, blockPos, 10);
            if (linefeedPosition > blockPos)
            {
                string tag = Encoding.ASCII.GetString(block, blockPos, linefeedPosition - blockPos);
                string name = tag;

                int tagSize = tag.Length + 1;
                byte[] buffer = new byte[MetadataSection.SECTION_SIZE_SIZE + tagSize];
                Array.Copy(block, blockPos, buffer, 0, buffer.Length);

                unknownSection = new MetadataSection(config, name, tag, tagSize, MetadataSection.SECTION_SIZE_SIZE, buffer.Length);
                // Setting Buffer runs Update, and from then on Size reads the stored size field.
                unknownSection.Buffer = buffer;

                if (unknownSection.Size == 0)
                {
                    unknownSection = null;
                }
            }
            return unknownSection;
        }
    }
    #endregion UnknownMetadataSection
}
