/*
 * Derives a set of color measures from one red, green and blue value: ratios to green, luma, YUV,
 * studio-range YCbCr and, through HSVColor, hue, saturation, value and lightness.
 */
namespace RalnoZa
{
    public struct PixelData
    {
        public double R;
        public double G;
        public double B;
        public double RG;
        public double BG;
        public double Luma;
        public double U;
        public double V;
        public double Y;
        public double Cb;
        public double Cr;
        public double Hue;
        public double Saturation;
        public double HSValue;
        public double HSLSaturation;
        public double Lightness;

        public PixelData(double r, double g, double b, bool rValid = true)
        {
            R = r;
            G = g;
            B = b;
            // Ratios fall back to 0 when green is 0 instead of dividing by zero.
            RG = G != 0.0 ? R / G : 0.0;
            BG = G != 0.0 ? B / G : 0.0;
            Luma = 0.299 * R + 0.587 * G + 0.114 * B;
            U = -0.14714 * R - 0.28886 * G + 0.436 * B;
            V = 0.615 * R - 0.51499 * G - 0.10001 * B;
            // With R, G and B all 255 the Y weights sum to 219, so Y is 235, and the Cb weights
            // cancel, giving 128.
            Y = 16.0 + (65.481 * R + 128.553 * G + 24.966 * B) / 255.0;
            Cb = 128.0 + (-37.797 * R - 74.203 * G + 112.0 * B) / 255.0;
            Cr = 128.0 + (112.0 * R - 93.786 * G - 18.214 * B) / 255.0;
            // The HSV values are built from the inputs cast to byte, which drops any fraction.
            HSVColor hsv = new HSVColor((byte)r, (byte)g, (byte)b);
            Hue = hsv.Hue;
            Saturation = hsv.Saturation;
            HSValue = hsv.Value;
            HSLSaturation = hsv.HSLSaturation;
            Lightness = hsv.Lightness;
        }
    }
}
