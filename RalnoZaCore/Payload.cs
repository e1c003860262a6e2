using System;
using System.Text;

namespace RalnoZa
{
    /// <summary>
    /// Reads values out of binary payloads (metadata blocks, TIFF/DNG directories): primitive
    /// numbers in little- or big-endian order, fixed-length ASCII strings and raw byte runs. Each
    /// read returns or moves the offset just past what it read.
    /// </summary>
    public static class Payload
    {
        /// <summary>
        /// The primitive T at offset; offset moves past it.
        /// </summary>
        public static T Get<T>(byte[] buffer, ref int offset, bool bigEndian) where T : struct
        {
            int size = SizeOf(typeof(T));
            byte[] bytes = new byte[size];
            Array.Copy(buffer, offset, bytes, 0, size);
            if (size > 1 && bigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            offset += size;

            object value;
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Byte: value = bytes[0]; break;
                case TypeCode.SByte: value = (sbyte)bytes[0]; break;
                case TypeCode.Int16: value = BitConverter.ToInt16(bytes, 0); break;
                case TypeCode.UInt16: value = BitConverter.ToUInt16(bytes, 0); break;
                case TypeCode.Int32: value = BitConverter.ToInt32(bytes, 0); break;
                case TypeCode.UInt32: value = BitConverter.ToUInt32(bytes, 0); break;
                case TypeCode.Int64: value = BitConverter.ToInt64(bytes, 0); break;
                case TypeCode.UInt64: value = BitConverter.ToUInt64(bytes, 0); break;
                case TypeCode.Single: value = BitConverter.ToSingle(bytes, 0); break;
                default: value = BitConverter.ToDouble(bytes, 0); break;
            }
            return (T)value;
        }

        /// <summary>
        /// Reads the primitive at offset into value (little-endian unless bigEndian) and returns
        /// the offset after it.
        /// </summary>
        public static int FromBuffer<T>(ref T value, byte[] buffer, int offset, bool bigEndian = false) where T : struct
        {
            value = Get<T>(buffer, ref offset, bigEndian);
            return offset;
        }

        /// <summary>
        /// Reads length ASCII characters at offset, up to the first NUL, and returns the offset
        /// after all length bytes.
        /// </summary>
        public static int FromBuffer(ref string value, byte[] buffer, int offset, int length)
        {
            int count = 0;
            while (count < length && buffer[offset + count] != 0)
                count++;
            value = Encoding.ASCII.GetString(buffer, offset, count);
            return offset + length;
        }

        /// <summary>
        /// Fills value with the bytes of buffer from offset and returns the offset after them.
        /// </summary>
        public static int FromBuffer(byte[] value, byte[] buffer, int offset)
        {
            Array.Copy(buffer, offset, value, 0, value.Length);
            return offset + value.Length;
        }

        // The parameter binary files (ParameterSet's symbol tables) are little-endian; each field
        // takes its size rounded up to the table alignment (1: packed, 8: 8-byte slots).

        /// <summary>
        /// The bytes that follow size bytes up to the next multiple of alignment.
        /// </summary>
        public static int Padding(int size, int alignment)
        {
            return (alignment > 1) ? (alignment - size % alignment) % alignment : 0;
        }

        /// <summary>
        /// Reads the number T at offset into value and returns the offset after its aligned slot.
        /// </summary>
        public static int FromBuffer<T>(ref T value, byte[] buffer, int offset, int alignment)
        {
            int size = SizeOf(typeof(T));
            object v;
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Byte: v = buffer[offset]; break;
                case TypeCode.SByte: v = (sbyte)buffer[offset]; break;
                case TypeCode.Int16: v = BitConverter.ToInt16(buffer, offset); break;
                case TypeCode.UInt16: v = BitConverter.ToUInt16(buffer, offset); break;
                case TypeCode.Int32: v = BitConverter.ToInt32(buffer, offset); break;
                case TypeCode.UInt32: v = BitConverter.ToUInt32(buffer, offset); break;
                case TypeCode.Int64: v = BitConverter.ToInt64(buffer, offset); break;
                case TypeCode.UInt64: v = BitConverter.ToUInt64(buffer, offset); break;
                case TypeCode.Single: v = BitConverter.ToSingle(buffer, offset); break;
                default: v = BitConverter.ToDouble(buffer, offset); break;
            }
            value = (T)v;
            return offset + size + Padding(size, alignment);
        }

