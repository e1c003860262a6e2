/*
 * Decides for each JPEG found for the test whether the image shows horizontal banding, and
 * compares that with what the file name implies. ParseImageName reads the light frequency and
 * banding setting from the name into an AntibandingData, whose constructor sets the expected
 * outcome. CheckAntiBanding turns the image into a row-brightness profile, resamples it to a
 * power-of-two length, takes FFT magnitudes and returns their peaks. Analyze then judges banding
 * from the two largest peaks. Results are gathered first and written after the loop, so ERROR rows
 * come before every data row.
 */
using System;
using System.Windows;
using System.IO;
using PLDGating;
using RalnoZa;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Linq;

namespace PLDGating
{
    public class PLDAntibandingTest : PLDGatingTest
    {
        public PLDAntibandingTest() : base("Antibanding", FILE_TYPE.JPEG)
        {
        }

        override public void Analyze(MainWindow mainView, SensorData sensorData)
        {
            FileInfo[] fileArray = FindAllFiles();
            Report.Clear();
            List<string> items = new List<string>();
            items.Add(HTMLGenerator.BoldFont("Light Frequency"));
            items.Add(HTMLGenerator.BoldFont("Banding Setting"));
            items.Add(HTMLGenerator.BoldFont("File Name"));
            items.Add(HTMLGenerator.BoldFont("Image"));
            items.Add(HTMLGenerator.BoldFont("Row Sum"));
            items.Add(HTMLGenerator.BoldFont("FFT"));
            items.Add(HTMLGenerator.BoldFont("Expected"));
            items.Add(HTMLGenerator.BoldFont("Actual"));
            items.Add(HTMLGenerator.BoldFont("Result"));
            Report.Add(items);

            List<AntibandingData> antibandingDataSet = new List<AntibandingData>();
            foreach (FileInfo fileInfo in fileArray)
            {
                try
                {
                    // A name that does not yield both a frequency and a setting gives null, and
                    // the file is skipped with no report row.
                    AntibandingData antibandingData = ParseImageName(fileInfo.Name);
                    if (antibandingData != null)
                    {
                        ChromatixImage image = ChromatixImage.Load(fileInfo.FullName, null, ImageDataFormat.Bitmap, true);
                        if (image != null)
                        {
                            antibandingData.Image = image;

                            try
                            {
                                List<double> peaks = null;
                                List<double> rowSum = new List<double>();
                                List<double> fft = new List<double>();
                                peaks = CheckAntiBanding(image, rowSum, fft);

                                if (peaks != null)
                                {
                                    // Banding is reported when the largest peak is more than twice
                                    // the next: peaks 10, 3, 25 sort to 3, 10, 25, and 25 > 20
                                    // gives true. A single peak or none counts as no banding.
                                    if (peaks.Count > 1)
                                    {
                                        peaks.Sort();
                                        if (peaks[peaks.Count - 1] > 2 * peaks[peaks.Count - 2])
                                        {
                                            antibandingData.ActualPeak = true;
                                        }
                                        else
                                        {
                                            antibandingData.ActualPeak = false;
                                        }
                                    }
                                    else
                                    {
                                        antibandingData.ActualPeak = false;
                                    }
                                    antibandingData.RowSumGraph = DrawGraph(rowSum);
                                    // Bin 0 is the DC term, the mean brightness, which would dwarf
                                    // the other bars. It is dropped only from the graph, after the
                                    // peaks were found from the full list.
                                    fft.RemoveAt(0);
                                    antibandingData.FftGraph = DrawGraph(fft);

                                    if (antibandingData.ExpectPeak == antibandingData.ActualPeak)
                                    {
                                        antibandingData.Result = true;
                                    }
                                    else
                                    {
                                        antibandingData.Result = false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Every failure inside the check, including the too-small case, is
                                // rethrown with this generic message, and the outer handler turns
                                // it into an ERROR row.
                                throw new Exception("Exception while checking AntiBanding");
                            }
                        }
                        else
                        {
                            throw new Exception("Cannot load image " + fileInfo.FullName);
                        }

                        // A check that threw goes to the error row below and adds no data; with
                        // no bitmap Result stays false and the graphs are null.
                        antibandingDataSet.Add(antibandingData);
                    }
                }
                catch (Exception e)
                {
                    items = new List<string>();
                    items.Add("ERROR: " + e.Message);
                    Report.Add(items);
                }
            }

            // Every entry here has an Image, since an entry is added only after a successful load.
            foreach (AntibandingData data in antibandingDataSet)
            {
                items = new List<string>();
                // Enum names such as _50Hz print with a leading underscore, which this removes to
                // give 50Hz.
                items.Add(StripLeadingChar(data.Frequency.ToString()));
                items.Add(StripLeadingChar(data.Setting.ToString()));
                items.Add(DisplayFilename(data.Image.FilePath));
                items.Add(EmbeddedImage(data.Image));
                items.Add(EmbeddedImage(data.RowSumGraph));
                items.Add(EmbeddedImage(data.FftGraph));
                items.Add(data.ExpectPeak ? "With banding" : "No banding");
                items.Add(data.ActualPeak ? "With banding" : "No banding");
                items.Add(data.Result ? HTMLGenerator.PrintPass() : HTMLGenerator.PrintFail());
                Report.Add(items);
            }
        }

        string StripLeadingChar(string text)
        {
            return text.TrimStart('_');
        }

        List<double> CheckAntiBanding(ChromatixImage pImage, List<double> rowSum, List<double> fft)
        {
            // Without a bitmap the method returns null and fills neither list.
            BitmapSource bmpSource = pImage.First.Bitmap;

            if (bmpSource != null)
            {
                int width = bmpSource.PixelWidth;
                int height = bmpSource.PixelHeight;
                int stride = pImage.First.BitmapStride;

                // Get image data
                ushort[] bitmap = GetBitmap(pImage, width, height);

                // Covert to grascale
                double[] g = new double[height];
                double[,] temp = new double[width, height];
                ushort[] grascale = new ushort[width * height];
                // Must equal the row size GetBitmap uses: three entries per pixel plus width % 4,
                // so width 10 gives 30 + 2 = 32 entries per row.
                int rowSizeRGB = 3 * width + (width % 4);
                int idx = 0;
                double G;
                int pos;
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        pos = j * 3 + rowSizeRGB * i;
                        // bitmap[pos] holds channel 2, pos+1 channel 1 and pos+2 channel 0 (see
                        // GetBitmap), so channel 0 gets the 0.2989 weight of the usual luma
                        // formula. The ushort cast truncates the fraction.
                        G = 0.2989 * bitmap[pos + 2] + 0.587 * bitmap[pos + 1] + 0.114 * bitmap[pos];
                        temp[j, i] = G;
                        grascale[idx++] = (ushort)G;
                    }
                }

                // A 3x3 median removes isolated pixel noise before rows are averaged.
                ushort[] imageData = MedianFilter(grascale, width, height, 3);

                for (int i = 0; i < height; ++i)
                {
                    uint sumValue = 0;
                    uint count = 0;
                    // Only the middle 80% of columns is averaged. Width 100 uses columns 10
                    // through 89, 80 values.
                    for (int j = ((int)(width * 0.1)); j < ((int)(width * 0.9)); ++j)
                    {
                        sumValue += imageData[i * width + j];
                        ++count;
                    }

                    // The division is integer, so each row mean is truncated. GetBitmap stored
                    // rows bottom-up and this index flips them back, so g[k] is the mean of source
                    // row k.
                    g[height - 1 - i] = sumValue / count;
                }

                double per = 0.005;
                // Keeps every len-th row, with len 0.5% of the height and at least 1. Height 1000
                // gives len 5 and 200 samples, and any height under 400 keeps every row.
                int len = Math.Max(1, (int)(g.Length * per));
                List<double> sg = new List<double>();

                for (int i = 0; i < g.Length; i += len)
                {
                    sg.Add(g[i]);
                }

                // At least 16 samples are needed, so with len 1 an image of 15 rows or fewer is
                // rejected.
                if (sg.Count <= 15)
                {
                    throw new Exception("Antibanding: Image too small.");
                }

                // Linear interpolate
                int fftWidth = (int)Math.Ceiling(Math.Log((double)sg.Count) / Math.Log(2));
                fftWidth = (int)Math.Pow(2, fftWidth);
                double[] sgfft = new double[fftWidth];
                // Stretches the samples so the first and last points line up with the ends. 200
                // samples over 256 points step 199 / 255, about 0.78 samples per point.
                double step = (double)(sg.Count - 1) / (fftWidth - 1);
                for (int i = 0; i < fftWidth; ++i)
                {
                    sgfft[i] = LinearInterpolate(i * step, sg.ToArray(), sg.Count);
                }
                // The caller graphs this resampled profile, not the raw row means.
                rowSum.AddRange(sgfft);

                // four1 works on a 1-based array of interleaved real and imaginary parts, so index
                // 0 is unused and 2n + 1 entries are needed. The imaginary parts stay zero for
                // this real signal.
                double[] data = new double[2 * fftWidth + 1];
                for (int i = 0; i < sgfft.Length; ++i)
                {
                    data[2 * i + 1] = sgfft[i];
                    data[2 * i + 2] = 0;
                }

                // Forward transform in place. fftWidth is a power of two, which four1 requires.
                four1(data, (ulong)fftWidth, 1);

                // Each step reads one complex bin, with the real part at i and the imaginary part
                // at i + 1. The bound counts array indices, so for 256 points i runs 1 to 127 and
                // keeps bins 0 to 63, starting with DC.
                for (int i = 1; i <= fftWidth / 2; i += 2)
                {
                    double square = data[i] * data[i];
                    double square2 = data[i + 1] * data[i + 1];
                    fft.Add(Math.Sqrt(square + square2));
                }

                List<double> locs = new List<double>();
                // Peak heights are returned and their indices go into locs.
                List<double> peaks = FindPeaks(fft.ToArray(), locs);

                return peaks;
            }

            return null;
        }

