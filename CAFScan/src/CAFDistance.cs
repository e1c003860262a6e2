/*
 * Compares the lens position found by a full sweep with the tuned lens position for one target
 * distance. The constructor fixes the distance and the test name. ParseDistance plots the
 * far-to-near sweep taken between the full-sweep markers. It then adds two annotations read from
 * single-value log keys: the final full-sweep position and the tuned position for that distance.
 */
namespace CAFScan
{
    using System.Collections.Generic;
    using RalnoZa;
    using System.Windows;
    using System.Windows.Forms;

    internal class CAFDistance
    {
        private string[] TestingFor = new string[] { "Distance to lens mapping verification" };
        private string[] Distance = new string[] { "14cm", "20cm", "60cm", "200cm" };

        private string LUX = "500";

        /// <summary>
        /// Both fields are static, so every instance shares them; constructing another CAFDistance
        /// overwrites them, and ParseDistance uses whichever values were set last.
        /// </summary>
        private static string TEST_NAME;
        private static string TEST_DIST;

        public CAFDistance(string test_dist)
        {
            TEST_DIST = test_dist;
            // test_dist is expected without a unit: "60" gives "Distance to Lens Mapping 60cm".
            TEST_NAME = "Distance to Lens Mapping" + " " + test_dist + "cm";
        }

        public void ParseDistance(CAFScanAlgo CAFScan)
        {
            if (!CAFScan.allLogFilepath.ContainsKey(TEST_NAME))
            {
                return;
            }

            string logFile = CAFScan.allLogFilepath[TEST_NAME];

            string[] rangeStr = new string[] { "CAF_SCAN_Fullsweep_start", "CAF_SCAN_Fullsweep_end" };
            string[] keyStr = new string[] { "af_fullsweep_srch_far_to_near" };
            string[] allStr = new string[] { "Index", "Focusval", "LensPosition" };

            CAFScanAlgo.DataChart dataChart = new CAFScanAlgo.DataChart(TEST_NAME, "Lens Position", "Focus Value", null);
            dataChart.Lines.Clear();
            dataChart.Annos.Clear();
            for (int k = 0; k < keyStr.Length; k++)
            {
                List<double[]> vals = new List<double[]>();
                CAFScan.ParseLogFile(logFile, rangeStr, keyStr[k], allStr, vals);
                if (vals.Count == 0)
                {
                    // ParseLogFile has already shown its own message box for an empty result, so
                    // the user sees two boxes here.
                    System.Windows.Forms.MessageBox.Show("CAF Scan log entries missing from log file. Please make sure CAF Scan is enabled on your device.");
                    break;
                }

                QCColor clr = QCColor.Blue;
                string title = "Far to near";

                CAFScanAlgo.DataLine line_FullSweep = new CAFScanAlgo.DataLine(title, clr, false);

                foreach (double[] val in vals)
                {
                    CAFScanAlgo.DataPoint points = new CAFScanAlgo.DataPoint(val[2], val[1]);
                    line_FullSweep.Points.Add(points);
                }

                dataChart.Lines.Add(line_FullSweep);
            }

            // This single empty string serves both as "no range" and as the pattern list. An empty
            // pattern matches the keyword token itself, so the value returned is the token right
            // after the key: a line "CAF_SCAN_Final_lens_pos: 245" yields 245.
            string[] rangeStr1 = new string[] { string.Empty };

            string LensDistance;
            //Start lensposition mapping data in 1 grid
            if (TEST_DIST == "200")
            {
                // Only "200" maps to the hyperfocal key; "14" gives the key
                // "CAF_SCAN_lens_pos_14cm".
                LensDistance = "hyperfocal";
            }
            else
            {
                LensDistance = TEST_DIST + "cm";
            }
            string[] keyStr2 = new string[] { "CAF_SCAN_Final_lens_pos", "CAF_SCAN_lens_pos_" + LensDistance };

            foreach (string key in keyStr2)
            {
                List<double[]> vals = new List<double[]>();
                CAFScan.ParseLogFile(logFile, rangeStr1, key, rangeStr1, vals);
                if (vals.Count == 0)
                {
                    // If the final position is missing, the loop ends before the tuned position is
                    // read.
                    break;
                }

                QCColor color;
                string comment;

                switch (key)
                {
                    case "CAF_SCAN_Final_lens_pos":
                        color = QCColor.Blue;
                        // Only the first matching row is used for the annotation, both for its
                        // label and for its x position.
                        comment = "Full sweep\n(Lens position: " + vals[0][0] + ")";
                        break;

                    default:
                        color = QCColor.Green;
                        comment = "Tuned\n(Lens position: " + vals[0][0] + ")";
                        break;
                }

                var lineAnnotation = new CAFScanAlgo.DataAnno(comment, color, vals[0][0]);
                dataChart.Annos.Add(lineAnnotation);
            }

            CAFScan.Data.Add(TEST_NAME, dataChart);
        }
    }
}
