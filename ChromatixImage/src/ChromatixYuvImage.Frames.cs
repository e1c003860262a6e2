using System;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// The current frame of a YUV sequence and the linear TP10 reader.
    /// </summary>
    public partial class ChromatixYuvImage
    {
        /// <summary>
        /// Index of the frame being worked on.
        /// </summary>
        public int FrameIndex { get; set; }

        /// <summary>
        /// The frame at FrameIndex (kept within the frames); null without frames.
        /// </summary>
        public ChromatixImageData Actual
        {
            get { return Length > 0 ? this[Math.Max(0, Math.Min(Length - 1, FrameIndex))] : null; }
        }

        /// <summary>
        /// Reads a linear TP10 frame: three 10-bit samples in each little-endian 32-bit word
        /// (bits 0-9, 10-19, 20-29), first the luma plane, then the chroma plane with Cb and Cr
        /// alternating. Rows start on a word; when the file size is a whole number of equal rows
        /// for both planes, that row length is taken as the stride of both (a padded stride).
        /// False when the file is shorter than the two planes.
        /// </summary>
        public static bool ReadTP10Frame(YCbCrImageReaderInfo info, FileInfo file, ushort[] y16, ushort[] cb16, ushort[] cr16)
        {
            long lumaStride = (info.Width + 2) / 3 * 4;
            long chromaStride = (2 * info.ChromaWidth + 2) / 3 * 4;
            long rows = info.Height + info.ChromaHeight;
            if (rows > 0 && file.Length % rows == 0 && file.Length / rows >= Math.Max(lumaStride, chromaStride))
            {
                lumaStride = chromaStride = file.Length / rows;
            }
            long chromaOffset = lumaStride * info.Height;
            if (file.Length < chromaOffset + chromaStride * info.ChromaHeight)
            {
                return false;
            }
            byte[] buffer = File.ReadAllBytes(file.FullName);
            for (int row = 0; row < info.Height; ++row)
            {
                for (int x = 0; x < info.Width; ++x)
                {
                    y16[row * info.Width + x] = TP10Sample(buffer, row * lumaStride, x);
                }
            }
            for (int row = 0; row < info.ChromaHeight; ++row)
            {
                for (int x = 0; x < info.ChromaWidth; ++x)
                {
                    long start = chromaOffset + row * chromaStride;
                    cb16[row * info.ChromaWidth + x] = TP10Sample(buffer, start, 2 * x);
                    cr16[row * info.ChromaWidth + x] = TP10Sample(buffer, start, 2 * x + 1);
                }
            }
            return true;
        }

        private static ushort TP10Sample(byte[] buffer, long rowStart, int index)
        {
            long offset = rowStart + index / 3 * 4;
            uint word = (uint)(buffer[offset] | (buffer[offset + 1] << 8) | (buffer[offset + 2] << 16) | (buffer[offset + 3] << 24));
            return (ushort)((word >> (10 * (index % 3))) & 0x3FF);
        }
    }
}
