/*
 * Reads each text log found for the test, takes the number after the last colon on every line
 * containing CalculateResultFPS, and tracks the highest and lowest value per file. Each file with
 * at least one parsed value gets a report row with the maximum, the minimum and the max/min ratio.
 * The row passes only when that ratio exceeds 2. Report is cleared and given its header first, so
 * each call rebuilds the whole table.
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
    public class PLDAFRTest : PLDGatingTest
    {
        public PLDAFRTest() : base("AFR", FILE_TYPE.TXT)
        {
        }

        override public void Analyze(MainWindow mainView, SensorData data)
        {
            FileInfo[] fileArray = FindAllFiles();
            Report.Clear();
            List<string> items = new List<string>();
            items.Add(HTMLGenerator.BoldFont("File Name"));
            items.Add(HTMLGenerator.BoldFont("Max FPS"));
            items.Add(HTMLGenerator.BoldFont("Min FPS"));
            items.Add(HTMLGenerator.BoldFont("Expected Ratio"));
            items.Add(HTMLGenerator.BoldFont("Actual Ratio"));
            items.Add(HTMLGenerator.BoldFont("Result"));
            Report.Add(items);

            // The pattern has no anchors, so it matches the word anywhere in a line.
            Regex rowStringPattern = new Regex(@"CalculateResultFPS");
            foreach (FileInfo fileInfo in fileArray)
            {
                // The minimum starts at one million so the first parsed value replaces it, and
                // both bounds reset for every file.
                float fpsMax = 0.0f;
                float fpsMin = 1000000.0f;
                float currentFPS = 0.0f;
                string line;
                using (StreamReader sr = new StreamReader(fileInfo.FullName))
                {
                    bool foundFPS = false;
                    while ((line = sr.ReadLine()) != null)
                    {
                        Match match = rowStringPattern.Match(line);
                        if (match.Success)
                        {
                            // Found the fps line
                            string[] text = line.Split(':');
                            // 'CalculateResultFPS: 29.97' yields 29.97, since TryParse accepts
                            // surrounding whitespace. A line whose tail is not a number leaves
                            // both bounds unchanged.
                            bool parsed = float.TryParse(text[text.Length - 1], out currentFPS);

                            if (parsed)
                            {
                                foundFPS = true;

                                if (currentFPS > fpsMax)
                                {
                                    fpsMax = currentFPS;
                                }

                                if (currentFPS < fpsMin)
                                {
                                    fpsMin = currentFPS;
                                }
                            }
                        }
                    }

                    // A file with no parsed value adds no row.
                    if (foundFPS)
                    {
                        // Max 30 and min 12 give 2.5. A zero minimum gives infinity for a positive
                        // maximum, or NaN when both are zero.
                        float expectedResult = fpsMax / fpsMin;
                        items = new List<string>();
                        items.Add(DisplayFilename(fileInfo.FullName));
                        items.Add(fpsMax.ToString());
                        items.Add(fpsMin.ToString());
                        items.Add(">2");
                        items.Add(expectedResult.ToString());

                        // The test is strict: 30/15 gives exactly 2 and fails, and NaN also fails.
                        if (expectedResult > 2)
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
            }
        }
    }
}
