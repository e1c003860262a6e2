using System;

namespace RalnoZa
{
    /// <summary>
    /// Channel indices of a colour matrix.
    /// </summary>
    public static class rgbIdx
    {
        public const int R = 0;
        public const int G = 1;
        public const int B = 2;
    }

    /// <summary>
    /// Colour steps of the JPEG re-simulation: white-balance gains, the inverse of a colour matrix
    /// and the inverse of a gamma table.
    /// </summary>
    public static class ColorUtils
    {
        /// <summary>
        /// Gains (or a colour) per channel.
        /// </summary>
        public class RGBData
        {
            public double R;
            public double G;
            public double B;
        }

        /// <summary>
        /// Multiplies the pixel by the gains, or divides it by them when inverse is set; a zero
        /// gain leaves its channel as it is when dividing.
        /// </summary>
        public static void ApplyWB(ref double r, ref double g, ref double b, RGBData gains, bool inverse)
        {
            if (inverse)
            {
                if (gains.R != 0) r /= gains.R;
                if (gains.G != 0) g /= gains.G;
                if (gains.B != 0) b /= gains.B;
            }
            else
            {
                r *= gains.R;
                g *= gains.G;
                b *= gains.B;
            }
        }

        /// <summary>
        /// Writes the inverse of the 3x3 matrix ccm into inverse; the identity when ccm is singular.
        /// </summary>
        public static void InverseCCMMatrix(double[,] ccm, double[,] inverse)
        {
            double det = ccm[0, 0] * (ccm[1, 1] * ccm[2, 2] - ccm[1, 2] * ccm[2, 1])
                       - ccm[0, 1] * (ccm[1, 0] * ccm[2, 2] - ccm[1, 2] * ccm[2, 0])
                       + ccm[0, 2] * (ccm[1, 0] * ccm[2, 1] - ccm[1, 1] * ccm[2, 0]);
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (det == 0)
                    {
                        inverse[i, j] = (i == j) ? 1.0 : 0.0;
                        continue;
                    }
                    // cofactor of element (j, i) over the determinant
                    int r0 = (j + 1) % 3, r1 = (j + 2) % 3, c0 = (i + 1) % 3, c1 = (i + 2) % 3;
                    inverse[i, j] = (ccm[r0, c0] * ccm[r1, c1] - ccm[r0, c1] * ccm[r1, c0]) / det;
                }
            }
        }

        /// <summary>
        /// Inverts a rising gamma table of count entries (index: 8-bit linear input, value: 10-bit
        /// output). inverse[k] is the linear input, on the same 10-bit scale, at which the table
        /// reaches the 8-bit output k, interpolated between entries; inverse has one entry more
        /// than the 8-bit range so that the top level is covered.
        /// </summary>
        public static void GetInversGamma(double[] gammaTable, int count, double[] inverse)
        {
            int n = Math.Min(count, gammaTable.Length);
            double scale = 4.0;
            int i = 0;
            for (int k = 0; k < inverse.Length; k++)
            {
                double target = k * scale;
                double x;
                if (n == 0)
                {
                    x = k;
                }
                else if (target <= gammaTable[0])
                {
                    x = 0;
                }
                else if (target >= gammaTable[n - 1])
                {
                    x = n - 1;
                }
                else
                {
                    while (i < n - 2 && gammaTable[i + 1] < target)
                    {
                        i++;
                    }
                    double span = gammaTable[i + 1] - gammaTable[i];
                    x = i + (span > 0 ? (target - gammaTable[i]) / span : 0);
                }
                inverse[k] = x * scale;
            }
        }
    }
}
