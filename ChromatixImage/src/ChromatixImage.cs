using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RalnoZa
{
    /// <summary>
    /// An image as the program loads, shows and saves it: one or more frames (ChromatixImageData)
    /// read from a file. The loader reads headerless raw Bayer frames (laid out as the sensor data
    /// says), luma-chroma files (.yuv and the like, through YCbCrImageReaderInfo), bitmaps and
    /// JPEGs (with the metadata a JPEG carries), DNG files (through DNGDecoder) and binary PGM
    /// files. The loading and pixel code names no WPF type; the dialogs and bitmaps live in
    /// ChromatixImageDialogs and ChromatixImageBitmap.
    /// </summary>
    public partial class ChromatixImage : IEnumerable<ChromatixImageData>
    {
        private readonly List<ChromatixImageData> m_images = new List<ChromatixImageData>();
        private readonly ColorTemperature m_colorTemperature;
        private string m_filePath;

        public ChromatixImage(ImageFileFormat format)
            : this(format, ColorTemperature.Invalid)
        {
        }

        public ChromatixImage(ImageFileFormat format, ColorTemperature colorTemperature)
        {
            FileFormat = format;
            m_colorTemperature = colorTemperature;
            Frames = new ChromatixImageFrames();
        }

        /// <summary>
        /// The kind of file the image came from.
        /// </summary>
        public ImageFileFormat FileFormat { get; }

        /// <summary>
        /// The file the image was read from (for frames read from a sequence of files, the first
        /// of them).
        /// </summary>
        public string FilePath
        {
            get { return m_filePath ?? Frames.Location?.FullName; }
            set { m_filePath = value; }
        }

        /// <summary>
        /// Files a module wrote for this image, first the one it produced.
        /// </summary>
        public string[] OutImages { get; set; }

        /// <summary>
        /// The file a module reads the image from: the first file it wrote for it, else the file
        /// the image was read from.
        /// </summary>
        public string ModuleFilePath
        {
            get { return (OutImages != null && OutImages.Length > 0) ? OutImages[0] : FilePath; }
        }

        /// <summary>
        /// The files of a multi-frame image, one frame each.
        /// </summary>
        public ChromatixImageFrames Frames { get; }

        public int Length
        {
            get { return m_images.Count; }
        }

        public ChromatixImageData this[int index]
        {
            get { return m_images[index]; }
        }

        public ChromatixImageData First
        {
            get { return m_images.Count > 0 ? m_images[0] : null; }
        }

        public ChromatixImageData Last
        {
            get { return m_images.Count > 0 ? m_images[m_images.Count - 1] : null; }
        }

        /// <summary>
        /// When set, the image lists only its first frame, so a viewer shows one frame of a
        /// sequence.
        /// </summary>
        public bool ShowFirstFrameOnly { get; set; }

        public bool IsJPEG
        {
            get { return First != null && First.IsJPEG; }
        }

        public bool IsYUV
        {
            get { return First != null && First.IsYUV; }
        }

        public ChromatixImageData GetFirstChromatixImageData()
        {
            return First;
        }

        internal int IndexOf(ChromatixImageData data)
        {
            return m_images.IndexOf(data);
        }

        /// <summary>
        /// Adds a frame, or with an index of an existing frame puts it in that frame's place.
        /// </summary>
        public void AddImage(ChromatixImageData data, int index)
        {
            if (data == null)
            {
                return;
            }
            data.Parent = this;
            if (index >= 0 && index < m_images.Count)
            {
                m_images[index] = data;
            }
            else
            {
                m_images.Add(data);
            }
        }

        public void AddImage(ChromatixImageData data)
        {
            AddImage(data, -1);
        }

        /// <summary>
        /// Adds a frame of three planes of width by height (see the ChromatixImageData plane
        /// constructor).
        /// </summary>
        public void AddImage(int width, int height, int bpp, ImageDataFormat format, ushort[] ch0, ushort[] ch1, ushort[] ch2)
        {
            AddImage(new ChromatixImageData(this, width, height, bpp, format, ch0, ch1, ch2), -1);
        }

        /// <summary>
        /// As the other plane overload, with the sensor the planes came from.
        /// </summary>
        public void AddImage(SensorData sensor, int height, int width, ImageDataFormat format, int bpp, ushort[] ch0, ushort[] ch1, ushort[] ch2)
        {
            ChromatixImageData data = new ChromatixImageData(this, width, height, bpp, format, ch0, ch1, ch2);
            data.SensorData = sensor;
            AddImage(data, -1);
        }

        /// <summary>
        /// Rescales every frame to a bit depth; false when there is no frame or one could not be
        /// converted.
        /// </summary>
        public bool ConvertToBPP(ushort bpp)
        {
            bool converted = m_images.Count > 0;
            foreach (ChromatixImageData data in m_images)
            {
                converted &= data.ConvertToBPP(bpp);
            }
            return converted;
        }

        public IEnumerator<ChromatixImageData> GetEnumerator()
        {
            IEnumerable<ChromatixImageData> frames = ShowFirstFrameOnly ? m_images.Take(1) : m_images;
            return frames.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return FilePath ?? base.ToString();
        }

        #region File helpers

        /// <summary>
        /// The kind of an image file: by its extension, else by its first bytes; Unknown for a
        /// missing file or any other file.
        /// </summary>
        public static ImageFileFormat GetFileFormat(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return ImageFileFormat.Unknown;
            }
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".raw":
                case ".bayer":
                case ".mipi":
                case ".packed":
                case ".unpacked":
                case ".plain":
                    return ImageFileFormat.Raw;
                case ".bmp":
                case ".png":
                    return ImageFileFormat.BMP;
                case ".jpg":
                case ".jpeg":
                    return ImageFileFormat.Jpg;
                case ".yuv":
                case ".nv12":
                case ".nv21":
                case ".p010":
                case ".uyvy":
                case ".yuyv":
                    return ImageFileFormat.Yuv;
                case ".dng":
                case ".tif":
                case ".tiff":
                    return ImageFileFormat.DNG;
                case ".pgm":
                    return ImageFileFormat.PGM;
            }

            byte[] header = new byte[4];
            try
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    if (stream.Read(header, 0, header.Length) < header.Length)
                    {
                        return ImageFileFormat.Unknown;
                    }
                }
            }
            catch (IOException)
            {
                return ImageFileFormat.Unknown;
            }
            if ((header[0] == 'B' && header[1] == 'M') ||
                (header[0] == 0x89 && header[1] == 'P' && header[2] == 'N' && header[3] == 'G'))
            {
                return ImageFileFormat.BMP;
            }
            if (header[0] == 0xFF && header[1] == 0xD8)
            {
                return ImageFileFormat.Jpg;
            }
            if ((header[0] == 'I' && header[1] == 'I' && header[2] == 0x2A && header[3] == 0) ||
                (header[0] == 'M' && header[1] == 'M' && header[2] == 0 && header[3] == 0x2A))
            {
                return ImageFileFormat.DNG;
            }
            if (header[0] == 'P' && header[1] == '5')
            {
                return ImageFileFormat.PGM;
            }
            return ImageFileFormat.Unknown;
        }

        private static readonly KeyValuePair<ImageFileFormat, string[]>[] s_filters =
        {
            new KeyValuePair<ImageFileFormat, string[]>(ImageFileFormat.Raw, new[] { "Raw Bayer images", "*.raw", "*.bayer", "*.mipi", "*.packed", "*.unpacked", "*.plain" }),
            new KeyValuePair<ImageFileFormat, string[]>(ImageFileFormat.BMP, new[] { "Bitmaps", "*.bmp", "*.png" }),
            new KeyValuePair<ImageFileFormat, string[]>(ImageFileFormat.Jpg, new[] { "JPEG images", "*.jpg", "*.jpeg" }),
            new KeyValuePair<ImageFileFormat, string[]>(ImageFileFormat.Yuv, new[] { "YUV images", "*.yuv", "*.nv12", "*.nv21", "*.p010", "*.uyvy", "*.yuyv" }),
            new KeyValuePair<ImageFileFormat, string[]>(ImageFileFormat.DNG, new[] { "DNG images", "*.dng", "*.tif", "*.tiff" }),
            new KeyValuePair<ImageFileFormat, string[]>(ImageFileFormat.PGM, new[] { "PGM images", "*.pgm" }),
        };

        /// <summary>
        /// A file dialog filter with one entry per kind in format, led by an entry for all of them
        /// when there are several, and ending with "All files" when allFiles is set. Kinds
        /// without an extension of their own (images the program makes) add only "All files".
        /// </summary>
        public static string GetImageFormatFilters(ImageFileFormat format, bool allFiles = true)
        {
            List<string> entries = new List<string>();
            List<string> patterns = new List<string>();
            foreach (KeyValuePair<ImageFileFormat, string[]> filter in s_filters)
            {
                if ((format & filter.Key) != 0)
                {
                    string pattern = string.Join(";", filter.Value.Skip(1));
                    entries.Add(String.Format("{0} ({1})|{1}", filter.Value[0], pattern));
                    patterns.Add(pattern);
                }
            }
            if (entries.Count > 1)
            {
                string all = string.Join(";", patterns);
                entries.Insert(0, String.Format("All images ({0})|{0}", all));
            }
            if (allFiles || entries.Count == 0)
            {
                entries.Add("All files (*.*)|*.*");
            }
            return string.Join("|", entries);
        }

        /// <summary>
        /// The bytes of a file; null when it does not exist.
        /// </summary>
        public static byte[] ReadFile(string file)
        {
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        /// <summary>
        /// A file as little-endian 16-bit words (an odd last byte is dropped); null when it does
        /// not exist.
        /// </summary>
        public static ushort[] ReadFileUShort(string file)
        {
            byte[] bytes = ReadFile(file);
            if (bytes == null)
            {
                return null;
            }
            ushort[] words = new ushort[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, words, 0, words.Length * 2);
            if (!BitConverter.IsLittleEndian)
            {
                for (int i = 0; i < words.Length; ++i)
                {
                    words[i] = (ushort)((words[i] >> 8) | (words[i] << 8));
                }
            }
            return words;
        }

        #endregion

        #region Colour conversions

        /// <summary>
        /// 8-bit full-range BT.601 (JPEG) Y, Cb, Cr to R, G, B, each kept within 0..255.
        /// </summary>
        public static void YCbCr2RGB(int y, int cb, int cr, out double red, out double green, out double blue)
        {
            YCbCr2RGB((double)y, cb, cr, out red, out green, out blue);
        }

        internal static void YCbCr2RGB(double y, double cb, double cr, out double red, out double green, out double blue)
        {
            red = Clamp255(y + 1.402 * (cr - 128));
            green = Clamp255(y - 0.344136 * (cb - 128) - 0.714136 * (cr - 128));
            blue = Clamp255(y + 1.772 * (cb - 128));
        }

        private static double Clamp255(double value)
        {
            return value < 0 ? 0 : value > 255 ? 255 : value;
        }

        /// <summary>
        /// CIE L*a*b* (D65 white) of a linear 12-bit R, G, B (full scale 4095, sRGB primaries).
        /// </summary>
        public static void RGB2CIELab(ref double[] lab, double[] rgb12)
        {
            double r = rgb12[0] / 4095.0;
            double g = rgb12[1] / 4095.0;
            double b = rgb12[2] / 4095.0;
            double x = (0.4124 * r + 0.3576 * g + 0.1805 * b) / 0.95047;
            double y = 0.2126 * r + 0.7152 * g + 0.0722 * b;
            double z = (0.0193 * r + 0.1192 * g + 0.9505 * b) / 1.08883;
            double fx = LabF(x);
            double fy = LabF(y);
            double fz = LabF(z);
            if (lab == null || lab.Length < 3)
            {
                lab = new double[3];
            }
            lab[0] = 116.0 * fy - 16.0;
            lab[1] = 500.0 * (fx - fy);
            lab[2] = 200.0 * (fy - fz);
        }

        private static double LabF(double t)
        {
            const double delta = 6.0 / 29.0;
            return t > delta * delta * delta ? Math.Pow(t, 1.0 / 3.0) : t / (3 * delta * delta) + 4.0 / 29.0;
        }

        #endregion
    }
}
