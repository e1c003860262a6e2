using System;
using System.IO;
using System.Linq;

namespace RalnoZa
{
    internal class EXIFUtils
    {
        public static byte[] GetNextBlock(Stream stream)
        {
            byte[] retVal = null;

            // stream is to be the beginning of jpeg
            if (stream.Position == 0)
            {
                // jpeg image file must start at 0xFFD8
                if (stream.ReadByte() != 0xFF || stream.ReadByte() != 0xD8)
                {
                    stream.Position = 0;
                }
            }

            // read next portion of exif data marked as 0xFFE0
            if (stream.Position > 0 && stream.ReadByte() == 0xFF && (stream.ReadByte() & 0xE0) == 0xE0)
            {
                // 2 bytes after 0xFFE0 hold the length of exif data, including the length bytes themselves
                int lengthHigh = stream.ReadByte();
                int lengthLow = stream.ReadByte();
                if (lengthHigh >= 0 && lengthLow >= 0)
                {
                    // The length counts its own two bytes. For example, 0x01 0x10 gives 272 - 2 =
                    // 270 data bytes; a stored length below 2 goes negative and yields null.
                    int dataLength = (lengthHigh << 8) + lengthLow - 2;
                    if (dataLength >= 0)
                    {
                        retVal = new byte[dataLength];
                        int totalRead = 0;
                        while (totalRead < retVal.Length)
                        {
                            // Read may return fewer bytes than asked, so loop until full; a stream
                            // that ends early yields a shorter array.
                            int bytesRead = stream.Read(retVal, totalRead, retVal.Length - totalRead);
                            if (bytesRead <= 0)
                            {
                                break;
                            }
                            totalRead += bytesRead;
                        }

                        if (totalRead < retVal.Length)
                        {
                            Array.Resize(ref retVal, totalRead);
                        }
                    }
                }
            }

            return retVal;
        }

        public static bool ArrayCompare(byte[] lhs, int start, byte[] rhs)
        {
            bool bSame = true;

            // lhs must hold start + rhs.Length bytes or this throws. Stops at the first mismatch;
            // an empty rhs gives true.
            for (int i = 0; bSame && (i < rhs.Length); bSame = lhs[start + i] == rhs[i], ++i) ;

            return bSame;
        }

        public static bool ArrayCompare(byte[] lhs, int start, string rhs)
        {
            bool bSame = true;

            // Each char is compared with a byte, so chars above 255 never match.
            for (int i = 0; bSame && (i < rhs.Length); bSame = lhs[start + i] == rhs[i], ++i) ;

            return bSame;
        }

        // read the next block from stream and append it to block; a 3A debug block is appended without its header
        public static void AddNext3ABlock(ref byte[] block, ref int blockPos, Stream stream)
        {
            if (stream != null)
            {
                byte[] det3A = new byte[] { 0x51, 0x75, 0x61, 0x6C, 0x63, 0x6F, 0x6D, 0x6D, 0x20, 0x43, 0x61, 0x6D, 0x65, 0x72, 0x61, 0x20, 0x44, 0x65, 0x62, 0x75, 0x67 };

                byte[] nextBlock = GetNextBlock(stream);
                // The length check also keeps ArrayCompare inside nextBlock, since the header has
                // 21 bytes; 22 bytes are skipped.
                if (nextBlock != null && nextBlock.Length >= 25 && ArrayCompare(nextBlock, 0, det3A))
                {
                    // 3A debug block
                    AppendData(ref block, ref blockPos, nextBlock, 22);
                }
                else if (nextBlock != null)
                {
                    AppendData(ref block, ref blockPos, nextBlock);
                }
            }
        }

        /// <summary>
        /// Bytes before pos are dropped. For example, dst of 10 with pos 4 plus 5 new bytes gives
        /// 11 bytes and pos 0. A null dst counts as empty.
        /// </summary>
        public static void AppendData(ref byte[] dst, ref int pos, byte[] src, int srcPos, int srcLen)
        {
            int unreadLen = 0;

            // length of unread part of dst
            if (dst != null)
            {
                unreadLen = dst.Length - pos;
            }

            // copy data from open buffer
            byte[] newData = new byte[unreadLen + srcLen];
            if (dst != null)
            {
                // skip read part of dst and only copy unread from dst
                Array.Copy(dst, pos, newData, 0, unreadLen);
            }

            // append img block onto open buffer
            Array.Copy(src, srcPos, newData, unreadLen, srcLen);

            // set open buffer
            dst = newData;

            // reset read position in open buffer back to 0
            pos = 0;
        }

        public static void AppendData(ref byte[] dst, ref int pos, byte[] src)
        {
            AppendData(ref dst, ref pos, src, 0, src.Length);
        }

        public static void AppendData(ref byte[] dst, ref int pos, byte[] src, int srcPos)
        {
            AppendData(ref dst, ref pos, src, srcPos, src.Length - srcPos);
        }
    }
}
