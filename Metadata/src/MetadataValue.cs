/*
 * Describes one field of a metadata structure and reads its current value out of the owning
 * section's byte buffer. The field is built either from an XML data node or directly from a name,
 * size, sign and endianness. Update places each field right after its predecessor in the
 * structure, so offsets depend on siblings being updated in index order. GetValue decodes 1-, 2-,
 * 4- or 8-byte integers at that offset, and Convert turns them into integers, fixed-point floats
 * or enum and bitmask text. Dimensions are fixed counts or references to other fields, read lazily
 * and cached; the indexer makes element views that CreateMetadataObject turns into a nested object
 * tree.
 */
using System;
using System.Xml;

namespace RalnoZa {
    [Serializable]
    public class MetadataValue
    {
        /// <summary>
        /// Q8 to Q20 are fixed-point formats; Convert passes the matching count of fractional bits
        /// (8, 10, 12, 16 or 20) to Utilities.Q2Float. Enum and Bitmask decode through m_valueMap.
        /// </summary>
        public enum DataTypeEnum
        {
            Int=0,
            Q8=1,
            Q10=2,
            Q12=3,
            Q16=4,
            Q20=5,
            Enum=6,
            Bitmask=7,
        };
        public enum SubTypeEnum
        {
            None,
            Enum,
            Bitmask,
            Array
        }
        /// <summary>
        /// Attribute names ParseXml looks up on the data node through Utilities.GetAttribute.
        /// </summary>
        public enum Attributes
        {
            Name,
            Tag,
            TagSize,
            Endian,
            Value,
            Size,
            SizeSize,
            SizeOffset,
            Signed,
            Type,
            Dim1,
            Dim2,
        }
        public enum EndianType
        {
            Little,
            Big
        }


        /// <summary>
        /// Default for both dimensions, so a value with no Dim1 or Dim2 is a single element.
        /// </summary>
        public const int DIM_MIN = 1;
        private const int NAME_POS = 0;
        private const int SIZE_POS = 1;
        private const int TYPE_POS = 2;
        private const int SUBTYPE_POS = 3;

        private string m_name;
        private int    m_offset;
        private int    m_size;
        /// <summary>
        /// Position of this value within m_structure; Update reads the entry at m_index - 1 to find
        /// where this one starts.
        /// </summary>
        private int    m_index;
        private bool   m_signed;
        private EndianType m_endian;
        private DataTypeEnum m_type;
        private SubTypeEnum  m_subtype;

        /// <summary>
        /// Owning structure; its Section.Buffer is the byte source for Value, Data and the
        /// dimension lookups.
        /// </summary>
        private MetadataStructure m_structure;
		/// <summary>
		/// Set only for Enum and Bitmask types, where it maps an ordinal to its text; other types
		/// leave it null.
		/// </summary>
		private CustomEnumType m_valueMap;
        private string m_indent;
        private object m_expectedValue;
        private string m_group;
        /// <summary>
        /// Fixed dimension sizes. When a dimension names another value instead, the failed parse
        /// leaves 0 here and the matching dim object supplies the size.
        /// </summary>
        private int    m_dim1;
        private int    m_dim2;
        /// <summary>
        /// Values whose buffer contents give the dimension at run time, resolved by GetDimObject.
        /// </summary>
        private MetadataValue m_dim1Obj;
        private MetadataValue m_dim2Obj;
        /// <summary>
        /// Cache of the dimension read through the dim objects. It stays null until a read
        /// succeeds, so a missing buffer makes GetDim retry on later calls.
        /// </summary>
        private int? m_dim1Value;
        private int? m_dim2Value;

