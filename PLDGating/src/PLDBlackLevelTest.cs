/*
 * Measures the black level of each raw file found for the test and compares it with the value on
 * the main window's black-level slider. ParseBlackLevelImage averages channel 0 samples after
 * dropping their two low bits. Analyze reports the measured and slider values with their percent
 * difference, passing a file when the difference is below 11. A zero average adds no row, and an
 * exception while measuring adds an ERROR row.
 */
using System;
using System.Windows;
using System.IO;
using PLDGating;
using RalnoZa;
using System.Collections.Generic;

namespace PLDGating
{
    public class PLDBlackLevelTest : PLDGatingTest
    {
        public PLDBlackLevelTest() : base("Blacklevel", FILE_TYPE.RAW)
        {
        }

        override public void Analyze(MainWindow mainView, SensorData data)
        {
            // The slider value is truncated to an int.
            int configuredBlackLevel = (int) mainView.sliderBlackLevel.Value;
            FileInfo[] fileArray = FindAllFiles();

            Report.Clear();
            List<string> items = new List<string>();
            items.Add(HTMLGenerator.BoldFont("File Name"));
            items.Add(HTMLGenerator.BoldFont("Expected Black Level"));
            items.Add(HTMLGenerator.BoldFont("Calculated Black Level"));
            items.Add(HTMLGenerator.BoldFont("Percent Difference from Expected"));
            items.Add(HTMLGenerator.BoldFont("Result"));
            Report.Add(items);

            foreach(FileInfo fileInfo in fileArray)
            {
                ChromatixImage image = ChromatixImage.Load(fileInfo.FullName, data, ImageDataFormat.PlainRaw, false);

                try
                {
                    double blackLevel = 0;
                    int percentDif = 0;
                    blackLevel = ParseBlackLevelImage(image);

                    if (blackLevel > 0)
                    {
                        // The difference is relative to the measured value and truncated toward
                        // zero: measured 70 against 64 gives 600 / 70 = 8.57, so 8.
                        percentDif = (int)((100.0 * (blackLevel - configuredBlackLevel) / blackLevel));

                        items = new List<string>();
                        items.Add(DisplayFilename(fileInfo.FullName));
                        items.Add(configuredBlackLevel.ToString());
                        items.Add(blackLevel.ToString());
                        items.Add(percentDif.ToString());

                        int percentThreshold = 11;
                        // Only the upper side is limited: 10 passes, 11 fails, and any negative
                        // difference, with the measurement below the slider, passes.
                        if (percentDif < percentThreshold)
                        {
                            items.Add(HTMLGenerator.PrintPass());
                        }
                        else
                        {
                            items.Add(HTMLGenerator.PrintFail());
                        }

                        Report.Add(items);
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

        private double ParseBlackLevelImage(ChromatixImage pImage)
        {
            double result = 0;
            ChromatixImageData image = pImage.GetFirstChromatixImageData();
            ushort[] imageData = image.Ch0Data;
            int imageWidth = image.ChannelCropWidth;
            int imageHeight = image.ChannelCropHeight;

            if (imageData != null)
            {
                // Reads the first height × width entries of channel 0, using the crop size.
                for (int i = 0; i < imageHeight * imageWidth; ++i)
                {
                    // Shifting right by two divides each sample by four, so 256 becomes 64.
                    ushort pixel = (ushort)(imageData[i] >> 2);
                    result += pixel;
                }
                // Dividing by height and then by width gives the mean over all those samples.
                result /= imageHeight; // Get average
                result /= imageWidth; // Get average
            }
            else
            {
                throw new Exception("Blacklevel image data empty.");
            }

            return result;
        }
    }
}
