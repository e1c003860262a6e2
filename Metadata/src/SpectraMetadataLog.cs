/*
 * Records each tag read while parsing a metadata block and writes the records out as a
 * comma-separated report. Each record holds the tag's position, ID, type, count, second dimension,
 * parent and any error. Entries form a tree through the parent IDs given to Add, and each entry
 * works out its byte size recursively. Structures sum their children, primitive types multiply
 * their element size, and tag types look up the entry whose ID equals the type. Save resolves
 * names through the metadata's descriptions, which the log holds only by weak reference.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// One logged tag; its children are the entries added with its ID as parent.
    /// </summary>
    public class SpectraMetadataLogEntry
    {
        private List<SpectraMetadataLogEntry> m_children;
        private SpectraMetadataLog m_log;
        /// <summary>
        /// The entry joins its parent's child list during construction; the parent's own list
        /// already exists because the parent was constructed first.
        /// </summary>
        public SpectraMetadataLogEntry(SpectraMetadataLog log, int pos, ushort id, ushort type, uint count, uint dim2, SpectraMetadataLogEntry parent, string error)
        {
            Position = pos;
            ID = id;
            Type = type;
            Count = count;
            Dim2 = dim2;
            Parent = parent;
            Error = error;
            if (Parent != null) {
                Parent.m_children.Add(this);
            }
            m_log = log;
            m_children = new List<SpectraMetadataLogEntry>();
        }
        public int Position { get; }
        public UInt16 ID { get; }
        public UInt16 Type { get; }
        public UInt32 Count { get; }
        public UInt32 Dim2 { get; }
        public SpectraMetadataLogEntry Parent { get;  }
        public string Error { get; }
        public SpectraMetadataLogEntry[] Children { get { return m_children.ToArray(); } }
        /// <summary>
        /// Total bytes for this entry, recomputed on each access.
        /// </summary>
        public UInt32 Size { get { return GetSize(0); } }

        /// <summary>
        /// Returns 0 for types that match none of the branches or for tag types whose definition is
        /// missing. Depth counts nested lookups through tag types and stops them after 30 levels.
        /// </summary>
        private UInt32 GetSize(int depth )
        {
            UInt32 size = 0;
            // A structure's size is the sum of its children's, taken only when it has fewer than
            // 200 children.
            if (Type == (ushort)SpectraMetadataObject.SpectraType.Struct && m_children.Count < 200) {
                foreach (SpectraMetadataLogEntry child in m_children) {
                    size += child.GetSize(depth + 1);
                }
            }
            else if (Type <= (ushort)SpectraMetadataObject.SpectraType.Q20) {
                // Get the size of the primative type
                size = SpectraMetadataObject.GetSize((SpectraMetadataObject.SpectraType)Type) * Count;
                // Example: a primitive of element size 2 with Count 3 and Dim2 4 gives 2 * 3 * 4 =
                // 24; with Dim2 0 it stays 6.
                if (Dim2 > 0) {
                    size *= Dim2;
                }
            }
            else if (Type >= (ushort)SpectraMetadataObject.SpectraType.TagStart) {
                // Look up the pointer type to calculate the size
                SpectraMetadataLogEntry entry = m_log.GetEntry(Type);
                // The referenced definition's size is multiplied by the count and second
                // dimension, as for primitives.
                if (entry != null && depth < 30) {
                    size = entry.GetSize(depth + 1) * Count; // For structures the count is the size of the structure
                    if (Dim2 > 0) {
                        size *= Dim2;
                    }
                }
            }
            return size;
        }
    }
    public class SpectraMetadataLog
    {
        public SpectraMetadataLog(SpectraFormat format, SpectraMetadata metadata)
        {
            Format = format;
            Metadata = metadata;
            m_entries = new List<SpectraMetadataLogEntry>();
        }
        /// <summary>
        /// A parentID below 0 makes a top-level entry, and a parent ID not yet logged also leaves
        /// the parent null. With duplicate IDs, the first entry logged becomes the parent.
        /// </summary>
        public void Add(int pos, ushort id, ushort type, uint count, uint dim2, int parentID = -1, string error = null)
        {
            SpectraMetadataLogEntry parentEntry = null;
            if (parentID >= 0) {
                parentEntry = m_entries.Find(x => x.ID == parentID);
            }
            m_entries.Add(new SpectraMetadataLogEntry(this, pos, id, type, count, dim2, parentEntry, error));
        }
        public SpectraMetadataLogEntry GetEntry(UInt16 id)
        {
            return m_entries.Find(x => x.ID == id);
        }
        /// <summary>
        /// Writes the format header lines, a column header and one row per entry in the order
        /// logged. Returns true as soon as the file is created, even if a later write throws.
        /// Errors are reported through Message.Show and the stream is closed.
        /// </summary>
        public bool Save(string file)
        {
            bool saved = false;
            FileStream fs = null;
            try {
                // Open/create the output file
                fs = new FileStream(file, FileMode.Create);
                saved = true;
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("Tag," + Format.BlockTag);
                sw.WriteLine("Size," + Format.MetadataSize);
                sw.WriteLine("Major," + Format.Major);
                sw.WriteLine("Minor," + Format.Minor);
                sw.WriteLine("Patch," + Format.Patch);
                sw.WriteLine("SWMajor," + Format.SWMajor);
                sw.WriteLine("SWMinor," + Format.SWMinor);
                sw.WriteLine("SWPatch," + Format.SWPatch);
                sw.WriteLine("SWFeature," + Format.SWFeature);
                sw.WriteLine("Offset,Hex Offset,ID,Hex ID,Name,Type,Type Name,Count,Dim2,Total Size,Next Tag Offset,Hex Next Tag Offset,Parent ID,Parent Hex ID,Error");
                foreach (SpectraMetadataLogEntry entry in m_entries) {
                    string typeStr = "";
                    string nameStr = "";
                    TagDescription tagDescription = null;
                    string error = entry.Error;
                    // Type column: 0 is flagged invalid, primitive types use their enum name, and
                    // tag types above TagStart use the type description's name plus the hex type.
                    // Other values leave it empty.
                    if (entry.Type == 0) { // Invalid type
                        typeStr = "Invalid";
                        if (String.IsNullOrWhiteSpace(error)) {
                            error = "Imvalid type specified";
                        }
                    }
                    else if (entry.Type <= (ushort)SpectraMetadataObject.SpectraType.Q20) {
                        typeStr = ((SpectraMetadataObject.SpectraType)entry.Type).ToString();
                    }
                    else if (entry.Type > (ushort)SpectraMetadataObject.SpectraType.TagStart) {
                        tagDescription = Metadata.GetTypeDescription(entry.Type);
                        typeStr = (tagDescription != null ? tagDescription.Name : "Unknown");
                        typeStr += "(0x" + entry.Type.ToString("x") + ")";
                    }
                    TagDescription parentTD = null;
                    TagDescription tagD = null;
                    // Child entries are named as parent type name, a dot, then field name, with
                    // the field looked up by parent ID and the low byte of the entry's ID.
                    // Top-level structures use their type description and other top-level entries
                    // their tag description.
                    if (entry.Parent != null) {
                        parentTD = Metadata.GetTypeDescription(entry.Parent.ID);
                        tagD = Metadata.GetFieldDescription(entry.Parent.ID, (byte)entry.ID);
                    }
                    else {
                        if (entry.Type == (ushort)SpectraMetadataObject.SpectraType.Struct) {
                            tagD = Metadata.GetTypeDescription(entry.ID);
                        }
                        else {
                            tagD = Metadata.GetTagDescription(entry.ID);
                        }
                    }
                    nameStr = (parentTD != null ? parentTD.Name + "." : "") + (tagD != null ? tagD.Name : "Unknown");
                    // ID 0 marks unused data. Without an error, the row shows its size and next
                    // tag offset and checks that the type is a simple type; with an error, only
                    // the position and error are written.
                    if (entry.ID == 0) {
                        if (String.IsNullOrWhiteSpace(entry.Error)) {
                            sw.Write(entry.Position.ToString() + "," + "0x" + entry.Position.ToString("x") + ",Unused,0x0,Unused,"
                                + entry.Type.ToString() + "," + typeStr + "," + entry.Count.ToString() + "," + entry.Dim2.ToString() + "," + entry.Size.ToString() + ",");
                            // Example: position 100 and size 12 give a next tag offset of 120.
                            int next = entry.Position + (int)entry.Size + 8;
                            sw.Write(next.ToString() + ",0x" + next.ToString("x") + ","); // Next tag
                            if (entry.Type < (ushort)SpectraMetadataObject.SpectraType.UChar || entry.Type > (ushort)SpectraMetadataObject.SpectraType.UQ16) {
                                sw.Write(",,Invalid Unused Data entry: Type must be a simple type." + entry.Error);
                            }
                            else if (entry.Type < (ushort)SpectraMetadataObject.SpectraType.UChar || entry.Type > (ushort)SpectraMetadataObject.SpectraType.UQ16 || entry.Count == 0) {
                                sw.Write(",,Invalid Unused Data entry: Count must be greater than zero" + entry.Error);
                            }
                            sw.WriteLine();                          
                        }
                        else {
                            sw.WriteLine(entry.Position.ToString() + ", 0x" + entry.Position.ToString("x") + ",,,,,,,,,,,,," + entry.Error);
                        }
                    }
                    else {
                        int next = entry.Position + (int)entry.Size + 8;
                        sw.Write(entry.Position.ToString() + "," + "0x" + entry.Position.ToString("x") + ","
                            + entry.ID.ToString() + ",0x" + entry.ID.ToString("x") + "," + nameStr + "," + entry.Type.ToString() + ","
                            + typeStr + "," + entry.Count.ToString() + "," + entry.Dim2.ToString() + "," + entry.Size.ToString() + ",");
                        // The two columns after Total Size hold the next tag offset only for
                        // top-level non-structures; child rows leave them empty and fill the
                        // parent ID columns instead.
                        if (entry.Parent != null) {
                            sw.Write(",," + entry.Parent.ID.ToString() + ",0x" + entry.Parent.ID.ToString("x"));
                        }
                        else if (entry.Type != (ushort)SpectraMetadataObject.SpectraType.Struct)
                        {
                            sw.Write((next).ToString() + ",0x" + (next).ToString("x") + ",,");
                        }
                        else {
                            sw.Write(",,,");
                        }
                        if (!String.IsNullOrWhiteSpace(error)) {
                            sw.WriteLine("," + error);
                        }
                        else if (entry.Parent != null && entry.Type == entry.Parent.ID) {
                            sw.WriteLine(",Recursive type definition");
                        }
                        else {
                            sw.WriteLine();
                        }
                    }
                }
                sw.Close();
                fs.Close();
            }
            catch (Exception ex) {
                Message.Show("Unable to open file " + file + ": " + ex.Message);
                if (fs != null) {
                    fs.Close();
                }
            }
            return saved;
        }
        /// <summary>
        /// Format and Metadata are held through weak references so the log does not keep them
        /// alive; once they are collected, the getters return null.
        /// </summary>
        public SpectraFormat Format
        {
            get {
                if (m_format == null || false == m_format.IsAlive)
                    return null;
                return m_format.Target as SpectraFormat;
            }
            private set {
                m_format = new System.WeakReference(value);
            }
        }
        public SpectraMetadata Metadata {
            get {
                if (m_metadata == null || false == m_metadata.IsAlive)
                    return null;
                return m_metadata.Target as SpectraMetadata;

            }
            private set {
                m_metadata = new System.WeakReference(value);
            }
        }
        private System.WeakReference m_format;
        private System.WeakReference m_metadata;
        /// <summary>
        /// Kept in insertion order, which Save writes in and Find searches in.
        /// </summary>
        List<SpectraMetadataLogEntry> m_entries;
    }
}