        /// <summary>
        /// Defaults are set first because ParseXml only overwrites fields whose attributes are
        /// present. A returned error string is raised as InvalidDataException, while exceptions
        /// thrown inside ParseXml, such as from a missing or non-numeric Size, propagate unchanged.
        /// </summary>
        public MetadataValue(MetadataStructure structure, XmlNode dataNode, int index, string group)
        {
            m_group = group;
            m_structure = structure;
            m_valueMap = null;
            m_subtype = SubTypeEnum.None;
            m_offset = 0;
            m_endian = EndianType.Little;
            m_dim1 = DIM_MIN;
            m_dim2 = DIM_MIN;
            m_dim1Obj = null;
            m_dim2Obj = null;
            m_dim1Value = null;
            m_dim2Value = null;
            m_indent = "        ";
            m_expectedValue = null;
            m_index = index;
            string err = ParseXml(dataNode);
            if (err != null) {
                throw new System.IO.InvalidDataException(err);
            }
        }
        /// <summary>
        /// For TOC metadata objects.
        /// </summary>
        /// <param name="structure">Containing structure object.</param>
        /// <param name="name">Name for this metadata value.</param>
        /// <param name="size">Number of bytes.</param>
        /// <param name="signed">True is signed.</param>
        /// <param name="endian">Endian setting.</param>
        /// <param name="expected">Expected value.</param>
        /// <param name="index">Index of this metadata value relative to the rest of the structure.</param>
        public MetadataValue(MetadataStructure structure, string name, int size, bool signed, EndianType endian, 
            object expected, int index, string group)
        {
            m_name = name;
            m_group = group;
            m_offset = 0;
            m_size = size;
            m_signed = signed;
            m_endian = endian;
            // This form always describes a scalar Int with no enum map, so its value is decoded
            // purely from size, sign and endianness.
            m_type = DataTypeEnum.Int;
            m_subtype = SubTypeEnum.None;
            m_structure = structure;
            m_valueMap = null;
            m_indent = "        ";
            m_expectedValue = expected;
            m_dim1 = DIM_MIN;
            m_dim2 = DIM_MIN;
            m_dim1Obj = null;
            m_dim2Obj = null;
            m_dim1Value = null;
            m_dim2Value = null;
            m_index = index;
        }
        /// <summary>
        /// Retrieve current name of this metadata value
        /// </summary>
        public string Name 
        { 
            get { return m_name; }
            set { m_name = value; }
        }
        public string Group
        {
            get { return m_group; }
            set { m_group = value; }
        }
        /// <summary>
        /// Absolute byte position in the section buffer; it stays 0 until Update runs.
        /// </summary>
        public int Offset
        {
            get { return m_offset; }
        }
        public string Data
        {
            get {
                // Formats at most the first 16 bytes of the value as hex, skipping bytes that fall
                // past the end of the buffer; with no buffer or no bytes in range the result is an
                // empty string.
                int bufferLength = (m_structure.Section.Buffer == null ? 0 : m_structure.Section.Buffer.Length);
                string text = "";
                int totalLength = Size * Count;
                int max = Math.Min(totalLength, 16);
                for (int i = 0; i < max; ++i) {
                    if (i + m_offset < bufferLength) {
                        text += m_structure.Section.Buffer[m_offset + i].ToString("X2");
                    }
                }
                if (text.Length > 0) {
                    // Example: Size 4 and Count 8 give 32 bytes, so 16 are shown as 0x followed by
                    // 32 hex digits and then an ellipsis.
                    text = "0x" + text + ((max < totalLength) ? "..." : "");
                }
                return text;
            }
        }
        public int Index
        {
            get { return m_index; }
        }
        /// <summary>
        /// Retrieve the size of one instance of this metadata
        /// </summary>
        public int Size
        {
            get {
                return m_size;
            }
        }
        /// <summary>
        /// Retrieve the total count of variable. For a 2D array it is dim1 * dim2.
        /// </summary>
        public int Count
        {
            // Example: Dim1 4 and Dim2 3 give 12; a scalar gives 1 * 1.
            get { return Dim1 * Dim2; }
        }
        public bool Signed { get { return m_signed; } }
        public EndianType Endian
        {
            get { return m_endian; }
            set { m_endian = value; }
        }
        public DataTypeEnum Type { get { return m_type; } }
        public CustomEnumType ValueMap { get { return m_valueMap; } }
        public SubTypeEnum SubType { get { return m_subtype; } }
        /// <summary>
        /// Adds one object for this value to the given structure object. For arrays it then adds
        /// one child per first-dimension index and, for 2D arrays, one grandchild per
        /// second-dimension index. Each is named by its bracketed index and points at its own
        /// offset and size in the buffer.
        /// </summary>
        public MetadataObject CreateMetadataObject(IMetadata metadata, MetadataObject structure)
        {
            MetadataObject mdObject = new MetadataObject(metadata, 0, m_name, null, null, GetMetadataObjectType(),
                TypeDescription, IsArray, Value, ValueText,
                structure.Section.Buffer, m_offset, m_size);
            structure.Add(mdObject);
            if (Dim1 > 1) {
                for (int index1 = 0; index1 < Dim1; index1++) {
                    // The indexer returns a view whose Dim1 is this value's Dim2, so indexing it
                    // again walks the second dimension.
                    MetadataValue child1 = this[index1];
                    // Only the first-level children of a 2D array are marked as arrays; their
                    // Value is null because GetValue skips anything with Dim1 above 1.
                    MetadataObject arrayChild1 = new MetadataObject(metadata, 0, "[" + index1.ToString() + "]", null, null, mdObject.Type, TypeDescription, Dim2 > 1,
                            child1.Value, child1.ValueText, structure.Section.Buffer, child1.Offset, child1.Size);
                    mdObject.Add(arrayChild1);
                    if (Dim2 > 1) {
                        for (int index2 = 0; index2 < Dim2; index2++) {
                            MetadataValue child2 = child1[index2];
                            MetadataObject arrayChild2 = new MetadataObject(metadata, 0, "[" + index2.ToString() + "]", null, null, mdObject.Type, TypeDescription, false,
                                    child2.Value, child2.ValueText, m_structure.Section.Buffer, child2.Offset, child2.Size);
                            arrayChild1.Add(arrayChild2);
                        }
                    }
                }
            }
            return mdObject;
        }
        /// <summary>
        /// Maps the data type to an object type: Int picks a signed or unsigned type by byte size,
        /// Enum and Bitmask map directly, and every Q format is reported as Float.
        /// </summary>
        public MetadataObject.ObjectType GetMetadataObjectType()
        {
            MetadataObject.ObjectType objType = MetadataObject.ObjectType.Unknown;
            switch (m_type) {
                case DataTypeEnum.Int:
                    // Sizes other than 1, 2, 4 or 8 leave the type Unknown.
                    switch (m_size) {
                        case 1:
                            objType = m_signed ? MetadataObject.ObjectType.SByte : MetadataObject.ObjectType.Byte;
                            break;
                        case 2:
                            objType = m_signed ? MetadataObject.ObjectType.Short : MetadataObject.ObjectType.UShort;
                            break;
                        case 4:
                            objType = m_signed ? MetadataObject.ObjectType.Int : MetadataObject.ObjectType.UInt;
                            break;
                        case 8:
                            objType = m_signed ? MetadataObject.ObjectType.Long : MetadataObject.ObjectType.ULong;
                            break;
                    }
                    break;
                case DataTypeEnum.Enum:
                    objType = MetadataObject.ObjectType.Enum;
                    break;
                case DataTypeEnum.Bitmask:
                    objType = MetadataObject.ObjectType.Bitmask;
                    break;
                default: // Handle all the Q* types as floats
                    objType = MetadataObject.ObjectType.Float;
                    break;
            }
            return objType;
        }       
        /// <summary>
        /// Returns the fixed dim when no dim object is set. Otherwise it returns the cached value,
        /// or reads dimObj.Value from the buffer, converts it to int and caches it. With no buffer,
        /// a null value or any exception the result is 0. Example: Dim1 names a count field holding
        /// 5, so the first call reads 5 and later calls reuse it.
        /// </summary>
        private int GetDim(int dim, MetadataValue dimObj, ref int? dimValue)
        {
            if (dimObj != null) {
                if (dimValue == null) {
                    dim = 0;
                    if (m_structure.Section.Buffer != null) {
                        // Get size parameters
                        try {
                            object value = dimObj.Value;
                            if (value != null) {
                                dim = Utilities.ConvertToInt(value);
                                dimValue = dim;
                            }
                        }
                        catch {
                        }
                    }
                }
                else {
                    dim = dimValue.Value;
                }
            }
            return dim;
        }
        public int Dim1
        {
            get { return GetDim(m_dim1, m_dim1Obj, ref m_dim1Value); }
        }
        public int Dim2
        {
            get { return GetDim(m_dim2, m_dim2Obj, ref m_dim2Value); }
        }
        public object GetValue(byte[] buffer, bool enumAsString, bool includeOrdinalValue)
        {
            object data = null;
            // Only scalar reads are decoded: a null buffer, an array (Dim1 above 1) or a value
            // that would run past the buffer end all yield null. Example: Offset 10 and Size 4
            // need a buffer of at least 14 bytes.
            if (buffer != null && Dim1 <= 1 && (Offset + Size) <= buffer.Length) {
                // Signedness picks the C# type read; multi-byte reads pass true for big-endian
                // byte order.
                if (m_signed) {
                    switch (m_size) {
                        case 1:
                            sbyte sbyteResult = 0;
                            Payload.FromBuffer(ref sbyteResult, buffer, Offset);
                            data = Convert(sbyteResult, enumAsString, includeOrdinalValue);
                            break;
                        case 2:
                            short shortResult = 0;
                            Payload.FromBuffer(ref shortResult, buffer, Offset, m_endian == EndianType.Big);
                            data = Convert(shortResult, enumAsString, includeOrdinalValue);
                            break;
                        case 4:
                            int intResult = 0;
                            Payload.FromBuffer(ref intResult, buffer, Offset, m_endian == EndianType.Big);
                            data = Convert(intResult, enumAsString, includeOrdinalValue);
                            break;
                        case 8:
                            long longResult = 0;
                            Payload.FromBuffer(ref longResult, buffer, Offset, m_endian == EndianType.Big);
                            data = Convert(longResult, enumAsString, includeOrdinalValue);
                            break;
                        default:
                            // Sizes other than 1, 2, 4 or 8 cannot be decoded and throw even when
                            // the buffer holds enough bytes.
                            throw new Exception("Metadata exception: Unexpected data size: " + m_size.ToString());
                    }
                }
                else {
                    switch (m_size) {
                        case 1:
                            byte byteResult = 0;
                            Payload.FromBuffer(ref byteResult, buffer, Offset);
                            data = Convert(byteResult, enumAsString, includeOrdinalValue);
                            break;
                        case 2:
                            ushort ushortResult = 0;
                            Payload.FromBuffer(ref ushortResult, buffer, Offset, m_endian == EndianType.Big);
                            data = Convert(ushortResult, enumAsString, includeOrdinalValue);
                            break;
                        case 4:
                            uint uintResult = 0;
                            Payload.FromBuffer(ref uintResult, buffer, Offset, m_endian == EndianType.Big);
                            data = Convert(uintResult, enumAsString, includeOrdinalValue);
                            break;
                        case 8:
                            ulong ulongResult = 0;
                            Payload.FromBuffer(ref ulongResult, buffer, Offset, m_endian == EndianType.Big);
                            data = Convert(ulongResult, enumAsString, includeOrdinalValue);
                            break;
                        default:
                            throw new Exception("Metadata exception: Unexpected data size: " + m_size.ToString());
                    }
                }
            }
            return data;
        }
        /// <summary>
        /// Retrieve the current value with a buffer without downsampling
        /// </summary>
        public object Value {
            // Raw value with enums and bitmasks left as numbers.
            get {
                return GetValue(m_structure.Section.Buffer, false, false);
            }
        }
        public string ValueText
        {
            get {
                string result = null;
                // Text form exists only for Enum and Bitmask values, formatted as the mapped name
                // followed by the ordinal in parentheses, for example Name(3); other types return
                // null.
                if (m_type == DataTypeEnum.Bitmask || m_type == DataTypeEnum.Enum) {
                    int ordinalValue = Utilities.ConvertToInt(Value);
                    result = m_valueMap[ordinalValue] + "(" + ordinalValue.ToString() + ")";
                }
                return result;
            }
        }
        /// <summary>
        /// True when either dimension exceeds 1, including a child view whose Dim1 came from the
        /// parent's second dimension.
        /// </summary>
        public bool IsArray { get { return Dim1 > 1 || Dim2 > 1; } }
        /// <summary>
        /// Retrieve the current value with a buffer without downsampling
        /// </summary>
        public object GetValue(bool enumAsString, bool includeOrdinalValue)
        {
            return GetValue(m_structure.Section.Buffer, enumAsString, includeOrdinalValue);
        }
        /// <summary>
        /// Retrieve a human readable description
        /// </summary>
        public string TypeDescription
        {
            // Examples: an unsigned 2-byte Int gives UInt16, a Q12 of size 4 gives Q12(4 byte),
            // and an Enum or Bitmask gives the map's name.
            get {
                string description = "";
                switch (m_type) {
                    case DataTypeEnum.Int:
                        int bits = m_size * 8;
                        if (!m_signed) {
                            description = "U";
                        }
                        description += "Int" + bits.ToString();
                        break;
                    case DataTypeEnum.Q8:
                    case DataTypeEnum.Q10:
                    case DataTypeEnum.Q12:
                    case DataTypeEnum.Q16:
                    case DataTypeEnum.Q20:
                        description = m_type.ToString();
                        description += "(" + m_size.ToString() + " byte)";
                        break;
                    case DataTypeEnum.Enum:
                    case DataTypeEnum.Bitmask:
                        description = m_valueMap.Name;
                        break;
                }
                // Array sizes are appended as they resolve at this moment, so a 5 by 3 signed
                // 4-byte Int reads Int32[5][3].
                if (Dim1 > 1)
                    description += "[" + Dim1.ToString() + "]";
                if (Dim2 > 1)
                    description += "[" + Dim2.ToString() + "]";
                return description;
            }
        }
        public object ExpectedValue { get { return m_expectedValue; } set { m_expectedValue = value; } }
        /// <summary>
        /// For a scalar, the value itself is returned for any index. For an array, the index must
        /// lie in 0 to Dim1 - 1, and a new element view is built on every call.
        /// </summary>
        public MetadataValue this[int index]
        {
            get {
                MetadataValue child = this;
                if (Dim1 > 1) {
                    if (index >= 0 && index < Dim1) {
                        child = new MetadataValue(this, index);
                    }
                    else {
                        throw new IndexOutOfRangeException();
                    }
                }
                return child;
            }
        }
        public string Indent { get { return m_indent; } set { m_indent = value; } }

