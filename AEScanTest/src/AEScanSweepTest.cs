/*
 * Scores an auto-exposure sweep by comparing each frame's measured luma with a luma predicted from
 * its gain times exposure time, relative to the frame at index 1 of the sweep. AnalysisSweepTest
 * runs a Delay Off pass and then a Delay On pass. Each pass normalizes the per-frame ratios by
 * their average over the last quarter of the sweep. It then writes an error, a pass/fail verdict
 * and plot lines into the supplied AEScanData. The frame offset between a setting and the luma it
 * produces comes from Data.sysDelayFrame and is kept in a static field, so every instance shares
 * it.
 */
using AEScanTest.CsvFile;
using System;
using System.Collections.Generic;

namespace AEScanTest
{
    public class AEScanSweepTest : AEScan
    {
        #region Defines

        /// <summary>
        /// Loop indices for the two passes; the outer loop runs 0 (off) and then 1 (on).
        /// </summary>
        private static int DELAY_OFF = 0;
        private static int DELAY_ON = 1;
        /// <summary>
        /// Number of frames between a frame's gain/exposure and the frame whose luma reflects it;
        /// overwritten on each analysis call.
        /// </summary>
        private static int DELAY_FRAME = 2;
        /// <summary>
        /// An error above this value fails the test; an error exactly equal to it passes.
        /// </summary>
        private static double ERROR_THRES_MAX = 0.1;

        #endregion
        #region Constructor

        public AEScanSweepTest()
            :base()
        {
            Init();
        }

        #endregion
        #region Functions

        public override void Init()
        {
        }

