using System;

namespace RalnoZa
{
    /// <summary>
    /// Reads and writes the sample layouts of headerless raw sensor frames.
    /// Unpacked: one byte per sample up to 8 bits, else a 16-bit word (little-endian unless big
    /// endian; with msbAligned the value sits in the top bits of the word). With big endian and a
    /// buffer too short for words, the samples are a bit stream, most significant bit first, each
    /// row starting on a byte (as TIFF and DNG store 10, 12 and 14-bit data).
    /// Mipi: MIPI CSI-2 RAW10/12/14 groups, the high 8 bits of each sample in one byte each, then
    /// the low bits of the group packed from bit 0 up (RAW10: 4 samples in 5 bytes, RAW12: 2 in 3,
    /// RAW14: 4 in 7).
    /// Packed: as many samples as fit in a 64-bit little-endian word, from bit 0 up (6 for 10
    /// bits), each row starting on a word.
    /// A stride above 0 gives the bytes per row of the Mipi and Packed layouts.
    /// </summary>
    internal static class RawImageCodec
    {
        /// <summary>
        /// Bytes of one row.
        /// </summary>
        internal static int RowBytes(int width, int bpp, PackFormat pack, int stride, bool bitStream)
        {
            switch (pack)
            {
                case PackFormat.Mipi:
                    return stride > 0 ? stride : (int)(((long)width * bpp + 7) / 8);
                case PackFormat.Packed:
                    return stride > 0 ? stride : (width + SamplesPerWord(bpp) - 1) / SamplesPerWord(bpp) * 8;
                default:
                    if (bpp <= 8)
                    {
                        return width;
                    }
                    return bitStream ? (int)(((long)width * bpp + 7) / 8) : width * 2;
            }
        }

        private static int SamplesPerWord(int bpp)
        {
            return Math.Max(1, 64 / Math.Max(1, bpp));
        }

        /// <summary>
        /// Bytes of a whole frame.
        /// </summary>
        internal static long FrameBytes(int width, int height, int bpp, PackFormat pack, int stride)
        {
            return (long)RowBytes(width, bpp, pack, stride, false) * height;
        }

        /// <summary>
        /// The width by height samples of buffer; samples past its end read as 0.
        /// </summary>
        internal static ushort[] Decode(byte[] buffer, int width, int height, int bpp, PackFormat pack, int stride,
                                        bool bigEndian, bool msbAligned)
        {
            width = Math.Max(0, width);
            height = Math.Max(0, height);
            ushort[] samples = new ushort[width * height];
            bool bitStream = pack == PackFormat.Unpacked && bigEndian && bpp > 8 && bpp < 16 &&
                             buffer.Length < (long)width * height * 2;
            int rowBytes = RowBytes(width, bpp, pack, stride, bitStream);
            for (int y = 0; y < height; ++y)
            {
                long row = (long)y * rowBytes;
                for (int x = 0; x < width; ++x)
                {
                    samples[y * width + x] = ReadSample(buffer, row, x, bpp, pack, bigEndian, msbAligned, bitStream);
                }
            }
            return samples;
        }