        /// <summary>
        /// Turns a decoded integer into the value handed out. Int returns it as a long and Q
        /// formats become floats. Enum or Bitmask become map text, with the ordinal in parentheses
        /// when requested, or stay numeric.
        /// </summary>
        private object Convert(long value, bool enumAsString, bool includeOrdinalValue)
        {
            object result = null;
            switch (m_type) {
                case DataTypeEnum.Int:
                    result = value;
                    break;
                case DataTypeEnum.Q8:
                    result = Utilities.Q2Float(value, 8);
                    break;
                case DataTypeEnum.Q10:
                    result = Utilities.Q2Float(value, 10);
                    break;
                case DataTypeEnum.Q12:
                    result = Utilities.Q2Float(value, 12);
                    break;
                case DataTypeEnum.Q16:
                    result = Utilities.Q2Float(value, 16);
                    break;
                case DataTypeEnum.Q20:
                    result = Utilities.Q2Float(value, 20);
                    break;
                case DataTypeEnum.Enum:
                case DataTypeEnum.Bitmask:
                    if (enumAsString) {
                        result = m_valueMap[(int)value];
                        if (includeOrdinalValue) {
                            // Appending a string to the object result makes it a string such as
                            // Name(3).
                            result += "(" + value.ToString() + ")";
                        }
                    }
                    else {
                        result = value;
                    }
                    break;
            }
            return result;
        }
        /// <summary>
        /// Same mapping for values that arrive as ulong, such as 8-byte unsigned reads; the enum
        /// lookup casts the value to int.
        /// </summary>
        private object Convert(ulong value, bool enumAsString, bool includeOrdinalValue)
        {
            object result = null;
            switch (m_type) {
                case DataTypeEnum.Int:
                    result = value;
                    break;
                case DataTypeEnum.Q8:
                    result = Utilities.Q2Float(value, 8);
                    break;
                case DataTypeEnum.Q10:
                    result = Utilities.Q2Float(value, 10);
                    break;
                case DataTypeEnum.Q12:
                    result = Utilities.Q2Float(value, 12);
                    break;
                case DataTypeEnum.Q16:
                    result = Utilities.Q2Float(value, 16);
                    break;
                case DataTypeEnum.Q20:
                    result = Utilities.Q2Float(value, 20);
                    break;
                case DataTypeEnum.Enum:
                case DataTypeEnum.Bitmask:
                    if (enumAsString) {
                        result = m_valueMap[(int)value];
                        if (includeOrdinalValue) {
                            result += "(" + value.ToString() + ")";
                        }
                    }
                    else {
                        result = value;
                    }
                    break;
            }
            return result;
        }
        /// <summary>
        /// Computes this value's offset. The first value, or any value when the section has no
        /// buffer, starts at the structure's offset. Otherwise it starts where the previous
        /// sibling's data ends, so siblings must be updated in index order.
        /// </summary>
        public int Update()
        {
            m_offset = m_structure.Offset;
            if (m_structure.Section.Buffer != null && m_index > 0) {
                MetadataValue prev = m_structure[m_index - 1];
                // Example: a previous value at offset 8 with Size 2 and dimensions 4 by 1 puts
                // this one at 8 + 2 * 4 * 1 = 16. The buffer check matters because the previous
                // value's dimensions may be read from the buffer.
                m_offset = prev.Offset + prev.Size * prev.Dim1 * prev.Dim2;
            }
            // Returns the size of one element, not the total across dimensions.
            return m_size;
        }

