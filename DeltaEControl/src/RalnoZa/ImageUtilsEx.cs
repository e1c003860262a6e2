// ImageUtilsEx: the colour conversion of the image utilities that DeltaEControl calls:
// CIE L*a*b* (D65 white) to gamma-encoded sRGB on a 0..1 scale, not clamped.
using System;

namespace RalnoZa
{
    public static class ImageUtilsEx
    {
        // D65 reference white.
        private const double Xn = 0.95047, Yn = 1.0, Zn = 1.08883;

        /// <summary>
        /// Converts lab (L, a, b) into sRGB (R, G, B), written to the first argument.
        /// </summary>
        public static void CIELabTosRGB(double[] sRGB, double[] lab)
        {
            double fy = (lab[0] + 16.0) / 116.0;
            double fx = fy + lab[1] / 500.0;
            double fz = fy - lab[2] / 200.0;

            double x = Xn * LabInverse(fx);
            double y = Yn * LabInverse(fy);
            double z = Zn * LabInverse(fz);

            sRGB[0] = Gamma(3.2406 * x - 1.5372 * y - 0.4986 * z);
            sRGB[1] = Gamma(-0.9689 * x + 1.8758 * y + 0.0415 * z);
            sRGB[2] = Gamma(0.0557 * x - 0.2040 * y + 1.0570 * z);
        }

        private static double LabInverse(double t)
        {
            const double delta = 6.0 / 29.0;
            return t > delta ? t * t * t : 3.0 * delta * delta * (t - 4.0 / 29.0);
        }

        private static double Gamma(double linear)
        {
            return linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1.0 / 2.4) - 0.055;
        }
    }
}
