/*
 * Holds the frames of one image as an ordered, index-addressable collection, plus static helpers
 * for matrix math, colour conversion, GDI bitmap interop and raw file reading and writing. Frames
 * live in a private list that AddImage can pad with nulls, and every frame lookup goes through the
 * indexer, which returns null for out-of-range indexes instead of throwing. FrameIndex picks the
 * frame returned by Actual. The enumerator reads Count once and honours ShowFirstFrameOnly. The
 * conversion helpers clamp their outputs with the shared Cap method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace Rainbow
{
    public abstract class RainbowImage : ICollection<RainbowFrameData>
    {
        #region Static Functions
        /// <summary>
        /// Example: with rows 2 and columns 3, the result is 3 by 2 and transposedOut[2,1] comes
        /// from dataIn[1,2].
        /// </summary>
        public static T[,] transpose<T>(T[,] dataIn, int columns, int rows)
        {
            // The output has the input's columns as rows, so dataIn must be at least rows by
            // columns.
            T[,] transposedOut = new T[columns, rows];
            // Iterate over data in this
            for (Int32 c = 0; c < columns; c++)      // columns
                for (Int32 r = 0; r < rows; r++)    // rows
                    transposedOut[c, r] = dataIn[r, c];
            return transposedOut;

        }

        /// <summary>
        /// Both inputs are indexed transposed: left as [k, row] and right as [col, k], so pass
        /// matrices stored column-first.
        /// </summary>
        public static double[,] Mol(double[,] left, double[,] right, int leftRows, int leftRightSize, int rightColumns)
        {
            // The result is leftRows by rightColumns, and each cell is a dot product over
            // leftRightSize terms.
            var result = new double[leftRows, rightColumns];

            for (var leftRowIdx = 0; leftRowIdx < leftRows; leftRowIdx++)
                for (var rightColIdx = 0; rightColIdx < rightColumns; rightColIdx++)
                {
                    var sum = 0.0;

                    // For leftRows 1, leftRightSize 2 and rightColumns 1, result[0,0] =
                    // left[0,0]*right[0,0] + left[1,0]*right[0,1].
                    for (var leftRightIdx = 0; leftRightIdx < leftRightSize; leftRightIdx++)
                    {
                        var leftVal = left[leftRightIdx, leftRowIdx];
                        var rightVal = right[rightColIdx, leftRightIdx];
                        var mul = leftVal * rightVal;
                        sum += mul;
                    }

                    result[leftRowIdx, rightColIdx] = sum;
                }
            return result;
        }

        public static BitmapSource SourceFromBitmap(Bitmap bitmap)
        {
            // GetHbitmap creates a GDI handle that the caller must free. The finally block frees
            // it even when the conversion throws.
            var handle = bitmap.GetHbitmap();
            try
            {
                var sizeOptions = BitmapSizeOptions.FromEmptyOptions();
                return Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, sizeOptions);
            }
            finally
            {
                DeleteObject(handle);
            }
        }

        /// <summary>
        /// Frees the HBITMAP created by GetHbitmap in SourceFromBitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Returns null when the assembly has no resource of that name. The stream is disposed once
        /// the Bitmap has been constructed.
        /// </summary>
        public static System.Drawing.Bitmap CopyResourceToImage(string resourceName, Assembly asm)
        {
            Bitmap bitmap = null;
            using (Stream resFilestream = asm.GetManifestResourceStream(resourceName))
            {
                if (resFilestream != null)
                {
                    bitmap = new Bitmap(resFilestream);
                }
            }
            return bitmap;
        }
        #endregion Static Functions

        #region Static matricies
        /// <summary>
        /// Each row of YuvToRgb holds the coefficients of R, G or B against Y, Cb and Cr. RgbToYuv
        /// is the reverse, with rows for Y, Cb and Cr.
        /// </summary>
        public static readonly double[,] YuvToRgb = new double[,] { { 1, 0, 1.402099609375 }, { 1, -0.344238281250, -0.714111328125 }, { 1, 1.77197265625, 0 } };
        public static readonly double[,] RgbToYuv = new double[,] { { 0.299072265625, 0.5869140625, 0.114013671875 }, { -0.168701171875, -0.331298828125, 0.50000000000 }, { 0.50000000000, -0.418701171875, -0.081298828125 } };
        /// <summary>
        /// Flat row-major 3x3 tables. In YCbCr2RGBMatrix, indices 0..2 give R, 3..5 give G and 6..8
        /// give B.
        /// </summary>
        private static double[] YCbCr2RGBMatrix = new double[] { 1, 0.0000, 1.4020, 1, -0.34414, -0.71414, 1, 1.7720, 0.0000 };
        private static double[] RGB2YCbCrMatrix = new double[] { 0.2990, 0.5870, 0.1140, 0.168736, 0.331264, 0.500, 0.500, 0.418688, 0.081312 };
        private static double[] RGB2YUVMatrix = new double[] { 0.299, 0.587, 0.114, -0.14713, -0.28886, 0.436, 0.615, -0.51499, -0.10001 };
        #endregion Static matricies
        #region Static Conversions
        public static void YCbCr2RGB(double y, double cb, double cr, out double r, out double g, out double b)
        {
            // Cb and Cr are centred on 128 for 8-bit data; results are clamped to 0..255.
            b = YCbCr2RGBMatrix[6] * y + YCbCr2RGBMatrix[7] * (cb - 128);
            g = YCbCr2RGBMatrix[3] * y + YCbCr2RGBMatrix[4] * (cb - 128) + YCbCr2RGBMatrix[5] * (cr - 128);
            // Example: Y 100 with Cr 228 gives r = 100 + 1.402*100 = 240.2, which is under the 255
            // cap.
            r = YCbCr2RGBMatrix[0] * y + YCbCr2RGBMatrix[2] * (cr - 128);

            Cap(ref b, 0, 255);
            Cap(ref g, 0, 255);
            Cap(ref r, 0, 255);

        }

        public static void RGB2YCbCr(byte r, byte g, byte b, out int y, out int cb, out int cr)
        {
            // Fixed-point BT.601 with rounding, giving studio range Y 16..235 and chroma 16..240
            // for 8-bit RGB.
            y = (((66 * r + 129 * g + 25 * b + 128) >> 8) + 16);
            // For white (255,255,255), Y is ((56100+128)>>8)+16 = 235. The Cb and Cr weights each
            // sum to zero, so both come out at 128.
            cb = (((-38 * r - 74 * g + 112 * b + 128) >> 8) + 128);
            cr = (((112 * r - 94 * g - 18 * b + 128) >> 8) + 128);
        }

        public static void YUV2RGB(int y, int u, int v, int bppInput, out double r, out double g, out double b)
        {
            // Input is taken as studio range: 16 is removed from Y and 128 from U and V, whatever
            // bppInput is. Example: y 235 with u = v = 128 gives r = (298*219+128)>>8 = 255.
            int iy = y - 16;
            int iu = u - 128;
            int iv = v - 128;
            // Integer shift rounds each channel before it becomes a double. Results are clamped to
            // the range of bppInput bits, so 8 gives 0..255.
            r = 298 * iy + 409 * iv + 128 >> 8;
            g = 298 * iy - 100 * iu - 208 * iv + 128 >> 8;
            b = 298 * iy + 516 * iu + 128 >> 8;

            double max = (1 << bppInput) - 1;
            Cap(ref b, 0, max);
            Cap(ref g, 0, max);
            Cap(ref r, 0, max);
            
        }

        public static void RGB2YUV(int r, int g, int b, int bppInput, out double y, out double u, out double v)
        {
            // U and V come out signed with no offset, so they are clamped to -max..max and keep
            // negative chroma.
            y = RGB2YUVMatrix[0] * r + RGB2YUVMatrix[1] * g + RGB2YUVMatrix[2] * b;
            // For grey input (r = g = b), each chroma row sums to about zero, so u and v come out
            // near 0.
            u = RGB2YUVMatrix[3] * r + RGB2YUVMatrix[4] * g + RGB2YUVMatrix[5] * b;
            v = RGB2YUVMatrix[6] * r + RGB2YUVMatrix[7] * g + RGB2YUVMatrix[8] * b;

            double max = (1 << bppInput) - 1;
            Cap(ref y, 0, max);
            Cap(ref u, -max, max);
            Cap(ref v, -max, max);
        }
        #endregion Static Conversions

        #region Indexer Helpers
        public ImageInfo Info { get; protected set; }

        /// <summary>
        /// Can hold null entries left by the padding in AddImage, and Count includes them.
        /// </summary>
        private readonly List<RainbowFrameData> m_data = new List<RainbowFrameData>();
        private byte[] m_buffer;

        /// <summary>
        /// An index of -1 appends. Any other negative index skips the padding, and the list
        /// assignment then throws ArgumentOutOfRangeException. An index inside the current range
        /// replaces that frame rather than inserting.
        /// </summary>
        public void AddImage(RainbowFrameData data, int index = -1)
        {
            if (index == -1)
            {
                m_data.Add(data);
            }
            else
            {
                // Pads with null entries so a frame can be placed at any index; the indexer
                // returns those nulls as frames.
                while (m_data.Count <= index)
                {
                    m_data.Add(null);
                }
                // Example: with two frames, index 4 adds nulls at 2, 3 and 4 and then replaces
                // entry 4.
                m_data[index] = data;
            }
        }

        /// <summary>
        /// Read-only. Frames are placed only through AddImage or Add.
        /// </summary>
        public RainbowFrameData this[int i]
        {
            get
            { return i >= 0 && i < m_data.Count ? m_data[i] : null; }
        }

        /// <summary>
        /// Null when the image holds no frames, or when entry 0 is padding.
        /// </summary>
        public RainbowFrameData First { get { return this[0]; } }
        /// <summary>
        /// On an empty image Count-1 is -1, so this yields null instead of throwing.
        /// </summary>
        public RainbowFrameData Last { get { return this[Count - 1]; } }
        public RainbowFrameData Actual { get { return this[FrameIndex]; } }

        #region Frame Index
        /// <summary>
        /// Read only by the enumerator. Count, the indexer and Actual ignore it.
        /// </summary>
        public bool ShowFirstFrameOnly { get; set; }
        private int m_frameIndex;
        /// <summary>
        /// The value is checked only when set, so after Remove or Clear it can point past the end,
        /// and Actual then returns null. With no frames, every set stores 0.
        /// </summary>
        public int FrameIndex
        {
            get { return m_frameIndex; }
            // Out-of-range values reset to 0 rather than being rejected.
            set { m_frameIndex = (value >= 0 && value < Count) ? value : 0; }
        }
        #endregion Frame Index

        public RainbowImageFrames Frames { get; } = new RainbowImageFrames();
        #endregion Indexer Helpers

        #region Constructor
        protected RainbowImage(ImageInfo info)
        {
            Info = info;
        }
        /// <summary>
        /// Leaves Info null, and the XElement argument is not read.
        /// </summary>
        protected RainbowImage(XElement xparent)
        {
        }
        #endregion Constructor

        #region File IO
        public static byte[] ReadFile(string file)
        {
            byte[] data = null;
            try
            {
                data = File.ReadAllBytes(file);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a message box and null is returned; callers must
                // check for null.
                System.Windows.MessageBox.Show(ex.Message, "File open error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return data;
        }

        /// <summary>
        /// A missing file returns null with no message box, unlike a read error. Example: a 5-byte
        /// file yields 2 samples.
        /// </summary>
        public static ushort[] ReadFileUShort(string file)
        {
            FileInfo fi = new FileInfo(file);
            if (!fi.Exists)
                return null;

            // An odd trailing byte is ignored. On a read error the partly filled array is still
            // returned.
            ushort[] img = new ushort[fi.Length / sizeof(ushort)];

            try
            {
                // BinaryReader reads little-endian values, and disposing it also closes the
                // FileStream.
                using (BinaryReader br = new BinaryReader(File.Open(file, FileMode.Open, FileAccess.Read)))
                {
                    for (var i = 0L; i < img.Length; i++)
                    {
                        img[i] = br.ReadUInt16();
                    }


                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "File open error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            return img;
        }

        /// <summary>
        /// Clamps in place. min is applied first, so when min exceeds max the result is max.
        /// </summary>
        private static void Cap(ref double value, double min, double max)
        {
            if (value < min)
                value = min;
            if (value > max)
                value = max;
        }

        /// <summary>
        /// The format code only picks the write order. The plane sizes come from h, w, h2 and w2,
        /// so formats 0 and 1 write the same bytes for the same sizes. Example: a 4x4 frame with h2
        /// = w2 = 2 writes 16 Y samples, then 4 from img1, then 4 from img2. A ch other than 1 or 3
        /// writes nothing.
        /// </summary>
        public static bool SavetoYUVFilefromRGB(ushort[] img0, ushort[] img1, ushort[] img2, int ch, int h, int w, int h2, int w2, int yuv_file_format, int bpp, string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Create);
            BinaryWriter binaryW = new BinaryWriter(fs);
            // store Y RGB data
            if (ch == 1)
            {
                WriteRawImg(binaryW, img0, 0, w, h, bpp);
            }
            else if (ch == 3)
            {
                if (yuv_file_format == 0)  //yuv444p
                {
                    WriteRawImg(binaryW, img0, 0, w, h, bpp);
                    WriteRawImg(binaryW, img1, 0, w2, h2, bpp);
                    WriteRawImg(binaryW, img2, 0, w2, h2, bpp);
                }
                else if (yuv_file_format == 1)  //yuv420p
                {
                    WriteRawImg(binaryW, img0, 0, w, h, bpp);
                    WriteRawImg(binaryW, img1, 0, w2, h2, bpp);
                    WriteRawImg(binaryW, img2, 0, w2, h2, bpp);
                }
                else if (yuv_file_format == 2) //nv12
                {
                    WriteRawImg(binaryW, img0, 0, w, h, bpp);
                    // NV12-style output alternates one img1 sample and one img2 sample for each of
                    // the h2*w2 chroma positions.
                    var imgLength = h2 * w2;
                    for (var i = 0; i < imgLength; i++)
                    {
                        WriteRawImg(binaryW, img1, i, 1, 1, bpp);
                        WriteRawImg(binaryW, img2, i, 1, 1, bpp);
                    }
                }
                else
                {
                    // An unknown format closes the streams here and again below, and still returns
                    // true with only what was already written.
                    binaryW.Close();
                    fs.Close();
                }
            }

            binaryW.Close();
            fs.Close();
            // Returns true even when WriteRawImg reported an unsupported bit depth.
            return true;
        }

        /// <summary>
        /// Depths above 8 write each sample as a 2-byte little-endian ushort. Out-of-range values
        /// are masked rather than clamped, so 1030 at 10 bits becomes 1030 &amp; 1023 = 6.
        /// </summary>
        public static bool WriteRawImg(BinaryWriter binaryW, ushort[] data, int BufferStartIdx, int width, int height, int bitPerPixel)
        {
            ushort val = 0;
            // Writes width*height samples starting at BufferStartIdx, so a 1x1 call writes one
            // sample.
            for (var k = BufferStartIdx; k < BufferStartIdx + width * height; k++)
            {
                if (bitPerPixel == 8)
                {
                    val = (ushort)(data[k] & 0xFF);
                    binaryW.Write((byte)val);
                }
                else if (bitPerPixel == 10)
                {
                    val = (ushort)(data[k] & 0x3FF);
                    binaryW.Write(val);
                }
                else if (bitPerPixel == 12)
                {
                    val = (ushort)(data[k] & 0xFFF);
                    binaryW.Write(val);
                }
                else if (bitPerPixel == 14)
                {
                    val = (ushort)(data[k] & 0x3FFF);
                    binaryW.Write(val);
                }
                else
                {
                    // Only 8, 10, 12 and 14 bits are supported. Other depths stop at the first
                    // sample with nothing written.
                    return false;
                }
            } // for k 

            return true;
        }

        #endregion

        /// <summary>
        /// A null First formats as an empty string in the interpolation, leaving just Info and a
        /// newline.
        /// </summary>
        public override string ToString()
        { return $"{Info}{Environment.NewLine}{First}"; }

        #region Collection Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Each call returns a new enumerator, so separate loops over the frames do not share a
        /// position.
        /// </summary>
        public IEnumerator<RainbowFrameData> GetEnumerator()
        {
            return new RainbowImageEnumerator(this);
        }

        #region Collection<RainbowFrameData>
        /// <summary>
        /// Counts padding nulls too, so it can exceed the number of real frames.
        /// </summary>
        public int Count
        { get { return m_data.Count; } }

        public bool IsReadOnly
        { get { return false; } }



        public void Add(RainbowFrameData item)
        { AddImage(item, -1); }

        /// <summary>
        /// m_frameIndex is not reset, so Actual returns null until FrameIndex is set again.
        /// </summary>
        public void Clear()
        { m_data.Clear(); }

        public bool Contains(RainbowFrameData item)
        { return m_data.Contains(item); }

        public void CopyTo(RainbowFrameData[] array, int arrayIndex)
        { m_data.CopyTo(array, arrayIndex); }

        /// <summary>
        /// Removes only the first match, and Remove(null) takes out the first padding entry. Later
        /// frames shift down one index, so earlier positions and FrameIndex may then name a
        /// different frame.
        /// </summary>
        public bool Remove(RainbowFrameData item)
        { return m_data.Remove(item); }
        #endregion Collection<RainbowFrameData>
        #endregion Collection Members

    }
    /// <summary>
    /// Starts before the first frame. Current at -1 or past the end goes through the indexer and
    /// yields null rather than throwing.
    /// </summary>
    class RainbowImageEnumerator : IEnumerator<RainbowFrameData>
    {
        private readonly RainbowImage m_image;
        private readonly int m_length;
        private int m_location = -1;

        internal RainbowImageEnumerator(RainbowImage image)
        {
            m_image = image;
            // The count is captured once, so frames added during enumeration are not visited.
            m_length = image.Count;
        }

        #region IEnumerator Members

        /// <summary>
        /// Moves to the end, so any later MoveNext returns false until Reset.
        /// </summary>
        public void Dispose()
        { m_location = m_length; }

        public bool MoveNext()
        {
            ++m_location;
            // With ShowFirstFrameOnly set, only index 0 is yielded.
            return (!m_image.ShowFirstFrameOnly || m_location == 0) && m_location < m_length;
        }

        public void Reset()
        { m_location = -1; }

        /// <summary>
        /// Because m_length is fixed, frames removed during enumeration show up here as null rather
        /// than ending the loop early.
        /// </summary>
        public RainbowFrameData Current { get { return m_image[m_location]; } }

        object IEnumerator.Current { get { return Current; } }

        #endregion IEnumerator Members
    }
}
