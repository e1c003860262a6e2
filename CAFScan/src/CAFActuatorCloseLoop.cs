/*
 * Reads the far-to-near full-sweep focus records from the log registered for this test and builds
 * a chart of focus value against lens position. The chart is stored in the shared result table
 * under the test name. The constructor must run first, because the name it sets is both the key
 * for the log path and the key for the result.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace CAFScan
{
    public class CAFActuatorCloseLoop
    {
        /// <summary>
        /// Static, so every instance shares one name: constructing another instance replaces the
        /// name this instance's parse call looks up.
        /// </summary>
        private static string TEST_NAME;
        private string[] TestingFor = { "Verify DAC range such that it focuses properly at Macro (10cm) and Infinity (200cm) for close loop actuator" };
        private string[] Distance = { "10cm", "200cm" };
        private string LUX = "500+";

        public CAFActuatorCloseLoop(string test)
        {
            TEST_NAME = test;
        }
        public void ParseActuatorCloseLoop(CAFScanAlgo CAFScan)
        {
            // With no log registered under the name, nothing is added to the result table.
            if (!CAFScan.allLogFilepath.ContainsKey(TEST_NAME))
                return;
            string[] searchFileTargetName = { string.Empty };
            string logFilepath = CAFScan.allLogFilepath[TEST_NAME];
            string[] assist_cmd = { "af_fullsweep_srch_far_to_near" };

            string[] indexes = { "Index", "Focusval", "LensPosition" };


            // create chart tab
            CAFScanAlgo.DataChart data = new CAFScanAlgo.DataChart(TEST_NAME, "Lens Position", "Focus Value", null);
            data.Lines.Clear();
            data.Annos.Clear();

            // With the single command listed, the loop runs once, so the series is the blue
            // far-to-near one.
            for (int i = 0; i < assist_cmd.Length; i++)
            {
                List<double[]> frameValues = new List<double[]>();
                CAFScan.ParseLogFile(logFilepath, searchFileTargetName, assist_cmd[i], indexes, frameValues);

                // When no frames are found the loop stops, but the empty chart is still stored
                // below.
                if (frameValues.Count == 0)
                    break;

                QCColor color = QCColor.Blue;
                string title = "Far to near";
                if (i == 1)
                {
                    title = "Near to far";
                    color = QCColor.Magenta;
                }
                // create line series
                CAFScanAlgo.DataLine line = new CAFScanAlgo.DataLine(title, color, false);

                foreach (double[] frame in frameValues)
                {
                    // Positions 2 and 1 follow the order of indexes, so x is LensPosition and y is
                    // Focusval.
                    CAFScanAlgo.DataPoint point = new CAFScanAlgo.DataPoint(frame[2], frame[1]);
                    line.Points.Add(point);
                }

                data.Lines.Add(line);
            }

            CAFScan.Data.Add(TEST_NAME, data);
        }
    }
}
