/*
 * Reads luma-chroma files into ChromatixImage objects. GetYuvLayout turns a format name into the
 * subsampling, plane layout, fixed bit depth, MSB alignment and packed sample order that the
 * readers need. ReadYuv settles the format, taking it from the file extension when it is Auto, and
 * builds a YCbCrImageReaderInfo from that layout and the sensor size. When asked to, it lets the
 * user confirm that info in a dialog, then reads the file with the info's own reader or, for
 * packed orders, with ReadPackedYuv. ReadPackedYuv splits interleaved samples into separate Y, Cb
 * and Cr planes itself.
 */
using System;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// Reading luma-chroma (YUV) files.
    /// </summary>
    public partial class ChromatixImage
    {
        /// <summary>
        /// How a luma-chroma format is stored: the subsampling and chroma order the reader uses,
        /// the plane layout, the bits per sample the name fixes (0: the sensor's, else 8), whether
        /// the samples sit in the top bits of 16-bit words, and for packed 4:2:2 and 4:4:4 files
        /// the order of the samples of a pixel pair (or pixel).
        /// </summary>
        internal static void GetYuvLayout(ImageDataFormat format, out ImageDataFormat subsampling, out YCbCrImageReaderInfo.LayoutFormat layout,
                                          out int bits, out bool msbAligned, out string packedOrder)
        {
            // These defaults apply to any format no case below names, NV12 among them: semi-planar
            // 4:2:0 with Cb before Cr, the sensor's bit depth and low-aligned samples.
            subsampling = ImageDataFormat.YCbCr420;
            layout = YCbCrImageReaderInfo.LayoutFormat.Semi_Planar;
            bits = 0;
            msbAligned = false;
            packedOrder = null;
            switch (format)
            {
                case ImageDataFormat.YCrCb:
                case ImageDataFormat.YCrCb420:
                case ImageDataFormat.NV21:
                case ImageDataFormat.FlatYuv420NV21:
                case ImageDataFormat.Y_CRCB420:
                    subsampling = ImageDataFormat.YCrCb420;
                    break;
                case ImageDataFormat.YCbCr422:
                case ImageDataFormat.YCbCr_422:
                case ImageDataFormat.Y_CBCR422:
                case ImageDataFormat.YCbCr422_H1V2_Linear:
                case ImageDataFormat.YCbCr422_H1V2_Macro00:
                    subsampling = ImageDataFormat.YCbCr422;
                    break;
                case ImageDataFormat.YCbCr422_H1V2_12BitMSB_MacroTile:
                    subsampling = ImageDataFormat.YCbCr422;
                    bits = 12;
                    msbAligned = true;
                    break;
                case ImageDataFormat.YCrCb422:
                case ImageDataFormat.Y_CRCB422:
                case ImageDataFormat.RAW_IMG_YUV420_NV61:
                    subsampling = ImageDataFormat.YCrCb422;
                    break;
                case ImageDataFormat.YCbCr444:
                    subsampling = ImageDataFormat.YCbCr444;
                    break;
                case ImageDataFormat.YCrCb444:
                    subsampling = ImageDataFormat.YCrCb444;
                    break;
                case ImageDataFormat.YCbCr440:
                case ImageDataFormat.YCrCb440:
                    // The 4:4:0 formats are their own subsampling value and pass through
                    // unchanged.
                    subsampling = format;
                    break;
                case ImageDataFormat.YUV444:
                case ImageDataFormat.YUV444Planar8:
                    subsampling = ImageDataFormat.YCbCr444;
                    layout = YCbCrImageReaderInfo.LayoutFormat.Planar;
                    break;
                case ImageDataFormat.YUV444Planar10:
                    subsampling = ImageDataFormat.YCbCr444;
                    layout = YCbCrImageReaderInfo.LayoutFormat.Planar;
                    bits = 10;
                    break;
                case ImageDataFormat.YUV420Planar10:
                    bits = 10;
                    break;
                case ImageDataFormat.YUV420Plannar12:
                    bits = 12;
                    break;
                case ImageDataFormat.YUV422Planar10:
                    subsampling = ImageDataFormat.YCbCr422;
                    bits = 10;
                    break;
                case ImageDataFormat.YUV422Plannar12:
                    subsampling = ImageDataFormat.YCbCr422;
                    bits = 12;
                    break;
                case ImageDataFormat.YVU420Planar10:
                    subsampling = ImageDataFormat.YCrCb420;
                    bits = 10;
                    break;
                case ImageDataFormat.YVU420Planar12:
                    subsampling = ImageDataFormat.YCrCb420;
                    bits = 12;
                    break;
                case ImageDataFormat.YVU422Planar10:
                    subsampling = ImageDataFormat.YCrCb422;
                    bits = 10;
                    break;
                case ImageDataFormat.YVU422Planar12:
                    subsampling = ImageDataFormat.YCrCb422;
                    bits = 12;
                    break;
                case ImageDataFormat.YCbCr420P010:
                    bits = 10;
                    msbAligned = true;
                    break;
                case ImageDataFormat.YCbCr420_10bit:
                    bits = 10;
                    break;
                case ImageDataFormat.YCbCr420_12BitMSB_MacroTile:
                    bits = 12;
                    msbAligned = true;
                    break;
                case ImageDataFormat.YCbCr420_10BitTP10_MacroTile:
                case ImageDataFormat.YCbCr422_H1V2_10BitTP10_MacroTile:
                    // The TP10 macro-tile formats also pass through as their own subsampling
                    // value, paired with the TP10 plane layout.
                    subsampling = format;
                    layout = YCbCrImageReaderInfo.LayoutFormat.TP10;
                    bits = 10;
                    break;
                case ImageDataFormat.YUYV:
                case ImageDataFormat.BIN:
                case ImageDataFormat.YCBCR_IMG_YUYV:
                case ImageDataFormat.RAW_IMG_8BIT_YUV:
                    subsampling = ImageDataFormat.YCbCr422;
                    // Each packed order string lists the samples of one group in file order, and
                    // ReadPackedYuv walks it letter by letter.
                    packedOrder = "YUYV";
                    break;
                case ImageDataFormat.YuYvPd10:
                    subsampling = ImageDataFormat.YCbCr422;
                    packedOrder = "YUYV";
                    bits = 10;
                    break;
                case ImageDataFormat.Yuv422_UYVY:
                case ImageDataFormat.YCBCR_IMG_UYVY:
                    subsampling = ImageDataFormat.YCbCr422;
                    packedOrder = "UYVY";
                    break;
                case ImageDataFormat.YVYU:
                    subsampling = ImageDataFormat.YCbCr422;
                    packedOrder = "YVYU";
                    break;
                case ImageDataFormat.CRYCBY:
                    subsampling = ImageDataFormat.YCbCr422;
                    // CRYCBY starts each pair with Cr, so it becomes the order V, Y, U, Y.
                    packedOrder = "VYUY";
                    break;
                case ImageDataFormat.YCBCR_IMG_VUYA:
                    subsampling = ImageDataFormat.YCbCr444;
                    // The fourth letter, A, matches no case in ReadPackedYuv's switch, so that
                    // sample is skipped.
                    packedOrder = "VUYA";
                    break;
                case ImageDataFormat.YUV:
                case ImageDataFormat.Auto:
                case ImageDataFormat.Undefined:
                    // Not named: the saved YUV settings give the format and layout.
                    subsampling = ImageDataFormat.Undefined;
                    layout = YCbCrImageReaderInfo.LayoutFormat.Undefined;
                    break;
            }
        }

        /// <summary>
        /// Reads a luma-chroma file of the sensor's width and height (or, without a sensor, of the
        /// saved YUV settings). With Auto an extension that names a layout (.nv12, .nv21, .p010,
        /// .uyvy, .yuyv) gives the format. With useGui the layout is confirmed in the image format
        /// dialog when no sensor gives the size or the format names no layout.
        /// </summary>
        private static ChromatixImage ReadYuv(string file, SensorData sensor, ImageDataFormat format, bool useGui, ref bool handled)
        {
            // The extension is checked only for Auto. Any other format switches on null, matches
            // no case and stays as given. An extension such as .yuv leaves Auto, which
            // GetYuvLayout turns into Undefined.
            switch (format == ImageDataFormat.Auto ? Path.GetExtension(file).ToLowerInvariant() : null)
            {
                case ".nv12":
                    format = ImageDataFormat.NV12;
                    break;
                case ".nv21":
                    format = ImageDataFormat.NV21;
                    break;
                case ".p010":
                    format = ImageDataFormat.YCbCr420P010;
                    break;
                case ".uyvy":
                    format = ImageDataFormat.Yuv422_UYVY;
                    break;
                case ".yuyv":
                    format = ImageDataFormat.YUYV;
                    break;
            }
            ImageDataFormat subsampling;
            YCbCrImageReaderInfo.LayoutFormat layout;
            int bits;
            bool msbAligned;
            string packedOrder;
            GetYuvLayout(format, out subsampling, out layout, out bits, out msbAligned, out packedOrder);
            // A depth fixed by the name always wins. For example, YUV420Planar10 reads at 10 bits
            // whatever the sensor says, while NV12 with no sensor, or a sensor BPP of 0, reads at
            // 8.
            int bpp = bits > 0 ? bits : (sensor != null && sensor.BPP > 0 ? sensor.BPP : 8);
            // The size comes from the sensor's Width and Height, not its full size. Without a
            // sensor it is 0, so only the dialog can supply a size.
            int width = sensor != null ? sensor.Width : 0;
            int height = sensor != null ? sensor.Height : 0;
            YCbCrImageReaderInfo info = new YCbCrImageReaderInfo(subsampling, layout, width, height, bpp, 0, 0, 0, msbAligned);
            // The checks below read info after the dialog, so they use what the dialog leaves
            // there. Cancelling sets handled to true and returns null, which callers treat as
            // nothing to report.
            if (useGui && (sensor == null || subsampling == ImageDataFormat.Undefined))
            {
                if (!ChromatixImageDialogs.AskYuvLayout(info))
                {
                    handled = true;
                    return null;
                }
            }
            // Without a dialog and without a sensor, the size is 0 and the read fails here with
            // handled still false.
            if (info.Width <= 0 || info.Height <= 0 || info.Bpp <= 0)
            {
                return null;
            }

            // Formats with a packed order are unpacked here; all others go to
            // YCbCrImageReaderInfo.ReadYUVImage.
            ChromatixYuvImage image = packedOrder != null ? ReadPackedYuv(file, info, packedOrder) : info.ReadYUVImage(file);
            // Only formats ordered after YUV in the enum stamp their own name on every frame.
            // Otherwise each frame keeps the format its reader set.
            if (image != null && format > ImageDataFormat.YUV)
            {
                foreach (ChromatixImageData data in image)
                {
                    data.Format = format;
                }
            }
            return image;
        }

        /// <summary>
        /// A file of packed pixel pairs (4:2:2, order such as "YUYV") or pixels (4:4:4, "VUYA",
        /// whose fourth sample is dropped); samples are bytes up to 8 bits, else 16-bit words.
        /// </summary>
        private static ChromatixYuvImage ReadPackedYuv(string file, YCbCrImageReaderInfo info, string order)
        {
            // A four-letter order without A is a 4:2:2 pixel pair, as in YUYV or UYVY. VUYA holds
            // A, so it is one 4:4:4 pixel.
            bool pairs = order.Length == 4 && order.IndexOf('A') < 0;
            YCbCrImageReaderInfo packed = new YCbCrImageReaderInfo(pairs ? ImageDataFormat.YCbCr422 : ImageDataFormat.YCbCr444,
                                                                   YCbCrImageReaderInfo.LayoutFormat.Interleaved,
                                                                   info.Width, info.Height, info.Bpp, 0, 0, 0, false);
            byte[] bytes = File.ReadAllBytes(file);
            // Samples wider than 8 bits are read as little-endian 16-bit words: low byte first,
            // then the high byte shifted up 8.
            int sampleBytes = packed.Bpp > 8 ? 2 : 1;
            // The mask keeps the low Bpp bits of each sample. For example, at 10 bits it is 1023,
            // so a word of 0x0FFF reads as 1023.
            int mask = (1 << Math.Min(16, packed.Bpp)) - 1;
            int width = packed.Width;
            int height = packed.Height;
            int chromaWidth = packed.ChromaWidth;
            ushort[] y = new ushort[width * height];
            ushort[] cb = new ushort[chromaWidth * packed.ChromaHeight];
            ushort[] cr = new ushort[chromaWidth * packed.ChromaHeight];
            int groupPixels = pairs ? 2 : 1;
            int groupSamples = order.Length;
            // Rounds up, so an odd width still gets a group for its last pixel. At width 641 with
            // pairs this gives 321 groups, and the second Y of the last group is dropped by the
            // column check.
            int rowGroups = (width + groupPixels - 1) / groupPixels;
            for (int row = 0; row < height; ++row)
            {
                for (int group = 0; group < rowGroups; ++group)
                {
                    // Rows follow one another with no padding. For example, with rowGroups 320 and
                    // four samples per group, row 2, group 5 starts at sample (2*320+5)*4 = 2580,
                    // or byte 5160 for 16-bit samples.
                    long start = ((long)row * rowGroups + group) * groupSamples;
                    int luma = 0;
                    for (int i = 0; i < groupSamples; ++i)
                    {
                        long offset = (start + i) * sampleBytes;
                        // A file shorter than the frame does not fail: samples past its end read
                        // as 0.
                        int value = offset + sampleBytes <= bytes.Length
                            ? (sampleBytes == 1 ? bytes[offset] : bytes[offset] | (bytes[offset + 1] << 8)) & mask
                            : 0;
                        // column is the first pixel of the group, and luma counts the Y samples
                        // seen so far in it, so the second Y of a pair lands at column + 1.
                        int column = group * groupPixels;
                        switch (order[i])
                        {
                            case 'Y':
                                if (column + luma < width)
                                {
                                    y[row * width + column + luma] = (ushort)value;
                                }
                                luma++;
                                break;
                            case 'U':
                                // Each group holds one Cb and one Cr, stored at the group's index
                                // in the chroma row. For 4:4:4 that index equals the pixel column.
                                cb[row * chromaWidth + group] = (ushort)value;
                                break;
                            case 'V':
                                cr[row * chromaWidth + group] = (ushort)value;
                                break;
                        }
                    }
                }
            }
            // The planes are wrapped with the file recorded in Frames.Files, and the whole image
            // becomes a single frame.
            ChromatixYuvImage image = new ChromatixYuvImage(packed, YCbCrImageReaderInfo.LayoutFormat.Interleaved);
            image.Frames.Files = new[] { new FileInfo(file) };
            image.AddImage(new ChromatixImageData(image, packed, y, cb, cr), -1);
            return image;
        }
    }
}
