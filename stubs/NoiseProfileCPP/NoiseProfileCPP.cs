// Stand-in for the outside noise profile library NoiseProfileCPP (a native C++ wrapper with no
// source) that ABF calls. This stand-in measures, in every patch rectangle, the mean and the
// variance of each of the four Bayer planes, fits the noise model variance = a + b * level through
// those points by least squares, and tabulates that line over the 12-bit range.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NoiseProfileCPP
{
    public enum BAYER_FORMAT
    {
        RGGB,
        GRBG,
        GBRG,
        BGGR,
        NUM_BAYER_FORMATS
    }

    public class NoiseProfileCPP
    {
        // The caller converts the image to 12 bits per sample before profiling.
        private const int MAX_LEVEL = (1 << 12) - 1;

        // Planes whose mean is this close to the top of the range are clipped, so their variance
        // is left out.
        private const double CLIP_LEVEL = MAX_LEVEL * 0.95;

        /// <summary>
        /// Fills noiseVariance with the noise variance at evenly spaced levels from 0 to 4096 (for
        /// 129 entries, one every 32 levels) from the patches of a Bayer mosaic of width by height
        /// samples. The four planes are told apart by position in the 2x2 pattern and all of them
        /// feed the one profile; the pattern only has to be a known one. False when the pattern is
        /// not known, or no patch holds an unclipped plane of at least two samples.
        /// </summary>
        public static bool CalculateNoiseProfile(ushort[] data, int width, int height, BAYER_FORMAT bayer, Rectangle[] regions, ref uint[] noiseVariance)
        {
            if (data == null || regions == null || noiseVariance == null || noiseVariance.Length < 2 ||
                bayer < BAYER_FORMAT.RGGB || bayer >= BAYER_FORMAT.NUM_BAYER_FORMATS || data.Length < width * height)
            {
                return false;
            }

            List<double> means = new List<double>();
            List<double> variances = new List<double>();
            foreach (Rectangle region in regions)
            {
                Rectangle r = Rectangle.Intersect(region, new Rectangle(0, 0, width, height));
                for (int plane = 0; plane < 4; plane++)
                {
                    double sum = 0.0;
                    double sumSquares = 0.0;
                    long n = 0;
                    for (int y = r.Top; y < r.Bottom; y++)
                    {
                        if ((y & 1) != (plane >> 1))
                        {
                            continue;
                        }
                        for (int x = r.Left; x < r.Right; x++)
                        {
                            if ((x & 1) != (plane & 1))
                            {
                                continue;
                            }
                            double value = data[y * width + x];
                            sum += value;
                            sumSquares += value * value;
                            n++;
                        }
                    }
                    if (n < 2)
                    {
                        continue;
                    }
                    double mean = sum / n;
                    if (mean >= CLIP_LEVEL)
                    {
                        continue;
                    }
                    means.Add(mean);
                    variances.Add(Math.Max(0.0, (sumSquares - sum * mean) / (n - 1)));
                }
            }
            if (means.Count == 0)
            {
                return false;
            }

            // Least-squares line through (mean, variance); with a single level the line goes
            // through the origin (pure shot noise).
            double meanX = 0.0;
            double meanY = 0.0;
            for (int i = 0; i < means.Count; i++)
            {
                meanX += means[i];
                meanY += variances[i];
            }
            meanX /= means.Count;
            meanY /= means.Count;
            double sxx = 0.0;
            double sxy = 0.0;
            for (int i = 0; i < means.Count; i++)
            {
                sxx += (means[i] - meanX) * (means[i] - meanX);
                sxy += (means[i] - meanX) * (variances[i] - meanY);
            }
            double slope;
            double offset;
            if (sxx > 1e-9)
            {
                slope = sxy / sxx;
                offset = meanY - slope * meanX;
            }
            else
            {
                slope = meanX > 0.0 ? meanY / meanX : 0.0;
                offset = meanX > 0.0 ? 0.0 : meanY;
            }

            double step = (double)(MAX_LEVEL + 1) / (noiseVariance.Length - 1);
            for (int k = 0; k < noiseVariance.Length; k++)
            {
                noiseVariance[k] = (uint)Math.Round(Math.Max(0.0, offset + slope * k * step));
            }
            return true;
        }
    }
}
