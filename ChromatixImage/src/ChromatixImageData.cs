using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace RalnoZa
{
    /// <summary>
    /// One frame of a ChromatixImage. A Bayer frame keeps its mosaic (cropped by the sensor data)
    /// in Ch0Data; an RGB frame keeps R, G and B planes; a luma-chroma frame keeps Y in Ch0Data and
    /// Cb and Cr, at the chroma size, in Ch1Data and Ch2Data. Values are in the frame's own bit
    /// depth (BPP).
    /// The frame is shown as a bitmap: the crop margins (CropBitmap) are cut off, then the flip and
    /// the rotation applied. Pixel positions, markers and areas given to the frame are in bitmap
    /// pixels; the Channel* forms give them in plane pixels.
    /// </summary>
    public partial class ChromatixImageData
    {
        private enum Kind
        {
            Bayer,
            Rgb,
            Yuv
        }

        private Kind m_kind;
        private ushort[] m_ch0;
        private ushort[] m_ch1;
        private ushort[] m_ch2;
        private int m_width;
        private int m_height;
        private int m_chromaWidth;
        private int m_chromaHeight;
        private string m_displayName;
        private int m_brightness;
        private bool m_grayscale;
        private bool m_demosaic;
        private CropSettings m_crop;
        private ImageRotate m_rotate;
        private ImageFlip m_flip;
        private AWBDecisionMap m_awbDecision;
        private bool m_showY = true;
        private bool m_showCb = true;
        private bool m_showCr = true;

        // The shown bitmap (a BitmapSource) is kept as object, so that this class loads where
        // WPF is not present; only the Bitmap members need it.
        private object m_bitmap;

        /// <summary>
        /// A luma-chroma frame with the sizes of info (Y at the luma size, Cb and Cr at the chroma
        /// size).
        /// </summary>
        public ChromatixImageData(ChromatixImage parent, YCbCrImageReaderInfo info, ushort[] y, ushort[] cb, ushort[] cr)
        {
            Parent = parent;
            m_kind = Kind.Yuv;
            Format = info.Format;
            BPP = info.Bpp;
            m_width = info.Width;
            m_height = info.Height;
            m_chromaWidth = info.ChromaWidth;
            m_chromaHeight = info.ChromaHeight;
            m_ch0 = y;
            m_ch1 = cb;
            m_ch2 = cr;
        }

        /// <summary>
        /// An RGB frame from samples of bpp / 3 bits each (bpp / 4 when the pixel has a fourth,
        /// alpha sample, which is dropped), interleaved R, G, B per pixel or, when not
        /// interleaved, as three planes one after the other. Samples wider than 8 bits are 16-bit
        /// words.
        /// </summary>
        public ChromatixImageData(ChromatixImage parent, int width, int height, int bpp, bool interleaved, bool bigEndian, byte[] buffer)
        {
            Parent = parent;
            m_kind = Kind.Rgb;
            Format = ImageDataFormat.RGB;
            int samples = (bpp % 3 == 0) ? 3 : 4;
            int bits = bpp / samples;
            BPP = bits;
            SetPlaneSize(width, height, width, height);
            int bytes = bits > 8 ? 2 : 1;
            int count = width * height;
            for (int i = 0; i < count; ++i)
            {
                for (int c = 0; c < 3; ++c)
                {
                    long sample = interleaved ? (long)i * samples + c : (long)c * count + i;
                    long offset = sample * bytes;
                    ushort value = 0;
                    if (offset + bytes <= buffer.Length)
                    {
                        value = bytes == 1 ? buffer[offset]
                            : bigEndian ? (ushort)((buffer[offset] << 8) | buffer[offset + 1])
                                        : (ushort)(buffer[offset] | (buffer[offset + 1] << 8));
                    }
                    Plane(c)[i] = value;
                }
            }
        }

        /// <summary>
        /// A Bayer frame decoded from the raw bytes of a whole sensor frame (FullWidth by
        /// FullHeight at the sensor's BPP, packed as its Pack says) and cropped by the sensor's
        /// crop margins. Unpacked samples wider than 8 bits are 16-bit words (little-endian unless
        /// bigEndian, in the top bits for BayerRGGB_UpperBits10); with bigEndian and a buffer too
        /// short for words they are read as a TIFF bit stream, most significant bit first, each row
        /// starting on a byte. Values above mask are clipped to it.
        /// </summary>
        public ChromatixImageData(ChromatixImage parent, ImageDataFormat format, SensorData sensor, byte[] buffer, bool bigEndian, ushort mask)
        {
            Parent = parent;
            ushort[] full = RawImageCodec.Decode(buffer, sensor.FullWidth, sensor.FullHeight, sensor.BPP, sensor.Pack,
                                                  sensor.Stride, bigEndian, format == ImageDataFormat.BayerRGGB_UpperBits10);
            for (int i = 0; i < full.Length; ++i)
            {
                if (full[i] > mask)
                {
                    full[i] = mask;
                }
            }
            SetBayer(format, sensor, full);
        }

        /// <summary>
        /// A frame from planes of width by height. A luma-chroma format takes Ch1 and Ch2 at the
        /// chroma size their length gives (full, half width, or half width and height); a Bayer
        /// format without Ch1 takes Ch0 as the mosaic; any other format takes R, G, B planes.
        /// </summary>
        public ChromatixImageData(ChromatixImage parent, int width, int height, int bpp, ImageDataFormat format,
                                  ushort[] ch0, ushort[] ch1, ushort[] ch2)
        {
            Parent = parent;
            Format = format;
            BPP = bpp;
            m_ch0 = ch0;
            m_ch1 = ch1;
            m_ch2 = ch2;
            if (format < ImageDataFormat.Undefined && ch1 == null)
            {
                m_kind = Kind.Bayer;
                SetPlaneSize(width, height, 0, 0);
            }
            else if (format >= ImageDataFormat.YUV)
            {
                m_kind = Kind.Yuv;
                int chromaWidth = width;
                int chromaHeight = height;
                int chromaLength = ch1 != null ? ch1.Length : 0;
                if (chromaLength < width * height)
                {
                    chromaWidth = (width + 1) / 2;
                    chromaHeight = Math.Min(height, chromaWidth > 0 ? chromaLength / chromaWidth : 0);
                }
                SetPlaneSize(width, height, chromaWidth, chromaHeight);
            }
            else
            {
                m_kind = Kind.Rgb;
                SetPlaneSize(width, height, width, height);
            }
        }

        /// <summary>
        /// A Bayer frame from a whole-frame mosaic, cropped by the sensor's margins.
        /// </summary>
        internal ChromatixImageData(ChromatixImage parent, ImageDataFormat format, SensorData sensor, ushort[] fullFrame)
        {
            Parent = parent;
            SetBayer(format, sensor, fullFrame);
        }

        private void SetBayer(ImageDataFormat format, SensorData sensor, ushort[] full)
        {
            m_kind = Kind.Bayer;
            Format = format;
            SensorData = sensor;
            BPP = sensor.BPP;
            int width = Math.Max(0, sensor.Width);
            int height = Math.Max(0, sensor.Height);
            SetPlaneSize(width, height, 0, 0);
            m_ch0 = new ushort[width * height];
            for (int y = 0; y < height; ++y)
            {
                int source = (y + sensor.CropTop) * sensor.FullWidth + sensor.CropLeft;
                if (source >= 0 && source + width <= full.Length)
                {
                    Array.Copy(full, source, m_ch0, y * width, width);
                }
            }
            m_rotate = sensor.Rotate;
            m_flip = sensor.Flip;
        }

        private void SetPlaneSize(int width, int height, int chromaWidth, int chromaHeight)
        {
            m_width = width;
            m_height = height;
            m_chromaWidth = chromaWidth;
            m_chromaHeight = chromaHeight;
            if (m_ch0 == null)
            {
                m_ch0 = new ushort[width * height];
            }
            if (m_kind != Kind.Bayer)
            {
                m_ch1 = m_ch1 ?? new ushort[chromaWidth * chromaHeight];
                m_ch2 = m_ch2 ?? new ushort[chromaWidth * chromaHeight];
            }
        }

        private ushort[] Plane(int channel)
        {
            return channel == 0 ? m_ch0 : channel == 1 ? m_ch1 : m_ch2;
        }

        #region Properties

        public ChromatixImage Parent { get; internal set; }

        public ImageDataFormat Format { get; internal set; }

        /// <summary>
        /// Bits per sample of the planes.
        /// </summary>
        public int BPP { get; set; }

        /// <summary>
        /// Layout of the sensor a Bayer frame came from; null for other frames.
        /// </summary>
        public SensorData SensorData { get; internal set; }

        /// <summary>
        /// The DNG directory the frame was read from, for a DNG file.
        /// </summary>
        public DNGData DNG { get; set; }

        /// <summary>
        /// The capture's metadata, when the file carries a block that a configured parser reads.
        /// </summary>
        public IMetadata Metadata { get; private set; }

        /// <summary>
        /// Title of the frame in the viewers; by default the file name, with the frame number when
        /// the image has several frames.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (m_displayName != null)
                {
                    return m_displayName;
                }
                string name = Parent?.FilePath != null ? Path.GetFileName(Parent.FilePath) : "Image";
                int index = Parent != null ? Parent.IndexOf(this) : -1;
                return (Parent != null && Parent.Length > 1 && index >= 0) ? String.Format("{0} [{1}]", name, index) : name;
            }
            set { m_displayName = value; }
        }

        public ushort[] Ch0Data
        {
            get { return m_ch0; }
        }

        public ushort[] Ch1Data
        {
            get { return m_ch1; }
        }

        public ushort[] Ch2Data
        {
            get { return m_ch2; }
        }

        /// <summary>
        /// The planes as stored; a frame keeps no encoded form, so these are the Ch*Data planes.
        /// </summary>
        public ushort[] Ch0DataNoDecode
        {
            get { return m_ch0; }
        }

        public ushort[] Ch1DataNoDecode
        {
            get { return m_ch1; }
        }

        public ushort[] Ch2DataNoDecode
        {
            get { return m_ch2; }
        }

        /// <summary>
        /// Width of the whole frame: the sensor's full width for a Bayer frame, the plane width
        /// otherwise.
        /// </summary>
        public int ChannelWidth
        {
            get { return m_kind == Kind.Bayer && SensorData != null ? SensorData.FullWidth : m_width; }
        }

        public int ChannelHeight
        {
            get { return m_kind == Kind.Bayer && SensorData != null ? SensorData.FullHeight : m_height; }
        }

        /// <summary>
        /// Width of the planes (of Ch0Data), after the sensor crop.
        /// </summary>
        public int ChannelCropWidth
        {
            get { return m_width; }
        }

        public int ChannelCropHeight
        {
            get { return m_height; }
        }

        private int CroppedWidth
        {
            get { return Math.Max(0, m_width - m_crop.Left - m_crop.Right); }
        }

        private int CroppedHeight
        {
            get { return Math.Max(0, m_height - m_crop.Top - m_crop.Bottom); }
        }

        private bool Turned
        {
            get { return m_rotate == ImageRotate.Rotate90 || m_rotate == ImageRotate.Rotate270; }
        }

        /// <summary>
        /// Width of the shown bitmap: the plane width less the crop margins, turned by the
        /// rotation.
        /// </summary>
        public int BitmapWidth
        {
            get { return Turned ? CroppedHeight : CroppedWidth; }
        }

        public int BitmapHeight
        {
            get { return Turned ? CroppedWidth : CroppedHeight; }
        }

        public bool IsBayer
        {
            get { return m_kind == Kind.Bayer; }
        }

        public bool IsYUV
        {
            get { return m_kind == Kind.Yuv; }
        }

        /// <summary>
        /// True for a frame of R, G, B planes, which includes decoded bitmaps and JPEGs.
        /// </summary>
        public bool IsRGB
        {
            get { return m_kind == Kind.Rgb; }
        }

        public bool IsJPEG
        {
            get { return Format == ImageDataFormat.Jpeg || Format == ImageDataFormat.BayerJPEG; }
        }

        public bool IsBitmap
        {
            get { return Format == ImageDataFormat.Bitmap; }
        }

        /// <summary>
        /// Offset, in 8-bit steps, added to the shown colours.
        /// </summary>
        public int Brightness
        {
            get { return m_brightness; }
            set { m_brightness = value; m_bitmap = null; }
        }

        /// <summary>
        /// Shows a Bayer frame as grey values instead of the colour of each filter.
        /// </summary>
        public bool Grayscale
        {
            get { return m_grayscale; }
            set { m_grayscale = value; m_bitmap = null; }
        }

        /// <summary>
        /// Shows a Bayer frame in full colour, each 2x2 cell taking the colour of its four
        /// samples.
        /// </summary>
        public bool Demosaic
        {
            get { return m_demosaic; }
            set { m_demosaic = value; m_bitmap = null; }
        }

        public CropSettings CropBitmap
        {
            get { return m_crop; }
            set { m_crop = value; m_bitmap = null; }
        }

        public ImageRotate Rotate
        {
            get { return m_rotate; }
            set { m_rotate = value; m_bitmap = null; }
        }

        public ImageFlip Flip
        {
            get { return m_flip; }
            set { m_flip = value; m_bitmap = null; }
        }

        /// <summary>
        /// The frame as shown: 8 bits per colour, crop, flip, rotation, brightness and the Bayer
        /// display mode applied. Built on first use after a change.
        /// </summary>
        /// <summary>
        /// Bytes per row of the shown bitmap's pixels (3 per pixel, rows padded to 4 bytes).
        /// </summary>
        public int BitmapStride
        {
            get { return (BitmapWidth * 3 + 3) & ~3; }
        }

        public BitmapSource Bitmap
        {
            get
            {
                if (m_bitmap == null && m_width > 0 && m_height > 0)
                {
                    m_bitmap = ChromatixImageBitmap.Create(this);
                }
                return (BitmapSource)m_bitmap;
            }
        }

        /// <summary>
        /// The AWB decision map of the frame's metadata (empty without metadata).
        /// </summary>
        public AWBDecisionMap AWBDecision
        {
            get
            {
                if (m_awbDecision == null)
                {
                    m_awbDecision = new AWBDecisionMap(this);
                }
                return m_awbDecision;
            }
        }

        #endregion

        /// <summary>
        /// Parses a metadata block with the configured parsers; null (or a block no parser reads)
        /// clears the metadata.
        /// </summary>
        public void SetMetadata(byte[] buffer)
        {
            Metadata = buffer != null ? MetadataManager.Instance.Parse(buffer) : null;
            m_awbDecision = null;
        }

        /// <summary>
        /// Chooses the planes a luma-chroma frame shows: a hidden luma shows as mid grey, a hidden
        /// chroma plane as neutral. The planes themselves are not changed.
        /// </summary>
        public void FilterYUV(bool showY, bool showCb, bool showCr)
        {
            m_showY = showY;
            m_showCb = showCb;
            m_showCr = showCr;
            m_bitmap = null;
        }

        /// <summary>
        /// Per-pixel absolute difference of the two shown bitmaps; null when their sizes differ.
        /// </summary>
        public BitmapSource GetDifference(ChromatixImageData other)
        {
            if (other == null || other.BitmapWidth != BitmapWidth || other.BitmapHeight != BitmapHeight || BitmapWidth == 0)
            {
                return null;
            }
            return ChromatixImageBitmap.Difference(this, other);
        }

        #region Pixels

        /// <summary>
        /// Maps a bitmap pixel to its plane pixel; false outside the bitmap.
        /// </summary>
        internal bool ToChannel(int x, int y, out int cx, out int cy)
        {
            int width = CroppedWidth;
            int height = CroppedHeight;
            cx = x;
            cy = y;
            if (x < 0 || y < 0 || x >= BitmapWidth || y >= BitmapHeight)
            {
                return false;
            }
            // Undo the clockwise rotation, then the flip, then the crop.
            switch (m_rotate)
            {
                case ImageRotate.Rotate90:
                    cx = y;
                    cy = height - 1 - x;
                    break;
                case ImageRotate.Rotate180:
                    cx = width - 1 - x;
                    cy = height - 1 - y;
                    break;
                case ImageRotate.Rotate270:
                    cx = width - 1 - y;
                    cy = x;
                    break;
            }
            if (m_flip == ImageFlip.Horizontal)
            {
                cx = width - 1 - cx;
            }
            else if (m_flip == ImageFlip.Vertical)
            {
                cy = height - 1 - cy;
            }
            cx += m_crop.Left;
            cy += m_crop.Top;
            return true;
        }

        /// <summary>
        /// Position of a bitmap point in plane pixels.
        /// </summary>
        internal Point ToChannel(Point point)
        {
            int width = CroppedWidth;
            int height = CroppedHeight;
            double x = point.X;
            double y = point.Y;
            switch (m_rotate)
            {
                case ImageRotate.Rotate90:
                    x = point.Y;
                    y = height - point.X;
                    break;
                case ImageRotate.Rotate180:
                    x = width - point.X;
                    y = height - point.Y;
                    break;
                case ImageRotate.Rotate270:
                    x = width - point.Y;
                    y = point.X;
                    break;
            }
            if (m_flip == ImageFlip.Horizontal)
            {
                x = width - x;
            }
            else if (m_flip == ImageFlip.Vertical)
            {
                y = height - y;
            }
            return new Point(x + m_crop.Left, y + m_crop.Top);
        }

        internal Rect ToChannel(Rect rect)
        {
            if (rect.IsEmpty)
            {
                return rect;
            }
            return new Rect(ToChannel(rect.TopLeft), ToChannel(rect.BottomRight));
        }

        /// <summary>
        /// Colour of the Bayer filter over a plane pixel: 0 red, 1 green, 2 blue; -1 for a
        /// monochrome or unknown pattern.
        /// </summary>
        internal int FilterColor(int cx, int cy)
        {
            int cell = ((cy & 1) << 1) | (cx & 1);
            switch (SensorData?.Pattern ?? BayerPattern.Unknown)
            {
                case BayerPattern.RGGB:
                    return cell == 0 ? 0 : cell == 3 ? 2 : 1;
                case BayerPattern.BGGR:
                    return cell == 0 ? 2 : cell == 3 ? 0 : 1;
                case BayerPattern.GRBG:
                    return cell == 1 ? 0 : cell == 2 ? 2 : 1;
                case BayerPattern.GBRG:
                    return cell == 1 ? 2 : cell == 2 ? 0 : 1;
            }
            return -1;
        }

        /// <summary>
        /// R, G, B of a plane pixel at the frame's bit depth. A Bayer pixel takes the colours of
        /// its 2x2 cell (green the mean of the two greens); a luma-chroma pixel is converted with
        /// the full-range BT.601 matrix.
        /// </summary>
        internal void GetRGB(int cx, int cy, out double r, out double g, out double b)
        {
            GetRGB(cx, cy, false, out r, out g, out b);
        }

        /// <summary>
        /// As GetRGB; with shown, the planes FilterYUV hides are left out of a luma-chroma pixel.
        /// </summary>
        private void GetRGB(int cx, int cy, bool shown, out double r, out double g, out double b)
        {
            switch (m_kind)
            {
                case Kind.Bayer:
                {
                    int x0 = cx & ~1;
                    int y0 = cy & ~1;
                    double[] sum = new double[3];
                    int[] count = new int[3];
                    double value = m_ch0[cy * m_width + cx];
                    for (int dy = 0; dy < 2; ++dy)
                    {
                        for (int dx = 0; dx < 2; ++dx)
                        {
                            int x = x0 + dx;
                            int y = y0 + dy;
                            int color = FilterColor(x, y);
                            if (x < m_width && y < m_height && color >= 0)
                            {
                                sum[color] += m_ch0[y * m_width + x];
                                count[color]++;
                            }
                        }
                    }
                    r = count[0] > 0 ? sum[0] / count[0] : value;
                    g = count[1] > 0 ? sum[1] / count[1] : value;
                    b = count[2] > 0 ? sum[2] / count[2] : value;
                    break;
                }
                case Kind.Yuv:
                {
                    double max = MaxValue;
                    double luma = m_ch0[cy * m_width + cx];
                    double cb = max / 2;
                    double cr = max / 2;
                    if (m_chromaWidth > 0 && m_chromaHeight > 0)
                    {
                        int index = (cy * m_chromaHeight / m_height) * m_chromaWidth + cx * m_chromaWidth / m_width;
                        if (index < m_ch1.Length && index < m_ch2.Length)
                        {
                            cb = m_ch1[index];
                            cr = m_ch2[index];
                        }
                    }
                    if (shown)
                    {
                        luma = m_showY ? luma : max / 2;
                        cb = m_showCb ? cb : max / 2;
                        cr = m_showCr ? cr : max / 2;
                    }
                    ChromatixImage.YCbCr2RGB(luma * 255.0 / max, cb * 255.0 / max, cr * 255.0 / max, out r, out g, out b);
                    r = r * max / 255.0;
                    g = g * max / 255.0;
                    b = b * max / 255.0;
                    break;
                }
                default:
                {
                    int index = cy * m_width + cx;
                    r = m_ch0[index];
                    g = m_ch1[index];
                    b = m_ch2[index];
                    break;
                }
            }
        }

        private double MaxValue
        {
            get { return BPP > 0 && BPP < 32 ? (double)((1L << BPP) - 1) : 255.0; }
        }

        private byte To8Bit(double value)
        {
            return ClampByte(value * 255.0 / MaxValue);
        }

        private static byte ClampByte(double value)
        {
            return value <= 0 ? (byte)0 : value >= 255 ? (byte)255 : (byte)(value + 0.5);
        }

        /// <summary>
        /// The 8-bit colour the bitmap shows at a plane pixel.
        /// </summary>
        internal void GetShownColor(int cx, int cy, out byte r, out byte g, out byte b)
        {
            if (m_kind == Kind.Bayer && !m_demosaic)
            {
                byte value = To8Bit(m_ch0[cy * m_width + cx]);
                int color = m_grayscale ? -1 : FilterColor(cx, cy);
                r = (color < 0 || color == 0) ? value : (byte)0;
                g = (color < 0 || color == 1) ? value : (byte)0;
                b = (color < 0 || color == 2) ? value : (byte)0;
            }
            else
            {
                double dr, dg, db;
                GetRGB(cx, cy, true, out dr, out dg, out db);
                if (m_grayscale)
                {
                    dr = dg = db = 0.299 * dr + 0.587 * dg + 0.114 * db;
                }
                r = To8Bit(dr);
                g = To8Bit(dg);
                b = To8Bit(db);
            }
            if (m_brightness != 0)
            {
                r = ClampByte(r + m_brightness);
                g = ClampByte(g + m_brightness);
                b = ClampByte(b + m_brightness);
            }
        }

        /// <summary>
        /// The bitmap as shown, 3 bytes per pixel in blue, green, red order, rows top down and
        /// stride bytes apart (a multiple of 4).
        /// </summary>
        internal byte[] GetShownPixels(out int stride)
        {
            int width = BitmapWidth;
            int height = BitmapHeight;
            stride = (width * 3 + 3) & ~3;
            byte[] pixels = new byte[stride * height];
            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    int cx, cy;
                    byte r, g, b;
                    ToChannel(x, y, out cx, out cy);
                    GetShownColor(cx, cy, out r, out g, out b);
                    int offset = y * stride + 3 * x;
                    pixels[offset] = b;
                    pixels[offset + 1] = g;
                    pixels[offset + 2] = r;
                }
            }
            return pixels;
        }

        /// <summary>
        /// Colour at a bitmap pixel: with original, the frame's own values (R, G, B at its bit
        /// depth); otherwise the 8-bit colour shown. Outside the bitmap all are 0.
        /// </summary>
        public void GetPixel(int x, int y, ref byte a, ref double r, ref double g, ref double b, bool original)
        {
            int cx, cy;
            a = 255;
            r = g = b = 0;
            if (!ToChannel(x, y, out cx, out cy))
            {
                return;
            }
            if (original)
            {
                GetRGB(cx, cy, out r, out g, out b);
            }
            else
            {
                byte br, bg, bb;
                GetShownColor(cx, cy, out br, out bg, out bb);
                r = br;
                g = bg;
                b = bb;
            }
        }

        /// <summary>
        /// 8-bit colour at a bitmap pixel: with original, the frame's own values scaled to 8 bits;
        /// otherwise the colour shown.
        /// </summary>
        public void GetPixel(int x, int y, ref byte a, ref byte r, ref byte g, ref byte b, bool original)
        {
            double dr = 0, dg = 0, db = 0;
            GetPixel(x, y, ref a, ref dr, ref dg, ref db, original);
            if (original)
            {
                r = To8Bit(dr);
                g = To8Bit(dg);
                b = To8Bit(db);
            }
            else
            {
                r = (byte)dr;
                g = (byte)dg;
                b = (byte)db;
            }
        }

        public PixelData GetPixel(int x, int y, bool original)
        {
            byte a = 0;
            double r = 0, g = 0, b = 0;
            GetPixel(x, y, ref a, ref r, ref g, ref b, original);
            return new PixelData(r, g, b);
        }

        /// <summary>
        /// Mean R, G, B (at the frame's bit depth) over a rectangle of bitmap pixels; 0 for a
        /// rectangle outside the bitmap.
        /// </summary>
        public void GetRGBAvg(int x, int y, int width, int height, ref double r, ref double g, ref double b)
        {
            double sr = 0, sg = 0, sb = 0;
            int count = 0;
            for (int j = y; j < y + height; ++j)
            {
                for (int i = x; i < x + width; ++i)
                {
                    int cx, cy;
                    if (ToChannel(i, j, out cx, out cy))
                    {
                        double pr, pg, pb;
                        GetRGB(cx, cy, out pr, out pg, out pb);
                        sr += pr;
                        sg += pg;
                        sb += pb;
                        count++;
                    }
                }
            }
            r = count > 0 ? sr / count : 0;
            g = count > 0 ? sg / count : 0;
            b = count > 0 ? sb / count : 0;
        }

        /// <summary>
        /// Mean R, G, B and R/G, B/G over an area of the bitmap. A Bayer frame averages each
        /// filter colour over its own samples, less the sensor's black level; false when the area
        /// holds no pixel of every colour or the frame is not Bayer.
        /// </summary>
        public bool CalculateAverageRGAndBGOfFOV(Rect fov, out ChromatixImageProperties props)
        {
            props = null;
            if (m_kind != Kind.Bayer)
            {
                return false;
            }
            double[] sum = new double[3];
            int[] count = new int[3];
            int black = SensorData != null ? SensorData.Blacklevel : 0;
            Rect area = ToChannel(fov);
            int left = Math.Max(0, (int)area.Left);
            int top = Math.Max(0, (int)area.Top);
            int right = Math.Min(m_width, (int)area.Right);
            int bottom = Math.Min(m_height, (int)area.Bottom);
            for (int y = top; y < bottom; ++y)
            {
                for (int x = left; x < right; ++x)
                {
                    int color = FilterColor(x, y);
                    if (color >= 0)
                    {
                        sum[color] += Math.Max(0, m_ch0[y * m_width + x] - black);
                        count[color]++;
                    }
                }
            }
            if (count[0] == 0 || count[1] == 0 || count[2] == 0)
            {
                return false;
            }
            props = MakeProperties(sum[0] / count[0], sum[1] / count[1], sum[2] / count[2]);
            return true;
        }

        /// <summary>
        /// Mean R, G, B and R/G, B/G over an area of the bitmap for a frame that is not Bayer (a
        /// JPEG, bitmap, RGB or luma-chroma frame); false for an empty area.
        /// </summary>
        public bool CalculateAverageRGAndBGOfFOVForJPEG(Rect fov, out ChromatixImageProperties props)
        {
            props = null;
            if (m_kind == Kind.Bayer || fov.IsEmpty)
            {
                return false;
            }
            double r = 0, g = 0, b = 0;
            GetRGBAvg((int)fov.X, (int)fov.Y, (int)fov.Width, (int)fov.Height, ref r, ref g, ref b);
            if ((int)fov.Width <= 0 || (int)fov.Height <= 0)
            {
                return false;
            }
            props = MakeProperties(r, g, b);
            return true;
        }

        private static ChromatixImageProperties MakeProperties(double r, double g, double b)
        {
            ChromatixImageProperties props = new ChromatixImageProperties();
            props.AvgR = (float)r;
            props.AvgG = (float)g;
            props.AvgB = (float)b;
            props.AvgRG = g > 0 ? (float)(r / g) : 0.0f;
            props.AvgBG = g > 0 ? (float)(b / g) : 0.0f;
            return props;
        }

        /// <summary>
        /// Standard deviation of the frame: for a Bayer frame the mean of the deviations of its
        /// four filter positions, otherwise the deviation of Ch0Data.
        /// </summary>
        public void CalculateStdDeviation(ref double sd)
        {
            if (m_kind == Kind.Bayer && m_width > 1 && m_height > 1)
            {
                double total = 0;
                for (int cell = 0; cell < 4; ++cell)
                {
                    total += Deviation(m_ch0, m_width, cell & 1, cell >> 1, 2);
                }
                sd = total / 4;
            }
            else
            {
                sd = Deviation(m_ch0, m_width, 0, 0, 1);
            }
        }

        private double Deviation(ushort[] plane, int width, int x0, int y0, int step)
        {
            double sum = 0, sumSquares = 0;
            long count = 0;
            int height = width > 0 ? plane.Length / width : 0;
            for (int y = y0; y < height; y += step)
            {
                for (int x = x0; x < width; x += step)
                {
                    double value = plane[y * width + x];
                    sum += value;
                    sumSquares += value * value;
                    count++;
                }
            }
            if (count == 0)
            {
                return 0;
            }
            double mean = sum / count;
            return Math.Sqrt(Math.Max(0, sumSquares / count - mean * mean));
        }

        /// <summary>
        /// Splits a Bayer mosaic into quarter-size planes of its red, green-on-red-row,
        /// green-on-blue-row and blue samples; false for a frame that is not Bayer or has no
        /// colour pattern.
        /// </summary>
        public bool BayerTo4Channels(out ushort[] r, out ushort[] gr, out ushort[] gb, out ushort[] b)
        {
            r = gr = gb = b = null;
            if (m_kind != Kind.Bayer || FilterColor(0, 0) < 0)
            {
                return false;
            }
            int width = m_width / 2;
            int height = m_height / 2;
            r = new ushort[width * height];
            gr = new ushort[width * height];
            gb = new ushort[width * height];
            b = new ushort[width * height];
            // The green sharing a row with red is Gr, the other Gb.
            bool redOnTop = FilterColor(0, 0) == 0 || FilterColor(1, 0) == 0;
            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    int index = y * width + x;
                    for (int cell = 0; cell < 4; ++cell)
                    {
                        int cx = 2 * x + (cell & 1);
                        int cy = 2 * y + (cell >> 1);
                        ushort value = m_ch0[cy * m_width + cx];
                        switch (FilterColor(cx, cy))
                        {
                            case 0:
                                r[index] = value;
                                break;
                            case 2:
                                b[index] = value;
                                break;
                            default:
                                if (((cy & 1) == 0) == redOnTop)
                                {
                                    gr[index] = value;
                                }
                                else
                                {
                                    gb[index] = value;
                                }
                                break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rescales every plane to a new bit depth (shifting left or right); false for 0 or a
        /// depth over 16.
        /// </summary>
        public bool ConvertToBPP(ushort bpp)
        {
            if (bpp == 0 || bpp > 16 || BPP <= 0)
            {
                return false;
            }
            int shift = bpp - BPP;
            if (shift != 0)
            {
                foreach (ushort[] plane in new[] { m_ch0, m_ch1, m_ch2 })
                {
                    if (plane == null)
                    {
                        continue;
                    }
                    for (int i = 0; i < plane.Length; ++i)
                    {
                        plane[i] = (ushort)(shift > 0 ? Math.Min(0xFFFF, plane[i] << shift) : plane[i] >> -shift);
                    }
                }
                BPP = bpp;
                m_bitmap = null;
            }
            return true;
        }

        /// <summary>
        /// A window of a plane (0 Ch0, 1 Ch1, 2 Ch2) whose rows are stride samples long. The
        /// window's position and size are scaled by ratio (the chroma-to-luma width ratio when a
        /// chroma plane is read with luma coordinates); samples outside the plane read as 0.
        /// </summary>
        public ushort[] ReadFromChannel(int channel, int stride, int x, int y, int width, int height, double ratio = 1.0)
        {
            ushort[] plane = Plane(channel);
            int x0 = (int)(x * ratio);
            int y0 = (int)(y * ratio);
            int w = Math.Max(1, (int)(width * ratio));
            int h = Math.Max(1, (int)(height * ratio));
            ushort[] data = new ushort[w * h];
            if (plane == null || stride <= 0)
            {
                return data;
            }
            for (int j = 0; j < h; ++j)
            {
                for (int i = 0; i < w; ++i)
                {
                    int px = x0 + i;
                    long index = (long)(y0 + j) * stride + px;
                    if (px >= 0 && px < stride && index >= 0 && index < plane.Length)
                    {
                        data[j * w + i] = plane[index];
                    }
                }
            }
            return data;
        }

        #endregion
    }
}
