using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace RalnoZa
{
    /// <summary>
    /// DNG IFD entry helper object
    /// Contains the raw data of the tag
    /// </summary>
    public class DNGIFD
    {
        #region Public Data

        /// <summary>
        /// Data type enumeration
        /// </summary>
        public enum TypeEnum
        {
            Invalid = 0,
            Byte = 1,
            ASCII = 2,
            Short = 3,
            Long = 4,
            Rational = 5,
            SByte = 6,
            Undefined = 7,
            SShort = 8,
            SLong = 9,
            SRational = 10,
            Float = 11,
            Double = 12
        };

        /// <summary>
        /// Numerator data
        /// </summary>
        public long[] Numerator;
        /// <summary>
        /// Denominator Data
        /// </summary>
        public long[] Denominator;
        /// <summary>
        /// Actual tag data
        /// </summary>
        public object[] Data;

        #endregion

        #region Private Data
        /// <summary>
        /// Offset position in the buffer
        /// </summary>
        private int m_offsetPosition = 0;

        /// <summary>
        /// Tag from the IFD
        /// </summary>
        private ushort m_tag = 0;
        /// <summary>
        /// Type from the IFD
        /// </summary>
        private ushort m_type = 0;
        /// <summary>
        /// Count from the IFD
        /// </summary>
        private uint m_count = 0;
        /// <summary>
        /// Offset from the IFD
        /// </summary>
        private uint m_offset = 0;

        /// <summary>
        /// The tag definitions to use
        /// </summary>
        private TagDefinitions m_tags;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="buffer">The raw data to use</param>
        /// <param name="offset">The current offset in the data</param>
        /// <param name="bigEndian">True if the file is in big endian</param>
        public DNGIFD(byte[] buffer, ref int offset, bool bigEndian, TagDefinitions tags)
        {
            // The definitions are kept for the lifetime of the entry, since Collection, Name and
            // Description look them up on every read.
            m_tags = tags;

            // Grab the tag
            offset = Payload.FromBuffer(ref m_tag, buffer, offset, bigEndian);
            // Grab the type
            offset = Payload.FromBuffer(ref m_type, buffer, offset, bigEndian);
            // Grab the count
            offset = Payload.FromBuffer(ref m_count, buffer, offset, bigEndian);
            // Store the offset position
            m_offsetPosition = offset;
            // Grab the offset
            offset = Payload.FromBuffer(ref m_offset, buffer, offset, bigEndian);

            // Make sure the tag data lies within the buffer before allocating for it
            ulong dataSize = (ulong)Math.Max(ElementSize, 1u) * Count;
            // Data of four bytes or fewer is stored inline in the offset field, so only larger
            // data is checked against the buffer. For example, 10 Short values need 20 bytes, so
            // Offset + 20 must not pass the buffer end.
            if (dataSize > 4 && (ulong)Offset + dataSize > (ulong)buffer.Length)
            {
                // Thrown before any array is sized from Count, so a corrupt count cannot trigger a
                // huge allocation.
                throw new IndexOutOfRangeException("Tag data lies outside the file buffer");
            }

            // Position of the data in the buffer
            int dataOffset = (int)Offset;
            if (Type == DNGIFD.TypeEnum.ASCII)
            {
                // Grab the string from the file
                if (m_count <= 4)
                {
                    // An ASCII string of up to four bytes sits in the offset field itself, so
                    // reading starts at the stored position of that field rather than at Offset.
                    dataOffset = m_offsetPosition;
                }
                int startOffset = dataOffset;
                string text = "";
                List<string> strings = new List<string>();
                // A count can hold several strings back to back, so reading repeats until Count
                // bytes are used. Each read is limited to the bytes still left in the entry.
                while (dataOffset - startOffset < Count)
                {
                    dataOffset = Payload.FromBuffer(ref text, buffer, dataOffset, (int)(Count - (dataOffset - startOffset)));
                    strings.Add(text);
                }
                // Numerator and Denominator are sized to match Data so that index lookups stay
                // aligned, even though ASCII entries never fill them.
                Data = new object[strings.Count];
                Numerator = new long[strings.Count];
                Denominator = new long[strings.Count];
                for (int i = 0; i < strings.Count; ++i)
                {
                    Data[i] = strings[i];
                }
            }
            else
            {
                // Get the data elements
                Data = new object[Count];
                Numerator = new long[Count];
                Denominator = new long[Count];
                // dataOffset only moves forward when the data is stored out of line; GetData works
                // out inline positions from the index.
                for (int i = 0; i < Count; ++i)
                {
                    Data[i] = GetData(buffer, ref dataOffset, bigEndian, i);
                }
            }
        }

        /// <summary>
        /// Returns the tag
        /// </summary>
        public ushort Tag
        {
            get { return m_tag; }
        }

        /// <summary>
        /// Returns the type
        /// </summary>
        public TypeEnum Type
        {
            // Type codes outside the enumeration are cast as they are, so they will match no named
            // value and have an element size of zero.
            get { return (TypeEnum)m_type; }
        }

        /// <summary>
        /// Returns the count
        /// </summary>
        public uint Count
        {
            get { return m_count; }
        }

        /// <summary>
        /// Returns the offset
        /// </summary>
        public uint Offset
        {
            get { return m_offset; }
        }

        /// <summary>
        /// Returns the tag collection
        /// </summary>
        public string Collection
        {
            get 
            {
                return m_tags.Name;
            }
        }

        /// <summary>
        /// Returns the tag name
        /// </summary>
        public string Name
        {
            get 
            {
                string name = null;
                // Unknown tags give a null name and not an exception, so entries missing from the
                // definitions still show up.
                if (m_tags.Contains(Tag))
                {
                    name = m_tags[Tag].Name;
                }
                return name;
            }
        }

        /// <summary>
        /// Returns the tag description
        /// </summary>
        public string Description
        {
            get 
            {
                string description = null;
                // Unknown tags give a null description, the same as Name.
                if (m_tags.Contains(Tag))
                {
                    description = m_tags[Tag].Description;
                }
                return description;
            }
        }

        /// <summary>
        /// Returns the data value
        /// </summary>
        /// <typeparam name="T">The data type</typeparam>
        /// <param name="index">The element index</param>
        /// <returns>The data value of the correct type</returns>
        public T GetValue<T>(int index)
        {
            return (T)Utilities.Convert(Data[index], typeof(T));
        }

        /// <summary>
        /// Returns the data value
        /// </summary>
        /// <typeparam name="T">The data return type</typeparam>
        /// <param name="index">The element index</param>
        /// <param name="def">The default value</param>
        /// <returns>The desired value if it can be converted to the return type, the default otherwise</returns>
        public T GetValue<T>(int index, T def)
        {
            // Unlike the single-argument overload, this returns def when the value cannot be
            // converted instead of raising an error.
            return Utilities.Convert<T>(Data[index], def);
        }

        /// <summary>
        /// Returns the value formatted as a string
        /// </summary>
        /// <param name="index">The index to retreive</param>
        /// <returns>A string representation of the data value</returns>
        public string GetValueString(int index)
        {
            string dataString;

            // ASCII entries hold one string per element, so the index counts strings, not
            // characters.
            if (Type == TypeEnum.ASCII)
            {
                dataString = (string)Data[index];
            }
            else if (Type == TypeEnum.Float || Type == TypeEnum.Double)
            {
                dataString = Data[index].ToString();
            }
            else if (Type == TypeEnum.Rational || Type == TypeEnum.SRational)
            {
                // Rationals show the computed quotient followed by the raw fraction, for example
                // "0.5 (1/2)".
                dataString = Data[index].ToString() + " (" + Numerator[index].ToString() + "/" + Denominator[index].ToString() + ")";
            }
            else
            {
                // Every remaining integer type is widened to long so the flag and enumeration
                // decoding below can use one code path.
                long value = GetValue<long>(index);
                dataString = value.ToString();

                // Decode any known tag values to display
                switch (Tag)
                {
                    case (ushort)DNGTagDescription.IDs.NewSubfileType:
                        // NewSubfileType is a bit field. Bit 0 picks reduced or full size, and the
                        // other flags are appended. For example, 5 gives "ReducedResolution,
                        // TransparencyMask (0x0005)".
                        if ((value & 1) > 0) dataString = Utilities.EnumToString(DNGTagDescription.NewSubfileType.ReducedResolution);
                        else dataString = Utilities.EnumToString(DNGTagDescription.NewSubfileType.FullSize);
                        if ((value & 2) > 0) dataString += ", " + Utilities.EnumToString(DNGTagDescription.NewSubfileType.SinglePage);
                        if ((value & 4) > 0) dataString += ", " + Utilities.EnumToString(DNGTagDescription.NewSubfileType.TransparencyMask);
                        if ((value & 65536) > 0) dataString += ", " + Utilities.EnumToString(DNGTagDescription.NewSubfileType.AlternateRendering);
                        // The raw value is always appended in hex so an undecoded or combined
                        // value can still be read.
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                    case (ushort)DNGTagDescription.IDs.Compression:
                        // A value with no matching enumeration name is passed through as a plain
                        // number in the cast.
                        dataString = Utilities.EnumToString((DNGTagDescription.Compression)value);
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                    case (ushort)DNGTagDescription.IDs.PhotometricInterpretation:
                        dataString = Utilities.EnumToString((DNGTagDescription.PhotometricInterpretation)value);
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                    case (ushort)DNGTagDescription.IDs.Orientation:
                        dataString = Utilities.EnumToString((DNGTagDescription.Orientation)value);
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                    case (ushort)DNGTagDescription.IDs.PlanarConfiguration:
                        dataString = Utilities.EnumToString((DNGTagDescription.PlanarConfiguration)value);
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                    case (ushort)DNGTagDescription.IDs.ResolutionUnit:
                        dataString = Utilities.EnumToString((DNGTagDescription.ResolutionUnit)value);
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                    case (ushort)DNGTagDescription.IDs.ExtraSamples:
                        dataString = Utilities.EnumToString((DNGTagDescription.ExtraSamples)value);
                        dataString += " (0x" + value.ToString("x4") + ")";
                        break;
                }
            }

            return dataString;
        }

        /// <summary>
        /// Returns the element size based on the data type
        /// </summary>
        private uint ElementSize
        {
            get
            {
                // An unknown type keeps size zero, which makes DataSize zero and sends reads to
                // the inline path.
                uint elementSize = 0;
                switch (Type)
                {
                    case TypeEnum.Byte:
                    case TypeEnum.ASCII:
                    case TypeEnum.SByte:
                    case TypeEnum.Undefined:
                        elementSize = 1;
                        break;
                    case TypeEnum.Short:
                    case TypeEnum.SShort:
                        elementSize = 2;
                        break;
                    case TypeEnum.Long:
                    case TypeEnum.SLong:
                        elementSize = 4;
                        break;
                    case TypeEnum.Rational:
                    case TypeEnum.SRational:
                        elementSize = 8;
                        break;
                    case TypeEnum.Float:
                        elementSize = 4;
                        break;
                    case TypeEnum.Double:
                        elementSize = 8;
                        break;
                    default:
                        break;
                }

                return elementSize;
            }
        }

        /// <summary>
        /// Returns the data size in bytes
        /// </summary>
        private uint DataSize
        {
            get
            {
                // This is computed in uint, unlike the ulong bounds check in the constructor. For
                // example, 3 Short values give 6 bytes and are stored out of line.
                return ElementSize * Count;
            }
        }

        /// <summary>
        /// Returns the data element based on the type
        /// </summary>
        /// <param name="buffer">The raw data</param>
        /// <param name="offset">The index to retreive, external to the IFD</param>
        /// <param name="bigEndian">True if the data is in big endian</param>
        /// <param name="index">The index within the IFD</param>
        /// <returns>The data element</returns>
        private object GetData(byte[] buffer, ref int offset, bool bigEndian, int index)
        {
            object obj = null;
            int currOffset = offset;
            bool currBigEndian = bigEndian;

            // Inline data is read from the offset field at its element position, for example Short
            // index 1 at field position + 2, in the file's byte order.
            if (DataSize <= 4)
            {
                currOffset = (int)(m_offsetPosition + (index * ElementSize));
            }

            switch (Type)
            {
                case TypeEnum.Byte:
                    obj = buffer[currOffset++];
                    break;
                case TypeEnum.Short:
                    obj = Payload.Get<ushort>(buffer, ref currOffset, currBigEndian);
                    break;
                case TypeEnum.Long:
                    obj = Payload.Get<uint>(buffer, ref currOffset, currBigEndian);
                    break;
                case TypeEnum.Rational:
                    Numerator[index] = Payload.Get<uint>(buffer, ref currOffset, currBigEndian);
                    Denominator[index] = Payload.Get<uint>(buffer, ref currOffset, currBigEndian);
                    // The division is done in double, so a zero denominator gives infinity or NaN
                    // rather than an exception.
                    obj = (double)Numerator[index] / Denominator[index];
                    break;
                case TypeEnum.SByte:
                    obj = (sbyte)buffer[currOffset++];
                    break;
                case TypeEnum.Undefined:
                    obj = buffer[currOffset++];
                    break;
                case TypeEnum.SShort:
                    obj = Payload.Get<short>(buffer, ref currOffset, currBigEndian);
                    break;
                case TypeEnum.SLong:
                    obj = Payload.Get<int>(buffer, ref currOffset, currBigEndian);
                    break;
                case TypeEnum.SRational:
                    Numerator[index] = Payload.Get<int>(buffer, ref currOffset, currBigEndian);
                    Denominator[index] = Payload.Get<int>(buffer, ref currOffset, currBigEndian);
                    obj = (double)Numerator[index] / Denominator[index];
                    break;
                case TypeEnum.Float:
                    obj = Payload.Get<float>(buffer, ref currOffset, currBigEndian);
                    break;
                case TypeEnum.Double:
                    obj = Payload.Get<double>(buffer, ref currOffset, currBigEndian);
                    break;
            }

            // Only out-of-line reads move the caller's offset, so the next element follows this
            // one.
            if (DataSize > 4)
            {
                offset = currOffset;
            }

            return obj;
        }
    }

    /// <summary>
    /// Keyed collection of DNG IFD tag entries
    /// </summary>
    public class IFDCollection : KeyedCollection<ushort, DNGIFD>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="buffer">The raw data</param>
        /// <param name="offset">The current file offset</param>
        /// <param name="bigEndian">True if the file is in big endian format</param>
        public IFDCollection(byte[] buffer, ref int offset, bool bigEndian, TagDefinitions tags)
        { 
            // Get the count
            UInt16 count;
            // The entry count is a 16-bit value read from the current offset, and the entries
            // follow it directly. The caller's offset ends just after the last entry.
            count = Payload.Get<UInt16>(buffer, ref offset, bigEndian);
            // Add each entry to the map
            for (int i = 0; i < count; ++i)
            {
                // KeyedCollection rejects a duplicate key, so a tag that appears twice in one
                // directory throws here.
                Add(new DNGIFD(buffer, ref offset, bigEndian, tags));
            }
        }

        /// <summary>
        /// Adds the contents of another IFD collection to this collection
        /// </summary>
        /// <param name="collection">The collection to add</param>
        public void Add(IFDCollection collection)
        {
            foreach(DNGIFD ifd in collection)
            {
                // A tag already present throws on Add, so merged collections must not share tags.
                this.Add(ifd);
            }
        }

        /// <summary>
        /// Returns the value of the desired IFD in the collection. This is a convienence
        /// function that calls the sub-function to avoid the need for external null checking.
        /// </summary>
        /// <typeparam name="T">The type to retreieve</typeparam>
        /// <param name="id">The IFD's tag ID</param>
        /// <param name="def">The default value to return</param>
        /// <returns>The value of the IFD data or the default</returns>
        public T GetValue<T>(DNGTagDescription.IDs id, T def)
        {
            return GetValue(id, 0, def);
        }

        /// <summary>
        /// Returns the value of the desired IFD in the collection. This is a convienence
        /// function that calls the sub-function to avoid the need for external null checking.
        /// </summary>
        /// <typeparam name="T">The type to retreieve</typeparam>
        /// <param name="id">The IFD's tag ID</param>
        /// <param name="index">The index into the IFD's data</param>
        /// <param name="def">The default value to return</param>
        /// <returns>The value of the IFD data or the default</returns>
        public T GetValue<T>(DNGTagDescription.IDs id, int index, T def)
        {
            T value = def;
            // Get returns null for a missing tag, so the default is used instead of throwing.
            DNGIFD ifd = Get(id);
            if (null != ifd)
            {
                value = ifd.GetValue<T>(index, def);
            }
            return value;
        }

        /// <summary>
        /// Returns the entry of the desired ID
        /// </summary>
        /// <param name="id">The tag to return the entry for</param>
        /// <returns>Returns the desired entry or null</returns>
        public DNGIFD Get(DNGTagDescription.IDs id)
        {
            DNGIFD result = null;
            if (this.Contains((ushort)id))
            {
                result = this[(ushort)id];
            }
            return result;
        }

        /// <summary>
        /// Returns the entry key
        /// </summary>
        /// <param name="item">The entry to cast as a key</param>
        /// <returns>The IFD element tag</returns>
        protected override ushort GetKeyForItem(DNGIFD item)
        {
            // Entries are keyed by tag number, so each tag can appear only once in a collection.
            return item.Tag;
        }
    }
}
