/*
 * Holds a legacy metadata layout read from an XML description and uses it to pick apart binary
 * debug blocks. Load reads the XML in a fixed order: tag attributes, then the Version values, then
 * sections, bitmasks, enums and displays, which are processed only when a Version element exists.
 * Validate and Parse need that layout first, because both read Version.Size and compare each
 * version value's parsed Value against its ExpectedValue. Parse stores the tag-plus-version header
 * in the version section's buffer, which the Buffer property exposes. It then calls
 * ParseNextMetadata repeatedly to give each matching legacy section, or a new unknown section, its
 * slice of bytes, and rebuilds Sections from the results. The export methods write either those
 * byte buffers or a text dump of the parsed legacy values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace RalnoZa
{
    [Serializable]
    public class LegacyMetadata : IMetadata, ICloneable, System.Collections.IEnumerable
    {
        /// <summary>
        /// Root element name matched by LoadXmlFile; the comparison there ignores case, so
        /// "metadata" or "METADATA" also match.
        /// </summary>
        public static string NodeName { get { return NodeTypes.Metadata.ToString(); } }
        /// <summary>
        /// Default constructor
        /// Use this for reading a chromatix file
        /// </summary>
        public LegacyMetadata()
            : base()
        {
            // m_version stays null until LoadMetadataNode finds a Version element, so until then
            // Buffer is null and Major, Minor and Patch return 0.
            m_type = null;
            m_sections = new List<MetadataObject>();
            m_legacySections = new MetadataSectionCollection(this);
            m_unknownSections = new MetadataSectionCollection(this);
            m_enums = new CustomEnumCollection();
            m_bitmasks = new CustomEnumCollection();
            m_displays = new List<string>();
            m_awbOutput = null;
        }

        //Clone
        public LegacyMetadata(LegacyMetadata rhs)
        {
            // Scalar header fields are assigned straight across from the source.
            m_tag = rhs.m_tag;
            m_tagSize = rhs.m_tagSize;
            m_type = rhs.m_type;
            m_version = rhs.m_version;

            m_sections = new List<MetadataObject>();

            // Assigning the reference means the copy and the source share one legacy-section
            // collection, including its section buffers.
            m_legacySections = rhs.m_legacySections;

            // Unknown sections start empty in the copy, and its owner is the new instance rather
            // than the source.
            m_unknownSections = new MetadataSectionCollection(this);

            // Enums, bitmasks and displays are shared by reference with the source, just like the
            // legacy sections.
            m_enums = rhs.m_enums;
            m_bitmasks = rhs.m_bitmasks;
            m_displays = rhs.m_displays;

            // The AWB output array is not carried over, so a copy always starts with AWBOutput set
            // to null.
            m_awbOutput = null;

            // Only the top-level section objects are cloned one by one, so the copy can change its
            // Sections list without touching the source's list.
            foreach (MetadataObject obj in rhs.m_sections)
            {
                m_sections.Add(obj.Clone() as MetadataObject);
            }
        }

        /// <summary>
        /// Keys into m_version. Major, Minor and Patch read the ExpectedValue stored for these
        /// keys, while the SW properties read the Value parsed from the current buffer.
        /// </summary>
        const string MAJOR_VERSION = "major revision";
        const int MAJOR_SIZE = 1;
        const string MINOR_VERSION = "minor revision";
        const int MINOR_SIZE = 1;
        const string PATCH_VERSION = "patch revision";
        const int PATCH_SIZE = 2;
        const string PATCH_ENDIAN = "Big";

        const string SW_MAJOR_VERSION = "sw major revision";
        const int SW_MAJOR_SIZE = 1;
        const string SW_MINOR_VERSION = "sw minor revision";
        const int SW_MINOR_SIZE = 1;
        const string SW_PATCH_VERSION = "sw patch revision";
        const int SW_PATCH_SIZE = 2;
        const string SW_PATCH_ENDIAN = "Big";

        public MetadataFormat Format { get { return MetadataFormat.Legacy; } }

        #region IMetadata Members

        public string BlockTag { get { return m_tag; } }
        public int BlockTagSize { get { return m_tagSize; } }

        /// <summary>
        /// Returns 0 when no layout is loaded. Otherwise it converts the configured ExpectedValue,
        /// not the bytes from a parsed file.
        /// </summary>
        public byte Major
        {
            get
            {
                byte version = 0;
                if (m_version != null)
                {
                    version = Utilities.ConvertToByte(m_version[MAJOR_VERSION].ExpectedValue);
                }
                return version;
            }
        }
        public byte Minor
        {
            get
            {
                byte version = 0;
                if (m_version != null)
                {
                    version = Utilities.ConvertToByte(m_version[MINOR_VERSION].ExpectedValue);
                }
                return version;
            }
        }
        public UInt16 Patch
        {
            get
            {
                UInt16 version = 0;
                if (m_version != null)
                {
                    version = Utilities.ConvertToUShort(m_version[PATCH_VERSION].ExpectedValue);
                }
                return version;
            }
        }

        /// <summary>
        /// Any exception thrown during the lookup or the conversion is swallowed, so a missing key,
        /// a null m_version or an unparsed value all give 0.
        /// </summary>
        public UInt16 SWMajor
        {
            get
            {
                UInt16 version = 0;
                try
                {
                    version = Utilities.ConvertToUShort(m_version[SW_MAJOR_VERSION].Value);
                }
                catch { }
                return version;
            }
        }

        public UInt16 SWMinor
        {
            get
            {
                UInt16 version = 0;
                try
                {
                    version = Utilities.ConvertToUShort(m_version[SW_MINOR_VERSION].Value);
                }
                catch { }
                return version;
            }
        }

        /// <summary>
        /// Works like SWMajor but produces a 32-bit result, and it also falls back to 0 on any
        /// exception.
        /// </summary>
        public UInt32 SWPatch
        {
            get
            {
                UInt32 version = 0;
                try
                {
                    version = Utilities.ConvertToUInt(m_version[SW_PATCH_VERSION].Value);
                }
                catch { }
                return version;
            }
        }

        /// <summary>
        /// Fixed results: this format never reports itself invalid or in error, whatever has been
        /// loaded.
        /// </summary>
        public bool Valid { get { return true; } }
        public bool Error { get { return false; } }

        /// <summary>
        /// Checks whether a stream holds this tag's block without parsing its sections. It still
        /// sets Buffer to the candidate data, so the version section's buffer changes as a side
        /// effect. Version must already be loaded, because Version.Size is read on every path.
        /// </summary>
        public bool Validate(Stream stream, bool ignoreVersion=false)
        {
            bool valid = false;

            if (stream != null)
            {
                //Check for marker header for known tags
                byte marker = 0xFF;
                // A first byte of 0xFF and a second byte with high nibble 0xE or 0xD send the
                // stream down the block-walk path. For example, FF E1 masks to E0 and FF D8 masks
                // to D0; any other start reads the whole stream as one block.
                byte mask = 0xF0;
                byte app0 = 0xE0;
                byte app1 = 0xD0;
                // The stream is rewound before the marker bytes are read and again before block
                // walking, so the caller's position doesn't matter.
                stream.Position = 0;
                byte[] data = new byte[2];
                stream.Read(data, 0, 2);
                stream.Position = 0;
                if (data[0] == marker && ((data[1] & mask) == app0 || (data[1] & mask) == app1))
                {
                    byte[] tag = Encoding.ASCII.GetBytes(BlockTag);
                    // Skips blocks until one is at least as long as the tag plus version header
                    // and starts with the tag bytes. A null block ends the walk and leaves data
                    // null, which then fails the check below.
                    do
                    {
                        data = EXIFUtils.GetNextBlock(stream);
                        if (data == null) break;
                    }while(data.Length < BlockTagSize + Version.Size || !EXIFUtils.ArrayCompare(data, 0, tag));
                }
                else
                {
                    //Except for the new camera auto calibration dataver3, the old 3A Debug tag is included 
                    data = new byte[Math.Max(stream.Length,BlockTagSize + Version.Size)];
                    // The buffer is at least header-sized, so a short stream still yields an array
                    // of the right length. Its unread tail is zero-filled, and the tag comparison
                    // below decides whether it is valid.
                    stream.Read(data, 0, (int)stream.Length);
                }
                // The data passes only if it is non-null, long enough for tag plus version, and
                // starts with BlockTag.
                valid = (data != null && data.Length >= BlockTagSize + Version.Size && EXIFUtils.ArrayCompare(data, 0, BlockTag));

                if (valid && !ignoreVersion)
                {
                    //Validate the Sensor Library Version
                    Buffer = data;
                    // Each version value with an ExpectedValue must match the value parsed from
                    // the buffer just assigned. The cast unboxes, so ExpectedValue has to hold a
                    // boxed int. Values with no expectation are not checked.
                    foreach (MetadataValue value in Version)
                    {
                        if (value.ExpectedValue != null)
                        {
                            int expected = (int)value.ExpectedValue;
                            int actual = Utilities.ConvertToInt(value.Value);
                            if (expected != actual)
                            {
                                valid = false;
                                break;
                            }
                        }
                    }
                }
                // The stream is left at position 0 for a following Parse call.
                stream.Position = 0;
            }

            return valid;
        }
        #endregion

        /// <summary>
        /// Returns a new array each call, so changing it doesn't change the internal list, which is
        /// rebuilt by Parse.
        /// </summary>
        public MetadataObject[] Sections
        {
            get
            {
                return m_sections.ToArray();
            }
        }
        public CustomEnumCollection Enums { get { return m_enums; } }
        public CustomEnumCollection Bitmasks { get { return m_bitmasks; } }

        public MetadataSectionCollection LegacySections { get { return m_legacySections; } }
        public MetadataSectionCollection UnknownSections { get { return m_unknownSections; } }
        public MetadataVersion Version { get { return m_version; } }

        #region IList Interface
        public int Count { get { return m_sections.Count; } }
        public MetadataObject this[int index]
        {
            get { return m_sections[index]; }
        }
        /// <summary>
        /// Resolves a dotted path through Find and throws KeyNotFoundException, rather than
        /// returning null, when any part of the path is missing.
        /// </summary>
        public MetadataObject this[string path]
        {
            get
            {
                MetadataObject result = Find(path);
                if (result == null)
                {
                    throw new KeyNotFoundException(@"Path: """ + path + @""" not found in Metadata");
                }
                return result;
            }
        }

        /// <summary>
        /// Find METADATA using dotted name
        /// </summary>
        /// <param name="path">path to metadata item</param>
        /// <returns>Dotted reference to node</returns>
        public MetadataObject Find(string path)
        {
            // The first path part is matched against top-level section names, and each later part
            // goes through the previous object's own Find. For example, "A.B.C" finds section A,
            // then B under A, then C under B, and stops with null at the first miss.
            MetadataObject result = null;
            string[] specialPath = path.Split(new char[] { '.' });
            for (int index = 0; index < specialPath.Length; index++)
            {
                string nodeName = specialPath[index];
                if (result == null)
                {
                    result = m_sections.Find(x => x.Name == nodeName);
                }
                else
                {
                    result = result.Find(nodeName);
                }
                if (result == null)
                {
                    break;
                }
            }
            return result;
        }
        #endregion

        public object Clone()
        {
            return new LegacyMetadata(this);
        }

        /// <summary>
        /// Load metadata file (XML)
        /// </summary>
        /// <param name="configFile">File to load</param>
        /// <returns></returns>
        public bool Load(string configFile)
        {
            bool success = false;

            // Only a .xml extension, in any case, is loaded; any other extension returns false
            // without reading the file.
            if (Path.GetExtension(configFile).ToLower() == ".xml")
            {
                success = LoadXmlFile(configFile);
            }

            return success;
        }

        /// <summary>
        /// Parse metadata from file
        /// </summary>
        /// <param name="stream">Stream containing metadata binary</param>
        /// <param name="ignoreVersion">Ignore sensor library version</param>
        /// <returns></returns>
        public bool Parse(Stream stream, bool ignoreVersion=false)
        {
            // Same tag and version gate as Validate. Once it passes, the remaining bytes are split
            // into sections and m_sections is rebuilt.
            byte[] fileBuffer = null;
            bool parsed = false;

            if (stream != null)
            {
                //Check for marker header for known tags
                byte marker = 0xFF;
                byte mask = 0xF0;
                byte app0 = 0xE0;
                byte app1 = 0xD0;
                // Unlike Validate, the stream is not rewound before reading the two marker bytes,
                // so the caller must pass it positioned at the start.
                byte[] data = new byte[2];
                stream.Read(data, 0, 2);
                stream.Position = 0;
                if (data[0] == marker && ((data[1] & mask) == app0 || (data[1] & mask) == app1))
                {
                    //Skip to first instance of this metadata tag
                    byte[] tag = Encoding.ASCII.GetBytes(BlockTag);
                    do
                    {
                        data = EXIFUtils.GetNextBlock(stream);
                        if (data == null) break;
                    } while (data.Length < BlockTagSize + Version.Size || !EXIFUtils.ArrayCompare(data, 0, tag));
                }
                else
                {
                    //Except for the new camera auto calibration dataver3, the old 3A Debug tag is included 
                    data = new byte[stream.Length];
                    stream.Read(data, 0, (int)stream.Length);
                    // Once the whole stream has been read into one array, nulling the local stream
                    // makes AddNext3ABlock a no-op, so ParseNextMetadata works only with the bytes
                    // already read.
                    stream = null;//Don't try to load new blocks
                }

                // With ignoreVersion set, only the tag and the header length are checked.
                parsed = (data != null && data.Length >= BlockTagSize + Version.Size && EXIFUtils.ArrayCompare(data, 0, BlockTag));
                if (parsed && !ignoreVersion)
                {
                    //Validate the Sensor Library Version
                    Buffer = data;
                    foreach (MetadataValue value in Version)
                    {
                        if (value.ExpectedValue != null)
                        {
                            int expected = (int)value.ExpectedValue;
                            int actual = Utilities.ConvertToInt(value.Value);
                            if (expected != actual)
                            {
                                parsed = false;
                                break;
                            }
                        }
                    }
                }
                if (parsed)
                {
                    //Copy Tag/Version and save to a buffer
                    int dataPos = 0;
                    // Only the tag and version header are kept as Buffer; section bytes start
                    // right after it at dataPos.
                    fileBuffer = new byte[BlockTagSize + Version.Size];
                    Array.Copy(data, fileBuffer, fileBuffer.Length);
                    dataPos = fileBuffer.Length;
                    Buffer = fileBuffer;

                    //Parse all blocks found in data[] into m_legacySections[] and m_unknownSections[]
                    do
                    {
                        parsed = ParseNextMetadata(ref data, ref dataPos, stream);
                        if (!parsed)
                        {
                            parsed = true;
                            data = null;
                        }
                    } while (parsed && data != null);
                }
            }

            //Build a list of sections
            m_sections.Clear();
            if (parsed)
            {
                // The first entry is built over the whole version section buffer, the
                // tag-plus-version header, and the legacy sections follow in collection order.
                // Unknown sections are not added to this list.
                var tagVersion = new MetadataObject(this, 0, "3A Debug Data", "3A Debug Data Header", "Talvavan Camera Debug", 
                    MetadataObject.ObjectType.Structure, null, false, null, null, m_version.Section.Buffer, 0, m_version.Section.Buffer.Length);
                m_version.CreateMetadataObject(this, tagVersion);
                m_sections.Add(tagVersion);
                foreach (var section in m_legacySections)
                {
                    m_sections.Add(section.Value.CreateMetadataObject(this));
                }
            }
            return parsed;
        }
        /// <summary>
        /// A request naming the version section and structure is answered from m_version; any other
        /// request is looked up by name in the legacy sections.
        /// </summary>
        public MetadataValue GetValue(string section, string structure, string value)
        {
            if (m_version != null && structure == m_version.Name && section == m_version.Section.Name)
            {
                return m_version[value];
            }
            return LegacySections[section][structure][value];
        }



        #region Export functions
        /// <summary>
        /// Export full metadata buffer to a file
        /// Determines type of export based on file extension
        /// </summary>
        /// <param name="file"></param>
        public bool Export(string fileName)
        {
            bool success = false;
            if (Buffer != null)
            {
                FileStream stream = null;
                // A .mtd extension, in any case, selects the raw byte output; every other
                // extension gets the text dump.
                bool binary = (Path.GetExtension(fileName).ToLower() == ".mtd");
                try
                {
                    stream = new FileStream(fileName, FileMode.Create);
                }
                catch (Exception e)
                {
                    Message.Show("Unable to open file " + fileName + ": " + e.Message);
                }

                if (stream != null)
                {
                    if (binary)
                    {
                        ExportBinary(stream);
                    }
                    else
                    {
                        ExportText(stream);
                    }
                    success = true;
                    stream.Close();
                }
            }
            return success;
        }

        public bool ExportBinary(string file)
        {
            bool success = false;
            if (Buffer != null)
            {
                FileStream stream = null;
                try
                {
                    stream = new FileStream(file , FileMode.Create);
                }
                catch (Exception e)
                {
                    Message.Show("Unable to open file " + file + ": " + e.Message);
                }

                if (stream != null)
                {
                    ExportBinary(stream);
                    success = true;
                    stream.Close();
                }
            }
            return success;
        }

        public bool ExportText(string file)
        {
            bool success = false;
            if (Buffer != null)
            {
                FileStream stream = null;
                try
                {
                    stream = new FileStream(file, FileMode.Create);
                }
                catch (Exception e)
                {
                    Message.Show("Unable to open file " + file + ": " + e.Message);
                }

                if (stream != null)
                {
                    ExportText(stream);
                    success = true;
                    stream.Close();
                }
            }
            return success;
        }

        /// <summary>
        /// Always returns false and writes nothing.
        /// </summary>
        public bool ExportLog(string file)
        {
            return false;
        }

        #region helper functions
        /// <summary>
        /// Writes the header buffer, then every legacy section buffer in collection order, then
        /// every unknown section buffer, skipping null buffers. Closing the BinaryWriter also
        /// closes the underlying stream.
        /// </summary>
        void ExportBinary(FileStream stream)
        {
            BinaryWriter writter = new BinaryWriter(stream);

            writter.Write(Buffer);

            //Legacy Sections (in their proper order)
            foreach (var section in m_legacySections)
            {
                if (section.Value.Buffer != null)
                {
                    writter.Write(section.Value.Buffer);
                }
            }

            //Unknown Sections (were they in the original order?)
            foreach (var section in UnknownSections)
            {
                if (section.Value.Buffer != null)
                {
                    writter.Write(section.Value.Buffer);
                }
            }
            writter.Close();
        }
        /// <summary>
        /// Only legacy sections that have a buffer are written, and unknown sections are left out.
        /// Each structure gets a "[Section.Structure]" line, one "name = value" line per value, and
        /// a blank line after it.
        /// </summary>
        void ExportText(FileStream stream)
        {
            StreamWriter writter = new StreamWriter(stream);
            foreach (var section in m_legacySections)
            {
                if (section.Value.Buffer != null)
                {
                    foreach (MetadataStructure structure in section.Value)
                    {
                        writter.WriteLine("[" + section.Value.Name + "." + structure.Name + "]");

                        foreach (MetadataValue value in structure)
                        {
                            String strValue = "";
                            // Only values with Dim1 greater than 1 are flattened row by row into a
                            // comma list. For example, a 2x2 value holding 1,2,3,4 is written as
                            // "name = 1,2,3,4". A null element is written as "n/a".
                            if (value.Dim1 > 1)
                            {
                                for (int d1 = 0; d1 < value.Dim1; d1++)
                                {
                                    for (int d2 = 0; d2 < value.Dim2; d2++)
                                    {
                                        if (strValue.Length > 0) strValue += ",";
                                        object obj = value[d1][d2].Value;
                                        if (obj == null)
                                        {
                                            strValue += "n/a";
                                        }
                                        else
                                        {
                                            strValue += obj.ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Values with Dim1 of 1 or less are written through their single
                                // Value, and a null Value becomes "n/a".
                                if (value.Value == null)
                                {
                                    strValue = "n/a";
                                }
                                else
                                {
                                    strValue = value.Value.ToString();
                                }
                            }
                            writter.WriteLine(value.Name + " = " + strValue);
                        }
                        writter.WriteLine("");
                    }
                }
            }
            writter.Close();
        }
        #endregion
        #endregion

        /// <summary>
        /// Walks the top-level sections by index through the int indexer. Items added to or removed
        /// from the sections list during enumeration change what Count and Current report.
        /// </summary>
        public class Enumerator : System.Collections.IEnumerator
        {
            LegacyMetadata m_enumerable;
            /// <summary>
            /// Starts before the first item; Current is valid only after MoveNext has returned
            /// true.
            /// </summary>
            int m_position = -1;

            public Enumerator(LegacyMetadata enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }
            public object Current
            {
                get { return m_enumerable[m_position]; }
            }
            public bool MoveNext()
            {
                // The position is incremented first and then checked against the current Count, so
                // an empty list returns false on the first call.
                m_position++;
                return m_position < m_enumerable.Count;
            }
            public void Reset()
            {
                m_position = -1;
            }
        }
        public System.Collections.IEnumerator GetEnumerator() { return new Enumerator(this); }

        #region Private Variables
        /// <summary>
        /// Tag text, tag length and type read from the root element's attributes; LoadMetadataNode
        /// requires all three before it reports success.
        /// </summary>
        private string m_tag;
        private int m_tagSize;
        private string m_type;

        private List<MetadataObject> m_sections;

        /// <summary>
        /// Holds the version values, and its Section owns the header byte buffer behind the Buffer
        /// property.
        /// </summary>
        MetadataVersion m_version;

        /// <summary>
        /// Legacy sections are defined by the XML layout. Unknown sections are created while
        /// parsing, for data that matches no legacy tag.
        /// </summary>
        MetadataSectionCollection m_legacySections;
        MetadataSectionCollection m_unknownSections;
        
        CustomEnumCollection m_enums;
        CustomEnumCollection m_bitmasks;

        /// <summary>
        /// Display names read from the XML; the Displays property resolves them each time it is
        /// read.
        /// </summary>
        List<String>m_displays;

        #endregion

        #region overload Get on data
        /// <summary>
        /// Attribute names passed to Utilities.GetAttribute when reading XML elements.
        /// </summary>
        public enum Attributes
        {
            Name, Tag, TagSize, Endian, Value, Size, SizeSize, SizeOffset, Signed, Type, Dim1, Dim2
        }

        public enum DataTypeEnum { Int, Q8, Q10, Q12, Q16, Q20, Enum, Bitmask }

        /// <summary>
        /// Element names for the XML layout; loaders compare them against node names in lower case.
        /// </summary>
        public enum NodeTypes
        {
            Metadata,
            Version,
            Sections,
            Section,
            Structure,
            Group,
            Size,
            Bitmasks,
            Bitmask,
            Enums,
            Enum,
            Value,
            Displays,
            Display
        }

        public enum SubTypeEnum { None, Enum, Bitmask, Array }
        

        #endregion

        #region Load/Save chromatix Functions

        #region Read XmlConfig

        /// <summary>
        /// Load XML file containing Metadata
        /// </summary>
        /// <param name="configFile">XML file path</param>
        /// <returns></returns>
        private bool LoadXmlFile(string configFile)
        {
            bool success = false;
            try
            {
                // Only the first top-level node named like NodeTypes.Metadata is loaded. Any
                // exception, including malformed XML, is shown as a message and returns false.
                XmlDocument doc = new XmlDocument();
                doc.Load(configFile);

                foreach (XmlNode metadataNode in doc.ChildNodes)
                {
                    if (metadataNode.Name.ToLower() == NodeTypes.Metadata.ToString().ToLower())
                    {
                        success = LoadMetadataNode(metadataNode);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Message.Show("Bad Metadata Debug Config file: " + configFile + "; Error: " + e.Message);
            }
            return success;
        }

        /// <summary>
        /// Read xml metadata node contents
        /// </summary>
        /// <param name="metadataNode">XmlNode from open file</param>
        /// <returns></returns>
        private bool LoadMetadataNode(XmlNode metadataNode)
        {
            bool success = false;

            try
            {
                // m_version is reset first so that a file without a Version element leaves it
                // null, which skips the second pass and makes the result false.
                m_version = null;
                m_tag = Utilities.GetAttribute<Attributes>(Attributes.Tag, metadataNode);
                // int.Parse throws when TagSize is missing or not numeric, and the catch-all below
                // turns that into a false result.
                m_tagSize = int.Parse(Utilities.GetAttribute<Attributes>(Attributes.TagSize, metadataNode));
                m_type = Utilities.GetAttribute<Attributes>(Attributes.Type, metadataNode);

                foreach (XmlNode childNode in metadataNode.ChildNodes)
                {
                    // Only the first Version element is used; the break stops any later ones from
                    // replacing it.
                    if (childNode.Name.ToLower() == NodeTypes.Version.ToString().ToLower())
                    {
                        m_version = new MetadataVersion(this);
                        foreach (XmlNode dataNode in childNode)
                        {
                            // Values inside a Group are added flat to the version with the group's
                            // name attached. The current Count is passed as each value's index, so
                            // values are numbered in document order across groups.
                            if (dataNode.Name.ToLower() == NodeTypes.Group.ToString().ToLower())
                            {
                                string groupName = Utilities.GetAttribute<Attributes>(Attributes.Name, dataNode);
                                foreach (XmlNode valueNode in dataNode.ChildNodes)
                                {
                                    MetadataValue newValue = new MetadataValue(m_version, valueNode, m_version.Count, groupName);
                                    m_version.Add(newValue);
                                }
                            }
                            else
                            {
                                MetadataValue newValue = new MetadataValue(m_version, dataNode, m_version.Count, null);
                                m_version.Add(newValue);
                            }
                        }
                        // Success depends only on finding Version. An exception thrown later in
                        // the sections, bitmasks, enums or displays pass is swallowed, and the
                        // method can still return true with those parts partly loaded.
                        success = true;
                        break;
                    }
                }

                //Warning!!! Sub-structures are dependent upon version being proccessed first!!!
                if (m_version != null)
                {
                    // A second pass over all children, so Sections, Bitmasks, Enums and Displays
                    // can appear before or after Version in the file.
                    foreach (XmlNode childNode in metadataNode.ChildNodes)
                    {
                        if (childNode.Name.ToLower() == NodeTypes.Sections.ToString().ToLower())
                        {
                            LoadXmlSections(childNode);
                        }
                        else if (childNode.Name.ToLower() == NodeTypes.Bitmasks.ToString().ToLower())
                        {
                            LoadXmlBitmasks(childNode);
                        }
                        else if (childNode.Name.ToLower() == NodeTypes.Enums.ToString().ToLower())
                        {
                            LoadXmlEnums(childNode);
                        }
                        else if (childNode.Name.ToLower() == NodeTypes.Displays.ToString().ToLower())
                        {
                            LoadXmlDisplays(childNode);
                        }
                    }
                }
            }
            catch
            {
            }

            // All four conditions are required: a Version element was found, and Tag, a nonzero
            // TagSize and Type were all read.
            return success && m_tag != null && m_tagSize != 0 && m_type != null;
        }
        /// <summary>
        /// Read xml metadata sections contents
        /// </summary>
        /// <param name="sectionsNode">XmlNode from open file</param>
        private void LoadXmlSections(XmlNode sectionsNode)
        {
            foreach (XmlNode childNode in sectionsNode.ChildNodes)
            {
                if (childNode.Name.ToLower() == NodeTypes.Section.ToString().ToLower())
                {
                    // TryParse leaves these at 0 when an attribute is missing or not numeric.
                    int size = 0;
                    int sizeSize = 0;
                    int sizeOffset = 0;

                    string name = Utilities.GetAttribute<Attributes>(Attributes.Name, childNode);
                    string tag = Utilities.GetAttribute<Attributes>(Attributes.Tag, childNode);
                    // The TagSize attribute fills size, which is passed to Add as the section
                    // size. A section with no name, no tag or a size of 0 is skipped along with
                    // all its structures.
                    int.TryParse(Utilities.GetAttribute<Attributes>(Attributes.TagSize, childNode), out size);
                    int.TryParse(Utilities.GetAttribute<Attributes>(Attributes.SizeSize, childNode), out sizeSize);
                    int.TryParse(Utilities.GetAttribute<Attributes>(Attributes.SizeOffset, childNode), out sizeOffset);
                    if (name != null && tag != null && size != 0)
                    {
                        MetadataSection section = m_legacySections.Add(name, tag, size, sizeSize, sizeOffset);
                        foreach (XmlNode dataNode in childNode.ChildNodes)
                        {
                            LoadXmlDataSection(section, dataNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read xml metadata bitmask contents
        /// </summary>
        /// <param name="bitmasksNode">XmlNode from open file</param>
        private void LoadXmlBitmasks(XmlNode bitmasksNode)
        {
            foreach (XmlNode childNode in bitmasksNode.ChildNodes)
            {
                // Each named Bitmask element becomes a type that is added to the collection before
                // its values are filled in. Every child node is read as a value with no check on
                // its element name.
                if (childNode.Name.ToLower() == NodeTypes.Bitmask.ToString().ToLower())
                {
                    string name = Utilities.GetAttribute<Attributes>(Attributes.Name, childNode);
                    if (name != null)
                    {
                        CustomEnumType bitmask = new CustomEnumType(name);
                        m_bitmasks.Add(bitmask);
                        foreach (XmlNode dataNode in childNode.ChildNodes)
                        {
                            bitmask.Add(GetXmlCEV(dataNode));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Read xml metadata enum contents
        /// </summary>
        /// <param name="enumsNode">XmlNode from open file</param>
        private void LoadXmlEnums(XmlNode enumsNode)
        {
            foreach (XmlNode childNode in enumsNode.ChildNodes)
            {
                // Works the same way as LoadXmlBitmasks but fills m_enums; unnamed Enum elements
                // are skipped.
                if (childNode.Name.ToLower() == NodeTypes.Enum.ToString().ToLower())
                {
                    string name = Utilities.GetAttribute<Attributes>(Attributes.Name, childNode);
                    if (name != null)
                    {
                        CustomEnumType customEnum = new CustomEnumType(name);
                        m_enums.Add(customEnum);
                        foreach (XmlNode dataNode in childNode.ChildNodes)
                        {
                            customEnum.Add(GetXmlCEV(dataNode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read xml metadata prefered displays contents
        /// </summary>
        /// <param name="displaysNode">XmlNode from open file</param>
        private void LoadXmlDisplays(XmlNode displaysNode)
        {
            foreach (XmlNode childNode in displaysNode.ChildNodes)
            {
                if (childNode.Name.ToLower() == NodeTypes.Display.ToString().ToLower())
                {
                    string displayName = Utilities.GetAttribute<Attributes>(Attributes.Name, childNode);
                    // Names are added without a null check. A Display element with no Name adds
                    // null, which Displays later passes to the lookup.
                    m_displays.Add(displayName);
                }
            }
        }

        /// <summary>
        /// Read xml metadata Custom Enum Value
        /// </summary>
        /// <param name="valueNode">XmlNode from open file</param>
        private CustomEnumValue GetXmlCEV(XmlNode valueNode)
        {
            string name = Utilities.GetAttribute<Attributes>(Attributes.Name, valueNode);

            // The Value attribute text is cast to object so that ConvertToInt is handed the raw
            // string to convert.
            int value = Utilities.ConvertToInt((object)Utilities.GetAttribute<Attributes>(Attributes.Value, valueNode));
            return new CustomEnumValue(name, value);
        }

        /// <summary>
        /// Read xml metadata Data section contents
        /// </summary>
        /// <param name="sectionsNode">XmlNode from open file</param>
        private void LoadXmlDataSection(MetadataSection section, XmlNode sectionNode)
        {
            // Only Structure elements add anything. Group children are flattened into the
            // structure with their group name, and other children are added with a null group.
            if (sectionNode.Name.ToLower() == NodeTypes.Structure.ToString().ToLower())
            {
                string structName = Utilities.GetAttribute<Attributes>(Attributes.Name, sectionNode);
                MetadataStructure structure = section.Add(structName);
                foreach (XmlNode childNode in sectionNode)
                {
                    if (childNode.Name.ToLower() == NodeTypes.Group.ToString().ToLower())
                    {
                        string groupName = Utilities.GetAttribute<Attributes>(Attributes.Name, childNode);
                        foreach (XmlNode groupNode in childNode.ChildNodes)
                        {
                            structure.Add(groupNode, groupName);
                        }
                    }
                    else
                    {
                        structure.Add(childNode, null);
                    }
                }
                // The section buffer is cleared after each structure is defined, so no bytes are
                // left over until parsing assigns real data.
                section.Buffer = null;
            }
        }

        #endregion


        /// <summary>
        /// Proxies the version section's buffer. It reads null and ignores writes until a Version
        /// with a section has been loaded.
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                byte[] buffer = null;
                if (m_version != null && m_version.Section != null)
                {
                    buffer = m_version.Section.Buffer;
                }
                return buffer;
            }
            set
            {
                if (m_version != null && m_version.Section != null)
                {
                    m_version.Section.Buffer = value;
                }
            }
        }

        sbyte[] m_awbOutput;
        public sbyte[] AWBOutput { get { return m_awbOutput; } set { m_awbOutput = value; } }
        /// <summary>
        /// Only the name "AWBOutput" is recognised; any other name returns null on get and is
        /// ignored on set.
        /// </summary>
        public object GetUserValue(string name) 
        {
            if (name == "AWBOutput")
                return m_awbOutput;
            return null;
        }
        public void SetUserValue(string name, object value)
        {
            // The cast throws InvalidCastException when value is neither sbyte[] nor null.
            if (name == "AWBOutput") m_awbOutput = (sbyte[])value;
        }

        /// <summary>
        /// Each stored name is looked up as a legacy display through the MetadataManager singleton,
        /// and names without a template are skipped. Each template is cloned and pointed at this
        /// instance, so every read returns fresh display objects.
        /// </summary>
        public MetadataDisplay[] Displays
        {
            get
            {
                List<MetadataDisplay> displays = new List<MetadataDisplay>();
                foreach (string displayName in m_displays)
                {
                    MetadataDisplay template = MetadataManager.Instance.GetDisplay(displayName, MetadataDisplayObject.MetadataTypes.Legacy);
                    if (template != null)
                    {
                        MetadataDisplay display = (MetadataDisplay)template.Clone(template.Parent);
                        display.Metadata = this;
                        displays.Add(display);
                    }
                }
                return displays.ToArray();
            }
        }

        //Helper functions for LoadMetadataFile (Export bin)
        /// <summary>
        /// Append next Metadata block to block
        /// </summary>
        /// <param name="stream">stream of the next block in file</param>
        private void AddNext3ABlock(ref byte[] block, ref int blockPos, Stream stream)
        {
            // Does nothing once the stream is null, which is the whole-file path in Parse, so the
            // block can't grow there.
            if (stream != null)
            {
                // Fixed 21-byte ASCII prefix checked at the start of each continuation block.
                byte[] header = { (byte)'Q', (byte)'u', (byte)'a', (byte)'l', (byte)'c', (byte)'o', (byte)'m', (byte)'m',
                        (byte)' ', (byte)'C', (byte)'a', (byte)'m', (byte)'e', (byte)'r', (byte)'a', (byte)' ',
                        (byte)'D', (byte)'e', (byte)'b', (byte)'u', (byte)'g' };
                byte[] nextBlock = EXIFUtils.GetNextBlock(stream);

                // A block of at least 25 bytes, header length plus 4, that starts with the prefix
                // is appended with 22 as the last argument. Any other non-null block is appended
                // with 0, and a null block leaves block and blockPos unchanged.
                if (nextBlock != null && nextBlock.Length >= header.Length + 4 && EXIFUtils.ArrayCompare(nextBlock, 0, header))
                {
                    EXIFUtils.AppendData(ref block, ref blockPos, nextBlock, 22);
                }
                else if (nextBlock != null)
                {
                    EXIFUtils.AppendData(ref block, ref blockPos, nextBlock, 0);
                }
            }
        }

        /// <summary>
        /// Search open file buffer for next Metadata and add to sections
        /// </summary>
        /// <param name="data">opened file as byte array</param>
        /// <param name="dataPos">location in file to search at</param>
        /// <param name="stream">Work around Metadata blocks broken into multiple 64535 blocks</param>
        private bool ParseNextMetadata(ref byte[] block, ref int blockPos, Stream stream)
        {
            // Reads one section starting at blockPos and returns true only when a section buffer
            // was assigned. It sets block to null once blockPos reaches the end, which is the
            // signal Parse's loop uses to stop.
            bool success = false;

            int minMetadata;

            //Figure out the minimum size metadata we need for success.
            minMetadata = 0;
            // minMetadata becomes the smallest Size among the legacy sections, or 0 when there are
            // none. For example, sizes 40, 12 and 100 give 12.
            for (int sectionNum = 0; sectionNum < LegacySections.Count; ++sectionNum)
            {
                int size = LegacySections[sectionNum].Value.Size;

                if (minMetadata == 0 || minMetadata > size)
                {
                    minMetadata = size;
                }
            }


            if (blockPos < block.Length)
            {
                //If we don't have enough metadata, pull in the next block.
                if (blockPos + minMetadata > block.Length)
                {
                    // Fewer than minMetadata bytes remain, so one more block is appended before
                    // the tags are scanned.
                    AddNext3ABlock(ref block, ref blockPos, stream);
                }

                if (blockPos + minMetadata <= block.Length)
                {
                    //scan for metadata block
                    MetadataSection metadata = null;

                    // The first legacy section whose tag bytes match at blockPos wins, so
                    // collection order decides between tags that share a prefix.
                    foreach (var section in LegacySections)
                    {
                        byte[] tag = Encoding.ASCII.GetBytes(section.Value.Tag);
                        if (EXIFUtils.ArrayCompare(block, blockPos, tag))
                        {
                            metadata = section.Value;
                            break;
                        }
                    }
                    if (metadata == null)
                    {
                        // When no legacy tag matches, the unknown-section parser is tried, and a
                        // result is recorded by its name in UnknownSections.
                        metadata = UnknownMetadataSection.Parse(this, ref block, ref blockPos);
                        if (metadata != null)
                        {
                            UnknownSections.Add(new NameValuePair<MetadataSection>(metadata.Name, metadata));
                        }
                    }

                    if (metadata != null)
                    {
                        //Now we parse the block of data that we found.
                        int expected;

                        do
                        {
                            // Assigning Buffer can change metadata.Size. The loop repeats only
                            // when the size after assignment is larger than what was copied and
                            // the bytes still fit.
                            expected = metadata.Size;
                            if (blockPos + expected > block.Length)
                            {
                                //There wasn't enough data, so pull in the next chunk
                                AddNext3ABlock(ref block, ref blockPos, stream);
                            }

                            if (blockPos + expected <= block.Length)
                            {
                                //If size is too small, the loop will run through twice.  First time adds
                                //Next block, second time parses block.
                                byte[] blk = new byte[Math.Min(expected, block.Length - blockPos)];
                                Array.Copy(block, blockPos, blk, 0, blk.Length);
                                success = true;
                                metadata.Buffer = blk;
                            }
                            else
                            {
                                //The data was too short.  This isn't an important message.
                                Message.Show("EXIF block is too small to for Metadata block \"" + BlockTag + "\".  "
                                    + "Required data: " + expected + "; Available data: " + (block.Length - blockPos));
                            }
                        }
                        while (expected < metadata.Size && (blockPos + expected <= block.Length));

                        if (metadata.Size < expected)
                        {
                            Message.Show("EXIF block for " + metadata.Name + " is smaller than the minimum size requred.  "
                                + "Minumum size: " + expected + ", Actual size: " + metadata.Size);
                        }

                        // Advances by the section's final Size. If no section was found, blockPos
                        // stays put and false is returned, which ends Parse's loop.
                        blockPos += metadata.Size;
                    }
                }
                else
                {
                    //The data was too short.  This isn't an important message.
                    Message.Show("EXIF block is too small to parse metadata.  "
                                    + "Min required data: " + minMetadata + "; Available data: " + (block.Length - blockPos));
                }
            }

            //Done parsing, so dump the remaining array.
            if (blockPos >= block.Length)
            {
                block = null;
            }

            return success;
        }

        //Remove the leading offset text
        string RemoveDelimitors(string input, char start, char end)
        {
            // Returns the trimmed text between the first delimiter and the next one, or the whole
            // input trimmed when neither delimiter occurs. For example, "0x10 [gain] x" with '['
            // and ']' splits into "0x10 ", "gain", " x" and gives "gain".
            string output = null;

            string[] parts = input.Split(new char[] { start, end });

            if (parts.Length == 1)
            {
                output = input.Trim();
            }
            else if (parts.Length > 1)
            {
                output = parts[1].Trim();
            }

            return output;
        }

        #endregion
    } //end class
} //end namespace