        /// <summary>
        /// TestName must equal "Linearity Test: Line Sweep" exactly to use the exposure-time logs
        /// and LineSweep outputs; any other value uses the gain-sweep logs and GainSweep outputs.
        /// </summary>
        public void AnalysisSweepTest(AEScanData Data, string TestName)
        {
            // Static, so the delay from the latest Data applies to later calls on any instance.
            DELAY_FRAME = Data.sysDelayFrame;

            double expected_luma = 0;
            double result_luma = 0;
            double result = 0;

            bool isLinearityTest = TestName == "Linearity Test: Line Sweep";

            //Analyse ON & OFF Delay Values
            //Use ON Delay as default
            AEScanData.DataFrame initFrame = new AEScanData.DataFrame(0, 0, 0, 0);

            // Delay Off (i = 0) runs first and Delay On second, so the Delay On pass writes the
            // last Error, Expected and IsPass values.
            for (int i = 0; i < 2; i++)
            {
                string DelayText = "Delay On";
                AEScanData.DataFile DelayMode = Data.DataLog.LogGainSweepDelayOn;

                // Frame 1 is the reference; frame 0 is never read, and the log needs at least four
                // frames because index 3 is read.
                initFrame.Gain = Data.DataLog.LogGainSweepDelayOn.Frames[1].Gain;
                initFrame.ExpTime = Data.DataLog.LogGainSweepDelayOn.Frames[1].ExpTime;
                initFrame.Luma = Data.DataLog.LogGainSweepDelayOn.Frames[3].Luma;

                double overall_result_min = 100000;
                double overall_result_max = -1;

                if (isLinearityTest)
                {
                    //Linearity Test
                    DelayMode = Data.DataLog.LogExpTimeSweepDelayOn;

                    initFrame.Gain = Data.DataLog.LogExpTimeSweepDelayOn.Frames[1].Gain;
                    initFrame.ExpTime = Data.DataLog.LogExpTimeSweepDelayOn.Frames[1].ExpTime;
                    initFrame.Luma = Data.DataLog.LogExpTimeSweepDelayOn.Frames[3].Luma;
                }

                if (i == DELAY_OFF)
                {
                    DelayText = "Delay Off";

                    if (isLinearityTest)
                    {
                        //Linearity Test
                        DelayMode = Data.DataLog.LogExpTimeSweepDelayOff;

                        initFrame.Gain = Data.DataLog.LogExpTimeSweepDelayOff.Frames[1].Gain;
                        initFrame.ExpTime = Data.DataLog.LogExpTimeSweepDelayOff.Frames[1].ExpTime;
                        initFrame.Luma = Data.DataLog.LogExpTimeSweepDelayOff.Frames[3].Luma;
                    }
                    else
                    {
                        DelayMode = Data.DataLog.LogGainSweepDelayOff;

                        initFrame.Gain = Data.DataLog.LogGainSweepDelayOff.Frames[1].Gain;
                        initFrame.ExpTime = Data.DataLog.LogGainSweepDelayOff.Frames[1].ExpTime;
                        initFrame.Luma = Data.DataLog.LogGainSweepDelayOff.Frames[3].Luma;
                    }
                }

                // Only the linearity test splits labels into Up and Down halves.
                string strUp = (isLinearityTest) ? DelayText + "-Up" : DelayText;
                string strDown = (isLinearityTest) ? DelayText + "-Down" : DelayText;

                //Plot Info
                AEScanData.DataLine PlotData1 = new AEScanData.DataLine(strUp, "Expected Luma", "Luma");
                AEScanData.DataLine PlotData2 = new AEScanData.DataLine(strUp, "Expected Luma", "Luma");
                AEScanData.DataLine PlotData3 = new AEScanData.DataLine(strDown, "Expected Luma", "Luma");
                AEScanData.DataLine PlotData4 = new AEScanData.DataLine(strDown, "Expected Luma", "Luma");

                // Reference brightness position, the product of gain and exposure time for frame
                // 1.
                double init_pos = initFrame.Gain * initFrame.ExpTime;

                List<double> compensated_factor_collection = new List<double>();

                double comp_avg = 0;
                double comp_avg_num = 0;
                // Start index of the averaging tail, floor(0.75 × (Count − 4)); for example, 24
                // frames give 15, so with a delay of 2 the indices 15 to 21 are averaged.
                int comp_crop = (int)Math.Floor(DelayMode.Frames.Count - 4 - ((DelayMode.Frames.Count - 4) / 4d));

                //Calculate Compensated Factor
                for (int i1 = 1; i1 < DelayMode.Frames.Count - DELAY_FRAME; i1++)
                {
                    // Pairs each frame's settings with the luma measured DELAY_FRAME frames later,
                    // so the loop stops DELAY_FRAME frames before the end.
                    AEScanData.DataFrame tCurrFrame = DelayMode.Frames[i1];
                    AEScanData.DataFrame tDelayFrame = DelayMode.Frames[i1 + DELAY_FRAME];

                    double tCurrPos = tCurrFrame.Gain * tCurrFrame.ExpTime;

                    // Because init_pos equals initFrame.Gain × initFrame.ExpTime, this is 5
                    // whenever that product is non-zero, so frame 1 is expected at luma 5 and
                    // other frames scale linearly from it.
                    double tMultiple = 5.0f * init_pos / (initFrame.Gain * initFrame.ExpTime);
                    expected_luma = tMultiple * tCurrPos / init_pos;
                    result_luma = tDelayFrame.Luma;
                    // The ratio of measured to predicted luma; it is 1 when luma tracks gain times
                    // exposure exactly.
                    result = result_luma / expected_luma;

                    compensated_factor_collection.Add(result);

                    // Only tail frames feed the average, so the response at the end of the sweep
                    // becomes the baseline.
                    if (i1 >= comp_crop)
                    {
                        comp_avg += result;
                        comp_avg_num++;
                    }
                }


                // If no index reaches comp_crop, the 0/0 division yields NaN rather than throwing.
                double compensated_factor = comp_avg / comp_avg_num;

                for (int ii = 1; ii < DelayMode.Frames.Count - DELAY_FRAME; ii++)
                {
                    AEScanData.DataFrame currFrame = DelayMode.Frames[ii];
                    AEScanData.DataFrame delayFrame = DelayMode.Frames[ii + DELAY_FRAME];

                    double currPos = currFrame.Gain * currFrame.ExpTime;

                    double multiple = 5.0f * init_pos / (initFrame.Gain * initFrame.ExpTime);
                    expected_luma = multiple * currPos / init_pos;
                    result_luma = delayFrame.Luma;
                    result = result_luma / expected_luma;

                    // The collection starts at loop index 1, so entry ii − 1 holds frame ii;
                    // dividing by the tail average makes tail ratios average 1.
                    double fixedResult = compensated_factor_collection[ii - 1] / compensated_factor;
                    // The spread is only tracked for Delay On; Delay Off keeps the initial
                    // sentinels 100000 and −1.
                    if (i == DELAY_ON)
                    {
                        if (fixedResult > overall_result_max)
                        {
                            overall_result_max = fixedResult;
                        }

                        if (fixedResult < overall_result_min)
                        {
                            overall_result_min = fixedResult;
                        }
                    }

                    //Plot Info
                    if (isLinearityTest)
                    {
                        //Line Sweep Orientation
                        if (ii < (DelayMode.Frames.Count - DELAY_FRAME) / 2)
                        {
                            // With integer division, frames before (Count − DELAY_FRAME) / 2 go to
                            // the Up lines and the rest go to the Down lines.
                            PlotData1.Points.Add(new AEScanData.DataPoint(expected_luma, fixedResult));
                            PlotData2.Points.Add(new AEScanData.DataPoint(expected_luma, result_luma));
                        }
                        else
                        {
                            PlotData3.Points.Add(new AEScanData.DataPoint(expected_luma, fixedResult));
                            PlotData4.Points.Add(new AEScanData.DataPoint(expected_luma, result_luma));
                        }
                    }
                    else
                    {
                        // The gain sweep has no halves, so PlotData3 and PlotData4 stay empty.
                        PlotData1.Points.Add(new AEScanData.DataPoint(expected_luma, fixedResult));
                        PlotData2.Points.Add(new AEScanData.DataPoint(expected_luma, result_luma));
                    }
                }

                if (i == DELAY_ON)
                {
                    // Reciprocals put both sides of 1 on the same scale. For example, a minimum of
                    // 0.95 becomes 1/0.95 ≈ 1.0526.
                    if (overall_result_min < 1)
                    {
                        overall_result_min = 1 / overall_result_min;
                    }

                    if (overall_result_max < 1)
                    {
                        overall_result_max = 1 / overall_result_max;
                    }

                    // Turns each extreme into a deviation from 1. For example, a minimum of 1.0526
                    // becomes 0.0526 and a maximum of 1.04 becomes 0.04.
                    overall_result_min--;
                    overall_result_max--;
                }

                // The combined deviation; the example gives about 0.0926, which passes against
                // 0.1. On the Delay Off pass, the sentinels give 99999.
                double Error = overall_result_min + overall_result_max;
                double ErrorThreshold = ERROR_THRES_MAX;

                //QC Result
                if (isLinearityTest)
                {
                    // N2 formats the value with two decimals using the current culture's
                    // separators.
                    Data.LineSweepResult.Error = String.Format("{0:N2}", Error);
                    Data.LineSweepResult.Expected = ErrorThreshold.ToString();

                    if (Error > ErrorThreshold)
                    {
                        Data.LineSweepResult.IsPass = (int)QCResult.FAIL;
                    }
                    else
                    {
                        Data.LineSweepResult.IsPass = (int)QCResult.PASS;
                    }
                }
                else
                {
                    Data.GainSweepResult.Error = String.Format("{0:N2}", Error);
                    Data.GainSweepResult.Expected = ErrorThreshold.ToString();

                    if (Error > ErrorThreshold)
                    {
                        Data.GainSweepResult.IsPass = (int)QCResult.FAIL;
                    }
                    else
                    {
                        Data.GainSweepResult.IsPass = (int)QCResult.PASS;
                    }
                }

                //Add plot to test case
                if (isLinearityTest)
                {
                    //Linearity Test
                    Data.LineSweepPlots.Add(PlotData3);
                }
                else
                {
                    Data.GainSweepPlots.Add(PlotData1);
                }

                // Both branches add the raw-luma line followed by the normalized line for the same
                // half.
                if (i == DELAY_ON)
                {
                    //ON Delay
                    if (isLinearityTest)
                    {
                        Data.LineSweepPlots.Add(PlotData4);
                        Data.LineSweepPlots.Add(PlotData3);
                    }
                    else
                    {
                        Data.GainSweepPlots.Add(PlotData2);
                        Data.GainSweepPlots.Add(PlotData1);
                    }
                }
                else
                {
                    //OFF Delay
                    if (isLinearityTest)
                    {
                        Data.LineSweepPlots.Add(PlotData4);
                        Data.LineSweepPlots.Add(PlotData3);
                    }
                    else
                    {
                        Data.GainSweepPlots.Add(PlotData2);
                        Data.GainSweepPlots.Add(PlotData1);
                    }
                }
            }
        }

        #endregion
    }
}
