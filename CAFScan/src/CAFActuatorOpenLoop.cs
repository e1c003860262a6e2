/*
 * Builds a focus value against lens position chart for the open-loop actuator test from the
 * far-to-near full-sweep records in that test's log. It stores the chart in the shared result
 * table under the test name. The name comes from the constructor and is used both to look up the
 * log path and as the result key.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace CAFScan
{
    public class CAFActuatorOpenLoop
    {
        /// <summary>
        /// Shared by all instances because it is static: the parse call uses whichever name the
        /// most recent constructor stored.
        /// </summary>
        private static string TEST_NAME;
        private string[] TestingFor = { "Verify DAC range such that it focuses properly at Macro (10cm) and Infinity (200cm) for open loop actuator" };
        private string Orientation = "Face up and face down, landscape";
        private string[] Distance = { "Face down 10cm", "Face down 200cm", "Face up 10cm", "Face up 200cm" };
        private string LUX = "500+";
        public CAFActuatorOpenLoop(string test)
        {
            TEST_NAME = test;
        }
        public void ParseActuatorOpenLoop(CAFScanAlgo CAFScan)
        {
            // Returns without storing a chart when no log path is registered for the name.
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

            // assist_cmd holds a single command, so there is one pass and the line drawn is the
            // blue far-to-near series.
            for (int i = 0; i < assist_cmd.Length; i++)
            {
                List<double[]> frameValues = new List<double[]>();
                CAFScan.ParseLogFile(logFilepath, searchFileTargetName, assist_cmd[i], indexes, frameValues);

                // An empty parse ends the loop; the chart is still stored below, with no lines.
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
                    // Columns 2 and 1 follow the order of indexes, so LensPosition becomes x and
                    // Focusval becomes y.
                    CAFScanAlgo.DataPoint point = new CAFScanAlgo.DataPoint(frame[2], frame[1]);
                    line.Points.Add(point);
                }

                data.Lines.Add(line);
            }

            CAFScan.Data.Add(TEST_NAME, data);
        }
    }
}