        /// <summary>
        /// Builds the XML attribute text for one dimension. A fixed size above 1 is written as a
        /// number. A referenced value is written as its name, prefixed with the structure name, or
        /// section and structure names, when it lives elsewhere, matching the forms GetDimObject
        /// accepts. Otherwise nothing is written.
        /// </summary>
        private string GetDimXml(string name, int dim, MetadataValue dimObj)
        {
            string dimXml = "";
            if (dim > 1) {
                dimXml = " " + name + "=\"" + dim.ToString() + "\"";
            }
            else if (dimObj != null) {
                string dimPath = "";
                if (m_structure.Section != dimObj.m_structure.Section) {
                    dimPath += dimObj.m_structure.Section.Name + "." + dimObj.m_structure.Name + ".";
                }
                else if (m_structure != dimObj.m_structure) {
                    dimPath += dimObj.m_structure.Name + ".";
                }
                dimXml = " " + name + "=\"" + dimPath + dimObj.Name + "\"";
            }
            return dimXml;
        }
        /// <summary>
        /// Reads the data node's attributes into the fields. Size is parsed with int.Parse, so a
        /// missing or non-numeric Size throws. Signed is true only for a case-insensitive true, and
        /// Value becomes the expected value only when it is an integer.
        /// </summary>
        private string ParseXml(XmlNode dataNode)
        {
            string err = null;

            string siz = Utilities.GetAttribute(Attributes.Size, dataNode);
            string signed = Utilities.GetAttribute(Attributes.Signed, dataNode);
            string typeStr = Utilities.GetAttribute(Attributes.Type, dataNode);
            string value = Utilities.GetAttribute(Attributes.Value, dataNode);
            string endian = Utilities.GetAttribute(Attributes.Endian, dataNode);
            string dim1 = Utilities.GetAttribute(Attributes.Dim1, dataNode);
            string dim2 = Utilities.GetAttribute(Attributes.Dim2, dataNode);
            m_name = Utilities.GetAttribute(Attributes.Name, dataNode);
            m_signed = (signed != null && signed.ToLower() == "true");
            m_size = int.Parse(siz);
            m_dim1 = 1;
            m_dim2 = 1;
            if (value != null) {
                int temp = 0;
                if (int.TryParse(value, out temp)) {
                    m_expectedValue = temp;
                }
            }
            if (endian != null) {
                try {
                    // Enum.Parse here is case-sensitive; an unknown endian name is ignored and the
                    // little-endian default stays.
                    m_endian = (EndianType)Enum.Parse(typeof(EndianType), endian);
                }
                catch { }
            }
            // A type name or number matching DataTypeEnum is used directly. Otherwise it is looked
            // up case-insensitively among the custom enums and, failing that, in the bitmask
            // table.
            if (Enum.TryParse(typeStr, out m_type) == false)
            {
                m_type = DataTypeEnum.Enum;
                // Try as enumeration
                m_valueMap = m_structure.Section.Metadata.Enums.Find(x => x.Name.ToLower() == typeStr.ToLower());
                if (m_valueMap == null) {
                    m_type = DataTypeEnum.Bitmask;
                    m_valueMap = m_structure.Section.Metadata.Bitmasks[typeStr];
                }
            }
            // int.TryParse writes 0 on failure, so a named dimension leaves m_dim1 at 0 and the
            // size comes from the referenced value; if that reference can't be resolved, the
            // dimension is 0.
            if (dim1 != null && int.TryParse(dim1, out m_dim1) == false) {
                m_dim1Obj = GetDimObject(m_structure, dim1);
            }
            if (dim2 != null && int.TryParse(dim2, out m_dim2) == false) {
                m_dim2Obj = GetDimObject(m_structure, dim2);
            }
            return err;
        }

