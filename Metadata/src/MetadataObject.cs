/*
 * Builds a tree of named metadata nodes. Each node holds a typed value, optional enum names, and
 * an offset and size into a byte buffer that it can inherit from its ancestors. Parents and the
 * owning IMetadata are held only through weak references, while each parent holds its children
 * strongly in a collection keyed by lower-cased name, filled by Add. Find resolves dotted,
 * bracket-indexed paths: it matches one level at a time with FindName and, on a miss, retries the
 * whole path from the parent and at the root from the owning metadata. Clone deep-copies a subtree
 * through the copy constructor and CopyFrom.
 */
namespace RalnoZa
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    [Serializable]
    public class MetadataObject : ICloneable, IEnumerable
    {
        // Public subclasses
        [Serializable]
        public class EnumValue
        {
            public String Name;        // The name of the value
            public int Value;          // The equivalent integer value
            public bool IsValueEnum;   // True if the value is a defined enum

            /// <summary>
            /// The tag-description constructor creates these with isValueEnum false and an int key
            /// narrowed from a long. Text matches entries on Value to show an enum as Name(value).
            /// </summary>
            public EnumValue(String name, int value, bool isValueEnum)
            {
                Name = name;
                Value = value;
                IsValueEnum = isValueEnum;
            }
        }

        /// <summary>
        /// Walks the children by position through this[int]. Count is read again on every MoveNext,
        /// so children added during a walk are visited too.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private MetadataObject m_enumerable; // The thing being enumerated
            private int m_position;              // The current position

            public Enumerator(MetadataObject enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public object Current
            {
                get
                {
                    // Reads the child at the current position through the integer indexer.
                    return m_enumerable[m_position];
                }
            }

            public bool MoveNext()
            {
                // Advances first and then compares against the live child count. With 3 children
                // it returns true at positions 0, 1 and 2 and false at 3.
                m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                // -1 puts the cursor before the first child, so the first MoveNext lands on child
                // 0.
                m_position = -1;
            }
        }

        // Public Types
        public enum ObjectType
        {
            /// <summary>
            /// The order of the members is relied on by range checks: IsNumeric spans Int..Double,
            /// IsInteger spans Int..Byte and IsSimpleType spans Enum..String. A new member must be
            /// placed with those ranges in mind.
            /// </summary>
            Unknown,
            Structure,
            Enum,
            Bitmask,
            Int,
            UInt,
            Short,
            UShort,
            Long,
            ULong,
            SByte,
            Byte,
            Float,
            Double,
            Boolean,
            String,
        };

        // Protected members
        protected WeakReference m_parent;
        /// <summary>
        /// Holds the children strongly, keyed by lower-cased name. A child's m_index is the count
        /// of this collection at the moment the child was added.
        /// </summary>
        protected NameValuePairCollection<MetadataObject> m_children;
        /// <summary>
        /// Names for enum or bitmask values, used by Text. CopyFrom only fills this list when it is
        /// empty.
        /// </summary>
        protected List<EnumValue> m_enumValues;
        protected ObjectType m_type;
        protected ushort m_structID;
        /// <summary>
        /// CopyFrom shares this template with the copy and points the template's Parent at the
        /// copy.
        /// </summary>
        protected MetadataObject m_childTemplate;
        protected WeakReference m_metadata = null;  // The metadata object we belong to
        protected string m_name;
        protected string m_description;
        protected string m_group;
        protected string m_tag;
        /// <summary>
        /// When set, this text is returned by Text as is, instead of text derived from m_value.
        /// </summary>
        protected string m_text;
        /// <summary>
        /// When set, this replaces the enum member name that TypeText would otherwise return.
        /// </summary>
        protected string m_typeText;
        protected ushort m_id;
        /// <summary>
        /// May be a reference type. CopyFrom shares the same instance rather than copying it.
        /// </summary>
        protected object m_value;

        protected bool m_isArray;
        protected int m_index;    // if we are an array element then this tells us which one
        protected int m_offset;   // offset of data for this object from start of buffer
        protected int m_size;     // size of data for this object in bytes
        /// <summary>
        /// When null, Buffer returns the nearest ancestor's buffer instead.
        /// </summary>
        protected byte[] m_buffer;  // the buffer we will read values from

        // Constructors
        public MetadataObject(IMetadata metadata, ushort id, string name, string description = null, string tag = null, ObjectType type = ObjectType.Unknown,
            string typeText = null, bool isArray = false, object value = null, string text = null, byte[] buffer = null, int offset = 0, int size = 0)
        {
            // Initialize runs first so the child and enum collections exist before the arguments
            // overwrite the defaults.
            Initialize();
            // Stored as a weak reference, so this object does not keep its metadata alive.
            Metadata = metadata;
            m_id = id;
            m_type = type;
            // The structure ID starts at 0. Name only appends it once it is set to a non-zero
            // value.
            m_structID = 0;
            m_typeText = typeText;
            m_name = name;
            m_description = description;
            m_tag = tag;
            m_value = value;
            m_isArray = isArray;
            m_buffer = buffer;
            m_offset = offset;
            m_size = size;
            m_text = text;
            if (Parent != null)
            {
                m_index = Parent.m_children.Count;
                Parent.m_children.Add(new NameValuePair<MetadataObject>(m_name.ToLower(), this));
            }
        }

        public MetadataObject(IMetadata metadata, ushort id, TagDescription tagDescription, ObjectType type,
            string typeText, bool isArray, object value, string text, byte[] buffer, int offset, int size)
        {
            Initialize();
            Metadata = metadata;
            m_id = id;
            m_type = type;
            m_structID = 0;
            m_typeText = typeText;
            // Without a tag description the name is the hex ID. For example, id 26 gives "0x1a"
            // and an empty description.
            m_name = (tagDescription != null) ? tagDescription.Name : "0x" + id.ToString("x");
            m_description = (tagDescription != null) ? tagDescription.Description : null;
            m_tag = null;
            m_value = value;
            m_isArray = isArray;
            m_buffer = buffer;
            m_offset = offset;
            m_size = size;
            m_text = text;
            if (Parent != null)
            {
                m_index = Parent.m_children.Count;
                Parent.m_children.Add(m_name.ToLower(), this);
            }

            // add any enum or bitfield values (will map this field to enum type)
            if (tagDescription != null)
            {
                // Enumeration is checked first, so a description flagged as both enumeration and
                // bitmask becomes Enum.
                if (tagDescription.IsEnumeration || tagDescription.IsBitmask)
                {
                    if (tagDescription.IsEnumeration)
                    {
                        m_type = ObjectType.Enum;
                    }
                    else
                    {
                        m_type = ObjectType.Bitmask;
                    }

                    // Each long key is narrowed by an int cast. Names keep the order in which the
                    // description enumerates them.
                    foreach (KeyValuePair<long, string> enumBitmaskValue in tagDescription.EnumBitmaskValues)
                    {
                        m_enumValues.Add(new EnumValue(enumBitmaskValue.Value, (int)enumBitmaskValue.Key, false));
                    }
                }
            }
        }

        // Copy Constructor for cloning and pasting
        public MetadataObject(MetadataObject rhs)
        {
            // Starting from empty defaults means every fill-if-missing check in CopyFrom takes its
            // field from rhs, and the children are copied deeply.
            Initialize();
            CopyFrom(rhs, true);
        }

        /// <summary>
        /// Sets the child's weak parent and index, then stores it under its lower-cased name. A
        /// clash appends " - Duplicate n", with n counting up from 1 until the key is free. A third
        /// child named Width is stored as "width - Duplicate 2".
        /// </summary>
        public void Add(MetadataObject child)
        {
            child.Parent = this;
            // The index is taken before the add, so it equals the child's position in m_children.
            child.m_index = m_children.Count;

            String name = child.Name.ToLower();
            int index = 0;
            while (m_children.Contains(name))
            {
                index++;
                // Some tables have issues with duplicates
                name = child.Name.ToLower() + " - Duplicate " + index.ToString();
            }

            m_children.Add(name, child);
        }

        private void Initialize()
        {
            Parent = null;
            m_children = new NameValuePairCollection<MetadataObject>((string)null);
            m_enumValues = new List<EnumValue>();
            m_type = ObjectType.Unknown;
            m_name = null;
            m_id = 0;
            m_value = null;
            m_isArray = false;
            m_index = 0;
            Metadata = null;
        }

        // Public Properties
        public IMetadata Metadata
        {
            // Returns null if no metadata was set or if the owner has since been collected.
            get
            {
                if (m_metadata == null || !m_metadata.IsAlive)
                    return null;
                return m_metadata.Target as IMetadata;
            }

            set
            {
                m_metadata = (value != null) ? new WeakReference(value) : null;
            }
        }

        public MetadataObject Section
        {
            get
            {
                // Climbs the weak parent links to the root. A node with no live parent is its own
                // section.
                MetadataObject section = this;
                while (section.Parent != null)
                    section = section.Parent;
                return section;
            }
        }

        public MetadataObject Parent
        {
            get
            {
                // Returns null for a root, or once the parent has been collected, because only a
                // weak reference is kept.
                if (m_parent == null || !m_parent.IsAlive)
                    return null;
                return m_parent.Target as MetadataObject;
            }

            set
            {
                m_parent = (value != null) ? new WeakReference(value) : null;
            }
        }

        public string Name
        {
            get
            {
                // Without an explicit name, one is built from the hex IDs. For example, id 16 with
                // structure ID 3 gives "ID: 0x10 TYPE ID: 0x3".
                if (m_name != null)
                {
                    return m_name;
                }

                string name = "ID: 0x" + m_id.ToString("x");
                if (m_structID != 0)
                {
                    name += " TYPE ID: 0x" + m_structID.ToString("x");
                }

                return name;
            }

            set
            {
                m_name = value;
            }
        }

        public string Description
        {
            get
            {
                return m_description;
            }
        }

        public string Tag
        {
            get
            {
                return m_tag;
            }
        }

        public string Group
        {
            get
            {
                return m_group;
            }

            set
            {
                m_group = value;
            }
        }

        public ObjectType Type
        {
            get
            {
                return m_type;
            }
        }

        public ushort StructureID
        {
            get
            {
                return m_structID;
            }
            set
            {
                m_structID = value;
            }
        }

        public string TypeText
        {
            get
            {
                string typeText = m_typeText;
                // Falls back to the enum member name, for example "UShort".
                if (typeText == null)
                {
                    typeText = m_type.ToString();
                }

                return typeText;
            }
        }

        // Some versions of ACR_ISO3200 hold duplicate tags.
        // When we load AEC metadata the contents of the tags are ignored and so are the duplicates
        // However, when we edit the values and save them back then it fails.  This should fix it :P
        public ushort ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public int Index
        {
            get
            {
                return m_index;
            }
        }

        public NameValuePairCollection<MetadataObject> Children
        {
            get
            {
                return m_children;
            }
        }

        public bool IsStructure
        {
            get
            {
                return m_type == ObjectType.Structure;
            }
        }

        public bool IsEnum
        {
            get
            {
                return m_type == ObjectType.Enum;
            }
        }

        public bool IsBitmask
        {
            get
            {
                return m_type == ObjectType.Bitmask;
            }
        }

        public bool IsArray
        {
            get
            {
                return m_isArray;
            }
            set
            {
                m_isArray = value;
            }
        }

        public bool IsArrayElement
        {
            get
            {
                // True for any direct child of an array node.
                return Parent != null && Parent.IsArray;
            }
        }

        public bool IsTwoDimensional
        {
            get
            {
                // Decided by the first child only: an array whose element 0 is itself an array
                // counts as two-dimensional.
                return IsArray && Count > 0 && this[0].IsArray;
            }
        }

        public bool IsDimension2
        {
            get
            {
                // True for a simple-typed array that sits directly inside another array, that is,
                // one row of a two-dimensional array.
                return IsArray && IsSimpleType && Parent != null && Parent.IsArray;
            }
        }

        public bool IsNumeric
        {
            get
            {
                // Covers Int through Double, including Float and Double but not Boolean or String.
                return m_type >= ObjectType.Int && m_type <= ObjectType.Double;
            }
        }

        public bool IsInteger
        {
            get
            {
                // Covers Int through Byte, so Float, Double, Boolean and String are excluded.
                return m_type >= ObjectType.Int && m_type <= ObjectType.Byte;
            }
        }

        public bool IsSimpleType
        {
            get
            {
                // Excludes only Unknown and Structure, so Enum, Bitmask, Boolean and String all
                // count as simple.
                return m_type >= ObjectType.Enum && m_type <= ObjectType.String;
            }
        }

        // The thing we tree view belongs under
        public bool IsSection
        {
            get
            {
                // Metadata.Format is read only for a non-array structure, and then needs the
                // owning metadata to be set and alive. A section must have only structure
                // children; a structure with no children qualifies.
                bool isSection = IsStructure && !IsArray && Metadata.Format != MetadataFormat.Spectra;
                for (int i = 0; isSection && i < Count; ++i)
                    isSection = this[i].IsStructure;
                return isSection;
            }
        }

        public bool HasStructure
        {
            get
            {
                bool hasStructure = false;
                if (Count > 0)
                {
                    if (IsArray)
                    {
                        // For arrays only element 0 is inspected, so the elements are treated as
                        // having one shape. Structures check every child, recursing into nested
                        // structures.
                        hasStructure = this[0].IsStructure || this[0].HasStructure;
                    }
                    else if (IsStructure)
                    {
                        foreach (var child in m_children)
                        {
                            MetadataObject child2 = child;

                            if (child2.IsStructure || child2.HasStructure)
                            {
                                hasStructure = true;
                                break;
                            }
                        }
                    }
                }
                return hasStructure;
            }
        }

        public string Path
        {
            get
            {
                if (Parent != null)
                {
                    if (IsArrayElement)
                    {
                        // Array elements are appended with no dot. Parent path "a" with element
                        // name "x" gives "ax", while a plain child gives "a.x".
                        return Parent.Path + Name;
                    }
                    return Parent.Path + '.' + Name;
                }

                return Name;
            }
        }

        public object Value
        {
            get
            {
                return m_value;
            }
        }

        public int IntValue
        {
            get
            {
                // The conversion is left to Utilities, which receives m_value whatever its runtime
                // type.
                return Utilities.ConvertToInt(m_value);
            }
        }

        public float FloatValue
        {
            get
            {
                return Utilities.ConvertToFloat(m_value);
            }
        }

        public double DoubleValue
        {
            get
            {
                return Utilities.ConvertToDouble(m_value);
            }
        }

        public string Text
        {
            get
            {
                string text = m_text;
                // An explicit m_text wins. Otherwise an enum value found in m_enumValues shows as
                // Name(value): value 2 mapped to "Auto" gives "Auto(2)". An unmatched enum or any
                // other type gives value.ToString(), and a null value with no text gives null.
                if (text == null && m_value != null)
                {
                    if (IsEnum)
                    {
                        int enumValue = Utilities.ConvertToInt(m_value);
                        var enumObject = m_enumValues.Find(x => (x.Value == enumValue));
                        if (enumObject != null)
                        {
                            text = enumObject.Name + '(' + m_value.ToString() + ')';
                        }
                        else
                        {
                            text = m_value.ToString();
                        }
                    }
                    else
                    {
                        text = m_value.ToString();
                    }
                }

                return text;
            }
        }

        public int Count
        {
            get
            {
                return m_children.Count;
            }
        }

        public int ValueCount
        {
            get
            {
                // For example, 3 rows of 4 give 12. A node that is not an array gives 1 × 1.
                return Dim1 * Dim2;
            }
        }

        public int Dim1
        {
            get
            {
                int dim1 = 1;
                if (IsArray)
                {
                    // Only arrays report their child count; a structure with children still counts
                    // as 1.
                    dim1 = Count;
                }

                return dim1;
            }
        }

        public int Dim2
        {
            get
            {
                int dim2 = 1;
                if (IsTwoDimensional)
                {
                    // Uses the length of the first row only.
                    dim2 = this[0].Count;
                }

                return dim2;
            }
        }

        public MetadataObject this[int index]
        {
            get
            {
                // Positional access in insertion order, matching m_index.
                return m_children[index].Value;
            }
        }

        public MetadataObject this[int dim1, int dim2]
        {
            get
            {
                // Takes child dim1 and then that child's child dim2. An array of rows is read as
                // [row, column].
                return m_children[dim1].Value[dim2];
            }
        }

        public MetadataObject this[string path]
        {
            get
            {
                // Unlike Find, this never returns null. A missing path throws
                // IndexOutOfRangeException naming this node's path plus the requested one, and a
                // null path throws NullReferenceException.
                MetadataObject retval = null;

                if (path != null)
                {
                    retval = Find(path);
                    if (retval == null)
                    {
                        throw new IndexOutOfRangeException("Header object " + Path + '.' + path + " not found");
                    }
                }
                else
                {
                    throw new NullReferenceException();
                }
                return retval;
            }
        }

        public byte[] Buffer
        {
            get
            {
                // Walks up the parent chain until a node with its own buffer is found, and returns
                // null if there is none.
                if (m_buffer == null && Parent != null)
                {
                    return Parent.Buffer;
                }

                return m_buffer;
            }

            set
            {
                m_buffer = value;
            }
        }

        public int Offset
        {
            get
            {
                return m_offset;
            }
            set
            {
                m_offset = value;
            }
        }

        public int Size
        {
            get
            {
                // An explicit non-zero size wins. Otherwise an array or structure sums its
                // children's Size recursively, so children of size 4 and 2 give 6. A simple type
                // with no size gives 0.
                if (m_size == 0 && (IsArray || IsStructure))
                {
                    int size = 0;
                    if (size == 0)
                    {
                        foreach (var child in m_children)
                        {
                            MetadataObject child2 = child;

                            size += child2.Size; // I hope to God we don't get a stack overflow in here...
                        }
                    }
                    return size;
                }
                else
                {
                    return m_size;
                }
            }

            set
            {
                m_size = value;
            }
        }

        public string Data
        {
            get
            {
                // Dumps at most the first 16 of Size × ValueCount bytes from m_offset as uppercase
                // hex. Bytes past the end of the buffer are skipped, and an empty result stays ""
                // with no prefix. Size 4 with ValueCount 8 gives 32 bytes, so 16 are shown,
                // followed by "...".
                var buffer = Buffer;
                int bufferLength = (buffer == null) ? 0 : buffer.Length;
                string retval = "";
                int totalSize = Size * ValueCount;
                // We don't want to read 512KB so limit this to something sensible...
                int maxToRead = System.Math.Min(totalSize, 16);
                for (int i = 0; i < maxToRead; i++)
                {
                    if (i + m_offset < bufferLength)
                    {
                        retval += (buffer[m_offset + i].ToString("X2"));
                    }
                }

                if (retval.Length > 0)
                {
                    retval = "0x" + retval + ((maxToRead < totalSize) ? "..." : "");
                }

                return retval;
            }
        }

        public void Clear()
        {
            // Removes only the children; this node's value, enum names and buffer are untouched.
            m_children.Clear();
        }

        /// <summary>
        /// Joins strArray from startIndex onward. With separator "." and {"a","b","c"}, startIndex
        /// 1 gives "b.c". A startIndex at or past the end gives "".
        /// </summary>
        public static string SubJoin(string separator, string[] strArray, int startIndex)
        {
            var rVal = "";
            for (int i = startIndex; i < strArray.Length; i++)
            {
                rVal += strArray[i];
                // Only write separator between values
                if (i < strArray.Length - 1)
                {
                    rVal += separator;
                }
            }
            return rVal;
        }

        // Looks up the path in the current tree, ends up calling FindName
        public MetadataObject Find(string path)
        {
            MetadataObject retval = null;
            if (path != null)
            {
                string[] nameArray = path.Split('.');

                // Look for stuff like DNG_ImageWidth[2][3]
                string[] parts = nameArray[0].Split(new char[2] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length > 1)
                {
                    retval = FindName(parts[0]);
                }
                else
                {
                    retval = FindName(nameArray[0]);
                }

                if (retval != null)
                {
                    // Deal with multidimensional stuff like PhaseDetectFocusPoints[2][3]
                    if (parts.Length > 1)
                    {
                        for (int i = 1; retval != null && i < parts.Length; ++i)
                        {
                            int dim = 0;
                            // A non-numeric index, or one not below the child count, gives null,
                            // which ends the loop and skips the recursion.
                            if (int.TryParse(parts[i], out dim) && dim < retval.Count)
                            {
                                retval = retval[dim];
                            }
                            else
                            {
                                retval = null;
                            }
                        }
                    }

                    // If we found something recurse down to the next thing
                    if (retval != null && nameArray.Length > 1)
                    {
                        // The rest of the path is rejoined with dots and resolved from the node
                        // just found.
                        retval = retval.Find(SubJoin(".", nameArray, 1));
                    }
                }
                else
                {
                    // Some cameras have a sliding window because the data always starts at 0,
                    // move on to next sibling in tree hierarchy and keep looking till we find it...
                    if (Parent != null)
                    {
                        // On a miss the whole path is retried from the parent. Because a failed
                        // deeper lookup also climbs, the rest of a dotted path can end up matched
                        // at a higher level than the node found before it.
                        retval = Parent.Find(path);
                    }
                    else
                    {
                        // At the root the lookup is handed to the owning metadata, so it has to be
                        // set and alive here.
                        retval = Metadata.Find(path);
                    }
                }
            }
            return retval;
        }

        // Just matches the name at the current level
        public MetadataObject FindName(string name)
        {
            MetadataObject retval = null;

            if (name != null)
            {
                var nameToLower = name.ToLower();
                // Lower-casing matches the way Add and the constructors store keys. Only direct
                // children are searched.
                if (m_children.Contains(nameToLower))
                    retval = m_children[nameToLower];
            }

            return retval;
        }

        /// <summary>
        /// Searches direct children only and returns the first whose ID matches, so repeated IDs
        /// always resolve to the earliest child. Returns null when none match.
        /// </summary>
        public MetadataObject Find(ushort id)
        {
            MetadataObject retval = null;
            foreach (var child in m_children)
            {
                MetadataObject child2 = child;

                if (child2.m_id == id)
                {
                    retval = child2;
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Deep copy through the copy constructor. Subclasses override this so that child cloning
        /// in CopyFrom keeps their type.
        /// </summary>
        public virtual object Clone()
        {
            return new MetadataObject(this);
        }

        /// <summary>
        /// Name, description, group, tag, text, type text and ID are taken from rhs only where this
        /// object has none. Type, array flag, offset, size and buffer are always overwritten. The
        /// buffer array is shared, not copied.
        /// </summary>
        public virtual void CopyFrom(MetadataObject rhs, bool copyChildren = true)
        {
            if (m_name == null)
            {
                m_name = rhs.m_name;
            }

            if (m_description == null)
            {
                m_description = rhs.m_description;
            }

            if (m_group == null)
            {
                m_group = rhs.m_group;
            }

            if (m_tag == null)
            {
                m_tag = rhs.m_tag;
            }

            if (m_text == null)
            {
                m_text = rhs.m_text;
            }

            if (m_typeText == null)
            {
                m_typeText = rhs.m_typeText;
            }

            if (m_id == 0)
            {
                m_id = rhs.m_id;
            }

            m_type = rhs.m_type;
            m_isArray = rhs.m_isArray;

            m_offset = rhs.m_offset;
            m_size = rhs.m_size;
            m_buffer = rhs.m_buffer;

            // Copy template for creating default children - only when reading metadata headers
            m_childTemplate = rhs.m_childTemplate;
            // The template object is the same one rhs holds, so its Parent now points at this
            // copy.
            if (m_childTemplate != null)
            {
                m_childTemplate.Parent = this;
            }

            // Deep copy the children as we need to make sure we are standalone
            if (copyChildren)
            {
                // Children are cloned through the virtual Clone and attached with Add. They get
                // fresh indexes and duplicate suffixes, and are appended after any children this
                // node already has.
                foreach (MetadataObject child in rhs)
                {
                    Add(child.Clone() as MetadataObject);
                }
            }

            // The destination has first go at grabbing the enum values...
            if (m_enumValues.Count == 0)
            {
                // The EnumValue entries are shared instances, not copies. If this object already
                // has any enum values, none are taken from rhs.
                foreach (var enumValue in rhs.m_enumValues)
                {
                    m_enumValues.Add(enumValue);
                }
            }

            // VITAL - must always set value to same instance as other item as it might be a reference type ;-)
            m_value = rhs.m_value;
        }

        // Implementation of IEnumerable
        public IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator positioned before the first child.
            return new Enumerator(this);
        }
    }
}
