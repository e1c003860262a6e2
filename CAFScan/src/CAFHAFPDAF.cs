/*
 * Charts one PDAF distance run in two passes. A full-sweep pass gives focus value per lens
 * position, and a grid pass gives a defocus value for the same sweep steps, drawn on a second
 * axis. The sweep pass must succeed first, because it fills xPoints, the lens positions each
 * defocus sample is paired with by step index. Two markers are added: the lens position of the
 * highest focus value, and the position where a line through two neighbouring defocus samples
 * crosses zero. The chart goes into the shared result table under the test name.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace CAFScan
{
    public class CAFHAFPDAF
    {
        private static string TEST_TITLE = "PDAF ";
        /// <summary>
        /// Static like DISTANCE, so the latest constructed instance sets the name for all of them;
        /// for test "30" it is "PDAF 30cm", the key looked up in allLogFilepath and used for the
        /// result.
        /// </summary>
        private static string TEST_NAME;

        private static string DISTANCE;
        private string[] TestingFor = { "Laser sensor distance verification" };
        private string[] Distance = { "10cm", "20cm", "30cm", "40cm", "50cm" };
        private string LUX = "500";

        public CAFHAFPDAF(string test)
        {
            DISTANCE = test + "cm";
            TEST_NAME = TEST_TITLE + test + "cm";
        }
        public void ParseHAFPDAF(CAFScanAlgo CAFScan)
        {
            if (!CAFScan.allLogFilepath.ContainsKey(TEST_NAME))
                return;

            string logFilepath = CAFScan.allLogFilepath[TEST_NAME];
            string[] searchFileTitlesName = { "CAF_SCAN_Fullsweep_start", "CAF_SCAN_Fullsweep_end" };
            // ParseLogFile splits on "(" and ")", so "grid(0) ... defocus(dac): v" is read under "grid" and "dac".
            string[] assist_cmd = { "af_fullsweep_srch_far_to_near", "grid" };


            string[] indexes = { "Index", "Focusval", "LensPosition"};
            string[] indexes2 = { "pd", "dac", "conf", "weight" };

            // create chart tab
            CAFScanAlgo.DataChart data = new CAFScanAlgo.DataChart(TEST_NAME, "Lens Position", "Focus Value", "Defocus Value");
            data.Lines.Clear();
            data.Annos.Clear();

            // lens position
            int lensPosition = 0;

            // focus value
            double focusValue = 0;

            // default point values
            int point1 = 0;
            int point2 = 0;
            double focus1 = 9999;
            double focus2 = 9999;

            double[] xPoints = null;


            for (int i = 0; i < assist_cmd.Length; i++)
            {
                string[] index = null;
                List<double[]> frameValues = new List<double[]>();
                
                if (i == 0)
                {
                    index = new string[indexes.Length];
                    index = indexes;
                }
                else
                {
                    index = new string[indexes2.Length];
                    index = indexes2;
                }

                CAFScan.ParseLogFile(logFilepath, searchFileTitlesName, assist_cmd[i], index, frameValues);
                
                // If the sweep pass finds nothing, xPoints stays null and no lines are drawn, yet
                // both markers are still added: lensPosition 0, and intercept 0 because point1 and
                // point2 both stay 0.
                if (frameValues.Count == 0)
                    break;

                QCColor color = QCColor.Magenta;
                string title = "Defocus";
                bool subAxis = true;

                // Grid rows are sampled every third row from the first, so 30 rows give 10 samples
                // (rows 0, 3, ..., 27); the sweep pass reads every row.
                int n = 3;
                if (i == 0)
                {
                    title = "Focus value";
                    color = QCColor.Blue;
                    subAxis = false;
                    n = 1;

                    xPoints = new double[frameValues.Count];
                }

                // create line series
                CAFScanAlgo.DataLine line = new CAFScanAlgo.DataLine(title, color, subAxis);

                double[] point = null;
                int nFrames = frameValues.Count / n;
                // Caps the defocus samples at the number of sweep steps, so xPoints[j] exists for
                // each of them.
                int nMax = nFrames > xPoints.Length ? xPoints.Length : nFrames;
                bool computed = false;

                for (int j = 0; j < nMax; j++)
                {
                    point = frameValues[j * n];

                    if (i == 0)
                    {
                        line.Points.Add(new CAFScanAlgo.DataPoint(point[2], point[1]));

                        // The strict comparison keeps the first of equal peaks; if every focus
                        // value is 0 or below, lensPosition stays 0.
                        if (point[1] > focusValue)
                        {
                            lensPosition = (int)point[2];

                            focusValue = point[1];
                        }

                        xPoints[j] = point[2];
                    }
                    else
                    {
                        if (xPoints != null)
                        {
                            line.Points.Add(new CAFScanAlgo.DataPoint(xPoints[j], point[1]));

                            double defocus = point[1];

                            // An exact zero sets both values to 0 and records its position. A
                            // later zero overwrites it, and after a zero no positive value can
                            // pass the next test, since focus2 is then 0.
                            if (defocus == 0)
                            {
                                focus1 = 0;
                                focus2 = 0;
                                point1 = (int)xPoints[j];
                            }
                            else if (defocus > 0 && defocus < focus2 && !computed)
                            {
                                // Runs once, for the first positive defocus below the starting
                                // 9999; the previous sample and this one bracket the crossing. At
                                // j = 0 both points are the same step, so the fit below is
                                // skipped.
                                focus1 = frameValues[(j > 0 ? j - 1 : j) * n][1];
                                focus2 = defocus;
                                point1 = (int)xPoints[j > 0 ? j - 1 : j];
                                point2 = (int)xPoints[j];
                                computed = true;
                            }
                        }
                    }
                }

                data.Lines.Add(line);
            }

            // focus value result marker
            QCColor anno1Forecolor = QCColor.Blue;
            string anno1Text = "Focus value" + "\n" + "(Lens position: " + lensPosition + ")";
            CAFScanAlgo.DataAnno anno1 = new CAFScanAlgo.DataAnno(anno1Text, anno1Forecolor, lensPosition);

            data.Annos.Add(anno1);

            // defocus result marker
            double slope = 0;
            double intercept = 0;

            // Exact zero was seen, or there are no two distinct points to fit, so point1 is used and
            // slope stays 0.
            if ((focus1 == 0 && focus2 == 0) || point1 == point2)
            {
                intercept = point1;
            }
            else
            {
                // slope = (del / delx)
                slope = (focus1 - focus2) / (point1 - point2);

                // line formula: del = slope*x + c
                // computing c value
                double cval = focus2 - (slope * point2);

                // computing x value where del = 0
                intercept = cval / slope;

                // Worked case: previous sample at lens 300 with defocus -20, this one at 320 with
                // 10. That gives slope 1.5, c = -470 and c / slope = -313.33, which is flipped to
                // 313.33 and shown as 313.
                if (intercept < 0)
                    intercept *= -1;
            }

            QCColor anno2Forecolor = QCColor.Magenta;
            // The int cast truncates the position, and the slope is shown with two decimals.
            string anno2Text = "Defocus" + "\n" + "(Lens position: " + Convert.ToString((int)intercept) + ")" + "\n" + "(Slope: " + string.Format("{0:N2}", slope) + ")";
            CAFScanAlgo.DataAnno anno2 = new CAFScanAlgo.DataAnno(anno2Text, anno2Forecolor, intercept);

            data.Annos.Add(anno2);


            CAFScan.Data.Add(TEST_NAME, data);
        }
    }
}
