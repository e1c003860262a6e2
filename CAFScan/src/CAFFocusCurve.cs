/*
 * Measures focus-curve quality for a single far-to-near sweep. It plots the focus value against
 * lens position from the log registered under the test name. While plotting, it tracks the largest
 * and smallest focus values and the lens position of the peak. The ratio of max to min is shown as
 * an annotation at that peak, and the chart is stored in CAFScan.Data.
 */
namespace CAFScan
{
    using System.Collections.Generic;
    using RalnoZa;

    internal class CAFFocusCurve
    {
        private string[] TestingFor = new string[] { "Verify the focus value quality by checking contrast ratio (max fv / min fv)" };

        private string[] Distance = new string[] { "30 cm" };
        private string LUX = "500+";

        public CAFFocusCurve()
        {
        }

        // Contrast Ratio and Tail
        public void ParseFocusCurve(CAFScanAlgo CAFScan)
        {
            if (!CAFScan.allLogFilepath.ContainsKey(TEST_NAME))
            {
                return;
            }

            string logFile = CAFScan.allLogFilepath[TEST_NAME];

            string[] rangeStr = new string[] { string.Empty };
            string[] keyStr = new string[] { "af_fullsweep_srch_far_to_near" };
            string[] allStr = new string[] { "Index", "Focusval", "LensPosition" };

            CAFScanAlgo.DataChart dataChart = new CAFScanAlgo.DataChart(TEST_NAME, "Lens Position", "Focus Value", null);
            dataChart.Lines.Clear();
            dataChart.Annos.Clear();

            double max = 0;
            // min starts at 1e9, so it only moves for values below that. With no rows, max stays 0
            // and the ratio works out to 0 / 1e9 = 0.
            double min = 1000000000;
            double lpPeak = 0;

            for (int k = 0; k < keyStr.Length; k++)
            {
                List<double[]> vals = new List<double[]>();
                CAFScan.ParseLogFile(logFile, rangeStr, keyStr[k], allStr, vals);
                if (vals.Count == 0)
                {
                    break;
                }

                QCColor clr = QCColor.Blue;
                string title = "Far to near";

                CAFScanAlgo.DataLine line = new CAFScanAlgo.DataLine(title, clr, false);

                double value = 0;

                foreach (double[] val in vals)
                {
                    value = val[1];
                    line.Points.Add(new CAFScanAlgo.DataPoint(val[2], value));

                    if (value > max)
                    {
                        max = value;
                        lpPeak = val[2];
                    }
                    if (value < min)
                    {
                        min = value;
                    }
                }

                dataChart.Lines.Add(line);
            }

            // When the minimum focus value is 0, the ratio falls back to max itself. Otherwise,
            // for example, max 8000 and min 200 give 40.
            double contrastRatio = max;
            if (min != 0)
            {
                contrastRatio = (max / min);
            }

            // "N2" prints two decimals with the current culture's group separator, for example
            // "1,234.50".
            string compareLineTitle_C = "Contrast ratio:" + string.Format("{0:N2}", contrastRatio);
            var compareLine_C = new CAFScanAlgo.DataAnno(compareLineTitle_C, QCColor.Blue, lpPeak);

            dataChart.Annos.Add(compareLine_C);
            CAFScan.Data.Add(TEST_NAME, dataChart);
        }

        private static string TEST_NAME = "Focus Curve Contrast and Tail";
    }
}
