// Stand-in for the outside sigma LUT library SigmaLUTCPP (a native C++ wrapper with no source) that
// SigmaLUTRNR calls on 8-bit planes. This stand-in measures the noise of every 3x3
// neighbourhood, files it under the neighbourhood's mean level, and gives each of the 256 levels the
// root of its mean variance; levels no neighbourhood falls on are interpolated from their nearest
// measured neighbours. The centre sigma is the same measure over the middle half of the plane.
using System;

namespace SigmaLUTCPP
{
    public class SigmaLUTCPP
    {
        private const int LEVELS = 256;

        public float[] lut;
        public float center_noise_sigma;

        public SigmaLUTCPP()
        {
            lut = new float[LEVELS];
        }

        /// <summary>
        /// Fills lut and center_noise_sigma from a plane of width by height 8-bit samples; false
        /// when the plane is smaller than 3x3 or the data is shorter than the plane.
        /// </summary>
        public bool CalculateSigmaLUT(ulong width, ulong height, ushort[] data)
        {
            int w = (int)width;
            int h = (int)height;
            if (data == null || w < 3 || h < 3 || data.Length < w * h)
            {
                return false;
            }

            double[] varianceSum = new double[LEVELS];
            long[] count = new long[LEVELS];
            double centerSum = 0.0;
            long centerCount = 0;
            for (int y = 1; y < h - 1; y++)
            {
                for (int x = 1; x < w - 1; x++)
                {
                    double sum = 0.0;
                    double sumSquares = 0.0;
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        for (int dx = -1; dx <= 1; dx++)
                        {
                            double value = data[(y + dy) * w + x + dx];
                            sum += value;
                            sumSquares += value * value;
                        }
                    }
                    double mean = sum / 9.0;
                    double variance = Math.Max(0.0, (sumSquares - sum * mean) / 8.0);
                    int level = Math.Min(LEVELS - 1, (int)Math.Round(mean));
                    varianceSum[level] += variance;
                    count[level]++;
                    if (x >= w / 4 && x < w * 3 / 4 && y >= h / 4 && y < h * 3 / 4)
                    {
                        centerSum += variance;
                        centerCount++;
                    }
                }
            }

            int previous = -1;
            for (int level = 0; level < LEVELS; level++)
            {
                if (count[level] == 0)
                {
                    continue;
                }
                lut[level] = (float)Math.Sqrt(varianceSum[level] / count[level]);
                // Levels before the first measured one take its value; gaps between two measured
                // levels are filled linearly.
                for (int gap = previous + 1; gap < level; gap++)
                {
                    lut[gap] = previous < 0 ? lut[level] : lut[previous] + (lut[level] - lut[previous]) * (gap - previous) / (level - previous);
                }
                previous = level;
            }
            for (int gap = previous + 1; gap < LEVELS && previous >= 0; gap++)
            {
                lut[gap] = lut[previous];
            }
            center_noise_sigma = centerCount > 0 ? (float)Math.Sqrt(centerSum / centerCount) : 0.0f;
            return true;
        }
    }
}