        /// <summary>
        /// Resolves a dimension reference of the form value, structure.value or
        /// section.structure.value; the three-part form goes through the legacy section table. Any
        /// failed lookup is swallowed and returns null.
        /// </summary>
        private MetadataValue GetDimObject(MetadataStructure structure, string dimStr)
        {
            MetadataValue dim = null;
            try {
                string[] parts = dimStr.Split(new char[] { '.' });
                if (parts.Length == 3) { // sectionName.blockName.valueName
                    dim = structure.Section.Metadata.LegacySections[parts[0]][parts[1]][parts[2]];
                }
                else if (parts.Length == 2) { // blockName.valueName
                    structure = structure.Section[parts[0]];
                    dim = structure[parts[1]];
                }
                else { // valueName
                    dim = structure[parts[0]];
                }
            }
            catch { }
            return dim;
        }
        /// <summary>
        /// Builds the view of one element of an array parent, sharing its type, size, sign,
        /// endianness, enum map and structure.
        /// </summary>
        private MetadataValue(MetadataValue parent, int index)
        {
            int parentDim2 = parent.Dim2;
            m_name = parent.m_name + "[" + index.ToString() + "]";
            if (parentDim2 > 1) {
                // Example: parent offset 10, Size 2, Dim2 3 and index 2 give 10 + 2 * (3 * 2) =
                // 22; a 1D parent with offset 10, Size 4 and index 3 gives 10 + 12 = 22.
                m_offset = parent.m_offset + index * (parent.Dim2 * parent.Size);
            }
            else {
                m_offset = parent.m_offset + index * parent.Size;
            }
            m_size = parent.m_size;
            m_signed = parent.m_signed;
            m_endian = parent.m_endian;
            m_type = parent.m_type;
            m_subtype = parent.m_subtype;
            m_structure = parent.m_structure;
            m_valueMap = parent.m_valueMap;
            // The parent's second dimension becomes the element's first, so a 2D parent yields row
            // views that can be indexed again; the element's own second dimension is fixed at 0.
            m_dim1 = parent.m_dim2;
            m_dim2 = 0;
            m_dim1Obj = parent.m_dim2Obj;
            m_dim2Obj = null;
        }
    };
}
