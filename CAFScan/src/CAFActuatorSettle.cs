/*
 * Builds a chart for the "Actuator Settle Time" test from its log file. ParseActuatorSettle looks
 * up the log path stored under the test name in the shared CAFScanAlgo. It reads the "fv" value
 * from each "CAF_SCAN_parse_stats" line between the full-sweep start and end markers, and plots
 * those values in the order they appear. The finished chart is stored in CAFScan.Data under the
 * test name.
 */
namespace CAFScan
{
    using System.Collections.Generic;
    using RalnoZa;

    internal class CAFActuatorSettle
    {
        private string[] TestingFor = new string[] { "Verify the actuator damping settings and ISP stats arrival to AF algorithm" };
        private string[] Distance = new string[] { "30cm" };
        private string LUX = "500+";

        public CAFActuatorSettle()
        {
        }

        // Verification of Automatic CAF settle time
        public void ParseActuatorSettle(CAFScanAlgo CAFScan)
        {
            // When no log path is registered for this test, no chart is added to CAFScan.Data at
            // all.
            if (!CAFScan.allLogFilepath.ContainsKey(TEST_NAME))
            {
                return;
            }

            string logFile = CAFScan.allLogFilepath[TEST_NAME];

            string[] rangeStr = new string[] { "CAF_SCAN_Fullsweep_start", "CAF_SCAN_Fullsweep_end" };
            string[] keyStr = new string[] { "CAF_SCAN_parse_stats" };            
            string[] patStr = new string[] { "fv" };

            CAFScanAlgo.DataChart dataChart = new CAFScanAlgo.DataChart(TEST_NAME, "Lens Position", "Focus Value", null);
            dataChart.Lines.Clear();
            dataChart.Annos.Clear();
            for (int k = 0; k < keyStr.Length; k++)
            {
                List<double[]> vals = new List<double[]>();
                CAFScan.ParseLogFile(logFile, rangeStr, keyStr[k], patStr, vals);
                if (vals.Count == 0)
                {
                    // With no matching rows the loop stops, but the chart is still added below,
                    // with no lines or annotations.
                    break;
                }

                QCColor clr = QCColor.Blue;
                string title = "Far to near";

                CAFScanAlgo.DataLine line = new CAFScanAlgo.DataLine(title, clr, false);
                // The x value is the row's sequence number (0, 1, 2, ...), not a lens position,
                // even though the axis is titled "Lens Position".
                double idx = 0;

                foreach (double[] val in vals)
                {
                    line.Points.Add(new CAFScanAlgo.DataPoint(idx, val[0]));
                    idx++;
                }

                dataChart.Lines.Add(line);
            }

            // Dictionary.Add throws if this key is already present, so running this parse twice on
            // the same CAFScanAlgo fails.
            CAFScan.Data.Add(TEST_NAME, dataChart);
        }

        /// <summary>
        /// The same string is the key for the log path lookup and the key for the stored chart.
        /// </summary>
        private static string TEST_NAME = "Actuator Settle Time";
    }
}