        private static ushort ReadSample(byte[] buffer, long row, int x, int bpp, PackFormat pack, bool bigEndian,
                                         bool msbAligned, bool bitStream)
        {
            int mask = (1 << Math.Min(16, bpp)) - 1;
            switch (pack)
            {
                case PackFormat.Mipi:
                {
                    if (bpp <= 8)
                    {
                        return Byte(buffer, row + x);
                    }
                    if (bpp >= 16)
                    {
                        return (ushort)(Byte(buffer, row + 2 * x) | (Byte(buffer, row + 2 * x + 1) << 8));
                    }
                    int group = bpp == 12 ? 2 : 4;
                    int low = bpp - 8;
                    long start = row + (long)(x / group) * (group * bpp / 8);
                    int index = x % group;
                    ulong lowBits = 0;
                    for (int i = 0; i < group * low / 8; ++i)
                    {
                        lowBits |= (ulong)Byte(buffer, start + group + i) << (8 * i);
                    }
                    int high = Byte(buffer, start + index);
                    return (ushort)((high << low) | (int)((lowBits >> (index * low)) & (ulong)((1 << low) - 1)));
                }
                case PackFormat.Packed:
                {
                    int perWord = SamplesPerWord(bpp);
                    long start = row + (long)(x / perWord) * 8;
                    ulong word = 0;
                    for (int i = 0; i < 8; ++i)
                    {
                        word |= (ulong)Byte(buffer, start + i) << (8 * i);
                    }
                    return (ushort)((word >> ((x % perWord) * bpp)) & (ulong)mask);
                }
                default:
                {
                    if (bpp <= 8)
                    {
                        return (ushort)(Byte(buffer, row + x) & mask);
                    }
                    if (bitStream)
                    {
                        long bit = (long)x * bpp;
                        int value = 0;
                        for (int i = 0; i < bpp; ++i, ++bit)
                        {
                            value = (value << 1) | ((Byte(buffer, row + bit / 8) >> (7 - (int)(bit % 8))) & 1);
                        }
                        return (ushort)value;
                    }
                    int first = Byte(buffer, row + 2 * x);
                    int second = Byte(buffer, row + 2 * x + 1);
                    int word16 = bigEndian ? (first << 8) | second : first | (second << 8);
                    return (ushort)((msbAligned ? word16 >> (16 - Math.Min(16, bpp)) : word16) & mask);
                }
            }
        }

        private static byte Byte(byte[] buffer, long offset)
        {
            return offset < buffer.Length ? buffer[offset] : (byte)0;
        }

        /// <summary>
        /// The bytes of width by height samples in a layout (little-endian, LSB-aligned words for
        /// Unpacked).
        /// </summary>
        internal static byte[] Encode(ushort[] samples, int width, int height, int bpp, PackFormat pack, int stride)
        {
            int rowBytes = RowBytes(width, bpp, pack, stride, false);
            byte[] buffer = new byte[(long)rowBytes * height];
            int mask = (1 << Math.Min(16, bpp)) - 1;
            for (int y = 0; y < height; ++y)
            {
                long row = (long)y * rowBytes;
                for (int x = 0; x < width; ++x)
                {
                    int value = samples[y * width + x] & mask;
                    switch (pack)
                    {
                        case PackFormat.Mipi:
                            if (bpp <= 8)
                            {
                                buffer[row + x] = (byte)value;
                            }
                            else if (bpp >= 16)
                            {
                                buffer[row + 2 * x] = (byte)value;
                                buffer[row + 2 * x + 1] = (byte)(value >> 8);
                            }
                            else
                            {
                                int group = bpp == 12 ? 2 : 4;
                                int low = bpp - 8;
                                long start = row + (long)(x / group) * (group * bpp / 8);
                                int index = x % group;
                                buffer[start + index] = (byte)(value >> low);
                                int bit = index * low;
                                int lowValue = value & ((1 << low) - 1);
                                for (int i = 0; i < low; ++i, ++bit)
                                {
                                    if ((lowValue & (1 << i)) != 0)
                                    {
                                        buffer[start + group + bit / 8] |= (byte)(1 << (bit % 8));
                                    }
                                }
                            }
                            break;
                        case PackFormat.Packed:
                        {
                            int perWord = SamplesPerWord(bpp);
                            long start = row + (long)(x / perWord) * 8;
                            int bit = (x % perWord) * bpp;
                            for (int i = 0; i < bpp; ++i, ++bit)
                            {
                                if ((value & (1 << i)) != 0)
                                {
                                    buffer[start + bit / 8] |= (byte)(1 << (bit % 8));
                                }
                            }
                            break;
                        }
                        default:
                            if (bpp <= 8)
                            {
                                buffer[row + x] = (byte)value;
                            }
                            else
                            {
                                buffer[row + 2 * x] = (byte)value;
                                buffer[row + 2 * x + 1] = (byte)(value >> 8);
                            }
                            break;
                    }
                }
            }
            return buffer;
        }
    }
}
