using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace RalnoZa
{
    /// <summary>
    /// Reading and writing image files.
    /// </summary>
    public partial class ChromatixImage
    {
        #region Load

        /// <summary>
        /// Reads any image file, asking for the sensor or YUV layout when the file needs one.
        /// </summary>
        public static ChromatixImage Load(string file)
        {
            return Load(file, (SensorData)null);
        }

        public static ChromatixImage Load(string file, SensorData sensor)
        {
            bool handled;
            return Load(file, sensor, out handled);
        }

        /// <summary>
        /// Reads any image file with the given sensor layout, asking for a layout the file needs
        /// and the sensor does not give. handled is true when there is nothing to report: the
        /// image loaded, or the user cancelled a dialog.
        /// </summary>
        public static ChromatixImage Load(string file, SensorData sensor, out bool handled)
        {
            return Load(file, sensor, ImageDataFormat.Auto, true, out handled);
        }

        /// <summary>
        /// Reads an image file. The kind of file decides how it is read: a bitmap, JPEG, DNG or
        /// PGM file by its own header; a YUV file (or any file when format is a luma-chroma
        /// format) with the sensor's width, height and bit depth and the layout format names; any
        /// other file as a raw Bayer frame laid out as the sensor says (full size, crop margins,
        /// BPP, Pack, Stride, Pattern), the format supplying a bit depth the sensor leaves at 0, a
        /// pattern it leaves Unknown and the packing it names (see RawLayout). Bytes past a raw
        /// frame are read as its metadata.
        /// With useGui a missing sensor layout or YUV layout is asked for in a dialog; without it
        /// the saved sensor settings are used. Null when the file cannot be read.
        /// </summary>
        public static ChromatixImage Load(string file, SensorData sensor, ImageDataFormat format, bool useGui = false)
        {
            bool handled;
            return Load(file, sensor, format, useGui, out handled);
        }

        /// <summary>
        /// Asks for an image file with an open dialog titled description and offering the kinds
        /// in format, then reads it as Load(file, sensor) does. fileName is null when the dialog is
        /// cancelled; colorTemperature is the one the image records (Invalid when it records none).
        /// </summary>
        public static ChromatixImage Load(string description, SensorData sensor, ImageFileFormat format, bool showColorTemp,
                                          out ColorTemperature colorTemperature, out string fileName)
        {
            bool handled;
            return Load(description, sensor, format, showColorTemp, out colorTemperature, out fileName, out handled);
        }

        /// <summary>
        /// As the overload without handled, which is true when there is nothing to report: the
        /// image loaded, or the user cancelled.
        /// </summary>
        public static ChromatixImage Load(string description, SensorData sensor, ImageFileFormat format, bool showColorTemp,
                                          out ColorTemperature colorTemperature, out string fileName, out bool handled)
        {
            colorTemperature = ColorTemperature.Invalid;
            fileName = ChromatixImageDialogs.OpenImageFile(description, format);
            if (fileName == null)
            {
                handled = true;
                return null;
            }
            ChromatixImage image = Load(fileName, sensor, ImageDataFormat.Auto, true, out handled);
            if (image != null)
            {
                colorTemperature = image.m_colorTemperature;
            }
            return image;
        }

        /// <summary>
        /// Reads a raw frame with the sensor layout and no dialog. cropped tells whether the
        /// sensor's crop margins cut the frame.
        /// </summary>
        public static ChromatixImage FromFile(string fileName, SensorData sensor, ref bool cropped)
        {
            ChromatixImage image = Load(fileName, sensor, ImageDataFormat.Auto, false);
            cropped = IsCropped(image);
            return image;
        }

        /// <summary>
        /// Reads a file as Load does, without dialogs; success tells whether it was read.
        /// </summary>
        public static ChromatixImage FromFile(string fileName, SensorData sensor, out bool success, ImageDataFormat format)
        {
            ChromatixImage image = Load(fileName, sensor, format, false);
            success = image != null;
            return image;
        }

        /// <summary>
        /// Decodes a raw Bayer frame held in memory, laid out as the sensor says; values above
        /// mask are clipped. Null when the sensor layout is incomplete or the buffer is short.
        /// </summary>
        public static ChromatixImage FromRawBuffer(byte[] buffer, SensorData sensor, ushort mask, bool bigEndian, ref bool cropped)
        {
            SensorData layout = RawLayout(sensor, ImageDataFormat.Bayer);
            if (buffer == null || layout == null || !layout.Valid ||
                buffer.Length < RawImageCodec.FrameBytes(layout.FullWidth, layout.FullHeight, layout.BPP, layout.Pack, layout.Stride))
            {
                return null;
            }
            ChromatixImage image = new ChromatixImage(ImageFileFormat.Raw);
            image.AddImage(new ChromatixImageData(image, ImageDataFormat.Bayer, layout, buffer, bigEndian, mask), -1);
            cropped = IsCropped(image);
            return image;
        }

        private static bool IsCropped(ChromatixImage image)
        {
            ChromatixImageData data = image?.First;
            return data != null && (data.ChannelCropWidth != data.ChannelWidth || data.ChannelCropHeight != data.ChannelHeight);
        }

        private static ChromatixImage Load(string file, SensorData sensor, ImageDataFormat format, bool useGui, out bool handled)
        {
            handled = false;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return null;
            }
            ChromatixImage image = null;
            try
            {
                switch (GetFileFormat(file))
                {
                    case ImageFileFormat.BMP:
                        image = ReadBitmap(file, ImageFileFormat.BMP, ImageDataFormat.Bitmap);
                        break;
                    case ImageFileFormat.Jpg:
                        image = ReadBitmap(file, ImageFileFormat.Jpg,
                                           format == ImageDataFormat.BayerJPEG ? ImageDataFormat.BayerJPEG : ImageDataFormat.Jpeg);
                        break;
                    case ImageFileFormat.DNG:
                        image = new DNGDecoder(file).Image;
                        break;
                    case ImageFileFormat.PGM:
                        image = ReadPgm(file, sensor, format);
                        break;
                    case ImageFileFormat.Yuv:
                        image = ReadYuv(file, sensor, format, useGui, ref handled);
                        break;
                    default:
                        image = format >= ImageDataFormat.YUV
                            ? ReadYuv(file, sensor, format, useGui, ref handled)
                            : ReadRaw(file, sensor, format, useGui, ref handled);
                        break;
                }
            }
            catch (Exception e)
            {
                Logging.Debug(Logging.Level.ERROR, "ChromatixImage", "Cannot read " + file + ": " + e.Message);
                image = null;
            }
            if (image != null && image.Length > 0)
            {
                image.FilePath = file;
                handled = true;
                return image;
            }
            return null;
        }

        #endregion

        #region Raw Bayer

        /// <summary>
        /// A copy of the sensor layout for reading a raw frame (a new object, so that nothing
        /// changed on it reaches the sensor's saved settings), the format filling in a bit depth of
        /// 0 and an Unknown pattern, and a format that names a packing (MIPI, packed, 16-bit)
        /// giving the packing.
        /// </summary>
        private static SensorData RawLayout(SensorData sensor, ImageDataFormat format)
        {
            if (sensor == null)
            {
                return null;
            }
            SensorData layout = new SensorData(false, sensor.FullWidth, sensor.FullHeight, sensor.BPP)
            {
                Pattern = sensor.Pattern,
                QuadCFA = sensor.QuadCFA,
                Pack = sensor.Pack,
                Stride = sensor.Stride,
                CropLeft = sensor.CropLeft,
                CropRight = sensor.CropRight,
                CropTop = sensor.CropTop,
                CropBottom = sensor.CropBottom,
                Rotate = sensor.Rotate,
                Flip = sensor.Flip,
                Blacklevel = sensor.Blacklevel,
                BlacklevelLowlight = sensor.BlacklevelLowlight,
                BlacklevelBrightLight = sensor.BlacklevelBrightLight
            };
            if (layout.BPP <= 0)
            {
                layout.BPP = FormatDepth(format);
            }
            if (layout.Pattern == BayerPattern.Unknown)
            {
                layout.Pattern = FormatPattern(format);
            }
            switch (format)
            {
                case ImageDataFormat.Bayer_MIPI:
                case ImageDataFormat.BayerMipi10:
                case ImageDataFormat.Mipi_Application_12bit:
                case ImageDataFormat.BayerMipiByteInterleaved:
                    layout.Pack = PackFormat.Mipi;
                    break;
                case ImageDataFormat.RawPacked:
                    layout.Pack = PackFormat.Packed;
                    break;
                case ImageDataFormat.Bayer16:
                case ImageDataFormat.Bayer_16bits:
                case ImageDataFormat.unpacked:
                    layout.Pack = PackFormat.Unpacked;
                    break;
            }
            return layout;
        }

        private static int FormatDepth(ImageDataFormat format)
        {
            switch (format)
            {
                case ImageDataFormat.RAW8:
                    return 8;
                case ImageDataFormat.Raw10:
                case ImageDataFormat.Bayer10:
                case ImageDataFormat.BAYER_10:
                case ImageDataFormat.Bayer10bit:
                case ImageDataFormat.Bayer10LSB:
                case ImageDataFormat.RGGB_Interleaved10:
                case ImageDataFormat.BayerRGGB_UpperBits10:
                case ImageDataFormat.RAW_10BPP_GBRG:
                case ImageDataFormat.BayerQcom10bit:
                case ImageDataFormat.BayerMipi10:
                    return 10;
                case ImageDataFormat.Bayer12bit:
                case ImageDataFormat.Mipi_Application_12bit:
                    return 12;
                case ImageDataFormat.RGGB14:
                case ImageDataFormat.BAYER_OUTPUT_14BPP:
                    return 14;
                case ImageDataFormat.Bayer16:
                case ImageDataFormat.Bayer_16bits:
                    return 16;
            }
            return 0;
        }

        private static BayerPattern FormatPattern(ImageDataFormat format)
        {
            switch (format)
            {
                case ImageDataFormat.RGGB:
                case ImageDataFormat.RGGB14:
                case ImageDataFormat.RGGB_Interleaved10:
                case ImageDataFormat.BayerRGGB_UpperBits10:
                    return BayerPattern.RGGB;
                case ImageDataFormat.Bayer_BGGR:
                    return BayerPattern.BGGR;
                case ImageDataFormat.RAW_10BPP_GBRG:
                    return BayerPattern.GBRG;
                case ImageDataFormat.BayerGRBG:
                case ImageDataFormat.BilinearGRBG:
                    return BayerPattern.GRBG;
            }
            return BayerPattern.Unknown;
        }

        private static ChromatixImage ReadRaw(string file, SensorData sensor, ImageDataFormat format, bool useGui, ref bool handled)
        {
            SensorData layout = RawLayout(sensor, format);
            if (layout == null || !layout.Valid || layout.BPP <= 0)
            {
                if (useGui)
                {
                    SensorData asked = ChromatixImageDialogs.AskSensorData(sensor);
                    if (asked == null)
                    {
                        handled = true;
                        return null;
                    }
                    layout = RawLayout(asked, format);
                }
                else
                {
                    layout = RawLayout(new SensorData(true), format);
                }
                if (layout == null || !layout.Valid || layout.BPP <= 0)
                {
                    return null;
                }
            }
            int bpp = Math.Min(16, layout.BPP);
            byte[] buffer = File.ReadAllBytes(file);
            long frame = RawImageCodec.FrameBytes(layout.FullWidth, layout.FullHeight, bpp, layout.Pack, layout.Stride);
            if (buffer.Length < frame)
            {
                Logging.Debug(Logging.Level.ERROR, "ChromatixImage", String.Format("{0} holds {1} bytes, the sensor frame needs {2}", file, buffer.Length, frame));
                return null;
            }
            ChromatixImage image = new ChromatixImage(ImageFileFormat.Raw);
            ChromatixImageData data = new ChromatixImageData(image, format, layout, buffer, false, (ushort)((1 << bpp) - 1));
            if (buffer.Length > frame)
            {
                byte[] tail = new byte[buffer.Length - frame];
                Array.Copy(buffer, frame, tail, 0, tail.Length);
                data.SetMetadata(tail);
            }
            image.AddImage(data, -1);
            return image;
        }

        /// <summary>
        /// A binary PGM (P5) file as a Bayer frame with the sensor's pattern (with none, a
        /// monochrome frame).
        /// </summary>
        private static ChromatixImage ReadPgm(string file, SensorData sensor, ImageDataFormat format)
        {
            byte[] bytes = File.ReadAllBytes(file);
            int offset = 2;
            int[] header = new int[3];
            for (int i = 0; i < header.Length; ++i)
            {
                while (offset < bytes.Length && (char.IsWhiteSpace((char)bytes[offset]) || bytes[offset] == '#'))
                {
                    if (bytes[offset] == '#')
                    {
                        while (offset < bytes.Length && bytes[offset] != '\n')
                        {
                            offset++;
                        }
                    }
                    offset++;
                }
                while (offset < bytes.Length && bytes[offset] >= '0' && bytes[offset] <= '9')
                {
                    header[i] = header[i] * 10 + (bytes[offset++] - '0');
                }
            }
            // One whitespace byte ends the header.
            offset++;
            int width = header[0];
            int height = header[1];
            int bpp = 1;
            while ((1 << bpp) - 1 < header[2] && bpp < 16)
            {
                bpp++;
            }
            if (width <= 0 || height <= 0 || offset > bytes.Length)
            {
                return null;
            }
            byte[] pixels = new byte[bytes.Length - offset];
            Array.Copy(bytes, offset, pixels, 0, pixels.Length);
            BayerPattern pattern = sensor != null && sensor.Pattern != BayerPattern.Unknown ? sensor.Pattern : FormatPattern(format);
            SensorData layout = new SensorData(false, width, height, bpp)
            {
                Pattern = pattern == BayerPattern.Unknown ? BayerPattern.MONO : pattern,
                Blacklevel = sensor != null ? sensor.Blacklevel : 0
            };
            ushort[] samples = RawImageCodec.Decode(pixels, width, height, bpp, PackFormat.Unpacked, 0, true, false);
            ChromatixImage image = new ChromatixImage(ImageFileFormat.PGM);
            image.AddImage(new ChromatixImageData(image, format < ImageDataFormat.Undefined ? format : ImageDataFormat.Bayer, layout, samples), -1);
            return image;
        }

        #endregion

        #region Bitmaps and JPEG

        /// <summary>
        /// A bitmap or JPEG as 8-bit R, G, B planes, with the metadata a JPEG carries in its
        /// application segments.
        /// </summary>
        private static ChromatixImage ReadBitmap(string file, ImageFileFormat fileFormat, ImageDataFormat dataFormat)
        {
            byte[] bytes = File.ReadAllBytes(file);
            int width, height;
            ushort[] r, g, b;
            using (MemoryStream stream = new MemoryStream(bytes))
            using (Bitmap bitmap = new Bitmap(stream))
            {
                width = bitmap.Width;
                height = bitmap.Height;
                r = new ushort[width * height];
                g = new ushort[width * height];
                b = new ushort[width * height];
                BitmapData locked = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    byte[] row = new byte[Math.Abs(locked.Stride)];
                    for (int y = 0; y < height; ++y)
                    {
                        Marshal.Copy(IntPtr.Add(locked.Scan0, y * locked.Stride), row, 0, row.Length);
                        for (int x = 0; x < width; ++x)
                        {
                            int index = y * width + x;
                            b[index] = row[3 * x];
                            g[index] = row[3 * x + 1];
                            r[index] = row[3 * x + 2];
                        }
                    }
                }
                finally
                {
                    bitmap.UnlockBits(locked);
                }
            }
            ChromatixImage image = new ChromatixImage(fileFormat);
            ChromatixImageData data = new ChromatixImageData(image, width, height, 8, dataFormat, r, g, b);
            if (fileFormat == ImageFileFormat.Jpg)
            {
                // The parsers walk the application segments of the whole file themselves and join
                // a block that continues over several segments.
                data.SetMetadata(bytes);
            }
            image.AddImage(data, -1);
            return image;
        }

        #endregion

        #region Save

        /// <summary>
        /// Asks for a file name and saves the first frame there; a Bayer frame saved as raw asks
        /// for the packing too.
        /// </summary>
        public bool Save()
        {
            ChromatixImageData data = First;
            if (data == null)
            {
                return false;
            }
            ImageFileFormat kinds = ImageFileFormat.BMP | ImageFileFormat.Jpg |
                                    (data.IsBayer ? ImageFileFormat.Raw : data.IsYUV ? ImageFileFormat.Yuv : ImageFileFormat.Unknown);
            string file = ChromatixImageDialogs.SaveImageFile(FilePath, kinds);
            if (file == null)
            {
                return false;
            }
            PackFormat pack = PackFormat.Unpacked;
            if (data.IsBayer && GetKind(file) == ImageFileFormat.Raw)
            {
                PackFormat? chosen = ChromatixImageDialogs.AskRawPack(data.SensorData != null ? data.SensorData.Pack : PackFormat.Unpacked);
                if (chosen == null)
                {
                    return false;
                }
                pack = chosen.Value;
            }
            return Save(file, pack);
        }

        /// <summary>
        /// Saves the first frame, the kind of file by its extension: a bitmap, JPEG or PNG of the
        /// frame as shown; a .yuv file of the Y, Cb and Cr planes one after the other; any other
        /// file raw, a Bayer frame as its mosaic in 16-bit words (bytes up to 8 bits), another
        /// frame as its three planes.
        /// </summary>
        public bool Save(string file)
        {
            return Save(file, PackFormat.Unpacked);
        }

        private static ImageFileFormat GetKind(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".bmp":
                case ".png":
                    return ImageFileFormat.BMP;
                case ".jpg":
                case ".jpeg":
                    return ImageFileFormat.Jpg;
                case ".yuv":
                    return ImageFileFormat.Yuv;
            }
            return ImageFileFormat.Raw;
        }

        private bool Save(string file, PackFormat pack)
        {
            ChromatixImageData data = First;
            if (data == null || string.IsNullOrEmpty(file))
            {
                return false;
            }
            switch (GetKind(file))
            {
                case ImageFileFormat.BMP:
                case ImageFileFormat.Jpg:
                    SaveShown(data, file);
                    break;
                default:
                    using (FileStream stream = File.Create(file))
                    {
                        if (data.IsBayer)
                        {
                            byte[] bytes = RawImageCodec.Encode(data.Ch0Data, data.ChannelCropWidth, data.ChannelCropHeight, data.BPP, pack, 0);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            foreach (ushort[] plane in new[] { data.Ch0Data, data.Ch1Data, data.Ch2Data })
                            {
                                byte[] bytes = RawImageCodec.Encode(plane, plane.Length, 1, data.BPP, PackFormat.Unpacked, 0);
                                stream.Write(bytes, 0, bytes.Length);
                            }
                        }
                    }
                    break;
            }
            return true;
        }

        private static void SaveShown(ChromatixImageData data, string file)
        {
            int width = data.BitmapWidth;
            int height = data.BitmapHeight;
            int stride;
            byte[] pixels = data.GetShownPixels(out stride);
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData locked = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                try
                {
                    for (int y = 0; y < height; ++y)
                    {
                        Marshal.Copy(pixels, y * stride, IntPtr.Add(locked.Scan0, y * locked.Stride), width * 3);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(locked);
                }
                string extension = Path.GetExtension(file).ToLowerInvariant();
                bitmap.Save(file, extension == ".bmp" ? ImageFormat.Bmp : extension == ".png" ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        #endregion
    }
}
