using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RalnoZa
{
    /// <summary>
    /// The WPF bitmaps of image frames. Kept apart from ChromatixImageData so that loading and
    /// reading images needs no WPF assembly.
    /// </summary>
    internal static class ChromatixImageBitmap
    {
        /// <summary>
        /// The frame as shown (see ChromatixImageData.Bitmap), frozen so that any thread may use
        /// it.
        /// </summary>
        internal static BitmapSource Create(ChromatixImageData data)
        {
            int stride;
            byte[] pixels = data.GetShownPixels(out stride);
            return Freeze(BitmapSource.Create(data.BitmapWidth, data.BitmapHeight, 96, 96, PixelFormats.Bgr24, null, pixels, stride));
        }

        /// <summary>
        /// Per-pixel absolute difference of two shown frames of the same bitmap size.
        /// </summary>
        internal static BitmapSource Difference(ChromatixImageData a, ChromatixImageData b)
        {
            int stride;
            int otherStride;
            byte[] pixels = a.GetShownPixels(out stride);
            byte[] other = b.GetShownPixels(out otherStride);
            for (int i = 0; i < pixels.Length; ++i)
            {
                pixels[i] = (byte)Math.Abs(pixels[i] - other[i]);
            }
            return Freeze(BitmapSource.Create(a.BitmapWidth, a.BitmapHeight, 96, 96, PixelFormats.Bgr24, null, pixels, stride));
        }

        private static BitmapSource Freeze(BitmapSource bitmap)
        {
            bitmap.Freeze();
            return bitmap;
        }
    }
}
