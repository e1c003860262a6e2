/*
 * Pairs preview and snapshot JPEGs within each folder and reports how far mean luma, mean green
 * and the R/G and B/G ratios drop from preview to snapshot. Analyze reads the analysed-area
 * percentage from the window's slider into m_percentAnalyze, which CalculateBrigtnessValues clamps
 * and uses to crop both images of a pair. Each pair gets a file-name row and an image row, then
 * four result rows from PrintBrightnessResult. A failure while handling one preview file adds a
 * single ERROR row, and the loop goes on with the next file.
 */
using System;
using System.Windows;
using System.IO;
using PLDGating;
using RalnoZa;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PLDGating
{
    /// <summary>
    /// Compares luma, green gain and R/G, B/G ratios between matching preview and snapshot JPEGs.
    /// </summary>
    public class PLDBrightnessTest : PLDGatingTest
    {
        /// <summary>
        /// Each pixel is read as three bytes in blue, green, red order, so red sits at offset 2 and
        /// blue at 0.
        /// </summary>
        public const int R_OFFSET = 2;
        public const int G_OFFSET = 1;
        public const int B_OFFSET = 0;

        /// <summary>
        /// Set from the slider on each Analyze call; CalculateBrigtnessValues clamps it in place,
        /// so the clamped value is what later images in the same run use.
        /// </summary>
        int m_percentAnalyze;

        /// <summary>
        /// Decimal places kept when values are shown, so 3.14159 is reported as 3.14.
        /// </summary>
        public const int SUMMARY_PRECISION = 2;

        public PLDBrightnessTest() : base("Brightness", FILE_TYPE.JPEG)
        {
        }

        override public void Analyze(MainWindow mainView, SensorData data)
        {
            // The slider value is cast to int, so any fraction is truncated.
            m_percentAnalyze = (int)mainView.sliderBrightnessPercentage.Value;

            // Files are grouped per folder, so a preview is only ever paired with a snapshot from
            // its own folder.
            List<FileInfo[]> fileList = FindAllFilesPerFolder();
            Report.Clear();

            List<string> items = new List<string>();

            items.Add(" ");
            items.Add(HTMLGenerator.BoldFont("Preview"));
            items.Add(HTMLGenerator.BoldFont("Snapshot"));
            items.Add(HTMLGenerator.BoldFont("Percent Difference"));
            items.Add(HTMLGenerator.BoldFont("Result"));

            Report.Add(items);

            double[] prevBrightness = null;
            double[] snapBrightness = null;

            foreach (FileInfo[] fileArray in fileList)
            {
                foreach (FileInfo fileInfo in fileArray)
                {
                    try
                    {
                        // Lowercasing makes the "prev" and "snap" matches ignore case.
                        String fileName = fileInfo.Name.ToLower();

                        if (fileName.Contains("prev"))
                        {
                            // The text before "prev" is the pairing key; any file in the same
                            // folder containing "snap" and that key is paired with it.
                            String basePrevName = Regex.Split(fileName, "prev")[0];

                            // Each matching snapshot gets its own rows, and the preview is
                            // reloaded and recomputed for every match. If the name starts with
                            // "prev", the key is empty and every snapshot in the folder matches.
                            foreach (FileInfo snapFileInfo in fileArray)
                            {
                                String snapFilename = snapFileInfo.Name.ToLower();
                                if (snapFilename.Contains("snap") && snapFilename.Contains(basePrevName))
                                {
                                    ChromatixImage prevImage = ChromatixImage.Load(fileInfo.FullName, null, ImageDataFormat.Bitmap, true);
                                    // Both calculations run before any row for the pair is added,
                                    // so a throw from either one leaves the pair shown only as an
                                    // ERROR row.
                                    prevBrightness = CalculateBrigtnessValues(prevImage);

                                    ChromatixImage snapImage = ChromatixImage.Load(snapFileInfo.FullName, null, ImageDataFormat.Bitmap, true);
                                    snapBrightness = CalculateBrigtnessValues(snapImage);

                                    items = new List<string>();
                                    items.Add(HTMLGenerator.BoldFont("File Name"));
                                    items.Add(DisplayFilename(fileInfo.FullName));
                                    items.Add(DisplayFilename(snapFileInfo.FullName));
                                    items.Add("");
                                    items.Add("");

                                    Report.Add(items);

                                    items = new List<string>();

                                    items.Add(HTMLGenerator.BoldFont("Image"));
                                    items.Add(EmbeddedImage(prevImage));
                                    items.Add(EmbeddedImage(snapImage));
                                    items.Add("");
                                    items.Add("");

                                    Report.Add(items);

                                    // CalculateBrigtnessValues either returns an array or throws,
                                    // so both values are set whenever this is reached.
                                    if (prevBrightness != null && snapBrightness != null)
                                    {
                                        PrintBrightnessResult(prevBrightness, snapBrightness);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        items = new List<string>();
                        items.Add("ERROR: " + e.Message);
                        Report.Add(items);
                    }
                }
            }
        }

        /// <summary>
        /// Takes two arrays in the order CalculateBrigtnessValues returns (R/G, B/G, luma, green)
        /// and adds four rows, each holding name, preview value, snapshot value, percent difference
        /// and result.
        /// </summary>
        private void PrintBrightnessResult(double[] prevResults, double[] snapResults)
        {
            double prevRG = prevResults[0];
            double prevBG = prevResults[1];
            double prevLum = prevResults[2];
            double prevGain = prevResults[3];
            double snapRG = snapResults[0];
            double snapBG = snapResults[1];
            double snapLum = snapResults[2];
            double snapGain = snapResults[3];

            double diffRG = 0;
            double diffBG = 0;
            double diffLum = 0;
            double diffGain = 0;
            // The tolerance is in percent and is compared against the signed differences below.
            short TOLERANCE = 5;
            bool error = false;
            string colorR = HTMLGenerator.PrintPass();
            string colorB = HTMLGenerator.PrintPass();
            string colorL = HTMLGenerator.PrintPass();
            string colorG = HTMLGenerator.PrintPass();
            string err = "";

            // Any zero preview value would divide by zero, so all four rows are marked ERROR
            // instead.
            if ((prevRG == 0 || prevBG == 0 || prevLum == 0) || prevGain == 0)
            {
                err = "Brightness can not divide by zero";
                error = true;
            }
            else
            {
                // Signed percent change from preview; only snapshot values lower than preview by
                // more than 5% fail.
                diffRG = (100.0 * (prevRG - snapRG)) / prevRG;
                diffBG = (100.0 * (prevBG - snapBG)) / prevBG;
                diffLum = (100.0 * (prevLum - snapLum)) / prevLum;
                diffGain = (100.0 * (prevGain - snapGain)) / prevGain;
            }

            if (!error)
            {
                // For example, preview luma 100 and snapshot 90 give diffLum 10, which fails,
                // while snapshot 110 gives -10, which passes.
                if ((diffRG) > TOLERANCE)
                {
                    colorR = HTMLGenerator.PrintFail();
                }
                if ((diffBG) > TOLERANCE)
                {
                    colorB = HTMLGenerator.PrintFail();
                }
                if ((diffLum) > TOLERANCE)
                {
                    colorL = HTMLGenerator.PrintFail();
                }
                if ((diffGain) > TOLERANCE)
                {
                    colorG = HTMLGenerator.PrintFail();
                }
            }
            else
            {
                // Only the BG result cell carries the message text. The difference columns stay 0
                // in this case.
                colorB = "<font color=\"red\">" + "ERROR : " + err + "</font>";
                colorR = "<font color=\"red\">" + "ERROR" + "</font>";
                colorL = "<font color=\"red\">" + "ERROR" + "</font>";
                colorG = "<font color=\"red\">" + "ERROR" + "</font>";
            }

            // Rows are added in the fixed order Luma, Gain, RG, BG, whatever order the values
            // arrive in.
            List<string> lumItems = new List<string>();
            List<string> gainItems = new List<string>();
            List<string> rgItems = new List<string>();
            List<string> bgItems = new List<string>();

            lumItems.Add(HTMLGenerator.BoldFont("Luma"));
            lumItems.Add(DoubleToString(prevLum));
            lumItems.Add(DoubleToString(snapLum));
            lumItems.Add(DoubleToString(diffLum));
            lumItems.Add(colorL);

            gainItems.Add(HTMLGenerator.BoldFont("Gain"));
            gainItems.Add(DoubleToString(prevGain));
            gainItems.Add(DoubleToString(snapGain));
            gainItems.Add(DoubleToString(diffGain));
            gainItems.Add(colorG);

            rgItems.Add(HTMLGenerator.BoldFont("RG"));
            rgItems.Add(DoubleToString(prevRG));
            rgItems.Add(DoubleToString(snapRG));
            rgItems.Add(DoubleToString(diffRG));
            rgItems.Add(colorR);

            bgItems.Add(HTMLGenerator.BoldFont("BG"));
            bgItems.Add(DoubleToString(prevBG));
            bgItems.Add(DoubleToString(snapBG));
            bgItems.Add(DoubleToString(diffBG));
            bgItems.Add(colorB);

            Report.Add(lumItems);
            Report.Add(gainItems);
            Report.Add(rgItems);
            Report.Add(bgItems);
        }

        private string DoubleToString(double value)
        {
            // Math.Round defaults to rounding halves to even, so 2.125 shows as 2.12. ToString
            // then formats the number with the current culture.
            return Math.Round(value, SUMMARY_PRECISION).ToString();
        }

        /// <summary>
        /// Returns R/G, B/G, mean luma and mean green over the analysed area, in that order; throws
        /// if the image or bitmap is missing.
        /// </summary>
        private double[] CalculateBrigtnessValues(ChromatixImage pImage)
        {
            // G holds the green sum while the pixels are summed and is turned into the green mean
            // only at the end.
            double RG = 0, BG = 0, Lum = 0, G = 0;

            if (pImage != null)
            {
                if (pImage.First.Bitmap != null)
                {
                    var bmpSource = pImage.First.Bitmap;
                    int width = bmpSource.PixelWidth;
                    int height = bmpSource.PixelHeight;
                    // Bytes per pixel are rounded up from the bit count, so 24 bits give 3 bytes
                    // and a 1000-pixel row gives a stride of 3000 with no padding.
                    var stride = width * ((bmpSource.Format.BitsPerPixel + 7) / 8);
                    byte[] pixels = new byte[height * stride];

                    bmpSource.CopyPixels(pixels, stride, 0);

                    double sumR = 0;
                    G = 0;
                    double sumB = 0;
                    // Check boundaries
                    if (m_percentAnalyze <= 0)
                    {
                        m_percentAnalyze = 1;
                    }
                    else if (m_percentAnalyze > 100)
                    {
                        m_percentAnalyze = 100;
                    }

                    // Slider percent is clamped to 1..100; rows and columns run from size minus
                    // boundary up to boundary, so 80% of 1000 covers 200 to 799.
                    int rowBoundary = (int)(height * (m_percentAnalyze / 100.0));
                    int colBoundary = (int)(width * (m_percentAnalyze / 100.0));

                    int rowStart = height - rowBoundary;
                    int colStart = width - colBoundary;

                    // Rows are read at the stride the pixels were copied with (3 bytes a pixel).
                    int rowSize = stride;
                    for (int row = rowStart; row < rowBoundary; ++row)
                    {
                        for (int col = colStart; col < colBoundary; ++col)
                        {
                            int offset = col * 3 + rowSize * row;
                            sumR += pixels[offset + R_OFFSET];
                            G += pixels[offset + G_OFFSET];
                            sumB += pixels[offset + B_OFFSET];
                        }
                    }

                    // Counts the pixels in the analysed window. For example, a 1000 by 1000 image
                    // at 80% gives 600 by 600, or 360000 pixels.
                    ulong cropArea = (ulong)((rowBoundary - rowStart) * (colBoundary - colStart));

                    // An area below 50% leaves an empty range and throws here.
                    if (G == 0 || cropArea == 0)
                    {
                        throw new Exception("G or size is zero value");
                    }

                    // Dividing sum by sum gives the ratio of the channel means, since both sums
                    // cover the same pixels. Luma is the weighted mean on the 0 to 255 byte scale.
                    RG = sumR / G;
                    BG = sumB / G;
                    Lum = (0.299 * sumR + 0.587 * G + 0.114 * sumB) / cropArea;
                    // Must stay after the lines above, because they need G as the green sum, not
                    // the mean.
                    G = G / cropArea;
                }
                else
                {
                    throw new Exception("Can't load the image");
                }
            }
            else
            {
                throw new Exception("Brightness chromatix image is null");
            }

            // PrintBrightnessResult reads the values by these indexes, so their order must not
            // change.
            return new double[] { RG, BG, Lum, G };
        }
    }
}
