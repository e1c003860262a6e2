/*
 * Runs three camera-tuning checks over image files grouped by test name: black level against an
 * expected 16, preview-versus-snapshot brightness and colour ratios, and horizontal banding
 * detection. PrepRun stores sensor data, the file dictionary and the window, and each Run method
 * reads its own list, loads images with ChromatixImage.Load, computes metrics and appends an HTML
 * table to m_MainOutputHtml. The window then receives the whole accumulated HTML, so earlier
 * results stay until ClearResult. Banding detection turns each image into luma, median-filters it,
 * averages rows, resamples to a power of two, applies an FFT and compares its two largest peaks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalnoZa;
using System.Windows.Media.Imaging;

namespace PLDGating
{
    class PLDController : IPLDGating
    {
        #region private member

        /// <summary>
        /// Maps a test name (BLACKLEVEL, BRIGHTNESS, ANTIBANDING) to the file paths chosen for it;
        /// each Run method checks ContainsKey before indexing, so a missing key reads as no images
        /// chosen.
        /// </summary>
        private Dictionary<String, List<String>> m_DictFiles;
        /// <summary>
        /// Percentage of each image dimension used by the brightness check;
        /// CalculateBrigtnessValues clamps it to 1..100 in place, and PrintBrightnessResult prints
        /// it under the table.
        /// </summary>
        private int m_percentAnalyze = 100;
        /// <summary>
        /// Collects every result table produced since the last ClearResult; each Run method appends
        /// to it and shows the full string, not just its own table.
        /// </summary>
        private string m_MainOutputHtml = "";
        private SensorData m_SnapShotSensorData = null;
        private SensorData m_PreviewSensorData = null;
        /// <summary>
        /// Receives messages and rendered HTML; every Run method dereferences it, so PrepRun must
        /// have been called since construction or since the last Close.
        /// </summary>
        private MainWindow m_MainView = null;

        #endregion

        #region static variables
        public const string BLACKLEVEL = "Blacklevel";
        public const string ANTIBANDING = "Antibanding";
        public const string BRIGHTNESS = "Brightness";
        public const string RAW = ".raw";
        public const string TXT = ".txt";
        public const string JPG = ".jpg";
        public const string YUV = ".yuv";

        /// <summary>
        /// Expected black level; RunBlackLevel prints it as the expected value and measures the
        /// percentage difference against it.
        /// </summary>
        public const int THRESHOLD = 16;
        /// <summary>
        /// Byte positions of red and green inside one pixel, as read by the brightness and banding
        /// loops; blue is read at the pixel's own offset, so pixels are read in blue, green, red
        /// byte order.
        /// </summary>
        public const int R_OFFSET = 2;
        public const int G_OFFSET = 1;
        public const int B_OFFSET = 0;
        /// <summary>
        /// Decimal places passed to Math.Round for every value in the brightness table.
        /// </summary>
        public const int SUMMARY_PRECISION = 2;

        #endregion

        #region public methods

        /// <summary>
        /// Only the accumulated HTML is reset; sensor data, files and window stay until Close.
        /// </summary>
        public void ClearResult()
        {
            m_MainOutputHtml = "";
        }

        /// <summary>
        /// close 
        /// </summary>
        public void Close()
        {

            // After this, PrepRun is needed again before any Run call, since every Run method
            // dereferences m_DictFiles and m_MainView.
            m_SnapShotSensorData = null;
            m_PreviewSensorData = null;
            m_DictFiles = null;
            m_MainView = null;

        }

        // controller entry point

        public void PrepRun(SensorData snapShotSensorData, SensorData previewSensorData, Dictionary<String, List<String>> dictFiles, MainWindow mainView)
        {

            // Only stores references; no file is loaded until a Run method is called.
            m_SnapShotSensorData = snapShotSensorData;
            m_PreviewSensorData = previewSensorData;
            m_DictFiles = dictFiles;
            m_MainView = mainView;
        }

        // Black level Processing entry
        // to check if image black level after enabling blacklevel algorithm. for each raw, group by filename firstly and sort raw by name, predefine condition for false and return.
        public void RunBlackLevel()
        {

            //iniit
            List<string> files = null;
            // A missing key leaves files null, reported as no image chosen; an empty list instead
            // yields a table holding only its header row.
            if (m_DictFiles.ContainsKey(BLACKLEVEL))
            {
                files = m_DictFiles[BLACKLEVEL];
            }

            if (files == null)
            {
                m_MainView.ShowMessage("No image is chosen");
                return;
            }

            //begin

            string html = "<br><u><b><font size=\"4\"><a name=\"BL\">Black Level Results</a></font></b></u><table border=\"2\"><tr><th>File Name</th><th>Expected Black Level</th><th>Calculated Black Level</th><th>Percent Difference from Expected</th><th>Result</th></tr>";
            // loop to handle each black level raw
            foreach (String fileName in files)
            {

                // Defaults record FAIL with 0, so unless a positive black level is measured the
                // row stays FAIL, including an image whose mean is 0.
                double blacklevel = 0;
                int diff = 0;
                string pass_fail = "<font color=\"red\">FAIL</font>";

                // Load runs before the try block, so only exceptions raised while parsing become
                // an ERROR row.
                ChromatixImage image = ChromatixImage.Load(fileName, m_SnapShotSensorData, ImageDataFormat.QC_CHROMATIX_BLACK_LEVEL, false);

                try
                {

                    blacklevel = ParseBlackLevelImage(image);

                    if (blacklevel > 0)
                    {
                        // Percentage of the measured value by which it exceeds 16, truncated
                        // toward zero: 17 gives 100*1/17 = 5.88, so 5 and PASS; 20 gives 100*4/20
                        // = 20 and FAIL. Any value below 16 gives a negative difference and
                        // passes.
                        diff = (int)(100 * (blacklevel - THRESHOLD) / blacklevel);
                        if (diff < 11) // some part the blacklevel is diff, set this as varient to avoid false positive often
                            pass_fail = "<font color=\"green\">PASS</font>";
                    }
                }
                catch (Exception ex)
                {
                    // The row still prints 0 for the calculated level and the difference, since
                    // neither was assigned before the exception.
                    pass_fail = "<font color=\"red\">ERROR: " + ex.Message + "</font>";
                }

                // Only the file name, without its directory, is shown; cells follow the header
                // order of name, expected, calculated, difference and result.
                html += "<tr><td>" + Path.GetFileName(fileName) + "</td><td>" + THRESHOLD + "</td><td>" + blacklevel + "</td><td>" + diff + "</td><td>" + pass_fail + "</td></tr>";
            }
            html += "</table>";
            m_MainOutputHtml+=html;

            // Shows every table accumulated so far, including those from earlier runs.
            m_MainView.ShowResult(m_MainOutputHtml);

        }

        /// <summary>
        /// Returns the mean of the first channel buffer over the cropped width × height area, after
        /// shifting each sample right by two bits; throws when that buffer is null.
        /// </summary>
        private double ParseBlackLevelImage(ChromatixImage pImage)
        {
            double blacklevel = 0;

            ChromatixImageData firstData = pImage.GetFirstChromatixImageData();
            ushort[] pixelBuffer = firstData.Ch0Data;     // Assumption: R, Gr, Gb and B pixels have the same black level values since the platform doesn't use R/G/B offset black level schemes anymore
            int width = firstData.ChannelCropWidth;
            int height = firstData.ChannelCropHeight;

            if (pixelBuffer != null)
            {
                // Sums the first width × height samples; their order does not matter for the mean.
                for (int i = 0; i < height * width; i++)
                {
                    //blacklevel pixel is 16bit, need to transfer it to 12bit
                    ushort temp12Bit = (ushort)(pixelBuffer[i] >> 2);
                    // A sample of 400 contributes 100, since the shift divides by four and drops
                    // the remainder.
                    blacklevel += temp12Bit;
                }
                // Dividing by height and then width gives the per-pixel mean, e.g. a sum of 64000
                // over 40 × 100 samples is 16.
                blacklevel /= height;
                blacklevel /= width;
            }
            else
            {
                // RunBlackLevel catches this and prints its message in the result column.
                throw new Exception("Blacklevel image data empty.");
            }

            return blacklevel;
        }

        // for each raw brt snapshot & preview, open file filename to Image, 8 bit R G B array, parse reg array to get summary reg array.
        public void RunBrightness()
        {

            //init
            List<String> files = null;
            if (m_DictFiles.ContainsKey(BRIGHTNESS))
            {
                files = m_DictFiles[BRIGHTNESS];
            }

            if (files == null)
            {
                m_MainView.ShowMessage("No image is chosen");
            }

            // begin brightness algorithm
            else
            {

                // Only the last preview and the last snapshot computed from the list are kept;
                // both must be non-null for a table to be produced.
                double[] prevResults = null;
                double[] snapResults = null;
                foreach (String fileName in files)
                {
                    // The name is lower-cased here, so the "prev" and "snap" tests below ignore
                    // case; only the file name is examined, not its folder.
                    String lower = Path.GetFileName(fileName).ToLower();
                    String suffix = Path.GetExtension(lower).ToLower();

                    // Loaded without sensor data and with the final flag set, unlike the black
                    // level and banding loads.
                    ChromatixImage image = 
                        ChromatixImage.Load(fileName, null, ImageDataFormat.QC_CHROMATIX_BLACK_LEVEL, true);
        
                    // Any exception while computing is swallowed, leaving that slot at its
                    // previous value, which may still be null.
                    try
                    {
                        // A name containing both words counts as preview because this test comes
                        // first; a name with neither is skipped.
                        if (lower.ToLower().Contains("prev"))       // preview
                        {
                             //P0E0_1_1_2689_2925_preview.yuv
                            prevResults = CalculateBrigtnessValues(image);
                        }
                        else if (lower.ToLower().Contains("snap"))   // snapshot
                        {
                             //P0E0_1_1_2688_2924_snapshot.yuv
                            snapResults = CalculateBrigtnessValues(image);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // A missing or failed preview or snapshot yields only a message and adds nothing
                // to the accumulated HTML.
                if (prevResults != null && snapResults != null)
                {
                    PrintBrightnessResult(prevResults, snapResults);
                    m_MainView.ShowResult(m_MainOutputHtml);
                }
                else
                    m_MainView.ShowMessage("Both preview and snapshot images are necessary");
            }
        }

        /// <summary>
        /// Compares snapshot to preview metric by metric as a percentage of the preview value and
        /// appends one row under a two-level header to m_MainOutputHtml; the caller shows it.
        /// </summary>
        private void PrintBrightnessResult(double[] prevResults, double[] snapResults)
        {

            // Index order matches the array built at the end of CalculateBrigtnessValues: R/G
            // ratio, B/G ratio, mean luma, mean green.
            double prevRGRatio = prevResults[0];
            double prevBGRatio = prevResults[1];
            double prevLumaAverage = prevResults[2];
            double prevGreenAverage = prevResults[3];
            double snapRGRatio = snapResults[0];
            double snapBGRatio = snapResults[1];
            double snapLumaAverage = snapResults[2];
            double snapGreenAverage = snapResults[3];

            double percentLuma = 0;
            double percentGreen = 0;
            double percentRGRatio = 0;
            double percentBGRatio = 0;

            // Allowed drop from preview to snapshot, in percent.
            const short threshold = 5;
            bool divZero = false;
            String pass_fail_luma = "<font color=\"green\">PASS</font>";
            String pass_fail_green = "<font color=\"green\">PASS</font>";
            String pass_fail_rg_ratio = "<font color=\"green\">PASS</font>";
            String pass_fail_bg_ratio = "<font color=\"green\">PASS</font>";
            String result = "";
            String error_msg = "";
            
            // A zero in any preview value would divide by zero below, so all four results become
            // ERROR and the percentages stay 0.
            if (prevLumaAverage == 0 || prevGreenAverage == 0 || prevRGRatio == 0 || prevBGRatio == 0)
            {
                error_msg = "Brightness can not divide by zero";
                divZero = true;
            }
            else
            {
                // Positive means the snapshot is lower than the preview: luma 120 in preview and
                // 110 in snapshot gives 100*10/120 = 8.33.
                percentLuma = 100 * (prevLumaAverage - snapLumaAverage) / prevLumaAverage;
                percentGreen = 100 * (prevGreenAverage - snapGreenAverage) / prevGreenAverage;

                percentRGRatio = 100 * (prevRGRatio - snapRGRatio) / prevRGRatio;
                percentBGRatio = 100 * (prevBGRatio - snapBGRatio) / prevBGRatio;

            }

            if (!divZero)
            {
                // Only drops beyond 5 percent fail, so 8.33 fails, while a snapshot higher than
                // the preview gives a negative percentage and passes.
                if (percentLuma > threshold)
                    pass_fail_luma = "<font color=\"red\">FAIL</font>";
                if (percentGreen > threshold)
                    pass_fail_green = "<font color=\"red\">FAIL</font>";
                if (percentRGRatio > threshold)
                    pass_fail_rg_ratio = "<font color=\"red\">FAIL</font>";
                if (percentBGRatio > threshold)
                    pass_fail_bg_ratio = "<font color=\"red\">FAIL</font>";
            }
            else
            {
                // The error text appears once, in the last result column; the other three show a
                // bare ERROR.
                pass_fail_bg_ratio = "<font color=\"red\">ERROR : " + error_msg + "</font>";
                pass_fail_rg_ratio = "<font color=\"red\">ERROR</font>";
                pass_fail_luma = "<font color=\"red\">ERROR</font>";
                pass_fail_green = "<font color=\"red\">ERROR</font>";
            }


            // The first cell is empty to sit under the blank header column; the 16 value cells
            // follow preview, snapshot, difference and result, each as luma, G, R/G and B/G.
            result += "<tr>"
                + "<td>" + "</td>"
                + "<td>" + Math.Round(prevLumaAverage, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(prevGreenAverage, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(prevRGRatio, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(prevBGRatio, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(snapLumaAverage, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(snapGreenAverage, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(snapRGRatio, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(snapBGRatio, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(percentLuma, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(percentGreen, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(percentRGRatio, SUMMARY_PRECISION) + "</td>"
                + "<td>" + Math.Round(percentBGRatio, SUMMARY_PRECISION) + "</td>"
                + "<td>" + pass_fail_luma + "</td>"
                + "<td>" + pass_fail_green + "</td>"
                + "<td>" + pass_fail_rg_ratio + "</td>"
                + "<td>" + pass_fail_bg_ratio + "</td>"
                + "</tr>";

            String html =
                "<br><u><b><font size=\"4\"><a name=\"BL\">Brightness Results</a></font></b></u>";

            html += "<table border=\"2\"><tr><th colspan=\"1\"></th><th colspan=\"4\">Preview</th><th colspan=\"4\">Snapshot</th><th colspan=\"4\">Percentage Difference</th><th colspan=\"4\">Result</th></tr>";

            // Doubling twice gives four copies of the four labels, 16 cells, one under each
            // grouped header column.
            String tmp = "<td><b>Luma</b></td><td><b>G</b></td><td><b>R/G</b></td><td><b>B/G</b></td>";

            for (int i = 0; i < 2; ++i )
                tmp += tmp;

            html += "<tr><td></td>" + tmp + "</tr>";

            // The header is placed before the row here; the percent analysed line is added after
            // the closing table tag.
            result = html + result + "</table>";

            result += ("<b>Percent Analyzed: </b>" + m_percentAnalyze + "<br>");

            m_MainOutputHtml += result;


        }

        /// <summary>
        /// Returns { R/G ratio, B/G ratio, mean luma, mean green } for the analysed region of the
        /// image's first bitmap; throws when the image or bitmap is missing or when green or the
        /// area is zero.
        /// </summary>
        private double[] CalculateBrigtnessValues(ChromatixImage pImage)
        {
            double prevLumaAverage = 0;
            double prevGreenAverage = 0;
            double prevRGRatio = 0;
            double prevBGRatio = 0;

            if (pImage != null)
            {
                BitmapSource src = pImage.First.Bitmap;

                if (src != null)
                {

                    int width = src.PixelWidth;
                    int height = src.PixelHeight;
                    // Stride is width times bytes per pixel rounded up, with no row padding, and
                    // CopyPixels fills the buffer with rows packed at that length.
                    int stride = width * ((src.Format.BitsPerPixel + 7) / 8);
                    byte[] bits = new byte[height * stride];

                    src.CopyPixels(bits, stride, 0);

                    double redSum = 0;
                    double greenSum = 0;
                    double blueSum = 0;

                    // Clamping writes back to the field, so the corrected value is used by later
                    // calls and by the printed percentage.
                    if (m_percentAnalyze <= 0)
                        m_percentAnalyze = 1;  //start from 1, or the analysis will not be right.
                    else if (m_percentAnalyze > 100)
                        m_percentAnalyze = 100;

                    // Truncated toward zero: at 80 percent a 100-row image gives analyzeHeight 80.
                    int analyzeHeight = (int)(height * (m_percentAnalyze / 100.0));
                    int analyzeWidth = (int)(width * (m_percentAnalyze / 100.0));
                    // The loops run from this start up to analyzeHeight, so at 80 percent rows 20
                    // to 79 form a centred band of 60 rows, and at 100 percent every row and
                    // column is used; at 50 percent or less no pixel is visited, greenSum stays 0
                    // and the method throws.
                    int avoidPixelHeightStart = height - analyzeHeight;
                    int avoidpixelWidthStart = width - analyzeWidth;
                    int rowStride = stride;

                    for (int y = avoidPixelHeightStart; y < analyzeHeight; ++y)
                    {
                        for (int x = avoidpixelWidthStart; x < analyzeWidth; ++x)
                        {
                            // Byte offset of the pixel: column times bytes per pixel plus row
                            // times stride; the channel offsets are added to it.
                            int index = (x * ((src.Format.BitsPerPixel + 7) / 8)) + (rowStride * y);

                            redSum += bits[index + R_OFFSET];
                            greenSum += bits[index + G_OFFSET];
                            blueSum += bits[index];
                        }
                    }

                    // Equals the number of pixels the loops visited, 60 × 60 = 3600 for an 80
                    // percent crop of 100 × 100.
                    UInt64 area = (UInt64)((analyzeHeight - avoidPixelHeightStart) * (analyzeWidth - avoidpixelWidthStart));

                    if (greenSum == 0 || area == 0)
                        throw new Exception("G or size is zero value");

                    // Ratios of channel sums equal ratios of channel means: red 150000 against
                    // green 200000 gives 0.75.
                    prevRGRatio = (redSum / greenSum);
                    prevBGRatio = (blueSum / greenSum);
                    // Weights 0.299, 0.587 and 0.114 give a weighted luma sum, divided by the area
                    // into a per-pixel average between 0 and 255.
                    prevLumaAverage = (((0.299 * redSum) + (0.587 * greenSum) + (0.114 * blueSum)) / area);
                    prevGreenAverage = (greenSum / area);

                }
                else
                    throw new Exception("Can't load the image");
            }
            else
                throw new Exception("Brightness chromatix image is null");

            double[] retVal = { prevRGRatio, prevBGRatio, prevLumaAverage, prevGreenAverage };

            return retVal;
        }

        /// <summary>
        /// Decides from the path below the Antibanding folder whether bands are expected, comparing
        /// its first two segments: "\60Hz\Off\a.raw" gives true, "\50Hz\Auto\a.raw" false,
        /// "\50Hz\60Hz\a.raw" true and "\60Hz\60Hz\a.raw" false.
        /// </summary>
        private bool IsBandsFromFoldername(string foldername)
        {
            if (foldername == null || foldername.Equals(""))
                return false;

            // separate strings into a list
            char[] WILDCARD = { '\\' };

            // Splitting on backslash and dropping empty entries makes a leading separator
            // harmless; fewer than two segments return false.
            string[] temp = foldername.Split(WILDCARD, StringSplitOptions.RemoveEmptyEntries);
            if (temp.Length < 2)
                return false;
            else
            {
                temp[0] = temp[0].Trim().ToLower();
                temp[1] = temp[1].Trim().ToLower();

                // Off or Auto in the second segment decides the result before the segments are
                // compared.
                if (temp[1].Contains("off"))
                    return true;
                else if (temp[1].Contains("auto"))
                    return false;

                // Compared after trimming and lower-casing, so "60Hz" and "60hz " count as equal.
                if (temp[0].Equals(temp[1]))
                    return false;
                else
                    return true;
            }
        }

        // for each image manufactured bands , handle it in function checkAntiBanding
        public void RunAntiBanding()
        {

            //init
            String html = "";
            const String JPG_PATH = "\\Report_html_files\\AB_Images";
            List<string> files = null;
            if (m_DictFiles.ContainsKey(ANTIBANDING))
            {
                files = m_DictFiles[ANTIBANDING];
            }

            //begin

            if (files == null)
            {
                m_MainView.ShowMessage("No image is chosen");
            }
            else
            {
                foreach (String fileName in files)
                {

                    // Finds the first occurrence of "Antibanding" in the full path; everything
                    // after it becomes subFolder, which also fills the Light Frequency column.
                    int index = fileName.IndexOf(ANTIBANDING);
                    const String DELIM = ANTIBANDING;

                    String subFolder = fileName.Remove(0, index + DELIM.Length);
                    // Expected outcome for this image, compared later with what the FFT finds.
                    bool hasManufacturedBands = IsBandsFromFoldername(subFolder);

                    // Defaults describe a failed check; each is replaced on every path below once
                    // the image has loaded.
                    String calculatedBands = "<font color=\"red\">Algorithm Failed</font>";
                    String pass_fail = "<font color=\"red\">FAIL</font>";
                    String pre_jpg = "";
                    String post_jpg = "";
                    bool hasCalculatedBands = false;

                    // Filled by CheckAntiBanding with the resampled row averages and the FFT
                    // magnitudes.
                    List<double> rowSum = new List<double>();
                    List<double> fft = new List<double>();

                    // Loaded with the snapshot sensor data in the same format as the black level
                    // images.
                    ChromatixImage image = ChromatixImage.Load(fileName, m_SnapShotSensorData, ImageDataFormat.QC_CHROMATIX_BLACK_LEVEL, false);

                    // A failed load builds no row, so this image appears only in a message.
                    if (image == null)
                    {
                        m_MainView.ShowMessage("Error while opening the image of " + fileName);
                        continue;
                    }

                    List<double> peaks = null;
                    String sException = "";

                    // Any exception leaves peaks null, reported as ERROR below.
                    try
                    {
                        // detect algorithm pass or fail 
                        peaks = CheckAntiBanding(image, rowSum, fft);
                    }
                    catch (Exception)
                    {
                        sException = "Exception while checking AntiBanding";
                    }

                    // detect pass or not
                    if (peaks != null)
                    {
                        // Zero or one peak cannot form the ratio used below, so the image counts
                        // as band-free.
                        if (peaks.Count <= 1)
                        {
                            calculatedBands = "<font color=\"green\">Not Found</font>";
                            hasCalculatedBands = false;
                        }
                        else
                        {
                            // Ascending order puts the largest magnitude last: peaks 3, 10 and 25
                            // give 25 > 2 × 10, so Found; 3, 15 and 25 give 25 < 30, so Not Found.
                            peaks.Sort();

                            // second last element is expected to be main frequency, last element being the frequency of bands
                            // this value have to greater than at least 2x to be determined as 'found'
                            if (peaks[peaks.Count - 1] > (2 * peaks[peaks.Count - 2]))
                            {
                                calculatedBands = "<font color=\"red\">Found</font>";
                                hasCalculatedBands = true;
                            }
                            else
                            {
                                calculatedBands = "<font color=\"green\">Not Found</font>";
                                hasCalculatedBands = false;
                            }
                        }

                        // Drops the first magnitude, the zero-frequency term, after peaks have
                        // already been taken from the full list.
                        fft.RemoveAt(0);

                        // PASS means detection agrees with the expectation from the folder names,
                        // whether or not bands are present.
                        if (hasCalculatedBands == hasManufacturedBands)
                        {
                            pass_fail = "<font color=\"green\">PASS</font>";
                        }
                        else
                        {
                            pass_fail = "<font color=\"red\">FAIL</font>";
                        }
                    }
                    // very errors in executing Antibanding algorithm
                    else
                    {
                        // Also reached when CheckAntiBanding returns null because the bitmap is
                        // missing, in which case the message part is empty.
                        calculatedBands = "<font color=\"red\"><b>ERROR: " + sException + "</b></font>";
                        pass_fail = ("<font color=\"red\">" + "ERROR" + "</font>");
                    }

                    //build html for one image

                    html += "<tr>"
                        + "<td>" + subFolder + "</td>"
                        + "<td>" + calculatedBands + "</td>"
                        + "<td>" + pre_jpg + "</td>"
                        + "<td>" + post_jpg + "</td>"
                        + "<td>" + pass_fail + "</td>"
                        + "</tr>";

                }

                // When every image failed to load no row exists, so no table is added and the
                // window is not refreshed.
                if (!html.Equals(""))
                {
                    String jpg_table_header = "<br><u><b><font size=\"4\"><a name=\"AB\">Antibanding Results</a></font></b></u>";
                    jpg_table_header += "<p>Note: The input image should have horizontal bands for the algorithm to work correctly. Please use images with less noise. </p>";
                    // Five columns match the five cells of each row; Row Sum and FFT are filled
                    // from pre_jpg and post_jpg, which stay empty on every path here.
                    jpg_table_header += "<table border=\"2\"><tr><th>Light Frequency</th><th>Bands</th><th>Row Sum</th><th>FFT</th><th>Result</th></tr>";
                    html = jpg_table_header + html + "</table>";
                    m_MainOutputHtml += html;
                    m_MainView.ShowResult(m_MainOutputHtml);
                }

            }

        }

        // each image executed in this method. each image have R G B channels, for each channel,
        // get rowSum and compute fft these channels. add data to pass param rowsum and fft.
        private List<double> CheckAntiBanding(ChromatixImage pImage, List<double> rowSum, List<double> fft)
        {

            // Returns the local maxima of the low-frequency FFT magnitudes of the image's vertical
            // brightness profile, or null when the first bitmap is missing; it also fills rowSum
            // with the resampled profile and fft with the magnitudes, and throws when fewer than
            // 16 rows remain after sampling.
            BitmapSource src = pImage.First.Bitmap;

            if (src != null)
            {

                int width = src.PixelWidth;
                int height = src.PixelHeight;
                // Same packed layout as in CalculateBrigtnessValues: rows of width × bytes per
                // pixel with no padding.
                int stride = width * ((src.Format.BitsPerPixel + 7) / 8);
                byte[] bits = new byte[height * stride];

                src.CopyPixels(bits, stride, 0);

                // One entry per image row, holding the integer mean of the filtered luma in that
                // row.
                double[] arrRowSum = new double[height]; // Have to save 2D array of arrRowSum to get MedianFilter

                // Copy Raw data to an 2D array
                double[,] pYData = new double[width, height];

                // Row-major copy indexed as y × width + x, the layout MedianFilter expects; the
                // cast truncates each luma to a whole number.
                ushort[] pYDataOneD = new ushort[width * height];
                int index2 = 0;
                // Assumes BGR byte order within each pixel. Rows are read with the same unpadded
                // stride, width*bytesPerPixel, that was used to fill the buffer above.
                int rowStride = stride;

                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        int index = (x * ((src.Format.BitsPerPixel + 7) / 8)) + (rowStride * y);

                        double R = bits[index + R_OFFSET];
                        double G = bits[index + G_OFFSET];
                        double B = bits[index];

                        // Weights 0.2989, 0.587 and 0.114 combine the three bytes into a luma in
                        // the 0..255 range.
                        double lu = 0.2989 * R + 0.587 * G + 0.114 * B;

                        pYData[x, y] = lu;

                        pYDataOneD[index2++] = (ushort)lu;
                    }
                }
                // A 3 × 3 window with wrap-around at the edges; the result keeps the y × width + x
                // layout read below.
                ushort[] filteredData = MedianFilter(pYDataOneD, width, height, 3);

                // Go through each Row
                for (int y = 0; y < height; ++y)
                {
                    // Unsigned sum and count make the mean below an integer division that drops
                    // any fraction.
                    uint lineY = 0;
                    uint n_cnt = 0;

                    // Go from width * 10% to width * 90%
                    for (int x = (int)(width * 0.1); x < (int)(width * 0.9); ++x)
                    {
                        // Only columns from 10 to 90 percent of the width are used: for width 100
                        // these are columns 10 through 89, 80 pixels.
                        lineY += filteredData[y * width + x];
                        n_cnt++;
                    }
                    // Stored in reverse, so arrRowSum[0] holds the bottom row and the last entry
                    // the top row.
                    arrRowSum[height - 1 - y] = lineY / n_cnt;
                }

                // [1] get ArrRowSum

                double SAMPLE_SIZE = 0.005;

                // Keeps every offset-th row, about 200 samples: 3000 rows give offset 15 and 200
                // samples, while fewer than 200 rows round down to 0, forced to 1, so every row is
                // kept.
                int offset = (int)(arrRowSum.Length * SAMPLE_SIZE);
                if (offset < 1)
                    offset = 1;
                List<double> temp = new List<double>(); // Have to make temporal List to push arrRowSum with samples from arrRowSum
                for (int i = 0; i < arrRowSum.Length; i += offset)
                {
                    temp.Add(arrRowSum[i]);
                }

                // At least 16 samples are needed; otherwise the "too small" exception is thrown
                // and RunAntiBanding reports ERROR.
                if (temp.Count > 15)
                {
                    /****************determine diff *************/
                    int fftSize = (int)Math.Ceiling(Math.Log(temp.Count) / Math.Log(2));
                    // Next power of two at or above the sample count, as four1 requires: 200
                    // samples give log2 ≈ 7.64, rounded up to 8, so 256 points.
                    fftSize = (int)Math.Pow(2, fftSize);

                    double[] resizeArrRowSum = new double[fftSize];
                    // Step between interpolation points so that point 0 lands on the first sample
                    // and point fftSize − 1 on the last: (200 − 1) / 255 ≈ 0.78.
                    double diff = (temp.Count - 1) / (double)(fftSize - 1);

                    /**************** by diff get resizeArrRowSum*************/
                    //
                    // save peaks into rowSum;
                    //
                    for (int i = 0; i < fftSize; i++)
                    {
                        // Stretches the sampled profile to exactly fftSize points by linear
                        // interpolation.
                        resizeArrRowSum[i] = LinearInterpolate(i * diff, temp.ToArray(), temp.Count);
                    }
                    rowSum.AddRange(resizeArrRowSum);

                    /**********Calculate FFT*********************/

                    double[] FFT = new double[2 * fftSize + 1];
                    // FFT holds fftSize complex values as interleaved real and imaginary parts
                    // starting at index 1, as four1 expects; index 0 is unused, hence the length 2
                    // × fftSize + 1.
                    for (int i = 0; i < resizeArrRowSum.Length; i++)
                    {
                        FFT[2 * i + 1] = resizeArrRowSum[i];
                        // Imaginary parts are zero because the profile is real.
                        FFT[2 * i + 2] = 0;
                    }

                    /**************** four1 is FFT() function *************/
                    four1(FFT, (ulong)fftSize, 1);

                    // Complex value k sits at indices 2k + 1 and 2k + 2, so stepping i by 2 up to
                    // fftSize / 2 visits values 0 through fftSize / 4 − 1: 64 magnitudes for 256
                    // points, starting with the zero-frequency term.
                    for (int i = 1; i <= fftSize / 2; i = i + 2)
                    {
                        double FFT1 = FFT[i] * FFT[i];
                        double FFT2 = FFT[i + 1] * FFT[i + 1];
                        // Magnitude of each complex value, the square root of real squared plus
                        // imaginary squared.
                        fft.Add(Math.Sqrt(FFT1 + FFT2));
                    }

                    // Peak positions are collected but only the heights are returned.
                    List<double> locs = new List<double>();
                    return FindPeaks(fft.ToArray(), locs);
                }
                else
                {
                    throw new Exception("Antibanding: Image too small.");
                }
            }

            // Reached only when the first bitmap is null; the caller treats null as an error.
            return null;
        }

        //Retrieve the max peaks within the amp
        private List<double> FindPeaks(double[] input, List<double> locs)
        {
            // Records each value where the sequence turns from rising or flat to falling: 1, 4, 2,
            // 5, 3 gives peaks 4 and 5 at positions 1 and 3; falling makes a run of several drops
            // record only one peak.
            bool falling = false;
            List<double> peaks = new List<double>();

            for (int i = 1; i < input.Length; ++i)
            {
                if ((input[i] - input[i - 1]) < 0) // if difference btw two indices is negative
                {
                    if (!falling)
                    {
                        falling = true;
                        // A drop between the first two values is not counted, so input[0] is never
                        // reported; the last value is never reported either, as no drop follows
                        // it.
                        if (i != 1)
                        {
                            peaks.Add(input[i - 1]);
                            locs.Add(i - 1);
                        }
                    }
                }
                else if ((input[i] - input[i - 1]) > 0) // if difference btw two indices is positive
                {
                    // Only a rise clears the state; equal neighbours leave it unchanged, so a flat
                    // stretch after a drop records no new peak.
                    falling = false;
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
        /// In-place radix-2 FFT of nn complex values stored interleaved at indices 1 to 2·nn; nn
        /// must be a power of two, isign 1 or −1 selects the sign of the exponent, and no scaling
        /// is applied.
        /// </summary>
        private void four1(double[] aData, ulong nn, int isign)
        {
            ulong n, mmax, m, j, istep, i;
            double wtemp, wr, wpr, wpi, wi, theta;
            double tempr, tempi;

            // n counts doubles, two per complex value.
            n = nn << 1;
            j = 1;
            // First pass reorders values into bit-reversed order; j tracks the bit-reversed
            // counterpart of i, and swapping only when j > i exchanges each pair once.
            for (i = 1; i < n; i = i + 2)
            {
                if (j > i)
                {
                    swap(aData, j, i);
                    swap(aData, j + 1, i + 1);
                }
                // Adds one to j in reversed bit order: clears high bits while they are set, then
                // sets the next one.
                m = n >> 1;
                while (m >= 2 && j > m)
                {

                    j -= m;
                    m >>= 1;
                }
                j += m;
            }
            // Second pass merges transforms of doubling length, starting from single values and
            // stopping once mmax reaches n.
            mmax = 2;
            while (n > mmax)
            {
                istep = mmax << 1;
                // theta = 2π / mmax, the angle step for a merged transform of mmax complex values.
                theta = isign * (6.283185307179586 / mmax);
                wtemp = Math.Sin(0.5 * theta);
                // wpr = −2 sin²(θ/2) = cos θ − 1 and wpi = sin θ let the recurrence below rotate
                // the twiddle factor wr + i·wi by θ without calling Sin and Cos at every step.
                wpr = -2.0 * wtemp * wtemp;
                wpi = Math.Sin(theta);
                wr = 1.0;
                wi = 0.0;
                for (m = 1; m < mmax; m += 2)
                {

                    // Each pair i and j = i + mmax is combined with the twiddle factor, leaving
                    // the sum at i and the difference at j.
                    for (i = m; i <= n; i += istep)
                    {
                        j = i + mmax;
                        tempr = wr * aData[j] - wi * aData[j + 1];
                        tempi = wr * aData[j + 1] + wi * aData[j];
                        aData[j] = aData[i] - tempr;
                        aData[j + 1] = aData[i + 1] - tempi;
                        aData[i] += tempr;
                        aData[i + 1] += tempi;
                    }
                    wtemp = wr;
                    // Rotates the twiddle factor by theta; wtemp keeps the old wr because both
                    // lines need it.
                    wr = wtemp * wpr - wi * wpi + wr;
                    wi = wi * wpr + wtemp * wpi + wi;
                }
                mmax = istep;
            }
        }

        /// <summary>
        /// Value at fractional position x in the first n entries of a, clamped to the first or last
        /// entry outside 0..n − 1: x = 2.25 with a[2] = 10 and a[3] = 14 gives 10 + 0.25 × 4 = 11.
        /// </summary>
        private double LinearInterpolate(double x, double[] a, int n)
        {
            if (x <= 0) return a[0];
            else if (x >= n - 1) return a[n - 1];
            else
            {
                int i = (int)x;
                return a[i] + (x - i) * (a[i + 1] - a[i]);
            }
        }

        /// <summary>
        /// Applies a filter × filter rank filter to a width × height image laid out as y × width +
        /// x, with neighbourhoods wrapping to the opposite edge; returns null for a zero size, zero
        /// filter or empty image.
        /// </summary>
        private ushort[] MedianFilter(ushort[] image, int width, int height, int filter)
        {
            if (width == 0 || height == 0 || filter == 0 || image == null || image.Length == 0)
            {
                return null;
            }

            int filterWidth = filter;
            int filterHeight = filter;

            ushort[] neighbours = new ushort[filterWidth * filterHeight];
            ushort[] medianimage = new ushort[width * height];

            for (int h = 0; h < height; h++)
            {
                for (int w = 0; w < width; w++)
                {
                    int cnt = 0;

                    for (int y = 0; y < filterHeight; y++)
                    {
                        for (int x = 0; x < filterWidth; x++)
                        {
                            // Adding width before the modulo keeps the index non-negative, so
                            // column −1 wraps to width − 1.
                            int xidx = (w - filterWidth / 2 + x + width) % width;
                            int yidx = (h - filterHeight / 2 + y + height) % height;

                            neighbours[cnt] = image[yidx * (width) + xidx];

                            cnt++;
                        }
                    }

                    // neighbours is reused for every pixel; each pass overwrites all filter²
                    // entries before sorting.
                    Array.Sort(neighbours);
                    // Takes sorted position ceil(filter² / 2): for a 3 × 3 window that is index 5
                    // of 0..8, the sixth smallest of the nine values.
                    medianimage[h * (width) + w] = neighbours[(int)Math.Ceiling(filterWidth * filterHeight / 2.0)];
                }
            }

            return medianimage;
        }
        #endregion
    }
}
