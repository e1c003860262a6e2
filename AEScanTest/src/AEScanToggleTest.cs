using AEScanTest.CsvFile;
using System;
using System.Linq;

namespace AEScanTest
{
    /// <summary>
    /// Toggle test: the scan swaps exposure time against gain at a constant product, so the luma
    /// should stay flat. Fills ToggleTestPlots in the order the report reads them (per pass, delay
    /// on then off: summary luma, gain ratio, exposure time ratio, luma) and ToggleTestResult from
    /// the delay-on pass.
    /// </summary>
    public class AEScanToggleTest : AEScan
    {
        private static double ERROR_THRES_MAX = 0.1;

        public AEScanToggleTest()
            : base()
        {
            Init();
        }

        public override void Init()
        {
        }

        public void AnalysisToggleTest(AEScanData Data)
        {
            double Error = 0;
            for (int i = 0; i < 2; i++)
            {
                string DelayText = (i == 0) ? "Delay On" : "Delay Off";
                AEScanData.DataFile ToggleFile = (i == 0) ? Data.DataLog.LogToggleDelayOn : Data.DataLog.LogToggleDelayOff;

                AEScanData.DataLine LumaLine = new AEScanData.DataLine(DelayText, "Time", "Luma (normalized)");
                AEScanData.DataLine GainLine = new AEScanData.DataLine(DelayText + "-Gain", "Time", "Exposure Ratio");
                AEScanData.DataLine ExpLine = new AEScanData.DataLine(DelayText + "-Exposure Time", "Time", "Exposure Ratio");

                // Luma is normalised by its mean, gain and exposure time by the first frame.
                double meanLuma = ToggleFile.Frames.Average(f => f.Luma);
                AEScanData.DataFrame initFrame = ToggleFile.Frames[0];
                for (int k = 0; k < ToggleFile.Frames.Count; k++)
                {
                    AEScanData.DataFrame Frame = ToggleFile.Frames[k];
                    double luma = Frame.Luma / meanLuma;
                    LumaLine.Points.Add(new AEScanData.DataPoint(k, luma));
                    GainLine.Points.Add(new AEScanData.DataPoint(k, Frame.Gain / initFrame.Gain));
                    ExpLine.Points.Add(new AEScanData.DataPoint(k, Frame.ExpTime / initFrame.ExpTime));
                    if (i == 0)
                    {
                        Error = Math.Max(Error, Math.Abs(luma - 1));
                    }
                }

                Data.ToggleTestPlots.Add(LumaLine);
                Data.ToggleTestPlots.Add(GainLine);
                Data.ToggleTestPlots.Add(ExpLine);
                Data.ToggleTestPlots.Add(LumaLine);
            }

            Data.ToggleTestResult.Error = String.Format("{0:N2}", Error);
            Data.ToggleTestResult.Expected = ERROR_THRES_MAX.ToString();
            Data.ToggleTestResult.IsPass = (Error > ERROR_THRES_MAX) ? (int)QCResult.FAIL : (int)QCResult.PASS;
        }
    }
}
