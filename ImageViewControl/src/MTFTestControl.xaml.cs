/*
 * Computes a modulation transfer function (MTF) curve for the rectangle marked on an attached
 * image view, plots it, and reports a sharpening percentage. When the control has loaded or the
 * view's markers change, Refresh passes the rectangle to CalculateMTF. CalculateMTF linearizes
 * each pixel's luma and hands the block to MTFFaster. MTFFaster locates the edge in each row, fits
 * a line through those positions, sorts pixels by distance from that line, and bins, resamples and
 * differentiates the result. It then takes the spectrum magnitude via QCPwrSpectrum and four1.
 * Nothing is computed until UserControl_Loaded sets m_loaded, which also puts the view into
 * rectangle-marker mode.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace RalnoZa
{
    public partial class MTFTestControl : UserControl, IComponentConnector
    {
        #region Internal classes

        /// <summary>
        /// Point wrapper that sorts and compares by X alone, so List.Sort in MTFFaster orders
        /// samples by their distance from the fitted edge; two points with equal X but different Y
        /// count as equal.
        /// </summary>
        public class MTPPoint : IEquatable<MTPPoint>, IComparable<MTPPoint>
        {
            public PointD Point;

            public MTPPoint(double x, double y)
            {
                Point = new PointD(x, y);
            }

            public MTPPoint()
            {
                Point = new PointD();
            }

            public double X
            {
                get { return Point.X; }
                set { Point.X = value; }
            }

            public double Y
            {
                get { return Point.Y; }
                set { Point.Y = value; }
            }

            public override string ToString()
            {
                return "X: " + Point.X + " Y: " + Point.Y;
            }

            public override bool Equals(object rhs)
            {
                bool result = false;

                if (rhs != null)
                {
                    MTPPoint typedRHS = rhs as MTPPoint;

                    if (typedRHS != null)
                        result = typedRHS.X == X;
                }

                return result;
            }

            /// <summary>
            /// A null argument yields 1, so a null entry sorts before any point.
            /// </summary>
            public int CompareTo(MTPPoint rhs)
            {
                int result = 1;

                if (rhs != null)
                    result = X.CompareTo(rhs.X);

                return result;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public bool Equals(MTPPoint rhs)
            {
                bool result = false;

                if (rhs != null)
                    result = rhs.X == X;

                return result;
            }
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Source of both the rectangle marker and the image data; the ImageView setter moves the
        /// MarkersChanged subscription whenever this changes.
        /// </summary>
        private ImageViewControl m_imageView;
        /// <summary>
        /// Set once by UserControl_Loaded; until then Refresh does nothing, so assigning ImageView
        /// before load touches no chart or label.
        /// </summary>
        private bool m_loaded = false;

        #endregion

        #region Constructor
        public MTFTestControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public properties

        public ImageViewControl ImageView
        {
            get
            {
                return m_imageView;
            }
            set
            {
                // Unhooking the previous view stops its marker edits from redrawing this chart
                // after it has been replaced.
                if (m_imageView != null)
                    m_imageView.MarkersChanged -= ImageView_MarkersChanged;

                m_imageView = value;

                if (m_imageView != null)
                    m_imageView.MarkersChanged += ImageView_MarkersChanged;

                Refresh();
            }
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Inverts the sRGB transfer curve on a 0–255 value and rescales to 0–255, giving linear
        /// light: 128 gives V≈0.502, ((0.502+0.055)/1.055)^2.4≈0.216, returned as ≈55.1; 5 falls in
        /// the linear band and gives 5/255/12.92*255≈0.39.
        /// </summary>
        private double DegammaLuma(double luma)
        {
            double Vval = luma / 255.0;

            if (Vval > 0.04045)
                Vval = Math.Pow(((Vval + 0.055) / 1.055), 2.4);
            else if (Vval >= -0.04045 && Vval <= 0.04045)
                Vval = Vval / 12.92;
            else
                Vval = -1.0 * (Math.Pow(((Vval + 0.055) / 1.055), 2.4));

            return Vval * 255.0;
        }

        private void Swap(ref double a, ref double b)
        {
            double tmp = a;
            a = b;
            b = tmp;
        }

        /// <summary>
        /// In-place radix-2 complex FFT on a 1-based interleaved array: aData[1..2*nn] holds nn
        /// complex values, real at odd and imaginary at even indices, so aData needs at least
        /// 2*nn+1 slots and nn must be a power of two. isign picks the exponent sign; the output is
        /// not scaled by 1/nn.
        /// </summary>
        private void four1(double[] aData, ulong nn, int isign)
        {
            ulong n = nn << 1;
            ulong j = 1;
            ulong i;
            ulong m;
            ulong istep;
            ulong ii;

            // Bit-reversal reordering: for nn=4 the running j visits 1,5,3,7, so only complex
            // elements 1 and 2 (slots 3–4 and 5–6) are swapped.
            for (ii = 1; ii < n; ii += 2)
            {
                if (j > ii)
                {
                    Swap(ref aData[j], ref aData[ii]);
                    Swap(ref aData[j + 1], ref aData[ii + 1]);
                }

                m = nn;

                while (m >= 2 && j > m)
                {
                    j -= m;
                    m >>= 1;
                }

                j += m;
            }

            double wr, wi, wpr, wpi, wtemp, theta, tempr, tempi;

            // Each pass merges sub-transforms of i array slots into ones of istep slots; theta is
            // the twiddle angle step for that span.
            for (i = 2; n > i; i = istep)
            {
                istep = i << 1;
                theta = isign * (6.283185307179586 / i);
                wtemp = Math.Sin(0.5 * theta);
                wpr = -2.0 * wtemp * wtemp;
                wpi = Math.Sin(theta);
                wr = 1.0;
                wi = 0.0;

                for (m = 1; m < i; m += 2)
                {
                    for (ii = m; ii <= n; ii += istep)
                    {
                        j = ii + i;
                        tempr = wr * aData[j] - wi * aData[j + 1];
                        tempi = wr * aData[j + 1] + wi * aData[j];
                        aData[j] = aData[ii] - tempr;
                        aData[j + 1] = aData[ii + 1] - tempi;
                        aData[ii] += tempr;
                        aData[ii + 1] += tempi;
                    }

                    // Rotates the twiddle w by e^(i·theta) using wpr=-2sin²(theta/2) and
                    // wpi=sin(theta), avoiding a Sin/Cos call per butterfly group.
                    wtemp = wr;
                    wr = wtemp * wpr - wi * wpi + wr;
                    wi = wi * wpr + wtemp * wpi + wi;
                }
            }
        }

        /// <summary>
        /// Power spectrum of numberOfSamples real values (a power of two, at least 4) computed with
        /// a half-length complex FFT: samples are packed as nPts complex pairs, transformed by
        /// four1, then split into the real transform's bins. outData must hold nPts entries and
        /// receives squared magnitudes for bins 0..nPts-1.
        /// </summary>
        private void QCPwrSpectrum(int numberOfSamples, double[] inData, double[] outData)
        {
            const double PI = 3.141592653589793;
            // One extra slot because four1 indexes from 1.
            double[] tFFTData = new double[numberOfSamples + 1];
            int nPts = numberOfSamples >> 1;
            int m = numberOfSamples >> 2;
            // theta=2π/numberOfSamples; wr and wi start at cos(theta) and sin(theta) and advance
            // by the same recurrence as in four1.
            double theta = PI / nPts;
            double wtemp, wpr, wpi, wr, wi;
            double tempr, tempi;
            if (null != tFFTData)
            {
                for (int i = 0; i < numberOfSamples; i++)
                    tFFTData[i + 1] = inData[i];

                four1(tFFTData, (ulong)nPts, 1);
                wtemp = Math.Sin(theta / 2.0);
                wpr = -2.0 * Math.Pow(wtemp, 2.0);
                wpi = Math.Sin(theta);
                wr = (wpr + 1.0);
                wi = wpi;

                // Each pass recovers the mirrored bins i and nPts-i from the packed transform (h1
                // is the even-sample part, h2 the odd-sample part), so the loop fills indices
                // 1..m-1 and m+1..nPts-1.
                for (int i = 1; i < m; i++)
                {
                    int i2 = i * 2;
                    int n2 = numberOfSamples - i2;
                    double h1r = ((tFFTData[i2 + 1]) + (tFFTData[n2 + 1])) / 2.0;
                    double h1i = ((tFFTData[i2 + 2]) - (tFFTData[n2 + 2])) / 2.0;
                    double h2r = ((tFFTData[i2 + 2]) + (tFFTData[n2 + 2])) / 2.0;
                    double h2i = ((tFFTData[n2 + 1]) - (tFFTData[i2 + 1])) / 2.0;
                    tempr = h1r + wr * h2r - wi * h2i;
                    tempi = h1i + wr * h2i + wi * h2r;

                    outData[i] = Math.Pow(tempr, 2.0) + Math.Pow(tempi, 2.0);

                    tempr = h1r - wr * h2r + wi * h2i;
                    tempi = -h1i + wr * h2i + wi * h2r;
                    outData[nPts - i] = Math.Pow(tempr, 2.0) + Math.Pow(tempi, 2.0);

                    wtemp = wr;
                    wr = wtemp * wpr - wi * wpi + wr;
                    wi = wi * wpr + wtemp * wpi + wi;
                }

                // Slot 1 holds the DC term plus slot 2, which is the Nyquist term; outData[0]
                // receives the sum of both squared values, and outData[m] is the quarter-rate bin
                // left unpaired by the loop.
                tempr = tFFTData[1] + tFFTData[2];
                tempi = tFFTData[1] - tFFTData[2];

                outData[0] = Math.Pow(tempr, 2.0) + Math.Pow(tempi, 2.0);
                outData[m] = Math.Pow(tFFTData[nPts + 1], 2.0) + Math.Pow(tFFTData[nPts + 2], 2.0);
            }
        }

        /// <summary>
        /// Appends (frequency in cycles per pixel, normalized MTF) pairs to points for a w×h block
        /// of linear luma, row-major. The output holds 2^(sampleSize+3) points, starting at
        /// frequency 0 with value 1.
        /// </summary>
        private void MTFFaster(double[] luma, int rectWidth, int rectHeight, Boolean horizontal, List<PointD> points)
        {
            int i, j, k, m, ii, jj;
            double[] wCoord = null;
            double[] xCoord = null;
            double[] dataPts = null;
            double[] psfTemp = null;

            double wtemp, xsum, xn, w2sum, xcapw, mVal, xnn, psfDataSum;
            double[] kVal = null;
            int w = rectWidth;
            int h = rectHeight;
            double xxsum = 0;
            double firn_slope = 0;
            double firn_cntup = 0;

            double[] FFTOutData_xCoord;
            int sampleSize, L;
            int N;
            int postAvg;
            int K;
            double sampleSpacing;
            double[] firnUpData = null;
            double[] psfData = null;
            double[] fftProc = null;
            double[] filtData_xCoord = null;

            if (rectWidth > 0 && rectHeight > 0)
            {
                w = rectWidth;
                h = rectHeight;

                double[] image;

                image = new double[w * h];
                j = rectWidth - 1;
                k = rectHeight - 1;

                // Rearranges the block so each row spans the rectangle's shorter side and rows run
                // along the longer side; for a 20×10 rectangle, w becomes 10, h 20, and the source
                // columns become rows in reverse order. Only the first k rows and first j columns
                // are used below.
                if (horizontal)
                {
                    w = rectHeight;
                    h = rectWidth;

                    j = rectHeight - 1;
                    k = rectWidth - 1;

                    for (i = 0; i < w; i++)
                    {
                        for (jj = 0; jj < h; jj++)
                        {
                            image[((h - jj - 1) * w) + i] = luma[(i * rectWidth) + jj];
                        }
                    }
                }
                else
                {
                    for (i = 0; i < h; i++)
                    {
                        for (jj = 0; jj < w; jj++)
                        {
                            image[(i * w) + jj] = luma[(i * rectWidth) + jj];
                        }
                    }
                }

                xCoord = new double[k];
                wCoord = new double[k];

                dataPts = new double[2 * k * j];

                if (k > 1)
                {
                    for (i = 0; i < k; i++)
                    {
                        xnn = 0;
                        xn = 0;

                        // Edge position per row is the centroid of the central-difference
                        // derivative: the row 0,0,10,10,10 gives differences 10 at ii=1 and ii=2,
                        // so xCoord=(10·1+10·2)/20=1.5. A row with zero summed difference keeps
                        // position 0.
                        for (ii = 1; ii < j - 1; ii++)
                        {
                            xnn = xnn + ((image[(i * w) + ii + 1] - image[(i * w) + ii - 1]) * ii);
                            xn = xn + image[(i * w) + ii + 1] - image[(i * w) + ii - 1];
                        }
                        if (xn != 0)
                        {
                            xCoord[i] = xnn / xn;
                        }
                    }

                    xsum = 0;
                    w2sum = 0;
                    xcapw = 0;
                    xxsum = 0;

                    // Least-squares fit of edge position against row index,
                    // xCoord≈firn_slope·i+firn_cntup; wtemp is nonzero whenever k is at least 2.
                    for (i = 0; i < k; i++)
                    {
                        xsum += i;
                        xxsum += (i * i);
                        w2sum += xCoord[i];
                        xcapw += (i * xCoord[i]);
                    }

                    wtemp = (xxsum * k) - (xsum * xsum);

                    if (wtemp != 0)
                    {
                        firn_slope = (((xcapw * k) - (xsum * w2sum))) / wtemp;
                        firn_cntup = (((xxsum * w2sum) - (xcapw * xsum))) / wtemp;
                    }

                    for (i = 0; i < k; i++)
                    {
                        wCoord[i] = ((firn_slope) * i) + firn_cntup;
                    }

                    // Each pixel becomes a (signed distance from the fitted edge along its row,
                    // luma) pair, giving k·j samples.
                    for (i = 0; i < k; i++)
                    {
                        for (jj = 0; jj < j; jj++)
                        {
                            dataPts[(2 * i * j) + (2 * jj)] = jj - wCoord[i];
                            dataPts[(2 * i * j) + (2 * jj) + 1] = image[(i * w) + jj];
                        }
                    }
                }
                else
                {
                    // With only one usable row there is no edge fit; the second row's raw column
                    // indices serve as distances.
                    for (i = 0; i < j; i++)
                    {
                        dataPts[(2 * i)] = (i);
                        dataPts[(2 * i) + 1] = image[(w) + i];
                    }
                }

                List<MTPPoint> dataPtsList = new List<MTPPoint>();
                for (i = 0; i < k * j; i++)
                {
                    dataPtsList.Add(new MTPPoint(dataPts[(2 * i)], dataPts[(2 * i) + 1]));
                }
                // Orders samples by distance using MTPPoint.CompareTo; List.Sort is unstable, so
                // equal distances keep no fixed order.
                dataPtsList.Sort();
                for (i = 0; i < k * j; i++)
                {
                    dataPts[(2 * i)] = dataPtsList[i].X;
                    dataPts[(2 * i) + 1] = dataPtsList[i].Y;
                }

                // Bin count per pixel grows with row count: k=19 gives postAvg=4, L=19/4=4 samples
                // per bin and N=9·4=36 bins for j=9. N·L (144) can be fewer than k·j (171); the
                // sorted samples at the largest distances are then dropped.
                if (k > 7)
                {
                    postAvg = 4;
                }
                else
                {
                    if (k > 3 && k < 8)
                    {
                        postAvg = 2;
                    }
                    else
                    {
                        postAvg = 1;
                    }
                }

                L = k / postAvg;

                N = j * postAvg;

                firnUpData = new double[2 * N];

                // Each bin averages L consecutive sorted samples in both distance and luma,
                // producing an oversampled edge profile.
                for (i = 0; i < N; i++)
                {
                    firnUpData[2 * i] = 0;
                    firnUpData[(2 * i) + 1] = 0;

                    for (ii = 0; ii < L; ii++)
                    {
                        firnUpData[(2 * i)] = firnUpData[(2 * i)] + dataPts[(2 * i * L) + (2 * ii)];
                        firnUpData[(2 * i) + 1] = firnUpData[(2 * i) + 1] + dataPts[(2 * i * L) + (2 * ii) + 1];
                    }
                    firnUpData[(2 * i)] = firnUpData[(2 * i)] / (L);
                    firnUpData[(2 * i) + 1] = firnUpData[(2 * i) + 1] / (L);
                }

                //Upsample and get PSF Data

                sampleSize = (int)(Math.Log(N) / Math.Log(2)) + 1;
                // K is the smallest power of two above N, taken from floor(log2 N)+1: N=36 gives
                // sampleSize 6 and K=64.
                K = (int)Math.Pow(2, sampleSize);

                psfData = new double[K];
                psfTemp = new double[K];
                // Only kVal[0] is used, as the interpolation weight.
                kVal = new double[K / 2];

                // Spreads K grid points evenly from the first to the last bin distance, so the
                // step is in pixels.
                sampleSpacing = ((firnUpData[2 * (N - 1)] - firnUpData[0])) / (K - 1);

                psfTemp[0] = firnUpData[1];
                psfTemp[K - 1] = firnUpData[(2 * (N - 1)) + 1];

                mVal = 0;
                // Linearly interpolates the edge profile onto the uniform grid; a grid point that
                // falls in no bin interval keeps 0.
                for (i = 0; i < K - 1; i++)
                {
                    mVal = (i * sampleSpacing) + firnUpData[0];
                    for (jj = 0; jj < (N - 1); jj++)
                    {
                        if (mVal < firnUpData[(jj * 2) + 2] && mVal >= firnUpData[(jj * 2)])
                        {
                            kVal[0] = (mVal - firnUpData[jj * 2]) / (firnUpData[(jj + 1) * 2] - firnUpData[jj * 2]);
                            psfTemp[i] = firnUpData[(2 * jj) + 1] + (kVal[0] * ((firnUpData[(2 * jj) + 3]) - firnUpData[(2 * jj) + 1]));
                        }
                    }
                }

                fftProc = new double[K];

                // First difference turns the edge profile into a line-spread profile of K-1
                // values; the last entry stays 0.
                for (i = 0; i < K - 1; i++)
                {
                    fftProc[i] = psfTemp[i + 1] - psfTemp[i];
                }

                psfDataSum = 0;

                // The sum telescopes to last minus first profile value, the edge contrast; a flat
                // block makes it zero and the normalized values infinite or NaN.
                for (i = 0; i < K - 1; i++)
                {
                    psfDataSum += fftProc[i];
                }
                for (i = 0; i < K - 1; i++)
                {
                    psfData[i] = fftProc[i] / (psfDataSum);
                }

                //FFT

                m = sampleSize + 4;

                // postAvg is reused as the FFT length, 16·K, so zero padding gives a finer
                // frequency grid: K=64 gives 1024.
                postAvg = (int)Math.Pow(2, m);
                filtData_xCoord = new double[postAvg];
                FFTOutData_xCoord = new double[postAvg / 2];

                for (i = 0; i < postAvg / 2; i++)
                {
                    FFTOutData_xCoord[i] = 0;
                }
                for (i = 0; i < K - 1; i++)
                {
                    filtData_xCoord[i] = psfData[i];
                }

                for (i = K - 1; i < postAvg; i++)
                {
                    filtData_xCoord[i] = 0;
                }

                // Turns squared magnitudes into magnitudes, then divides by the zero-frequency
                // value so the curve starts at 1.
                QCPwrSpectrum(postAvg, filtData_xCoord, FFTOutData_xCoord);

                for (i = 0; i < postAvg / 2; i++)
                {
                    FFTOutData_xCoord[i] = Math.Sqrt(FFTOutData_xCoord[i]);
                }

                psfTemp = new double[postAvg / 2];

                double baseline = FFTOutData_xCoord[0];

                for (i = 0; i < postAvg / 2; i++)
                {
                    psfTemp[i] = FFTOutData_xCoord[i] / baseline;
                }

                for (i = 0; i < postAvg / 2; i++)
                {
                    // i/postAvg is in cycles per grid step; dividing by sampleSpacing converts it
                    // to cycles per pixel: i=16, postAvg=1024, spacing 0.25 gives 0.0625.
                    double stdox = (i / (double)postAvg) * (1 / sampleSpacing);
                    double sMTF = psfTemp[i];
                    points.Add(new PointD(stdox, sMTF));
                }
            }
        }

        /// <summary>
        /// Returns 100 times the MTF value at the first point with frequency at least 0.15 cycles
        /// per pixel, so 0.82 gives 82; if no point reaches it, returns 0.
        /// </summary>
        private double CalculateSharpness(PointD[] points)
        {
            int count = points.Length;
            double val = 0.0;

            for (int i = 0; i < count; i++)
            {
                if (points[i].X >= 0.15)
                {
                    val = points[i].Y;
                    break;
                }
            }

            return val * 100.0;
        }

        /// <summary>
        /// direction doubles as the status message: it keeps the prompt text, and the result is
        /// empty, unless the rectangle is non-empty and lies inside the bitmap. Its "Horizontal"
        /// value also selects the rotation in MTFFaster, so changing that label changes the
        /// calculation.
        /// </summary>
        private PointD[] CalculateMTF(ChromatixImageData image, Rect rectangle, out string direction, out double sharpeningPercent)
        {
            direction = "Please add a rectangle marker";
            sharpeningPercent = 0;

            List<PointD> points = new List<PointD>();

            if (image != null && rectangle.Width > 0 && rectangle.Height > 0)
            {
                // Rectangle coordinates are truncated to whole pixels before the bounds check.
                int left = (int)rectangle.Left;
                int right = (int)rectangle.Right;
                int top = (int)rectangle.Top;
                int bottom = (int)rectangle.Bottom;
                int width = (int)rectangle.Width;
                int height = (int)rectangle.Height;

                if (left >= 0 && right <= image.BitmapWidth && top >= 0 && bottom <= image.BitmapHeight)
                {
                    List<double> lumaPoints = new List<double>();

                    if (width > height)
                        direction = "Horizontal";
                    else
                        direction = "Vertical";

                    // Builds the luma block row-major, matching the index layout MTFFaster
                    // expects.
                    for (int i = 0; i < height; i++)
                    {
                        for (int j = 0; j < width; j++)
                        {
                            PixelData pixel = image.GetPixel(left + j, top + i, false);

                            lumaPoints.Add(DegammaLuma(pixel.Luma));
                        }
                    }

                    MTFFaster(lumaPoints.ToArray(), width, height, direction == "Horizontal", points);

                    sharpeningPercent = CalculateSharpness(points.ToArray());
                }
            }

            return points.ToArray();
        }

        /// <summary>
        /// Clears the chart and labels, then, if a rectangle marker is active, recomputes the MTF
        /// and redraws.
        /// </summary>
        private void Refresh()
        {
            if (m_loaded)
            {
                Chart.ClearLines();

                DirectionLabel.Content = "Please select a rectangle";
                SharpeningLabel.Content = "";

                if (ImageView != null && ImageView.Marker == ImageMarkerType.Rect)
                {
                    string direction;
                    double sharpeningPercent;

                    PointD[] mtf = CalculateMTF(ImageView.ImageData, ImageView.RectMarker, out direction, out sharpeningPercent);

                    DirectionLabel.Content = direction;

                    // Below 100 reports the shortfall and otherwise the excess: 82 shows
                    // "Undersharpening 18.0000%", 115 shows "Oversharpening 15.0000%", with four
                    // decimals in the current culture.
                    if (sharpeningPercent < 100)
                    {
                        double under = 100 - Math.Abs(sharpeningPercent);
                        SharpeningLabel.Content = "Undersharpening " + under.ToString("N4") + "%";
                    }
                    else
                    {
                        double over = Math.Abs(sharpeningPercent) - 100;
                        SharpeningLabel.Content = "Oversharpening " + over.ToString("N4") + "%";
                    }

                    ChartLine mtfLine = Chart.AddLine(LineType.Line, QCColor.QCBlue, QCColor.QCBlue, "MTF", MarkerType.None, 0.0);

                    List<PointD> mtfPoints = new List<PointD>();
                    // Plots up to and including the first point at 1.0 cycles per pixel or beyond.
                    foreach (PointD point in mtf)
                    {
                        mtfPoints.Add(point);
                        if (point.X >= 1.0)
                            break;
                    }

                    mtfLine.AddPoints(null, mtfPoints.ToArray(), null, null, false);

                    Chart.Refresh();
                }
            }
        }

        #endregion

        #region Event handlers

        private void ImageView_MarkersChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// ImageView must be assigned before the control loads, since it is dereferenced here; the
        /// guard keeps a repeated Loaded event from running this again.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!m_loaded)
            {
                ImageView.Marker = ImageMarkerType.Rect;

                m_loaded = true;

                Refresh();
            }
        }
        #endregion
    }
}
