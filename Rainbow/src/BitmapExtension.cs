/*
 * Reads the pixel of a WPF bitmap at a POI and turns it into a Color, for Bgra32, Bgr32 and Rgb24
 * layouts.
 */
using DataModel.ISPCode;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Rainbow
{
    public static class BitmapExtension
    {
        public static Color PixelAt(this BitmapSource bitmap, POI poi)
        {
            Color ret_value;
            // Bytes per pixel, rounded up: 24 bits gives (24+7)/8 = 3 and 32 gives 4. The same
            // count serves as the stride for the one-pixel copy.
            int bpp = (bitmap.Format.BitsPerPixel + 7) / 8;
            byte[] pixel_value = new byte[bpp];
            // For an invalid POI nothing is copied, so the zeroed buffer yields black, which is
            // transparent black for Bgra32.
            if (poi.IsValid)
            {
                bitmap.CopyPixels(new Int32Rect(poi.X, poi.Y, 1, 1), pixel_value, bpp, 0);
            }

            if (bitmap.Format == PixelFormats.Bgra32)
                ret_value = Color.FromArgb(pixel_value[3], pixel_value[2], pixel_value[1], pixel_value[0]);
            else if (bitmap.Format == PixelFormats.Bgr32)
                ret_value = Color.FromRgb(pixel_value[2], pixel_value[1], pixel_value[0]);
            else if (bitmap.Format == PixelFormats.Rgb24)
                ret_value = Color.FromRgb(pixel_value[0], pixel_value[1], pixel_value[2]);
            else
                ret_value = Colors.Black;

            return ret_value;
        }
    }
}
