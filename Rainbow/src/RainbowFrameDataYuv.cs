/*
 * Loads one YUV frame from a raw file into Y, Cb and Cr ushort arrays, which become channels 0, 1
 * and 2. LoadFromFile takes the sizes and layout from the parent's ImageYuvInfo and seeks to the
 * frame's offset. It then picks a planar or semi-planar reader by layout and chroma order, and
 * clamps each sample to the container's maximum. The CbCr readers reuse the CrCb readers with the
 * arrays swapped, so each plane ends up in the right array. Decode produces no bitmap.
 */
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Rainbow
{
    public class RainbowFrameDataYuv : RainbowFrameData
    {
        protected ushort[] m_y;
        protected ushort[] m_cb;
        protected ushort[] m_cr;

        public RainbowFrameDataYuv(RainbowImageYuv parent, FileInfo file, int frameOffset) : base(parent, file, frameOffset)
        { }

        protected override void LoadFromFile()
        {
            // The parent must be a RainbowImageYuv, because otherwise the as-cast yields null and
            // the next access throws.
            ImageYuvInfo info = (Parent as RainbowImageYuv).YuvInfo;

            long yLen = info.Height * info.Width;
            long crcbLen = info.ChromaHeight * info.ChromaWidth;
            long bytesPerItem = (info.BppContainer - 1 >> 3) + 1;//needs to be a multiple of byte length
            // Uses the same size formula as ImageYuvInfo.ReadYUVImage, so FrameOffset counts whole
            // frames of that size within one file.
            long frameSize = info.PixelLayoutFormat == ImageYuvInfo.BufferType.TP10 ? 8 * yLen : bytesPerItem * (yLen + crcbLen * 2);

            m_y = new ushort[yLen];
            m_cb = new ushort[crcbLen];
            m_cr = new ushort[crcbLen];
            // The channel order is always Y, Cb, Cr, whatever chroma order the file uses.
            m_channels = new[] { m_y, m_cb, m_cr };

            // The largest value the container can hold: a 10-bit container gives (1<<10)-1 = 1023,
            // so a read value of 1500 is stored as 1023.
            ushort mask = (ushort)((1 << info.BppContainer) - 1);
            using (FileStream fs = ImageFile.OpenRead())
            {
                fs.Seek(frameSize * FrameOffset, SeekOrigin.Begin);
                // Containers of 8 bits or less read one byte per sample, which matches
                // bytesPerItem. Wider containers read two bytes per sample.
                using (BinaryReader br = info.BppContainer <= 8 ? new ByteSampleReader(fs) : new BinaryReader(fs))
                {
                    // TP10 and Undefined layouts match no case, so all three arrays stay zero.
                    switch (info.PixelLayoutFormat)
                    {
                        case ImageYuvInfo.BufferType.Planar:
                            switch (info.Format)
                            {
                                case ImageYuvInfo.YuvType.YCrCb444:
                                case ImageYuvInfo.YuvType.YCrCb422:
                                case ImageYuvInfo.YuvType.YCrCb420:
                                    // For YCrCb order the file holds Cr before Cb, so m_cr goes
                                    // into the reader's first chroma slot.
                                    ReadYCrCbPlanarImage(br, m_y, m_cr, m_cb, yLen, crcbLen, mask);
                                    break;
                                case ImageYuvInfo.YuvType.YCbCr444:
                                case ImageYuvInfo.YuvType.YCbCr422:
                                case ImageYuvInfo.YuvType.YCbCr420:
                                    ReadYCbCrPlanarImage(br, m_y, m_cb, m_cr, yLen, crcbLen, mask);
                                    break;
                            }
                            break;
                        case ImageYuvInfo.BufferType.Semi_Planar:
                            switch (info.Format)
                            {
                                case ImageYuvInfo.YuvType.YCrCb444:
                                case ImageYuvInfo.YuvType.YCrCb422:
                                case ImageYuvInfo.YuvType.YCrCb420:
                                    ReadCrCbSemiPlanarImage(br, m_y, m_cr, m_cb, yLen, crcbLen, mask);
                                    break;
                                case ImageYuvInfo.YuvType.YCbCr444:
                                case ImageYuvInfo.YuvType.YCbCr422:
                                case ImageYuvInfo.YuvType.YCbCr420:
                                    ReadCbCrSemiPlanarImage(br, m_y, m_cb, m_cr, yLen, crcbLen, mask);
                                    break;
                            }
                            break;
                        case ImageYuvInfo.BufferType.Interleaved:
                            throw (new System.Exception("Interleaved not implemented"));
                    }
                }
            }
        }

        /// <summary>
        /// Samples are read as 16-bit little-endian values, or as bytes for a BppContainer of 8 or
        /// less. A short file throws EndOfStreamException.
        /// </summary>
        static void ReadYCrCbPlanarImage(BinaryReader br, ushort[] y, ushort[] cr, ushort[] cb, long yItemsToRead, long crcbItemsToRead, ushort mask)
        {
            for (long i = 0; i < yItemsToRead; i++)
            {
                var value = br.ReadUInt16();
                y[i] = value > mask ? mask : value;
            }
            // The chroma plane read first fills the second array parameter, which callers set to
            // whichever plane the file stores first.
            for (long i = 0; i < crcbItemsToRead; i++)
            {
                var value = br.ReadUInt16();
                cr[i] = value > mask ? mask : value;
            }
            for (long i = 0; i < crcbItemsToRead; i++)
            {
                var value = br.ReadUInt16();
                cb[i] = value > mask ? mask : value;
            }
        }
        static void ReadYCbCrPlanarImage(BinaryReader br, ushort[] y, ushort[] cb, ushort[] cr, long yItemsToRead, long crcbItemsToRead, ushort mask)
        {
            // Passing cb in the cr slot makes the shared reader store the file's first chroma
            // plane in Cb.
            ReadYCrCbPlanarImage(br, y, cb, cr, yItemsToRead, crcbItemsToRead, mask);
        }
        static void ReadCrCbSemiPlanarImage(BinaryReader br, ushort[] y, ushort[] cr, ushort[] cb, long yItemsToRead, long crcbItemsToRead, ushort mask)
        {
            for (long i = 0; i < yItemsToRead; i++)
            {
                var value = br.ReadUInt16();
                y[i] = value > mask ? mask : value;
            }
            // Semi-planar chroma follows the Y plane as interleaved pairs. For example, 4:2:0 at
            // 4x2 reads 8 Y samples and then 2 pairs.
            for (long i = 0; i < crcbItemsToRead; i++)
            {
                var value = br.ReadUInt16();
                cr[i] = value > mask ? mask : value;

                value = br.ReadUInt16();
                cb[i] = value > mask ? mask : value;
            }
        }
        static void ReadCbCrSemiPlanarImage(BinaryReader br, ushort[] y, ushort[] cb, ushort[] cr, long yItemsToRead, long crcbItemsToRead, ushort mask)
        {
            // With the arrays swapped, each pair is read as Cb first, then Cr.
            ReadCrCbSemiPlanarImage(br, y, cb, cr, yItemsToRead, crcbItemsToRead, mask);
        }

        /// <summary>
        /// Containers of 8 bits or less hold one byte per sample, as bytesPerItem counts.
        /// </summary>
        class ByteSampleReader : BinaryReader
        {
            public ByteSampleReader(Stream input) : base(input) { }
            /// <summary>
            /// Widens each byte to a ushort, so every ReadUInt16 call in the readers consumes one
            /// byte.
            /// </summary>
            public override ushort ReadUInt16() => ReadByte();
        }

        /// <summary>
        /// YUV frames give no bitmap here, so callers receive null.
        /// </summary>
        protected override BitmapSource Decode()
        {
            return null;
        }
    }
}
