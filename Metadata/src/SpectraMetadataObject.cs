/*
 * Turns tagged binary records in a byte buffer into a tree of metadata objects. ParseTag reads one
 * tag header at a shared offset and logs it. It then skips an unused tag, builds a registered
 * structure type above RESERVED_TYPE through ParseReservedTag, or builds a built-in value through
 * ParseSimpleTag. Both builders check that the payload fits the rest of the buffer and expand
 * counts into cloned children named [0], [1] and so on. They then call ParseData once, which walks
 * the tree in order and reads each leaf, leaving the offset just past the tag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RalnoZa
{
    [Serializable]
    public class SpectraMetadataObject : MetadataObject
    {
        /// <summary>
        /// Tag ID that marks a tag to skip: ParseTag moves past its payload without building an
        /// object and does not check it for duplicates. Objects made by the value-reading
        /// constructor also get this ID.
        /// </summary>
        public const int UNUSED_ID = 0;
        /// <summary>
        /// Type codes above this are registered structure types looked up through the metadata;
        /// codes up to it are the built-in SpectraType values.
        /// </summary>
        public const int RESERVED_TYPE = 64;

        /// <summary>
        /// Raw type code as read from the buffer, kept beside the base class's ObjectType because
        /// ParseData chooses how to read the value by this code.
        /// </summary>
        private UInt16 m_spectraType;

        /// <summary>
        /// Builds an empty object from a parsed header; size is the byte length of one value (for a
        /// string, its character count) and goes to the base class. Nothing is read until ParseData
        /// runs.
        /// </summary>
        public SpectraMetadataObject(SpectraMetadata metadata, UInt16 id, TagDescription tagDescription,
            UInt16 spectraType, ObjectType type, string typeText = null, bool isArray = false, uint size = 0) :
            base(metadata, id, tagDescription, type, typeText, isArray, null, null, null, 0, (int)size)
        {
            this.Metadata = metadata;

            m_spectraType = spectraType;
        }

        /// <summary>
        /// Copy used by Clone, so clones keep the raw type code that ParseData depends on.
        /// </summary>
        SpectraMetadataObject(SpectraMetadataObject rhs) : base(rhs)
        {
            this.Metadata = rhs.Metadata;
            m_spectraType = rhs.m_spectraType;
        }

        /// <summary>
        /// Reads one value directly from buffer at offset through the base class and then moves
        /// offset past it, so calls can be chained over consecutive fields. A zero length falls
        /// back to the fixed size of the type, so a UInt32 read at offset 10 leaves offset at 14.
        /// </summary>
        public SpectraMetadataObject(SpectraMetadata metadata, string name, string description, SpectraType spectraType, object value,
            byte[] buffer, ref int offset, int length = 0) :
            base(metadata, UNUSED_ID, name, description, null, GetType(spectraType), null, false, value, null, buffer, offset, (length == 0) ? (int)GetSize(spectraType) : length)
        {
            m_spectraType = (UInt16)spectraType;

            offset += this.Size;
        }

        /// <summary>
        /// Byte size of one value of a built-in type. Structure, Typedef and any unlisted code give
        /// 0, which callers widen to 1 with Math.Max where they multiply sizes. Char is one byte
        /// per character, so a string's size is its length.
        /// </summary>
        public static uint GetSize(SpectraType type)
        {
            uint size = 0;

            switch (type)
            {
                case SpectraType.Char:
                case SpectraType.Boolean:
                case SpectraType.UInt8:
                case SpectraType.Int8:
                case SpectraType.Array2D:
                    size = 1;
                    break;

                case SpectraType.UInt16:
                case SpectraType.Int16:
                    size = 2;
                    break;

                case SpectraType.UInt32:
                case SpectraType.Int32:
                case SpectraType.Float:
                    size = 4;
                    break;

                case SpectraType.UInt64:
                case SpectraType.URational:
                case SpectraType.Int64:
                case SpectraType.Rational:
                case SpectraType.Double:
                    size = 8;
                    break;

                // Q formats are stored as 5 bytes, one Q byte and a 4 byte value
                case SpectraType.UQNumber:
                case SpectraType.QNumber:
                    size = 5;
                    break;
            }

            return size;
        }

        /// <summary>
        /// Built-in type codes as stored in the two-byte type field of a tag header. Several names
        /// share a code, so a switch on this enum matches an alias wherever it matches its target.
        /// </summary>
        public enum SpectraType
        {
            Structure = 0x00,
            Typedef = 0x01,
            Char = 0x02,
            Boolean = 0x03,
            UInt8 = 0x04,
            UInt16 = 0x05,
            UInt32 = 0x06,
            UInt64 = 0x07,
            UQNumber = 0x08,
            URational = 0x09,
            Int8 = 0x0a,
            Int16 = 0x0b,
            Int32 = 0x0c,
            Int64 = 0x0d,
            QNumber = 0x0e,
            Rational = 0x0f,
            Float = 0x10,
            Double = 0x11,
            Array2D = 0x12,
            // The names the type parser and the metadata log use for these codes
            Struct = Typedef,
            UChar = Char,
            UQ16 = Double,
            Q20 = Double,
            FixedLengthString = Array2D,
            TagStart = RESERVED_TYPE
        }

        /// <summary>
        /// Reads one tag header at offset and then its payload, returning the parsed object or
        /// null. Null with error false means the tag was skipped or its type is undefined; error
        /// true means the payload would run past the end of the buffer. The objects in list are
        /// used only to spot a repeated ID.
        /// </summary>
        public static SpectraMetadataObject ParseTag(SpectraMetadata metadata, byte[] buffer, ref int offset, out bool error, List<SpectraMetadataObject> list)
        {
            SpectraMetadataObject ret = null;
            UInt16 tagID = 0;
            UInt16 type = 0;
            UInt32 count = 0;
            UInt16 dim2 = 0;

            // Start of the header, kept so the log entry points at the tag rather than at its
            // payload.
            int o = offset;

            error = false;

            // Header layout is a UInt16 tag ID, a UInt16 type and a UInt32 count; each read
            // returns the offset just past its field.
            offset = Payload.FromBuffer(ref tagID, buffer, offset);
            offset = Payload.FromBuffer(ref type, buffer, offset);
            offset = Payload.FromBuffer(ref count, buffer, offset);

            // For array 2D count contains dimension 1 followed by dim 2
            if (type == (UInt16)SpectraType.Array2D)
            {
                UInt16 dim1 = 0;

                // An Array2D header carries a second type code, the element type, which replaces
                // Array2D. Two UInt16 dimensions follow, and count becomes the first one, so a 3
                // by 4 array of UInt16 gives count 3, dim2 4 and type UInt16.
                offset = Payload.FromBuffer(ref type, buffer, offset);
                offset = Payload.FromBuffer(ref dim1, buffer, offset);
                offset = Payload.FromBuffer(ref dim2, buffer, offset);

                count = dim1;
            }

            // A duplicate ID is only noted in the log; the tag is still parsed.
            if (tagID != UNUSED_ID && list.Exists(x => x.ID == tagID))
            {
                metadata.Log.Add(o, tagID, type, count, dim2, -1, "Error: Duplicate tag ID found");
            }
            else
            {
                metadata.Log.Add(o, tagID, type, count, dim2, -1);
            }

            // If tag is unused skip it
            if (tagID == UNUSED_ID)
            {
                // Computed in long so count times dim2 times size cannot overflow. For example,
                // count 10 with dim2 0 and Int32 skips 10 * 1 * 4 = 40 bytes, since a dim2 of 0 or
                // 1 both mean a single row.
                long skip = (long)count * Math.Max((int)dim2, 1) * GetSize((SpectraType)type);
                long available = buffer.Length - offset;

                if (skip <= available)
                {
                    offset += (int)skip;
                }
                else
                {
                    metadata.Log.Add(offset, tagID, type, count, dim2, -1,
                        "Error: Count(" + count.ToString() + ") * Size(" + GetSize((SpectraType)type).ToString() + ") = " + skip.ToString() + ", exceeds available buffer length (" + available.ToString() + ")");
                    error = true;
                }
            }
            else if (type > RESERVED_TYPE)
            {
                // Codes above RESERVED_TYPE name registered structures; all other codes are
                // built-in types.
                ret = ParseReservedTag(tagID, type, count, dim2, metadata, buffer, ref offset, out error);
            }
            else
            {
                ret = ParseSimpleTag(tagID, type, count, dim2, metadata, buffer, ref offset, out error);
            }

            return ret;
        }

        /// <summary>
        /// Builds a structure tag from the template the metadata returns for the type code, and the
        /// template's Size is the size of one element. A count of 2 with dim2 3 and a 12-byte
        /// structure needs 2 * 3 * 12 = 72 bytes. An undefined code is logged and yields null
        /// without setting error.
        /// </summary>
        private static SpectraMetadataObject ParseReservedTag(UInt16 tagID, UInt16 type, UInt32 count, UInt16 dim2,
            SpectraMetadata metadata, byte[] buffer, ref int offset, out bool error)
        {
            SpectraMetadataObject ret = null;

            error = false;

            TagDescription tagDesc = metadata.GetTagDescription(tagID);

            ret = metadata.GetType(type, tagDesc);

            if (ret != null)
            {
                long size = (long)count * Math.Max((int)dim2, 1) * Math.Max(ret.Size, 1);
                long available = buffer.Length - offset;

                if (size <= available)
                {
                    // ID and StructureID are set on the template before it is cloned below;
                    // ParseData reads a parent's StructureID to find field descriptions.
                    ret.ID = tagID;
                    ret.StructureID = type;

                    if (count > 1 || dim2 > 1)
                    {
                        // Make an array of structures
                        SpectraMetadataObject thing = ret;

                        // The container takes the template's name and is flagged as an array.
                        // ParseData passes through it to reach the children.
                        ret = new SpectraMetadataObject(metadata, tagID, tagDesc, type, ObjectType.Structure, thing.Name, true, 0);

                        // Create children
                        for (int i = 0; i < count; i++)
                        {
                            // Each element is a separate clone so it can hold its own values. With
                            // dim2 above 1 the element is marked as an array and gets dim2 more
                            // clones named [0] onward, giving count by dim2 entries in row order.
                            SpectraMetadataObject child = (SpectraMetadataObject)thing.Clone();
                            child.m_name = "[" + i.ToString() + "]";
                            child.IsArray = (dim2 > 1);

                            ret.Add(child);

                            // If there's a dimension 2, create a child for every element
                            if (dim2 > 1)
                            {
                                for (int j = 0; j < dim2; j++)
                                {
                                    SpectraMetadataObject item = (SpectraMetadataObject)thing.Clone();
                                    item.m_name = "[" + j.ToString() + "]";
                                    item.IsArray = false;

                                    child.Add(item);
                                }
                            }
                        }
                    }

                    // One pass over the whole tree reads every element in the order added and
                    // leaves offset just past the tag.
                    ret.ParseData(buffer, ref offset);
                }
                else
                {
                    metadata.Log.Add(offset, tagID, type, count, dim2, -1,
                        "Error: Count(" + count.ToString() + ") * Size(" + ret.Size.ToString() + ") = " + size.ToString() + ", exceeds available buffer length (" + available.ToString() + ")");
                    ret = null;
                    error = true;
                }
            }
            else
            {
                metadata.Log.Add(offset, tagID, type, count, dim2, -1, "Error: Undefined type 0x" + type.ToString("x"));

                // This type has a length so we can skip it
                error = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds a tag of a built-in type. A single value is sized by GetSize. Otherwise a Char
        /// tag becomes one string whose size is the count, and any other type becomes an array
        /// container with count children, each holding dim2 grandchildren when dim2 is above 1.
        /// </summary>
        private static SpectraMetadataObject ParseSimpleTag(UInt16 id, UInt16 type, UInt32 count, UInt16 dim2,
            SpectraMetadata metadata, byte[] buffer, ref int offset, out bool error)
        {
            SpectraMetadataObject ret = null;

            TagDescription tagDesc = metadata.GetTagDescription(id);

            error = false;

            if (count > 1 || dim2 > 1)
            {
                bool stringType = (type == (UInt16)SpectraType.Char);
                UInt32 size = GetSize((SpectraType)type);
                long actual = count;
                long available = buffer.Length - offset;

                // Array of strings is stored as array of chars with count = string length
                if (stringType)
                {
                    // A Char tag with count 12 becomes one string of 12 bytes rather than 12
                    // one-character children, so the object is not flagged as an array.
                    size = count;
                    count = 1;
                }

                ret = new SpectraMetadataObject(metadata, id, tagDesc, type, GetType((SpectraType)type), null, !stringType, size);

                if (ret != null)
                {
                    // Strings ignore dim2. For other types the bytes needed are count * dim2 *
                    // element size, so 4 Int16 rows of 3 need 4 * 3 * 2 = 24 bytes.
                    actual = (long)count * (stringType ? 1 : Math.Max((int)dim2, 1)) * Math.Max(ret.Size, 1);

                    if (actual <= available)
                    {
                        // Make a copy of the simple type so we can create an array
                        if (!stringType)
                        {
                            // Template copied while ret still has no children, so the element
                            // clones made from it do not carry other elements.
                            SpectraMetadataObject thing = (SpectraMetadataObject)ret.Clone();

                            // Create children
                            for (int i = 0; i < count; i++)
                            {
                                SpectraMetadataObject child = (SpectraMetadataObject)thing.Clone();
                                child.m_name = "[" + i.ToString() + "]";
                                child.IsArray = (dim2 > 1);

                                ret.Add(child);

                                // If there's a dimension 2, create a child for every element
                                if (dim2 > 1)
                                {
                                    for (int j = 0; j < dim2; j++)
                                    {
                                        SpectraMetadataObject item = (SpectraMetadataObject)thing.Clone();
                                        item.m_name = "[" + j.ToString() + "]";
                                        item.IsArray = false;

                                        child.Add(item);
                                    }
                                }
                            }
                        }

                        ret.ParseData(buffer, ref offset);
                    }
                    else
                    {
                        // Strings are stored as arrays of chars, so we need to show
                        // the length of the actual string, not the length of the chars.
                        if (stringType)
                        {
                            // Puts the header's count back into the log message, since count was
                            // set to 1 above.
                            count = size;
                        }

                        metadata.Log.Add(offset, id, type, count, dim2, -1,
                            "Error: Count(" + count.ToString() + ") * Size(" + size.ToString() + ") = " + actual.ToString() + ", exceeds available buffer length (" + available.ToString() + ")");

                        ret = null;
                        error = true;
                    }
                }
            }
            else
            {
                // A single value, or a single character for a Char tag, since GetSize(Char) is 1.
                ret = new SpectraMetadataObject(metadata, id, tagDesc, type, GetType((SpectraType)type), null, false, GetSize((SpectraType)type));

                long size = GetSize((SpectraType)type);
                long available = buffer.Length - offset;

                if (size <= available)
                {
                    ret.ParseData(buffer, ref offset);
                }
                else
                {
                    metadata.Log.Add(offset, id, type, count, dim2, -1,
                        "Error: Count(" + count.ToString() + ") * Size(" + size.ToString() + ") = " + size.ToString() + ", exceeds available buffer length (" + available.ToString() + ")");

                    ret = null;
                    error = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills this object and its children from buffer starting at offset, advancing offset past
        /// everything read. Each object first records the buffer and where its own data starts.
        /// Containers recurse into their children in insertion order, so elements must be added in
        /// the same order as their data is stored.
        /// </summary>
        private void ParseData(byte[] buffer, ref int offset)
        {
            m_offset = offset;
            m_buffer = buffer;

            if (IsArray || IsStructure)
            {
                foreach (NameValuePair<MetadataObject> obj in m_children)
                {
                    ((SpectraMetadataObject)((KeyValuePair<string, MetadataObject>)obj).Value).ParseData(buffer, ref offset);
                }
            }
            else
            {
                if (m_spectraType == (UInt16)SpectraType.Char)
                {
                    string theString = null;

                    // Reads m_size bytes as the string, where m_size is the length set when the
                    // object was built.
                    offset = Payload.FromBuffer(ref theString, buffer, offset, m_size);

                    m_value = theString;
                }
                else
                {
                    // Get the raw data value
                    m_value = GetData(buffer, ref offset, (SpectraType)m_spectraType);

                    // Check for enumeration or boolean type
                    if ((m_spectraType >= (int)SpectraType.UInt8 && m_spectraType <= (int)SpectraType.UInt32) ||
                        (m_spectraType >= (int)SpectraType.Int8 && m_spectraType <= (int)SpectraType.Int32))
                    {
                        // Only the integer codes UInt8 to UInt32 and Int8 to Int32 get an
                        // enumeration or bitmask text; 64-bit, Q, rational and floating values
                        // keep only the number.
                        TagDescription tag = null;

                        // First check if this is a registered typedef and can be parsed
                        if (m_spectraType > RESERVED_TYPE )
                        {
                            tag = ((SpectraMetadata)Metadata).GetTypeDescription(m_spectraType);
                        }
                        // Now check if this is a typedef inside a structure
                        else if (Parent != null && Parent.StructureID > RESERVED_TYPE)
                        {
                            // Inside a registered structure the field description is found by the
                            // parent's structure code and this object's ID narrowed to a byte.
                            tag = ((SpectraMetadata)Metadata).GetFieldDescription(Parent.StructureID, (byte)m_id);
                        }

                        // Lastly see if this is a defined tag
                        if (tag == null)
                        {
                            // Falls back to the top-level tag description by ID when no other
                            // description was found.
                            tag = ((SpectraMetadata)Metadata).GetTagDescription(m_id);
                        }

                        // Check for a matching tag definition
                        if (tag != null)
                        {
                            // Check for enumeration or boolean type tag
                            if (tag.IsBitmask || tag.IsEnumeration)
                            {
                                // Text form of the value from the tag description, stored beside
                                // the raw number kept in m_value.
                                m_text = tag.GetValueString(Utilities.ConvertToUInt(m_value));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one value of the given type and moves offset past it. Types not listed, such as
        /// Char, Array2D or Structure, return null and leave offset unchanged; Char is read by
        /// ParseData instead.
        /// </summary>
        private static object GetData(byte[] buffer, ref int offset, SpectraType type)
        {
            object data = null;

            switch (type)
            {
                case SpectraType.Boolean:
                    data = (buffer[offset++] != 0);
                    break;

                case SpectraType.UInt8:
                    data = buffer[offset++];
                    break;

                case SpectraType.UInt16:
                    data = Payload.Get<UInt16>(buffer, ref offset, false);
                    break;

                case SpectraType.UInt32:
                    data = Payload.Get<UInt32>(buffer, ref offset, false);
                    break;

                case SpectraType.UInt64:
                    data = Payload.Get<UInt64>(buffer, ref offset, false);
                    break;

                // Q formats are stored as 1 byte Q and 4 byte value
                case SpectraType.UQNumber:
                {
                    // Q byte first, then the 4-byte raw value that is passed with it to
                    // Utilities.Q2Float, 5 bytes in all as GetSize states.
                    byte q = Payload.Get<Byte>(buffer, ref offset, false);
                    data = Utilities.Q2Float(Payload.Get<uint>(buffer, ref offset, false), q);
                }   break;

                // Rationals are stored as 2 32 bit ints numerator/denominator
                case SpectraType.URational:
                {
                    double num = Payload.Get<uint>(buffer, ref offset, false);
                    double den = Payload.Get<uint>(buffer, ref offset, false);

                    // A zero denominator leaves data null while offset has still moved 8 bytes.
                    if (den != 0)
                    {
                        data = num / den;
                    }
                }   break;

                case SpectraType.Int8:
                    // Cast to sbyte so bytes 0x80 to 0xFF come out negative, for example 0xFE
                    // becomes -2.
                    data = (sbyte)buffer[offset++];
                    break;

                case SpectraType.Int16:
                    data = Payload.Get<Int16>(buffer, ref offset, false);
                    break;

                case SpectraType.Int32:
                    data = Payload.Get<Int32>(buffer, ref offset, false);
                    break;

                case SpectraType.Int64:
                    data = Payload.Get<Int64>(buffer, ref offset, false);
                    break;

                case SpectraType.QNumber:
                {
                    byte q = Payload.Get<Byte>(buffer, ref offset, false);
                    data = Utilities.Q2Float(Payload.Get<int>(buffer, ref offset, false), q);
                }   break;

                // Rationals are stored as 2 32 bit ints numerator/denominator
                case SpectraType.Rational:
                {
                    double num = Payload.Get<int>(buffer, ref offset, false);
                    double den = Payload.Get<int>(buffer, ref offset, false);

                    if (den != 0)
                    {
                        data = num / den;
                    }
                }   break;

                case SpectraType.Float:
                    data = Payload.Get<float>(buffer, ref offset, false);
                    break;

                case SpectraType.Double:
                    data = Payload.Get<double>(buffer, ref offset, false);
                    break;
            }

            return data;
        }

        /// <summary>
        /// Maps a built-in code to the base class's value kind. Q, rational and Float codes all map
        /// to Float, while Typedef, Array2D and any registered code give Unknown.
        /// </summary>
        public static ObjectType GetType(SpectraType type)
        {
            ObjectType ret = ObjectType.Unknown;

            switch(type)
            {
                case SpectraType.Structure:
                    ret = ObjectType.Structure;
                    break;

                case SpectraType.Char:
                    ret = ObjectType.String;
                    break;

                case SpectraType.Boolean:
                    ret = ObjectType.Boolean;
                    break;

                case SpectraType.UInt8:
                    ret = ObjectType.Byte;
                    break;

                case SpectraType.UInt16:
                    ret = ObjectType.UShort;
                    break;

                case SpectraType.UInt32:
                    ret = ObjectType.UInt;
                    break;

                case SpectraType.UInt64:
                    ret = ObjectType.ULong;
                    break;

                case SpectraType.UQNumber:
                case SpectraType.URational:
                case SpectraType.QNumber:
                case SpectraType.Rational:
                case SpectraType.Float:
                    ret = ObjectType.Float;
                    break;

                case SpectraType.Int8:
                    ret = ObjectType.Byte;
                    break;

                case SpectraType.Int16:
                    ret = ObjectType.Short;
                    break;

                case SpectraType.Int32:
                    ret = ObjectType.Int;
                    break;

                case SpectraType.Int64:
                    ret = ObjectType.Long;
                    break;

                case SpectraType.Double:
                    ret = ObjectType.Double;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Used by both builders to stamp out array elements from a template.
        /// </summary>
        public override object Clone()
        {
            return new SpectraMetadataObject(this);
        }
    }
}
