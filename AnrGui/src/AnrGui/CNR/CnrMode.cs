using System;

namespace AnrGui.CNR
{
    /// <summary>
    /// One preview of the CNR colour detection, computed from the model's image into an RGB24
    /// buffer (jet colours, or the image itself for RGB) and an 8-bit grey buffer. Chroma is taken
    /// about half the sample range (512 for 10 bits); angles are degrees from +Cr towards +Cb, as
    /// the colour maps draw them; the radius is the chroma magnitude times √2, as the pixel
    /// readout shows it; saturation is the chroma measure over luma. A weight is 1 inside
    /// [min, max] and, outside, the boundary weight falling linearly to 0 over a band of
    /// transition ratio times the range; both are Q8 (256 is 1).
    /// </summary>
    public abstract class CnrMode
    {
        private ScalableImage m_source;

        protected CnrMode(ViewMode mode, AnrCnrModel model)
        {
            Mode = mode;
            Model = model;
        }

        public ViewMode Mode { get; }

        public AnrCnrModel Model { get; }

        public ScalableImage Image => Model.ImageData;

        public int Width { get; private set; }

        public int Height { get; private set; }

        /// <summary>
        /// Row-major RGB24 result, three bytes per pixel.
        /// </summary>
        public byte[] Pixels { get; private set; }

        public byte[] GrayPixels { get; private set; }

        /// <summary>
        /// The result is stale until the next ConvertValidMap, as it is when the image changes.
        /// </summary>
        public void SetInvalid() => m_source = null;

        public void ConvertValidMap()
        {
            ScalableImage image = Image;
            if (image == null || image == m_source)
            {
                return;
            }
            int height = image.Channel1.GetLength(0);
            int width = image.Channel1.GetLength(1);
            var grayPixels = new byte[height * width];
            var pixels = new byte[height * width * 3];
            ConvertMap(height, width, grayPixels, pixels);
            Width = width;
            Height = height;
            GrayPixels = grayPixels;
            Pixels = pixels;
            m_source = image;
        }

        protected abstract void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels);

        /// <summary>
        /// Values in 0..1 as jet and grey, each sampled even row written to itself and the row below.
        /// </summary>
        protected static void Paint(int height, int width, byte[] grayPixels, byte[] pixels, double[,] values)
        {
            for (int i = 0; i < height; i += 2)
            {
                for (int j = 0; j < width; j++)
                {
                    double weight = values[i, j];
                    ColorMap.ScalarToJet(weight, out double r, out double g, out double b);
                    for (int row = i; row <= i + 1; row++)
                    {
                        pixels[row * width * 3 + j * 3] = clipToByte(r * 255);
                        pixels[row * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                        pixels[row * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                        grayPixels[row * width + j] = clipToByte(weight * 255);
                    }
                }
            }
        }

        /// <summary>
        /// Each value divided by the largest one (all 0 when none is above 0).
        /// </summary>
        protected static double[,] Normalize(double[,] values, int height, int width)
        {
            double max = values.max(height, width);
            var result = new double[height, width];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    result[i, j] = max > 0 ? values[i, j] / max : 0;
                }
            }
            return result;
        }

