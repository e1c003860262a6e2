/*
 * Plots the focus value against lens position for a full sweep run in both directions, and marks
 * the peak lens position of each direction. It takes the log path registered under the test name
 * and parses far-to-near and near-to-far sweep rows through CAFScanAlgo.ParseLogFile. Each
 * direction becomes one coloured line and one peak annotation on a single chart, which is stored
 * in CAFScan.Data.
 */
namespace CAFScan
{
    using System.Collections.Generic;
    using RalnoZa;

    public class CAFBiDirectionalFullSweep
    {
        private string[] TestingFor = new string[] { "Actuator functionality", "Stats enablement", "Actuator hysteresis" };

        private string[] Distance = new string[] { "30cm" };
        private string LUX = "500+";

        public CAFBiDirectionalFullSweep()
        {
        }

        public void ParseLogFileBiDirectional(CAFScanAlgo CAFScan)
        {
            string logFile = null;

            if (CAFScan.allLogFilepath.ContainsKey(TEST_NAME))
            {
                logFile = CAFScan.allLogFilepath[TEST_NAME];
            }
            else
            {
                return;
            }

            // A single empty entry means no range: ParseLogFile reads the second entry only when
            // the first is non-empty, so the whole file is scanned.
            string[] rangeStr = new string[] { string.Empty };
            string[] keyStr = new string[] { "af_fullsweep_srch_far_to_near", "af_fullsweep_srch_near_to_far" };
            // Each parsed row comes back as [Index, Focusval, LensPosition], so val[1] is the
            // focus value and val[2] is the lens position.
            string[] allStr = new string[] { "Index", "Focusval", "LensPosition" };

            double[] v = new double[allStr.Length];

            // Distance holds one entry, so one chart is built; its title carries the distance, but
            // its Data key is TEST_NAME alone.
            for (int i = 0; i < Distance.Length; i++)
            {
                CAFScanAlgo.DataChart dataChart = new CAFScanAlgo.DataChart(TEST_NAME + Distance[i], "Lens Position", "Focus Value", null);
                dataChart.Lines.Clear();
                dataChart.Annos.Clear();
                for (int k = 0; k < keyStr.Length; k++)
                {
                    List<double[]> vals = new List<double[]>();
                    // maxFv starts at 0, so only a strictly positive focus value sets the peak; on
                    // ties the first row wins, and if no value is positive the peak stays at 0.
                    double maxFv = 0;
                    double lpPeak = 0;
                    CAFScan.ParseLogFile(logFile, rangeStr, keyStr[k], allStr, vals);
                    if (vals.Count == 0)
                    {
                        // If the far-to-near search finds nothing, the near-to-far search is
                        // skipped too; if only near-to-far is empty, the chart keeps the
                        // far-to-near line.
                        break;
                    }

                    QCColor clr = QCColor.Blue;
                    string title = "Far to near";

                    if (k == 1)
                    {
                        title = "Near to far";
                        clr = QCColor.Magenta;
                    }

                    CAFScanAlgo.DataLine line = new CAFScanAlgo.DataLine(title, clr, false);

                    foreach (double[] val in vals)
                    {
                        line.Points.Add(new CAFScanAlgo.DataPoint(val[2], val[1]));
                        if (val[1] > maxFv)
                        {
                            maxFv = val[1];
                            lpPeak = val[2];
                        }
                    }

                    string title_lpPeak = title + "\n(Peak : " + ((int)lpPeak).ToString() + ")";
                    // The cast truncates the peak for the label, so a lens position of 312.7 reads
                    // "Peak : 312" while the marker sits at 312.7.
                    var line_lpPeak = new CAFScanAlgo.DataAnno(title + "\n(Peak : " + ((int)lpPeak).ToString() + ")", clr, lpPeak);

                    dataChart.Lines.Add(line);
                    dataChart.Annos.Add(line_lpPeak);
                }

                CAFScan.Data.Add(TEST_NAME, dataChart);
            }
        }

        private static string TEST_NAME = "Bi - Directional Full Sweep";
    }
}