        /// <summary>
        /// The number T at offset; offset moves past its aligned slot.
        /// </summary>
        public static T FromBuffer<T>(byte[] buffer, ref int offset, T value, int alignment)
        {
            offset = FromBuffer(ref value, buffer, offset, alignment);
            return value;
        }

        /// <summary>
        /// Reads an ASCII string of length bytes (up to the first NUL), or with a negative length
        /// up to and including the first NUL, and returns the offset after its aligned slot.
        /// </summary>
        public static int FromBuffer(ref string value, byte[] buffer, int offset, int length, int alignment)
        {
            int count = 0;
            int max = (length < 0) ? buffer.Length - offset : length;
            while (count < max && buffer[offset + count] != 0)
                count++;
            value = Encoding.ASCII.GetString(buffer, offset, count);
            int size = (length < 0) ? Math.Min(count + 1, max) : length;
            return offset + size + Padding(size, alignment);
        }

        public static string FromBuffer(byte[] buffer, ref int offset, string value, int length, int alignment)
        {
            offset = FromBuffer(ref value, buffer, offset, length, alignment);
            return value;
        }

        /// <summary>
        /// Copies length bytes of source from sourceOffset into buffer at offset and returns the
        /// offset after the aligned slot.
        /// </summary>
        public static int ToBuffer(byte[] buffer, int offset, byte[] source, int sourceOffset, int length, int alignment)
        {
            Array.Copy(source, sourceOffset, buffer, offset, length);
            return offset + length + Padding(length, alignment);
        }

        /// <summary>
        /// The little-endian bytes of a number (a bool as 32 bits), zero-padded to the alignment.
        /// </summary>
        public static byte[] ToBuffer(object value, int alignment)
        {
            byte[] bytes;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: bytes = new byte[] { (byte)value }; break;
                case TypeCode.SByte: bytes = new byte[] { (byte)(sbyte)value }; break;
                case TypeCode.Boolean: bytes = BitConverter.GetBytes((uint)((bool)value ? 1 : 0)); break;
                case TypeCode.Int16: bytes = BitConverter.GetBytes((short)value); break;
                case TypeCode.UInt16: bytes = BitConverter.GetBytes((ushort)value); break;
                case TypeCode.Int32: bytes = BitConverter.GetBytes((int)value); break;
                case TypeCode.UInt32: bytes = BitConverter.GetBytes((uint)value); break;
                case TypeCode.Int64: bytes = BitConverter.GetBytes((long)value); break;
                case TypeCode.UInt64: bytes = BitConverter.GetBytes((ulong)value); break;
                case TypeCode.Single: bytes = BitConverter.GetBytes((float)value); break;
                case TypeCode.Double: bytes = BitConverter.GetBytes((double)value); break;
                default: throw new ArgumentException("Not a payload number type: " + value.GetType().Name);
            }
            Array.Resize(ref bytes, bytes.Length + Padding(bytes.Length, alignment));
            return bytes;
        }

        /// <summary>
        /// The ASCII bytes of value in length bytes (a negative length: the text and a NUL),
        /// zero-filled and padded to the alignment; with terminate the last byte stays NUL.
        /// </summary>
        public static byte[] ToBuffer(string value, int length, int alignment, bool terminate)
        {
            byte[] text = Encoding.ASCII.GetBytes(value ?? "");
            if (length < 0)
                length = text.Length + 1;
            byte[] bytes = new byte[length + Padding(length, alignment)];
            Array.Copy(text, bytes, Math.Min(text.Length, terminate ? length - 1 : length));
            return bytes;
        }

        /// <summary>
        /// True when length bytes of a from aOffset equal those of b from bOffset; a run that
        /// passes the end of either buffer compares unequal.
        /// </summary>
        public static bool Compare(byte[] a, int aOffset, byte[] b, int bOffset, int length)
        {
            if (a == null || b == null || aOffset < 0 || bOffset < 0 ||
                aOffset + length > a.Length || bOffset + length > b.Length)
                return false;
            for (int i = 0; i < length; i++)
            {
                if (a[aOffset + i] != b[bOffset + i])
                    return false;
            }
            return true;
        }

        static int SizeOf(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte: return 1;
                case TypeCode.Int16:
                case TypeCode.UInt16: return 2;
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Single: return 4;
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Double: return 8;
            }
            throw new ArgumentException("Not a payload number type: " + type.Name);
        }
    }
}
