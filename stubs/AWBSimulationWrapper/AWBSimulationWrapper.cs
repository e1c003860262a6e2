// Stand-in for the outside AWB simulation wrapper (AWBSimulationWrapper, AWBSimulationWrapperFactory),
// which loads a native AWB algorithm DLL and runs it on an image's statistics. This stand-in runs a
// plain grey-world estimate on the Bayer grid statistics instead, blended with any customized SA
// decisions, and reports gains and a colour temperature.
using System;
using System.IO;
using System.Text;

namespace AWBSimulationWrapper
{
    public static class AWBSimulationWrapperFactory
    {
        public static AWBSimulationWrapper CreateAWBSimulationWrapper(string wrapperDllPath, string coreLogFilePath)
        {
            if (wrapperDllPath == null || !File.Exists(wrapperDllPath))
            {
                return null;
            }
            return new AWBSimulationWrapper(coreLogFilePath);
        }

        public static AWBSimulationInterfaceVersion GetAWBSimulationInterfaceVersion()
        {
            return new AWBSimulationInterfaceVersion { majorVersion = 1, minorVersion = 3 };
        }

        public static bool IsCoreAWBLoggingSupported()
        {
            return true;
        }
    }

    public class AWBSimulationWrapper
    {
        private readonly string m_logFile;
        private string m_awbDllPath;
        private string m_tuningFile;
        private StatsBayerGrid m_stats;
        private AWBAlgoCustomizedSAInformation m_customizedSA;
        private AWBSimulationOutput m_output;
        private byte[] m_debugData;
        private string m_error;

        internal AWBSimulationWrapper(string coreLogFilePath)
        {
            m_logFile = coreLogFilePath;
        }

        public void SetAWBDLLPath(string path) { m_awbDllPath = path; }
        public void SetTuningDataFilePath(string path) { m_tuningFile = path; }
        public void SetExposureInformation(object exposureInformation) { }
        public void SetAWBBGStatsInformation(StatsBayerGrid stats) { m_stats = stats; }
        public void SetFaceInformation(StatsFaceInformation faceInformation) { }
        public void SetStatsWindowInformation(StatsWindowInfo windowInfo) { }
        public void SetFlashInformation(AWBAlgoFlashType type, AWBAlgoFlashInformation flash, AWBAlgoFlashInformation torch) { }
        public void SetFlashAWBSimulationInfo(AWBFlashSimulationInfo info) { }
        public void SetOTPCalibrationData(AWBPoint[] calibration) { }
        public void SetExternalTriggerData(AWBAlgoExternalInformation data) { }
        public void SetCustomizedSAData(AWBAlgoCustomizedSAInformation data) { m_customizedSA = data; }

        /// <summary>
        /// Returns 0 on success; otherwise GetErrorMessage tells why.
        /// </summary>
        public uint RunAWBSimulation()
        {
            m_output = null;
            m_debugData = null;
            if (m_stats == null || m_stats.channelData == null)
            {
                m_error = "No Bayer grid statistics were given";
                return 1;
            }

            // Grey world over the unsaturated regions
            double saturation = 0.95 * ((1 << Math.Max(1, (int)m_stats.bitDepth)) - 1);
            double r = 0, g = 0, b = 0;
            int used = 0;
            foreach (StatsBayerGridChannelInfo c in m_stats.channelData)
            {
                if (c == null || c.RCount == 0 || c.BCount == 0 || c.GRCount == 0 || c.GBCount == 0)
                    continue;
                double rr = (double)c.RSum / c.RCount;
                double bb = (double)c.BSum / c.BCount;
                double gg = ((double)c.GRSum / c.GRCount + (double)c.GBSum / c.GBCount) / 2.0;
                if (rr >= saturation || gg >= saturation || bb >= saturation)
                    continue;
                r += rr; g += gg; b += bb;
                used++;
            }
            if (used == 0 || r <= 0 || g <= 0 || b <= 0)
            {
                m_error = "No usable statistics regions";
                return 2;
            }
            double rg = r / g, bg = b / g, weight = 1.0;

            // Customized SA decisions pull the decision point by their weight times confidence
            if (m_customizedSA != null)
            {
                int count = (int)Math.Min(m_customizedSA.customizedSACount, (uint)m_customizedSA.decisionPoint.Length);
                double sumRg = rg, sumBg = bg;
                for (int i = 0; i < count; i++)
                {
                    double w = m_customizedSA.weight[i] * m_customizedSA.confidence[i];
                    if (w <= 0 || m_customizedSA.decisionPoint[i].rg <= 0 || m_customizedSA.decisionPoint[i].bg <= 0)
                        continue;
                    sumRg += w * m_customizedSA.decisionPoint[i].rg;
                    sumBg += w * m_customizedSA.decisionPoint[i].bg;
                    weight += w;
                }
                rg = sumRg / weight;
                bg = sumBg / weight;
            }

            m_output = new AWBSimulationOutput
            {
                rGain = (float)(1.0 / rg),
                gGain = 1.0f,
                bGain = (float)(1.0 / bg),
                cct = EstimateCCT(rg, 1.0, bg)
            };

            StringBuilder text = new StringBuilder();
            text.AppendLine("AWB grey-world stand-in");
            text.AppendLine("Tuning data: " + m_tuningFile);
            text.AppendLine("Regions used: " + used + " of " + m_stats.channelData.Length);
            text.AppendLine("Decision R/G: " + rg.ToString("F4") + " B/G: " + bg.ToString("F4"));
            text.AppendLine("Gains: " + m_output.rGain.ToString("F4") + " " + m_output.gGain.ToString("F4") + " " + m_output.bGain.ToString("F4"));
            text.AppendLine("CCT: " + m_output.cct);
            m_debugData = Encoding.UTF8.GetBytes(text.ToString());

            if (m_logFile != null)
            {
                File.AppendAllText(m_logFile, DateTime.Now + Environment.NewLine + text + Environment.NewLine);
            }
            m_error = null;
            return 0;
        }

        /// <summary>
        /// Correlated colour temperature of a linear sRGB colour: RGB to CIE XYZ, then McCamy's formula.
        /// </summary>
        private static uint EstimateCCT(double r, double g, double b)
        {
            double X = 0.4124 * r + 0.3576 * g + 0.1805 * b;
            double Y = 0.2126 * r + 0.7152 * g + 0.0722 * b;
            double Z = 0.0193 * r + 0.1192 * g + 0.9505 * b;
            double sum = X + Y + Z;
            double x = X / sum, y = Y / sum;
            double n = (x - 0.3320) / (0.1858 - y);
            double cct = 449.0 * n * n * n + 3525.0 * n * n + 6823.3 * n + 5520.33;
            return (uint)Math.Max(1000.0, Math.Min(20000.0, cct));
        }

        public AWBSimulationOutput GetSimulationOutput() { return m_output; }
        public byte[] GetAWBDebugData() { return m_debugData; }
        public string GetErrorMessage() { return m_error; }
    }
}
