// Stand-in for the outside AWB simulation wrapper (AWBSimulationWrapper, AWBSimulationWrapperFactory),
// which loads a native AWB algorithm DLL and runs it on an image's statistics. This stand-in runs a
// plain grey-world estimate on the Bayer grid statistics instead, blended with any customized SA
// decisions, and reports gains and a colour temperature; its debug data is the XML metadata document
// (XMLMetadata in Metadata) of what it computed.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;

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
        private AWBAlgoExposureInformation m_exposure;
        private AWBAlgoFlashInformation m_flash;
        private AWBFlashSimulationInfo m_flashSimulation;
        private AWBSimulationOutput m_output;
        private byte[] m_debugData;
        private string m_error;

        internal AWBSimulationWrapper(string coreLogFilePath)
        {
            m_logFile = coreLogFilePath;
        }

        public void SetAWBDLLPath(string path) { m_awbDllPath = path; }
        public void SetTuningDataFilePath(string path) { m_tuningFile = path; }
        public void SetExposureInformation(object exposureInformation) { m_exposure = exposureInformation as AWBAlgoExposureInformation; }
        public void SetAWBBGStatsInformation(StatsBayerGrid stats) { m_stats = stats; }
        public void SetFaceInformation(StatsFaceInformation faceInformation) { }
        public void SetStatsWindowInformation(StatsWindowInfo windowInfo) { }
        public void SetFlashInformation(AWBAlgoFlashType type, AWBAlgoFlashInformation flash, AWBAlgoFlashInformation torch) { m_flash = flash; }
        public void SetFlashAWBSimulationInfo(AWBFlashSimulationInfo info) { m_flashSimulation = info; }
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
            double greyRg = rg, greyBg = bg;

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
            m_debugData = DebugData(greyRg, greyBg, rg, bg, saturation, used);

            if (m_logFile != null)
            {
                File.AppendAllText(m_logFile, DateTime.Now + Environment.NewLine + text + Environment.NewLine);
            }
            m_error = null;
            return 0;
        }

        /// <summary>
        /// The debug data sections the framework reads, from this run: the grey-world point
        /// (simple average) and the point after the customized SA weighting (weighted average,
        /// also the frame's decision), the confidence as the share of usable regions, the gains
        /// (no triangle: index -1), the screening thresholds (no dark threshold) and the flash data:
        /// K2 as the reciprocal of the LED influence ratio given (infinite when no flash fired) and
        /// the LED-off point, the captured one when the LED fired, else this frame's decision.
        /// </summary>
        private byte[] DebugData(double greyRg, double greyBg, double rg, double bg, double saturation, int used)
        {
            XElement decision = new XElement("Item", Point("Point", rg, bg), Value("Field", "CCT", m_output.cct));
            double ledInfluence = m_flash != null ? m_flash.LEDInfluenceRatio : 0;
            bool flashFired = ledInfluence > 0 && m_flashSimulation != null;
            XElement root = new XElement("XMLMetadata", new XAttribute("Format", "XML"),
                new XElement("Section", new XAttribute("Name", "AWB SubSampleData"), Value("Field", "SubSampled Stats Count", m_stats.channelData.Length)),
                new XElement("Section", new XAttribute("Name", "AWB StatsScreenData"),
                    Field("Dark Threshold", Value("Field", "Red", 0), Value("Field", "Green", 0), Value("Field", "Blue", 0)),
                    Field("Saturation Threshold", Value("Field", "Red", saturation), Value("Field", "Green", saturation), Value("Field", "Blue", saturation))),
                new XElement("Section", new XAttribute("Name", "AWB AGWData"),
                    Point("Simple Average Point", greyRg, greyBg), Value("Field", "Simple Average CCT", EstimateCCT(greyRg, 1.0, greyBg)),
                    Point("Weighted Average Point", rg, bg), Value("Field", "Weighted Average CCT", m_output.cct),
                    Field("Confidence Value", Value("Field", "Confidence Value", (double)used / m_stats.channelData.Length),
                          Field("Control Value", Value("Item", null, used), Value("Item", null, m_stats.channelData.Length)))),
                new XElement("Section", new XAttribute("Name", "AWB CurFrameDecision"), decision, new XElement(decision), new XElement(decision)),
                new XElement("Section", new XAttribute("Name", "AWB TriangleGainAdjust"),
                    Field("Adjusted Gain", Value("Field", "Red", m_output.rGain), Value("Field", "Green", m_output.gGain), Value("Field", "Blue", m_output.bGain)),
                    Value("Field", "Triangle Index", -1)),
                new XElement("Section", new XAttribute("Name", "AWB FlashData"),
                    Value("Field", "K2", 1.0 / ledInfluence),
                    Field("LED Off Point", flashFired ? Point("Point", m_flashSimulation.LEDOffPoint.rg, m_flashSimulation.LEDOffPoint.bg) : Point("Point", rg, bg),
                          Value("Field", "CCT", flashFired ? m_flashSimulation.LEDOffCCT : m_output.cct))));
            if (m_exposure != null)
                root.AddFirst(Value("Section", "AWB LuxIndex", m_exposure.luxIndex));
            return Encoding.UTF8.GetBytes(root.ToString());
        }

        private static XElement Field(string name, params object[] content)
        {
            return new XElement("Field", new XAttribute("Name", name), content);
        }

        private static XElement Point(string name, double rg, double bg)
        {
            return Field(name, Value("Field", "R/G Ratio", rg), Value("Field", "B/G Ratio", bg));
        }

        private static XElement Value(string element, string name, double value)
        {
            XElement e = new XElement(element);
            if (name != null)
                e.Add(new XAttribute("Name", name));
            e.Add(new XAttribute("Value", value.ToString("R", CultureInfo.InvariantCulture)));
            return e;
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
