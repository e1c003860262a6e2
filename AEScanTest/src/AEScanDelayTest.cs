/*
 * Measures how many frames luma lags behind gain times exposure time, in the gain sweep log and in
 * the exposure-time (line) sweep log. For each sweep it splits the frames into segments and, for
 * each segment, finds the shift from 0 to MAX_D frames that best lines up the normalized
 * gain-exposure curve with the normalized luma curve. The most common shift becomes the sweep's
 * delay, and the error per shift, summed over the agreeing segments, becomes a plot line. The test
 * passes only when both delays equal the expected frame delay stored in the data.
 */
using System;
using System.Linq;

namespace AEScanTest
{
    public class AEScanDelayTest : AEScan
    {
        public AEScanDelayTest() : base()
        {
            string[] Testname = { "Delay Data" };

            string[] sensem ={ "30cm" };

            Init();
        }
        public override void Init()
        {
        }

        /// <summary>
        /// Reads only the two delay-on logs. Each needs at least 40 frames: with fewer, segment is
        /// 0, the delay array is empty, and First throws.
        /// </summary>
        public void AnalysisDelayTest(AEScanData Data)
        {
            bool isPass = false;
            int LDelay = -1;
            int GDelay = -1;
            
            for (int type = 0; type < 2; type++)
            {
                string LineTitle = "Gain Sweep";
                AEScanData.DataFile DelayFile = Data.DataLog.LogGainSweepDelayOn;
                if (type == LINE_SWEEP)
                {
                    LineTitle = "Line Sweep";
                    DelayFile = Data.DataLog.LogExpTimeSweepDelayOn;
                }
                AEScanData.DataLine Line = new AEScanData.DataLine(LineTitle, "Delay", "Error");


                int total = DelayFile.Frames.Count;
                // One segment per 40 frames, capped at 100: 400 frames give 10 segments of 40, and
                // 10000 frames give 100 segments of 100. The integer bounds below tile the log
                // exactly, so with 410 frames and 10 segments the first segment covers frames 0 to
                // 40.
                int segment = Math.Min(total / 40, 100);

                double[] errors = new double[MAX_D + 1];

                double[,] error = new double[segment, MAX_D + 1];
                int[] delay = new int[segment];
                for (int SEG = 1; SEG <= segment; SEG++)
                {
                    double min = 1000000;
                    double line_min = 1000000;
                    int d_min = -1;
                    int l_min = -1;
                    int start_seg = (SEG - 1) * total / segment, end_seg = SEG * total / segment - 1;

                    int total_SEG = end_seg - start_seg + 1;

                    double[] gx = new double[total_SEG];
                    double[] gy = new double[total_SEG];

                    for (int i = 0; i < total_SEG; i++)
                    {
                        AEScanData.DataFrame Frame = DelayFile.Frames[i + start_seg];

                        gx[i] = Frame.Gain * Frame.ExpTime;
                        gy[i] = Frame.Luma;
                    }

                    // Leaving out the last MAX_D frames of the segment lets luma be read up to
                    // MAX_D frames later without passing the segment's end.
                    int g_length = total_SEG - MAX_D;

                    double[] Normalize_Gx = new double[g_length];

                    for (int i = 0; i < g_length; i++)
                    {
                        Normalize_Gx[i] = gx[i];
                        Normalize_Gx[i] -= gx[0];
                    }
                    // Both curves are mapped to 0 at their first sample and 1 at their last, so
                    // only their shapes are compared, not their units. The last element is divided
                    // by itself in the final pass, so every earlier element uses the original
                    // range.
                    for (int i = 0; i < g_length; i++)
                    {
                        Normalize_Gx[i] /= Normalize_Gx[g_length - 1];
                    }

                    double[] Normalize_Gy = new double[g_length];


                    // Each candidate delay d is scored by shifting luma by d frames and summing
                    // the absolute differences. Strict less-than keeps the smallest d on ties. A
                    // segment where every score is NaN, as when a curve is flat and its range is
                    // zero, keeps -1.
                    for (int d = 0; d <= MAX_D; d++)
                    {
                        double d_error = 0;
                        for (int i = 0; i < g_length; i++)//Normalize
                        {
                            Normalize_Gy[i] = gy[i + d];
                            Normalize_Gy[i] -= gy[d];
                        }
                        for (int i = 0; i < g_length; i++)//Normalize
                        {
                            Normalize_Gy[i] /= Normalize_Gy[g_length - 1];
                        }
                        for (int i = 0; i < g_length; i++)
                        {
                            d_error += Math.Abs(Normalize_Gx[i] - Normalize_Gy[i]);
                        }
                        error[SEG - 1, d] = d_error;

                        if (type == LINE_SWEEP)
                        {
                            if (d_error < line_min)
                            {
                                line_min = d_error;
                                l_min = d;
                            }
                        }
                        else
                        {
                            if (d_error < min)
                            {
                                min = d_error;
                                d_min = d;
                            }
                        }
                    }
                    if (type == LINE_SWEEP)
                    {
                        delay[SEG - 1] = l_min;
                    }
                    else
                    {
                        delay[SEG - 1] = d_min;
                    }
                }
                if (type == LINE_SWEEP)
                {
                    // The most common per-segment delay wins. On a tie, GroupBy keeps first-seen
                    // order and OrderByDescending is stable, so the delay seen earliest in the log
                    // is chosen. Only segments that agree with it add their error curves to
                    // errors, which is allocated afresh for each sweep.
                    LDelay = delay.GroupBy(v => v).OrderByDescending(g => g.Count()).Select(g => g.Key).First();
                    for (int SEG = 0; SEG < segment; SEG++)
                    {
                        if (delay[SEG] == LDelay)
                        {
                            for (int d = 0; d <= MAX_D; d++)
                            {
                                errors[d] += error[SEG, d];
                            }
                        }
                    }

                }
                else
                {
                    GDelay = delay.GroupBy(v => v).OrderByDescending(g => g.Count()).Select(g => g.Key).First();
                    for (int SEG = 0; SEG < segment; SEG++)
                    {
                        if (delay[SEG] == GDelay)
                        {
                            for (int d = 0; d <= MAX_D; d++)
                                errors[d] += error[SEG, d];
                        }
                    }
                }

                for (int i = 0; i < MAX_D + 1; i++)
                {
                    Line.Points.Add(new AEScanData.DataPoint(i, errors[i]));
                }

                Data.DelayTestPlots.Add(Line);
            }

            int sysDel = Data.sysDelayFrame;
            // Pass needs both measured delays to equal sysDelayFrame exactly.
            isPass = (GDelay == sysDel) && (LDelay == sysDel);
            Data.DelayTestResult.IsPass = isPass ? 1 : 0;
            Data.DelayTestResult.Error = "Gain delay: " + GDelay.ToString() + "; Line delay: " + LDelay.ToString();
            Data.DelayTestResult.Expected = "Gain delay: " + sysDel.ToString() + "; Line delay: " + sysDel.ToString();
            

        }


        /// <summary>
        /// Type index of the exposure-time (line) sweep in the type loop; index 0 is the gain
        /// sweep.
        /// </summary>
        static int LINE_SWEEP = 1;
        /// <summary>
        /// Largest delay tried, in frames; each plot line therefore holds MAX_D + 1 points.
        /// </summary>
        static int MAX_D = 6;
    }
}
