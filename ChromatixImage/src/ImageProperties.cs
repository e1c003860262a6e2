/*
 * Measures a rectangle of an image in two passes: the first sums each channel to get averages, the
 * second sums squared deviations to get noise. From these it derives YCbCr and Lab values of the
 * mean color, white-balance gains relative to green, per-channel signal-to-noise ratios, and HSV
 * and HSL values. All results go into read-only properties, and IsValid becomes true only once the
 * whole computation has finished.
 */
using System;
using System.Windows;

namespace RalnoZa
{
    public class ImageProperties
    {
        public ImageProperties(ChromatixImageData image, Rect rect)
        {
            IsValid = false;
            double Y = 0, Cb = 0, Cr = 0;

            double rAverage = 0, gAverage = 0, bAverage = 0;
            double rGain = 0, gGain = 1, bGain = 0;
            double BValue1 = 0, BValue2 = 0, BValue3 = 0;

            double[] pRGB12 = new double[3];
            double[] pLab = new double[3];

            if (image == null)
            {
                IsValid = false;
                return;
            }

            // Edges are truncated to int and both ends are inclusive, so a rect with X=10 and
            // Width=4 covers columns 10 through 14, five pixels.
            int left = (int)rect.X;
            int top = (int)rect.Y;
            int right = (int)(rect.X + rect.Width);
            int bottom = (int)(rect.Y + rect.Height);

            // A negative width or height yields reversed edges; swapping keeps the loops running
            // from low to high.
            if (left > right)
            {
                int temp = left;
                left = right;
                right = temp;
            }
            if (top > bottom)
            {
                int temp = top;
                top = bottom;
                bottom = temp;
            }

            double SumR = 0, SumG = 0, SumB = 0;
            double SumRR = 0, SumGG = 0, SumBB = 0, SumYY = 0, SumCbCb = 0, SumCrCr = 0;

            for (int i = top; i <= bottom; i++)
            {
                for (int j = left; j <= right; j++)
                {
                    byte a = 0;
                    double v1 = 0, v2 = 0, v3 = 0;

                    // The double overload feeds the averages; the second pass reads the same
                    // overload, so both passes share one scale.
                    image.GetPixel(j, i, ref a, ref v1, ref v2, ref v3, true);

                    SumR += v1;
                    SumG += v2;
                    SumB += v3;
                }
            }

            // denom is 2^BPP and maxv the top code, for example 256 and 255 at 8 bits.
            double denom = System.Math.Pow(2, image.BPP);
            double maxv = denom - 1;
            // The +1 matches the inclusive loop bounds, so count equals the number of pixels
            // visited.
            double count = (double)(right - left + 1) * (double)(bottom - top + 1);
            rAverage = SumR / count;
            gAverage = SumG / count;
            bAverage = SumB / count;
            // These Y, Cb and Cr are the BT.601 studio-range transform of the averages, used only
            // as reference means for the YCbCr noise; the Y, Cb and Cr properties are set later
            // from a different transform.
            Y = 16 + (65.481 * rAverage + 128.553 * gAverage + 24.966 * bAverage) / maxv;
            Cb = 128 + (-37.797 * rAverage - 74.203 * gAverage + 112.000 * bAverage) / maxv;
            Cr = 128 + (112.000 * rAverage - 93.786 * gAverage - 18.214 * bAverage) / maxv;

            for (int i = top; i <= bottom; i++)
            {
                for (int j = left; j <= right; j++)
                {
                    byte a = 0;
                    double v1 = 0, v2 = 0, v3 = 0;
                    image.GetPixel(j, i, ref a, ref v1, ref v2, ref v3, true);
                    double y = 16 + (65.481 * v1 + 128.553 * v2 + 24.966 * v3) / maxv;
                    double cb = 128 + (-37.797 * v1 - 74.203 * v2 + 112.000 * v3) / maxv;
                    double cr = 128 + (112.000 * v1 - 93.786 * v2 - 18.214 * v3) / maxv;

                    // Each squared deviation is taken against the first-pass average for the same
                    // channel.
                    SumRR += (v1 / denom * maxv - rAverage) * (v1 / denom * maxv - rAverage);
                    SumGG += (v2 / denom * maxv - gAverage) * (v2 / denom * maxv - gAverage);
                    SumBB += (v3 / denom * maxv - bAverage) * (v3 / denom * maxv - bAverage);
                    SumYY += (y / denom * maxv - Y) * (y / denom * maxv - Y);
                    SumCbCb += (cb / denom * maxv - Cb) * (cb / denom * maxv - Cb);
                    SumCrCr += (cr / denom * maxv - Cr) * (cr / denom * maxv - Cr);
                }
            }

            // The gains stay 0 when the red or blue average is 0.
            if (rAverage > 0)
            {
                rGain = gAverage / rAverage;
            }

            gGain = 1.0;

            if (bAverage > 0)
            {
                bGain = gAverage / bAverage;
            }

            // Rescales all three gains so that the smallest one becomes 1. For example, averages
            // R=50, G=100 and B=200 give rGain 2 and bGain 0.5, so this second test multiplies by
            // 2, giving 4, 2 and 1.
            if (rGain < 1.0 && rGain < bGain)
            {
                double rtemp = 1.0 / rGain;
                rGain = rGain * rtemp;
                gGain = gGain * rtemp;
                bGain = bGain * rtemp;
            }

            if (bGain < 1.0 && bGain < rGain)
            {
                double rtemp = 1.0 / bGain;
                rGain = rGain * rtemp;
                gGain = gGain * rtemp;
                bGain = bGain * rtemp;
            }

            // This full-range transform of the averages is what the Y, Cb and Cr properties
            // report.
            BValue1 = (rAverage) * 0.299 + (gAverage) * 0.587 + (bAverage) * 0.114;
            BValue2 = (rAverage) * -0.169 + (gAverage) * -0.332 + (bAverage) * 0.5 + 128;
            BValue3 = (rAverage) * 0.5 + (gAverage) * -0.419 + (bAverage) * -0.0813 + 128;

            pRGB12[0] = rAverage;
            pRGB12[1] = gAverage;
            pRGB12[2] = bAverage;

            ChromatixImage.RGB2CIELab(ref pLab, pRGB12);

            // Noise is the population standard deviation, dividing by count rather than count
            // minus 1.
            RNoise = Math.Sqrt(SumRR / count);
            GNoise = Math.Sqrt(SumGG / count);
            BNoise = Math.Sqrt(SumBB / count);
            YNoise = Math.Sqrt(SumYY / count);
            CbNoise = Math.Sqrt(SumCbCb / count);
            CrNoise = Math.Sqrt(SumCrCr / count);

            // SNR is 20·log10(mean/noise) in dB and is 0 for a flat patch with no variance, which
            // avoids dividing by zero noise.
            RSNR = (SumRR > 0) ? (20 * Math.Log10(rAverage / RNoise)) : 0;
            GSNR = (SumGG > 0) ? (20 * Math.Log10(gAverage / GNoise)) : 0;
            BSNR = (SumBB > 0) ? (20 * Math.Log10(bAverage / BNoise)) : 0;
            YSNR = (SumYY > 0) ? (20 * Math.Log10(Y / YNoise)) : 0;
            CbSNR = (SumCbCb > 0) ? (20 * Math.Log10(Cb / CbNoise)) : 0;
            CrSNR = (SumCrCr > 0) ? (20 * Math.Log10(Cr / CrNoise)) : 0;

            RAverage = rAverage;
            GAverage = gAverage;
            BAverage = bAverage;
            this.Y = BValue1;
            this.Cb = BValue2;
            this.Cr = BValue3;
            RGain = rGain;
            GGain = gGain;
            BGain = bGain;
            L = pLab[0];
            A = pLab[1];
            B = pLab[2];

            // The averages are cast to byte for the HSV conversion, so they need to be in the
            // 0–255 range to be meaningful there.
            HSVColor hsv = new HSVColor((byte)rAverage, (byte)gAverage, (byte)bAverage);
            HueAverage = hsv.Hue;
            SatAverage = hsv.Saturation;
            HSVAverage = hsv.Value;
            HSLSatAverage = hsv.HSLSaturation;
            LightnessAverage = hsv.Lightness;

            // Set last, so a caller can rely on the properties only when IsValid is true; after a
            // null image they all stay 0.
            IsValid = true;
        }

        public bool IsValid { get; private set; }
        public double RAverage { get; private set; }
        public double GAverage { get; private set; }
        public double BAverage { get; private set; }
        public double RGain { get; private set; }
        public double BGain { get; private set; }
        public double GGain { get; private set; }
        public double Y { get; private set; }
        public double Cb { get; private set; }
        public double Cr { get; private set; }
        public double L { get; private set; }
        public double A { get; private set; }
        public double B { get; private set; }
        public double RSNR { get; private set; }
        public double GSNR { get; private set; }
        public double BSNR { get; private set; }
        public double YSNR { get; private set; }
        public double CbSNR { get; private set; }
        public double CrSNR { get; private set; }
        public double RNoise { get; private set; }
        public double GNoise { get; private set; }
        public double BNoise { get; private set; }
        public double YNoise { get; private set; }
        public double CbNoise { get; private set; }
        public double CrNoise { get; private set; }
        public double HueAverage { get; private set; }
        public double SatAverage { get; private set; }
        public double HSVAverage { get; private set; }
        public double HSLSatAverage { get; private set; }
        public double LightnessAverage { get; private set; }
    }
}