        protected static double[,] ToMap(int height, int width, Func<int, int, double> value)
        {
            var map = new double[height, width];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    map[i, j] = value(i, j);
                }
            }
            return map;
        }

        #region Pixel measures

        public static byte clipToByte(double value) => (byte)Math.Max(0, Math.Min(255, value));

        /// <summary>
        /// Linear through (x0, y0) and (x1, y1); y0 when the two x are equal.
        /// </summary>
        public static double interpolate(double x0, double y0, double x1, double y1, double x) =>
            x1 == x0 ? y0 : y0 + (y1 - y0) * (x - x0) / (x1 - x0);

        /// <summary>
        /// Angle of the chroma (u = Cb, v = Cr about their centre) in degrees 0..360 from +Cr towards +Cb.
        /// </summary>
        public static double angle(double u, double v)
        {
            double degrees = Math.Atan2(u, v) * 180 / Math.PI;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        public static double radius(double u, double v) => Math.Sqrt(u * u + v * v) / (Math.Sqrt(1024 * 1024 / 2) / 1024);

        public static double uAddV(double u, double v) => Math.Abs(u) + Math.Abs(v);

        protected double ChromaCentre => 1 << (Image.Frame.BPP - 1);

        /// <summary>
        /// Luma full scale, 1023 for 10 bits.
        /// </summary>
        protected double LumaMax => (1 << Image.Frame.BPP) - 1;

        public static bool InRange(double value, double min, double max) => value >= min && value <= max;

        /// <summary>
        /// A range whose start is not below its end wraps through 0, without its bounds.
        /// </summary>
        public static bool InAngles(double value, double min, double max) =>
            min < max ? value >= min && value <= max : value < max || value > min;

        public static double Weight(double value, double min, double max, double transitionRatio, double boundaryWeight)
        {
            if (InRange(value, min, max))
            {
                return 1;
            }
            return Fade(value < min ? min - value : value - max, (max - min) * transitionRatio / 256, boundaryWeight);
        }

        public static double AngleWeight(double value, double min, double max, double transitionRatio, double boundaryWeight)
        {
            if (InAngles(value, min, max))
            {
                return 1;
            }
            double span = ((max - min) % 360 + 360) % 360;
            return Fade(Math.Min(AngleDistance(value, min), AngleDistance(value, max)), span * transitionRatio / 256, boundaryWeight);
        }

        private static double AngleDistance(double a, double b)
        {
            double d = Math.Abs(a - b) % 360;
            return Math.Min(d, 360 - d);
        }

        private static double Fade(double distance, double band, double boundaryWeight) =>
            band > 0 && distance < band ? Math.Min(1, boundaryWeight / 256) * (1 - distance / band) : 0;

        #endregion

        #region Maps

        protected double[,] ToLumaMap(int height, int width, double[,] y) => ToMap(height, width, (i, j) => y[i, j]);

        protected double[,] ToAnglesMap(int height, int width, double[,] cb, double[,] cr) =>
            ToMap(height, width, (i, j) => angle(cb[i, j] - ChromaCentre, cr[i, j] - ChromaCentre));

        protected double[,] ToChromRadiusMap(int height, int width, double[,] cb, double[,] cr) =>
            ToMap(height, width, (i, j) => radius(cb[i, j] - ChromaCentre, cr[i, j] - ChromaCentre));

        protected double[,] ToChromUAddVMap(int height, int width, double[,] cb, double[,] cr) =>
            ToMap(height, width, (i, j) => uAddV(cb[i, j] - ChromaCentre, cr[i, j] - ChromaCentre));

        protected double[,] ToSatRadiusMap(int height, int width, double[,] y, double[,] cb, double[,] cr) =>
            ToMap(height, width, (i, j) => radius(cb[i, j] - ChromaCentre, cr[i, j] - ChromaCentre) / Math.Max(1, y[i, j]));

        protected double[,] ToSatUAddVMap(int height, int width, double[,] y, double[,] cb, double[,] cr) =>
            ToMap(height, width, (i, j) => uAddV(cb[i, j] - ChromaCentre, cr[i, j] - ChromaCentre) / Math.Max(1, y[i, j]));

        protected double[,] ToChromaMap(int height, int width, double[,] cb, double[,] cr, bool radiusMode) =>
            radiusMode ? ToChromRadiusMap(height, width, cb, cr) : ToChromUAddVMap(height, width, cb, cr);

        protected double[,] ToSatMap(int height, int width, double[,] y, double[,] cb, double[,] cr, bool radiusMode) =>
            radiusMode ? ToSatRadiusMap(height, width, y, cb, cr) : ToSatUAddVMap(height, width, y, cb, cr);

        protected double[,] ToLumaWeightMap(int height, int width, double[,] y, double min, double max, double transitionRatio, double boundaryWeight) =>
            ToMap(height, width, (i, j) => Weight(y[i, j], min, max, transitionRatio, boundaryWeight));

        protected double[,] ToAnglesWeightMap(int height, int width, double[,] cb, double[,] cr, double min, double max, double transitionRatio, double boundaryWeight)
        {
            double[,] angles = ToAnglesMap(height, width, cb, cr);
            return ToMap(height, width, (i, j) => AngleWeight(angles[i, j], min, max, transitionRatio, boundaryWeight));
        }

        protected double[,] ToRadiusWeightMap(int height, int width, double[,] cb, double[,] cr, bool radiusMode, double min, double max, double transitionRatio, double boundaryWeight)
        {
            double[,] chroma = ToChromaMap(height, width, cb, cr, radiusMode);
            return ToMap(height, width, (i, j) => Weight(chroma[i, j], min, max, transitionRatio, boundaryWeight));
        }

        /// <summary>
        /// The saturation limits are interpolated on luma between their values at yMin and yMax.
        /// </summary>
        protected double[,] ToSatWeightMap(int height, int width, double[,] y, double[,] cb, double[,] cr, bool radiusMode,
            double satMinYMin, double satMaxYMin, double satMinYMax, double satMaxYMax, double yMin, double yMax, double transitionRatio, double boundaryWeight)
        {
            double[,] sat = ToSatMap(height, width, y, cb, cr, radiusMode);
            return ToMap(height, width, (i, j) => Weight(sat[i, j],
                interpolate(yMin, satMinYMin, yMax, satMinYMax, y[i, j]), interpolate(yMin, satMaxYMin, yMax, satMaxYMax, y[i, j]),
                transitionRatio, boundaryWeight));
        }

        protected double[,] ToSatBinaryMap(int height, int width, double[,] y, double[,] cb, double[,] cr)
        {
            double[,] sat = ToSatMap(height, width, y, cb, cr, Model.RadiusMode);
            return ToMap(height, width, (i, j) => InRange(sat[i, j],
                interpolate(Model.YMin, Model.SatMinYMin, Model.YMax, Model.SatMinYMax, y[i, j]),
                interpolate(Model.YMin, Model.SatMaxYMin, Model.YMax, Model.SatMaxYMax, y[i, j])) ? 1 : 0);
        }

        #endregion
    }

    public static class ColorMap
    {
        /// <summary>
        /// The jet colour of 256 steps of 0..1, one table per component.
        /// </summary>
        public static readonly double[] JetRed = Table(0);
        public static readonly double[] JetGreen = Table(1);
        public static readonly double[] JetBlue = Table(2);

        private static double[] Table(int component)
        {
            var table = new double[256];
            for (int i = 0; i < table.Length; i++)
            {
                ScalarToJet(i / 255.0, out double r, out double g, out double b);
                table[i] = component == 0 ? r : component == 1 ? g : b;
            }
            return table;
        }

        /// <summary>
        /// The jet colour of a value in 0..1 (clamped): blue, cyan, yellow, red; 0.5 gives
        /// (0.5, 1, 0.5).
        /// </summary>
        public static void ScalarToJet(double value, out double r, out double g, out double b)
        {
            double v = Math.Max(0, Math.Min(1, value));
            r = Math.Max(0, Math.Min(1, 1.5 - Math.Abs(4 * v - 3)));
            g = Math.Max(0, Math.Min(1, 1.5 - Math.Abs(4 * v - 2)));
            b = Math.Max(0, Math.Min(1, 1.5 - Math.Abs(4 * v - 1)));
        }
    }
}