        /// <summary>
        /// Builds an array with three entries per pixel, holding channels 2, 1 and 0 in that order.
        /// Output row y is read from source row height - 1 - y. Each row is then padded with its
        /// last channel 0 value until the index is a multiple of four.
        /// </summary>
        ushort[] GetBitmap(ChromatixImage pImage, int nWidth, int nHeight)
        {
            ushort[] bgr = null;
            try
            {
                ushort[] dataGB = pImage.First.Ch2Data;
                ushort[] dataR = pImage.First.Ch1Data;
                ushort[] dataB = pImage.First.Ch0Data;

                ulong rowSize = (ulong)(3 * nWidth + (nWidth % 4));

                bgr = new ushort[(ulong)(nHeight * (long)rowSize)];

                for (uint y = 0; y < nHeight; y++)      // row
                {
                    ushort blueValue = 0;
                    uint x = 0;
                    for (; x < nWidth * 3; x += 3) // x by col
                    {
                        bgr[y * rowSize + x + 0] = dataGB[(nHeight - (long)y - 1) * (nWidth) + x / 3];
                        bgr[y * rowSize + x + 1] = dataR[(nHeight - (long)y - 1) * (nWidth) + x / 3];
                        bgr[y * rowSize + x + 2] = blueValue = dataB[(nHeight - (long)y - 1) * (nWidth) + x / 3];
                    }

                    while (x % 4 != 0)
                    {
                        ulong offset = y * rowSize + x;
                        if (offset < (ulong)(nHeight * (long)rowSize))
                        {
                            bgr[offset] = blueValue;
                            x++;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                new Exception("Error GetBitmap");
            }

            return bgr;
        }

        /// <summary>
        /// A fall adds the value just before it unless the previous non-flat step was also a fall.
        /// A fall at index 1 is never taken, so index 0, the DC bin here, never counts. For 5, 1,
        /// 4, 4, 2, 6, 3 the peaks are 4 and 6.
        /// </summary>
        private List<double> FindPeaks(double[] input, List<double> locs)
        {
            bool state = false;
            List<double> peaks = new List<double>();
            for (int i = 1; i < input.Length; ++i)
            {
                if (input[i] - input[i - 1] < 0)
                {
                    if (state == false)
                    {
                        state = true; 
                        if (i != 1)
                        {
                            peaks.Add(input[i - 1]);
                            locs.Add(i - 1);
                        }
                    }
                }
                else if (input[i] - input[i - 1] > 0)
                {
                    state = false;
                }
            }

            return peaks;
        }

        private void swap(double[] data, ulong i, ulong j)
        {
            double temp = data[i];
            data[i] = data[j];
            data[j] = temp;
        }

        /// <summary>
        /// In-place radix-2 FFT of nn complex values stored 1-based and interleaved in aData,
        /// unscaled, with isign setting the sign of the exponent. The first loop moves the pairs
        /// into bit-reversed order. The second merges them in butterflies of doubling size.
        /// </summary>
        private void four1(double[] aData, ulong nn, int isign)
        {
            ulong n;
            ulong nn2 = (nn << 1);
            ulong i = 1;
            for (n = 1; n < nn2; n += 2)
            {
                ulong m;
                if (i > n)
                {
                    swap(aData, i, n);
                    swap(aData, i + 1, n + 1);
                }
                m = nn2 >> 1;
                while (m >= 2 && i > m)
                {
                    i -= m;
                    m >>= 1;
                }
                i += m;
            }

            ulong istep;
            ulong ii, jj;
            ulong mmax = 2;
            while (nn2 > mmax)
            {
                double wr, wi, wpr, wpi;
                istep = mmax << 1;
                // 6.283185307179586 is 2π, so theta is ±2π over mmax, the length in complex values
                // of the transforms now being formed.
                double theta = isign * (6.283185307179586 / mmax);
                double wtemp = Math.Sin(0.5 * theta);
                wpr = -2.0 * wtemp * wtemp;
                wpi = Math.Sin(theta);
                wr = 1.0;
                wi = 0.0;
                for (ii = 1; ii < mmax; ii += 2)
                {
                    double tempr, tempi;
                    for (jj = ii; jj <= nn2; jj += istep)
                    {
                        i = jj + mmax;
                        tempr = wr * aData[i] - wi * aData[i + 1];
                        tempi = wr * aData[i + 1] + wi * aData[i];
                        aData[i] = aData[jj] - tempr;
                        aData[i + 1] = aData[jj + 1] - tempi;
                        aData[jj] += tempr;
                        aData[jj + 1] += tempi;
                    }
                    // Steps the twiddle (wr, wi) by theta as w + w·(wpr + i·wpi), where wpr = -2
                    // sin²(θ/2) and wpi = sin θ, instead of calling sin and cos each time. wtemp
                    // keeps the old wr.
                    wr = (wtemp = wr) * wpr - wi * wpi + wr;
                    wi = wi * wpr + wtemp * wpi + wi;
                }
                mmax = istep;
            }
        }

        // use linear interpolation to transform the rowsum to equal length
        private double LinearInterpolate(double x, double[] a, int n)
        {
            // Positions outside 0..n-1 clamp to the end values. Otherwise x = 2.3 gives a[2] + 0.3
            // · (a[3] - a[2]).
            if (x <= 0) return a[0];
            if (x >= n - 1) return a[n - 1];

            int xx = (int)x;
            return a[xx] + ((x - xx) * (a[xx + 1] - a[xx]));
        }
               
        /// <summary>
        /// Replaces each pixel with the median of the filter × filter window around it. Returns
        /// null for empty input or a zero size.
        /// </summary>
        private ushort[] MedianFilter(ushort[] image, int width, int height, int filter) 
        {
            if (width == 0 || height == 0 || filter == 0 || image == null || image.Length == 0) 
            {
                return null;
            }
        
            int dx = filter;
            int dy = filter;
            ushort[] tab = new ushort[dx * dy];

            ushort[] result = new ushort[width * height];
            int x, y;
            int i, j, k;

            for (y = 0; y < height; ++y)
            {
                for (x = 0; x < width; ++x)
                {
                    k = 0;

                    for (j = 0; j < dy; ++j)
                    {
                        for (i = 0; i < dx; ++i)
                        {
                            // Indices wrap, so at x = 0 the window takes its left column from x =
                            // width - 1, and the rows wrap the same way.
                            int ii = (x - dx / 2 + i + width) % width;
                            int jj = (y - dy / 2 + j + height) % height;
                            tab[k] = image[jj * width + ii];
                            ++k;
                        }
                    }

                    Array.Sort(tab);
                    // After sorting, the middle element is the median: index 4 of 9 for 3x3.
                    result[y * width + x] = tab[dx * dy / 2];
                }
            }

            return result;
        }

        /// <summary>
        /// Splits the name at every '_' and '-', reading the frequency from the first part and the
        /// setting from the second, so '60hz_auto.jpg' gives 60Hz and Auto. Returns null when
        /// either part is not recognised.
        /// </summary>
        private AntibandingData ParseImageName(string name)
        {
            AntibandingData antibandingData = null;
            string[] frequencySetting = name.Split('_', '-');

            if (frequencySetting.Count() < 2)
            {
                new Exception("Cannot find string that is seperate by \"_\" or \"-\"");
            }
            else
            {
                LightFrequency frequency = ParseLightFrequency(frequencySetting[0]);
                BandingSetting setting = ParseBandingSetting(frequencySetting[1]);
                if (frequency != LightFrequency.None && setting != BandingSetting.None)
                {
                    antibandingData = new AntibandingData(frequency, setting);
                }
                else
                {
                    new Exception("Cannot parse string with expected light frequnency or banding setting");
                }

            }

            return antibandingData;
        }

        private LightFrequency ParseLightFrequency(string frequency)
        {
            var lightFrequency = LightFrequency.None;
            string frequencyString = frequency.ToLower();
            // This is a substring check with 50 tried first, so a part containing both 50 and 60
            // reads as 50Hz.
            if (frequencyString.Contains("50"))
            {
                lightFrequency = LightFrequency._50Hz;
            }
            else if (frequencyString.Contains("60"))
            {
                lightFrequency = LightFrequency._60Hz;
            }

            return lightFrequency;
        }

        private BandingSetting ParseBandingSetting(string setting)
        {
            var bandingSeting = BandingSetting.None;
            string settingString = setting.ToLower();
            // Checks run in the order 50, 60, off, auto and the first match wins, so 'auto50'
            // gives 50Hz.
            if (settingString.Contains("50"))
            {
                bandingSeting = BandingSetting._50Hz;
            }
            else if (settingString.Contains("60"))
            {
                bandingSeting = BandingSetting._60Hz;
            }
            else if (settingString.Contains("off"))
            {
                bandingSeting = BandingSetting.Off;
            }
            else if (settingString.Contains("auto"))
            {
                bandingSeting = BandingSetting.Auto;
            }

            return bandingSeting;
        }

        /// <summary>
        /// Builds a 300 x 200 bar chart of the values, converted to float, with the x axis starting
        /// at zero.
        /// </summary>
        private ChartControl DrawGraph(List<double> data)
        {
            var chart = new ChartControl();
            chart.ClearLines();
            var chartLine = chart.AddLine(LineType.Bar, QCColor.Black, QCColor.Black, "", MarkerType.None, 0.5, null, false);
            float[] floatArray = Array.ConvertAll(data.ToArray(), x => (float)x);
            chartLine.AddPoints("", floatArray, "", "", false, true);
            chart.Chart.Height = 200;
            chart.Chart.Width = 300;
            chart.XMin = 0;
            chart.Zoom100();

            return chart;
        }
    }

    /// <summary>
    /// Holds one image's parsed name, image, graphs and outcome. The constructor derives
    /// ExpectPeak, and the rest stays false or null until Analyze sets it.
    /// </summary>
    public class AntibandingData
    {
        LightFrequency m_lightFrequency;
        BandingSetting m_bandingSetting;
        ChromatixImage m_image;
        bool m_expectPeak;
        bool m_actualPeak;
        bool m_result;
        ChartControl m_rowSumGraph;
        ChartControl m_fftGraph;

        public AntibandingData(LightFrequency frequency, BandingSetting setting)
        {
            m_lightFrequency = frequency;
            m_bandingSetting = setting;
            m_image = null;
            m_actualPeak = false;
            m_result = false;
            m_expectPeak = true;
            // No banding is expected when the setting is Auto or matches the light. Off, or a
            // mismatch such as 50Hz light with a 60Hz setting, expects banding.
            if (m_bandingSetting == BandingSetting.Auto
                || (m_lightFrequency == LightFrequency._50Hz && m_bandingSetting == BandingSetting._50Hz)
                || (m_lightFrequency == LightFrequency._60Hz && m_bandingSetting == BandingSetting._60Hz))
            {
                m_expectPeak = false;
            }
        }

        public LightFrequency Frequency { get { return m_lightFrequency; } set { m_lightFrequency = value; } }
        public BandingSetting Setting { get { return m_bandingSetting; } set { m_bandingSetting = value; } }
        public ChromatixImage Image { get { return m_image; } set { m_image = value; } }
        public bool ExpectPeak { get { return m_expectPeak; } set { m_expectPeak = value; } }
        public bool ActualPeak { get { return m_actualPeak; } set { m_actualPeak = value; } }
        public bool Result { get { return m_result; } set { m_result = value; } }
        public ChartControl RowSumGraph { get { return m_rowSumGraph; } set { m_rowSumGraph = value; } }
        public ChartControl FftGraph { get { return m_fftGraph; } set { m_fftGraph = value; } }
    }
}
