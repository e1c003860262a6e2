/*
 * Represents a YUV image whose frames come from raw files, decoding each into separate Y, Cb and
 * Cr planes of 16-bit samples. It is built either from reader settings, or from an Image XML
 * element holding YuvInfo and Frames, which it then decodes frame by frame through AddFrame.
 * AddFrame reads a TP10 frame through ReadTP10Frame and any other frame as 8- or 16-bit words. It
 * then pads or defaults the buffer, shifts and clamps the samples, and splits them by planar or
 * semi-planar layout before handing the planes to the base image. Save writes the settings and
 * frame list back under the same element name.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace RalnoZa
{
    // YUV Image that holds frames
    public partial class ChromatixYuvImage : ChromatixImage, ISaveXml
    {
        public YCbCrImageReaderInfo YuvInfo { get; }

        /// <summary>
        /// The settings are copied; a layoutFormat of NotSet keeps the layout already in yuvInfo.
        /// </summary>
        public ChromatixYuvImage(YCbCrImageReaderInfo yuvInfo, YCbCrImageReaderInfo.LayoutFormat layoutFormat) : base(ImageFileFormat.YUV)
        {
            YuvInfo = new YCbCrImageReaderInfo(yuvInfo)
            {
                PixelLayoutFormat = (layoutFormat != YCbCrImageReaderInfo.LayoutFormat.NotSet) ?
                                    layoutFormat : yuvInfo.PixelLayoutFormat
            };
        }

        public ChromatixYuvImage(XElement xparent, string projectRoot) : base(ImageFileFormat.YUV)
        {
            XElement xthis = xparent.Element(NodeName);
            YuvInfo = new YCbCrImageReaderInfo(xthis.Element("YuvInfo"));
            Frames.LoadParent(xthis, projectRoot);

            // Frames are added in file order with their index. The first frame that fails to
            // decode stops the loop, so later files are not loaded.
            for (int i = 0; i < Frames.Files.Length; i++)
            {
                FileInfo file = Frames.Files[i];
                if (AddFrame(YuvInfo, file, i) == null)
                {
                    break;
                }
            }
        }

        public string NodeName
        {
            get
            {
                return "Image";
            }
        }

        public XElement Save(XElement xparent, string projectRoot)
        {
            XElement xthis = new XElement(NodeName);
            xparent.Add(xthis);
            YuvInfo?.Save(xthis);
            Frames.Save(xthis, projectRoot);
            return xthis;
        }

        public override string ToString()
        {
            return String.Format("{0} {1}", YuvInfo, base.ToString());
        }

        /// <summary>
        /// Dimensions come from info, but the choice of layout (TP10, planar, semi-planar) comes
        /// from this image's YuvInfo. Returns null only when a TP10 read fails; otherwise the
        /// planes are wrapped, added to the image at index and returned.
        /// </summary>
        public ChromatixImageData AddFrame(YCbCrImageReaderInfo info, FileInfo file, int index)
        {
            long yItemsToRead = info.Height * info.Width;
            long crcbItemsToRead = info.ChromaHeight * info.ChromaWidth;
            // Example: a 4x4 frame with 2x2 chroma needs 16 Y samples plus two 4-sample chroma
            // planes, 24 in all.
            long buffItemsToRead = yItemsToRead + crcbItemsToRead * 2;

            ushort[] y16, cb16, cr16;
            if (YuvInfo.PixelLayoutFormat == YCbCrImageReaderInfo.LayoutFormat.TP10)
            {
                if (!ReadTP10Frame(info, file, out y16, out cb16, out cr16))
                {
                    return null;
                }
            }
            else
            {
                y16 = new ushort[yItemsToRead];
                cb16 = new ushort[crcbItemsToRead];
                cr16 = new ushort[crcbItemsToRead];

                ushort[] buffer = null;
                // A missing file is not an error here: buffer stays null and is replaced below by
                // an all-zero buffer of full frame size.
                if (File.Exists(file.FullName))
                {
                    // The container width picks the reader: up to 8 bits reads bytes, 9 to 16
                    // reads 16-bit words, and anything larger throws.
                    if (info.BppContainer <= 8)
                    {
                        // Array.Copy widens each byte into a ushort, so 8-bit files end up in the
                        // same word buffer as 16-bit ones.
                        byte[] buffer8 = ChromatixImage.ReadFile(file.FullName);
                        buffer = new ushort[buffer8.Length];
                        Array.Copy(buffer8, buffer, buffer8.Length);
                    }
                    else if (info.BppContainer > 8 && info.BppContainer <= 16)
                    {
                        buffer = ReadFileUShort(file.FullName);
                    }
                    else
                    {
                        throw new Exception("Y Cb Cr BPP Container not implemented: " + info.BppContainer);
                    }
                }
                if (buffer == null)
                {
                    buffer = new ushort[buffItemsToRead];
                }
                else if (buffer.Length < buffItemsToRead && YuvInfo.PixelLayoutFormat
                        != YCbCrImageReaderInfo.LayoutFormat.TP10)
                {
                    ushort[] nbuffer = new ushort[buffItemsToRead];
                    for (int i = 0; i < buffer.Length; ++i)
                    {
                        nbuffer[i] = buffer[i];
                    }
                    // A short file is padded to the full frame size with mid-scale grey. The shift
                    // binds after the subtraction, so for Bpp 10 grey is 1 << 9 = 512.
                    ushort grey = (ushort)(1U << info.Bpp - 1);
                    for (int i = buffer.Length; i < nbuffer.Length; ++i)
                    {
                        nbuffer[i] = grey;
                    }
                    buffer = nbuffer;
                }

                // The format name gives the chroma order (and for P010 and the like, samples in the
                // top bits of their words); names of no order read Cb first.
                ImageDataFormat order;
                YCbCrImageReaderInfo.LayoutFormat namedLayout;
                int namedBits;
                bool namedMsb;
                string packedOrder;
                GetYuvLayout(info.Format, out order, out namedLayout, out namedBits, out namedMsb, out packedOrder);
                // mask clamps samples to the container width, e.g. 1023 for a 10-bit container.
                // For MSB-aligned data, shift moves samples to the bottom bits: with Bpp 10 the
                // shift is 6, so 0xFFC0 becomes 0x3FF.
                ushort mask = (ushort)((1U << info.BppContainer) - 1);
                int shift = 0;
                if (info.MSBAligned || namedMsb)
                {
                    shift = 16 - info.Bpp;
                }

                // Only Planar and Semi_Planar decode here; Interleaved throws, and any other
                // layout leaves the planes all zero.
                switch (YuvInfo.PixelLayoutFormat)
                {
                    case YCbCrImageReaderInfo.LayoutFormat.Planar:
                        switch (order)
                        {
                            case ImageDataFormat.YCrCb:
                            case ImageDataFormat.YCrCb420:
                            case ImageDataFormat.YCrCb422:
                            case ImageDataFormat.YCrCb440:
                            case ImageDataFormat.YCrCb444:
                                ReadYCrCbPlanarImage(buffer, y16, cr16, cb16, yItemsToRead, crcbItemsToRead, mask, shift);
                                break;
                            default:
                            case ImageDataFormat.YCbCr:
                            case ImageDataFormat.YCbCr420:
                            case ImageDataFormat.YCbCr422:
                            case ImageDataFormat.YCbCr440:
                            case ImageDataFormat.YCbCr444:
                                ReadYCbCrPlanarImage(buffer, y16, cb16, cr16, yItemsToRead, crcbItemsToRead, mask, shift);
                                break;
                        }
                        break;
                    case YCbCrImageReaderInfo.LayoutFormat.Semi_Planar:
                        switch (order)
                        {
                            case ImageDataFormat.YCrCb:
                            case ImageDataFormat.YCrCb420:
                            case ImageDataFormat.YCrCb422:
                            case ImageDataFormat.YCrCb440:
                            case ImageDataFormat.YCrCb444:
                                ReadCrCbSemiPlanarImage(buffer, y16, cr16, cb16, yItemsToRead, crcbItemsToRead, mask, shift);
                                break;
                            default:
                            case ImageDataFormat.YCbCr:
                            case ImageDataFormat.YCbCr420:
                            case ImageDataFormat.YCbCr422:
                            case ImageDataFormat.YCbCr440:
                            case ImageDataFormat.YCbCr444:
                                ReadCbCrSemiPlanarImage(buffer, y16, cb16, cr16, yItemsToRead, crcbItemsToRead, mask, shift);
                                break;
                        }
                        break;
                    case YCbCrImageReaderInfo.LayoutFormat.Interleaved:
                        throw new Exception("Interleaved not implemented");
                }
            }
            ChromatixImageData imageData = new ChromatixImageData(this, info, y16, cb16, cr16);
            AddImage(imageData, index);
            return imageData;
        }

        /// <summary>
        /// Allocates zeroed planes before any check, so the out arrays are sized even when it
        /// returns false. The FileInfo is rebuilt so that Exists and Length reflect the disk now. A
        /// missing file, or one whose length equals the UBWC tile layout size, shows a message box
        /// and returns false. Any other file is passed to the overload that fills the planes.
        /// </summary>
        public static bool ReadTP10Frame(YCbCrImageReaderInfo info, FileInfo file,
                                         out ushort[] y16, out ushort[] cb16, out ushort[] cr16)
        {
            // Get up-to-date information
            file = new FileInfo(file.FullName);
            long yItemsToRead = info.Height * info.Width;
            long crcbItemsToRead = info.ChromaHeight * info.ChromaWidth;
            y16 = new ushort[yItemsToRead];
            cb16 = new ushort[crcbItemsToRead];
            cr16 = new ushort[crcbItemsToRead];

            UBWCTileInfo tileInfo = new UBWCTileInfoTP10(info.Width, info.Height,
                        info.ChromaWidth, info.ChromaHeight);
            if (!file.Exists)
            {
                // No file
                MessageBox.Show($"File not exist. {file.FullName}");
                return false;
            }
            if (tileInfo.FileSize == file.Length)
            {
                // A file of the UBWC size is treated as UBWC, which is not supported
                MessageBox.Show($"UBWC TP10 is not supported.{Environment.NewLine}Please use Linear TP10.");
                return false;
            }
            return ReadTP10Frame(info, file, y16, cb16, cr16);
        }

        // Y Cr Cb
        static void ReadYCrCbPlanarImage(ushort[] buffer, ushort[] y, ushort[] cr, ushort[] cb,
                                         long yItemsToRead, long crcbItemsToRead, ushort mask, int shift)
        {
            // Reads the buffer in order: all Y samples, then a full plane into the second array
            // argument, then one into the third. Each sample is shifted down when shift is
            // positive and clamped to mask.
            int k = 0;
            for (long i = 0; i < yItemsToRead; ++i)
            {
                ushort value = buffer[k++];
                if (shift > 0) value >>= shift;
                y[i] = value > mask ? mask : value;
            }

            for (long i = 0; i < crcbItemsToRead; ++i)
            {
                ushort value = buffer[k++];
                if (shift > 0) value >>= shift;
                cr[i] = value > mask ? mask : value;
            }
            for (long i = 0; i < crcbItemsToRead; ++i)
            {
                ushort value = buffer[k++];
                if (shift > 0) value >>= shift;
                cb[i] = value > mask ? mask : value;
            }
        }

        // Y Cb Cr
        static void ReadYCbCrPlanarImage(ushort[] buffer, ushort[] y, ushort[] cb, ushort[] cr,
                                         long yItemsToRead, long crcbItemsToRead, ushort mask, int shift)
        {
            // Passing cb in the cr slot makes the first chroma plane in the file land in cb.
            ReadYCrCbPlanarImage(buffer, y, cb, cr, yItemsToRead, crcbItemsToRead, mask, shift);
        }

        // Y Cr Cb
        static void ReadCrCbSemiPlanarImage(ushort[] buffer, ushort[] y, ushort[] cr, ushort[] cb,
                                            long yItemsToRead, long crcbItemsToRead, ushort mask, int shift)
        {
            // After the Y plane the chroma samples come in pairs, with the first of each pair
            // going to the second array argument. For example, 4 chroma positions take 8 words
            // after the Y plane.
            int k = 0;
            for (long i = 0; i < yItemsToRead; ++i)
            {
                ushort value = buffer[k++];
                if (shift > 0) value >>= shift;
                y[i] = value > mask ? mask : value;
            }

            for (long i = 0; i < crcbItemsToRead; ++i)
            {
                ushort value = buffer[k++];
                if (shift > 0) value >>= shift;
                cr[i] = value > mask ? mask : value;
                value = buffer[k++];
                if (shift > 0) value >>= shift;
                cb[i] = value > mask ? mask : value;
            }
        }

        // Y Cb Cr
        static void ReadCbCrSemiPlanarImage(ushort[] buffer, ushort[] y, ushort[] cb, ushort[] cr,
                                            long yItemsToRead, long crcbItemsToRead, ushort mask, int shift)
        {
            // Passing cb in the first chroma slot makes the first value of each pair Cb.
            ReadCrCbSemiPlanarImage(buffer, y, cb, cr, yItemsToRead, crcbItemsToRead, mask, shift);
        }

    }
}
