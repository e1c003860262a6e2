/*
 * Keeps simulation metadata in a Parameter tree and exposes its named children as typed
 * properties. Getters read through GetParameterValue, which yields 0 for a missing name. Setters
 * drop the assignment when the name is missing, so the tree's set of keys never changes here. The
 * constructor runs Init, which normalizes the stored values and pulls the sensor type and
 * white-balance gains from ChromatixMain.Instance; SetMetaFromJpeg and UpdateGains later overwrite
 * values from a preview image or the scenario. WriteXML saves the tree to one or more files and
 * reformats each, while ReadXML loads a file and pushes positive gain, CCT and lux values into the
 * global white-balance settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using RalnoZa;
using System.Xml.Serialization;
using ChromatixFramework;
using ChromatixFramework.Simulation;

namespace ChromatixFramework
{
    public class SimulationMetadataConfig
    {
        /// <summary>
        /// Holds every value behind the properties and is used by every getter and setter. It is
        /// assigned once in the constructor, so a null tree makes the constructor throw as soon as
        /// Init performs its first Find.
        /// </summary>
        private Parameter m_metaParam;
        /// <summary>
        /// Color-correction settings whose defaults are flag 0, a 3x3 identity matrix and a zero
        /// offset for each of the three channels.
        /// </summary>
        public class SimulationCCM
        {
            public int flag;
            public double[,] matrix;
            public double[] offset;
            public SimulationCCM()
            {
                flag = 0;
                matrix = new double[,] { { 1.0, 0.0, 0.0 }, { 0.0, 1.0, 0.0 }, { 0.0, 0.0, 1.0 } };
                offset = new double[] { 0.0, 0.0, 0.0 };
            }
        }

        /// <summary>
        /// Each property below follows this shape. The getter converts the named child's value, so
        /// a missing child reads as 0. The setter writes only when Find locates the child and
        /// silently ignores the assignment otherwise. The key string is the child's exact name and
        /// may differ from the property name.
        /// </summary>
        public float CCT
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("CCT")); }
            set
            {
                if (m_metaParam.Find("CCT") != null)
                {
                    m_metaParam.Find("CCT").Value = value;
                }
            }
        }

        /// <summary>
        /// Backed by the key "LuxIdx", the same key ReadXML copies into the global lux index.
        /// </summary>
        public float LuxIndex
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("LuxIdx")); }
            set
            {
                if (m_metaParam.Find("LuxIdx") != null)
                {
                    m_metaParam.Find("LuxIdx").Value = value;
                }
            }
        }

        public float Gain
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("Gain")); }
            set
            {
                if (m_metaParam.Find("Gain") != null)
                {
                    m_metaParam.Find("Gain").Value = value;
                }
            }
        }

        /// <summary>
        /// Init does not touch this key, so its stored value keeps whatever type the tree loaded it
        /// with.
        /// </summary>
        public float ShortGain
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("shortGain")); }
            set
            {
                if (m_metaParam.Find("shortGain") != null)
                {
                    m_metaParam.Find("shortGain").Value = value;
                }
            }
        }

        public float DigitalGain
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("digitalGain")); }
            set
            {
                if (m_metaParam.Find("digitalGain") != null)
                {
                    m_metaParam.Find("digitalGain").Value = value;
                }
            }
        }

        public float ExpSensitivityRatio
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("ExpSensitivityRatio")); }
            set
            {
                if (m_metaParam.Find("ExpSensitivityRatio") != null)
                {
                    m_metaParam.Find("ExpSensitivityRatio").Value = value;
                }
            }
        }

        public float ExpTimeRatio
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("ExpTimeRatio")); }
            set
            {
                if (m_metaParam.Find("ExpTimeRatio") != null)
                {
                    m_metaParam.Find("ExpTimeRatio").Value = value;
                }
            }
        }

        public float ExpGainRatio
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("ExpGainRatio")); }
            set
            {
                if (m_metaParam.Find("ExpGainRatio") != null)
                {
                    m_metaParam.Find("ExpGainRatio").Value = value;
                }
            }
        }

        /// <summary>
        /// The key is spelled "DrcGain", not with the property's capitalization.
        /// </summary>
        public float DRCGain
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("DrcGain")); }
            set
            {
                if (m_metaParam.Find("DrcGain") != null)
                {
                    m_metaParam.Find("DrcGain").Value = value;
                }
            }
        }

        public float DRCGainDark
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("DrcGainDark")); }
            set
            {
                if (m_metaParam.Find("DrcGainDark") != null)
                {
                    m_metaParam.Find("DrcGainDark").Value = value;
                }
            }
        }

        public float LensPosition
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("LensPosition")); }
            set
            {
                if (m_metaParam.Find("LensPosition") != null)
                {
                    m_metaParam.Find("LensPosition").Value = value;
                }
            }
        }

        /// <summary>
        /// Integer-valued entries such as this one go through ConvertToUInt rather than
        /// ConvertToFloat.
        /// </summary>
        public UInt32 HDRMode
        {
            get { return Utilities.ConvertToUInt(GetParameterValue("HDRMode")); }
            set
            {
                if (m_metaParam.Find("HDRMode") != null)
                {
                    m_metaParam.Find("HDRMode").Value = value;
                }
            }
        }

        /// <summary>
        /// The three lowercase gain keys are rewritten by Init and UpdateGains, and ReadXML reads
        /// them back into the global white balance.
        /// </summary>
        public float Gain_R
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("gain_r")); }
            set
            {
                if (m_metaParam.Find("gain_r") != null)
                {
                    m_metaParam.Find("gain_r").Value = value;
                }
            }
        }

        public float Gain_G
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("gain_g")); }
            set
            {
                if (m_metaParam.Find("gain_g") != null)
                {
                    m_metaParam.Find("gain_g").Value = value;
                }
            }
        }

        public float Gain_B
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("gain_b")); }
            set
            {
                if (m_metaParam.Find("gain_b") != null)
                {
                    m_metaParam.Find("gain_b").Value = value;
                }
            }
        }

        public UInt32 HDRZrecSel
        {
            get { return Utilities.ConvertToUInt(GetParameterValue("HDRZrecSel")); }
            set
            {
                if (m_metaParam.Find("HDRZrecSel") != null)
                {
                    m_metaParam.Find("HDRZrecSel").Value = value;
                }
            }
        }

        public UInt32 HDRZrecPattern
        {
            get { return Utilities.ConvertToUInt(GetParameterValue("HDRZrecPattern")); }
            set
            {
                if (m_metaParam.Find("HDRZrecPattern") != null)
                {
                    m_metaParam.Find("HDRZrecPattern").Value = value;
                }
            }
        }

        public UInt32 HDRZrecFirstRBExp
        {
            get { return Utilities.ConvertToUInt(GetParameterValue("HDRZrecFirstRBExp")); }
            set
            {
                if (m_metaParam.Find("HDRZrecFirstRBExp") != null)
                {
                    m_metaParam.Find("HDRZrecFirstRBExp").Value = value;
                }
            }
        }

        public float LEDSensitivity
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("LEDSensitivity")); }
            set
            {
                if (m_metaParam.Find("LEDSensitivity") != null)
                {
                    m_metaParam.Find("LEDSensitivity").Value = value;
                }
            }
        }

        public UInt32 NumOfLed
        {
            get { return Utilities.ConvertToUInt(GetParameterValue("NumOfLed")); }
            set
            {
                if (m_metaParam.Find("NumOfLed") != null)
                {
                    m_metaParam.Find("NumOfLed").Value = value;
                }
            }
        }

        public float Led1IdxRatio
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("Led1IdxRatio")); }
            set
            {
                if (m_metaParam.Find("Led1IdxRatio") != null)
                {
                    m_metaParam.Find("Led1IdxRatio").Value = value;
                }
            }
        }
        public float Led2IdxRatio
        {
            get { return Utilities.ConvertToFloat(GetParameterValue("Led2IdxRatio")); }
            set
            {
                if (m_metaParam.Find("Led2IdxRatio") != null)
                {
                    m_metaParam.Find("Led2IdxRatio").Value = value;
                }
            }
        }

        /// <summary>
        /// Write-only: the value is chosen by GetSensorType during Init and can only be read back
        /// from the tree itself.
        /// </summary>
        public UInt32 SensorType
        {
            set
            {
                if (m_metaParam.Find("SensorType") != null)
                {
                    m_metaParam.Find("SensorType").Value = value;
                }
            }
        }

        /// <summary>
        /// Init runs at once, so ChromatixMain.Instance must be usable when this object is built.
        /// </summary>
        public SimulationMetadataConfig(Parameter metaParam)
        {
            m_metaParam = metaParam;
            Init();
        }

        /// <summary>
        /// Reads each key and writes it straight back, so present entries are replaced by their
        /// float or uint conversion and missing ones stay missing; ShortGain is the one property
        /// left out. Calling it again keeps the other values but resets the gains to 1 or to the
        /// scenario's white balance.
        /// </summary>
        public void Init()
        {
            CCT = Utilities.ConvertToFloat(GetParameterValue("CCT"));
            LuxIndex = Utilities.ConvertToFloat(GetParameterValue("LuxIdx"));
            Gain = Utilities.ConvertToFloat(GetParameterValue("Gain"));
            DigitalGain = Utilities.ConvertToFloat(GetParameterValue("digitalGain"));
            ExpSensitivityRatio = Utilities.ConvertToFloat(GetParameterValue("ExpSensitivityRatio"));
            ExpTimeRatio = Utilities.ConvertToFloat(GetParameterValue("ExpTimeRatio"));
            ExpGainRatio = Utilities.ConvertToFloat(GetParameterValue("ExpGainRatio"));
            DRCGain = Utilities.ConvertToFloat(GetParameterValue("DrcGain"));
            DRCGainDark = Utilities.ConvertToFloat(GetParameterValue("DrcGainDark"));
            LensPosition = Utilities.ConvertToFloat(GetParameterValue("LensPosition"));
            HDRMode = Utilities.ConvertToUInt(GetParameterValue("HDRMode"));
            HDRZrecSel = Utilities.ConvertToUInt(GetParameterValue("HDRZrecSel"));
            HDRZrecPattern = Utilities.ConvertToUInt(GetParameterValue("HDRZrecPattern"));
            HDRZrecFirstRBExp= Utilities.ConvertToUInt(GetParameterValue("HDRZrecFirstRBExp"));
            LEDSensitivity = Utilities.ConvertToFloat(GetParameterValue("LEDSensitivity"));
            NumOfLed = Utilities.ConvertToUInt(GetParameterValue("NumOfLed"));
            Led1IdxRatio = Utilities.ConvertToFloat(GetParameterValue("Led1IdxRatio"));
            Led2IdxRatio = Utilities.ConvertToFloat(GetParameterValue("Led2IdxRatio"));
            SensorType = GetSensorType();

            // Neutral gains of 1 remain when there is no current scenario; otherwise the
            // scenario's WB values replace them.
            Gain_R = 1;
            Gain_G = 1;
            Gain_B = 1;
            ChromatixMain settings = ChromatixMain.Instance;
            if (settings.GetCurrentProjectScenario() != null)
            {
                Gain_R = settings.GetCurrentProjectScenario().WB.R;
                Gain_G = settings.GetCurrentProjectScenario().WB.G;
                Gain_B = settings.GetCurrentProjectScenario().WB.B;
            }
        }

        /// <summary>
        /// Returns boxed int 0 for a missing parameter, which the getters convert to 0.
        /// </summary>
        private object GetParameterValue(string name)
        {
            Parameter param = m_metaParam.Find(name);
            if (param != null)
                return param.Value;
            else
                return 0;
        }

        /// <summary>
        /// Type 1 is the default, including when no sensor is loaded; a loaded sensor flagged
        /// PDAFSensor gives 2.
        /// </summary>
        public UInt32 GetSensorType()
        {
            UInt32 type = 1;
            SensorData sensorData = ChromatixMain.Instance.GetCurrentSensor();
            if ((sensorData != null) && sensorData.PDAFSensor)
            {
                type = 2;
            }

            return type;
        }

        /// <summary>
        /// Same path as the first entry GetFileNames builds when no output folder is given. Project
        /// must be non-null or this call throws.
        /// </summary>
        public string GetFileName()
        {
            return Path.Combine(ChromatixMain.Instance.Project.GetCurrentScenarioSimulationDirectory(), "meta_config.xml");
        }

        /// <summary>
        /// Update "Gain_R", "Gain_G" and "Gain_B"
        /// </summary>
        /// <param name="useGainsFromCC">If true, gains are extracted from CC module</param>
        public void UpdateGains(bool useGainsFromCC = true)
        {
            ChromatixMain settings = ChromatixMain.Instance;
            if (settings.GetCurrentProjectScenario() != null)
            {
                // With useGainsFromCC false, or with no current scenario, the gains keep their
                // present values and the method does nothing.
                if (useGainsFromCC)
                {
                    Gain_R = settings.GetCurrentProjectScenario().WB.R;
                    Gain_G = settings.GetCurrentProjectScenario().WB.G;
                    Gain_B = settings.GetCurrentProjectScenario().WB.B;
                }
            }
        }

        /// <summary>
        /// Extract meta that generate by AEC and AWB in latest preview jpeg image
        /// </summary>
        /// <param name="jpegImage">images generated by simulation pipeline</param>
        public void SetMetaFromJpeg(ChromatixImage jpegImage)
        {
            // A null or non-JPEG image leaves every value unchanged. Each lookup below assigns
            // only when the metadata item exists, passing the current property value as the second
            // argument to Convert.
            if (jpegImage != null && jpegImage.IsJPEG)
            {
                MetadataObject objectMeta;
                // extract CCT meta data
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AWB CurFrameDecision[1].CCT");
                if (objectMeta != null)
                {
                    CCT = Utilities.Convert<float>(objectMeta.Value, CCT);
                }
                // extract LuxIndex meta data
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Metering.Lux Index");
                if (objectMeta != null)
                {
                    LuxIndex = Utilities.Convert<float>(objectMeta.Value, LuxIndex);
                }
                // extract Gain meta data
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Gains[2]");
                if (objectMeta != null)
                {
                    // The gain is the third entry of the exposure gains, the same item read below
                    // as the long sensitivity.
                    Gain = Utilities.Convert<float>(objectMeta.Value, Gain);
                }
                // extract Exposure Time Ratio meta data
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Times[0]");
                // Exposure times are converted as int, then held as float so that the divisions
                // below keep fractions; a missing item counts as 0.
                float exp_short = (objectMeta != null) ? Utilities.Convert<int>(objectMeta.Value, 0) : 0;
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Times[1]");
                float exp_middle = (objectMeta != null) ? Utilities.Convert<int>(objectMeta.Value, 0) : 0;
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Times[2]");
                float exp_long = (objectMeta != null) ? Utilities.Convert<int>(objectMeta.Value, 0) : 0;
                // A zero or missing short time leaves ExpTimeRatio as it was. Example: a short
                // time of 10 and a middle time of 25 give 2.5.
                if (exp_short != 0.0f)
                {
                    ExpTimeRatio = exp_middle / exp_short;
                }
                // extract Exposure Sensitivity and Exposure Gain meta data
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Gains[0]");
                // A missing gain item becomes 0, which zeroes the matching gain-times-time product
                // below.
                float sensitivity_short = (objectMeta != null) ? Utilities.Convert<float>(objectMeta.Value, ExpSensitivityRatio) : 0.0f;
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Gains[1]");
                float sensitivity_middle = (objectMeta != null) ? Utilities.Convert<float>(objectMeta.Value, ExpSensitivityRatio) : 0.0f;
                objectMeta = jpegImage.GetFirstChromatixImageData().Metadata.Find("AEC Arbitration.Exposure Gains[2]");
                float sensitivity_long = (objectMeta != null) ? Utilities.Convert<float>(objectMeta.Value, ExpSensitivityRatio) : 0.0f;
                // Each product is gain times exposure time for one exposure. Example: short gain 2
                // and time 10 give 20, and middle gain 4 and time 20 give 80, so
                // ExpSensitivityRatio becomes 80 / 20 = 4.
                float expSensitivity = sensitivity_short * exp_short;
                float expTime = sensitivity_middle * exp_middle;
                // With a short product of 0 the sensitivity ratio keeps its old value.
                if (expSensitivity != 0.0f)
                {
                    ExpSensitivityRatio = expTime / expSensitivity;
                }
                // Continuing the example, long gain 8 and time 40 give 320, so ExpGainRatio
                // becomes 320 / 20 = 16; the same zero-short guard applies.
                float expGain = sensitivity_long * exp_long;
                if (expSensitivity != 0.0f)
                {
                    // The long product over the short one is the exposure gain ratio.
                    ExpGainRatio = expGain / expSensitivity;
                }
            }
        }

        /// <summary>
        /// Builds the list that WriteXML writes to. The first entry is always meta_config.xml. For
        /// a video pipeline with GenerateMeta set, one meta_config_i.xml per frame follows; for
        /// example, VideoNumFrames 3 gives meta_config.xml, meta_config_0.xml, meta_config_1.xml
        /// and meta_config_2.xml.
        /// </summary>
        private string[] GetFileNames(string outputPath = null)
        {
            ChromatixMain settings = ChromatixMain.Instance;
            int frameCount = 1;
            List<string> fileNames = new List<string>();
         
            string fullPath = "";

            // A missing outputPath is created first, and the files are named inside it.
            if (outputPath != null)
            {
                if (Directory.Exists(outputPath))
                {                    
                    fullPath = outputPath;
                }
                else
                {
                    Directory.CreateDirectory(outputPath);
                    fullPath = outputPath;
                }
            }
            else
            {
                // Without an output path the current scenario's simulation directory is used,
                // which needs settings.Project to be set.
                fullPath = settings.Project.GetCurrentScenarioSimulationDirectory();
            }

            string generalPath = Path.Combine(fullPath, "meta_config.xml");
            fileNames.Add(generalPath);

            if (ChromatixMain.Instance.Project != null)
            {
                if (ChromatixMain.Instance.Project.CurrentProjectScenarioPipeline != null)
                {
                    // The frame count is read only when a project and its scenario pipeline exist,
                    // and it is used only inside this block.
                    frameCount = ChromatixMain.Instance.Project.Settings.VideoNumFrames;

                    if (SimulatorCommon.IsCurrentVideoPipeline() && ChromatixMain.Instance.Project.Settings.GenerateMeta)
                    {
                        for (int i = 0; i < frameCount; i++)
                        {
                            generalPath = Path.Combine(fullPath, "meta_config_" + i + ".xml");
                            fileNames.Add(generalPath);
                        }
                    }
                }
            }

            return fileNames.ToArray();
        }

        /// <summary>
        /// The file is reformatted into a temporary copy before reading, and that copy is deleted
        /// afterwards.
        /// </summary>
        public void ReadXML(string file)
        {
            // All reading below uses the returned temporary path, not the file passed in.
            string TempFile = ModuleUtilities.TempFormatUpdateForReadXML(file);

            ErrorList rErrorList = new ErrorList();
            // Values reach the global settings only when the read succeeds with an empty error
            // list and settings.WB exists. Each value is copied only if greater than 0, so a
            // missing key, which reads as 0, never clears a global value.
            if (m_metaParam.ReadXML(TempFile, rErrorList) && rErrorList.Count <= 0)
            {
                float value = 0;
                ChromatixMain settings = ChromatixMain.Instance;
                if (settings.WB != null)
                {
                    // set wb gain
                    value = Utilities.ConvertToFloat(GetParameterValue("gain_r"));
                    if (value > 0)
                        settings.WB.R = value;
                    value = Utilities.ConvertToFloat(GetParameterValue("gain_g"));
                    if (value > 0)
                        settings.WB.G = value;
                    value = Utilities.ConvertToFloat(GetParameterValue("gain_b"));
                    if (value > 0)
                        settings.WB.B = value;
                    // set CCT
                    value = Utilities.ConvertToFloat(GetParameterValue("CCT"));
                    // CCT and lux index are truncated to int when copied; for example, 5000.7
                    // becomes 5000.
                    if (value > 0)
                        settings.WB.CCT = (int)value;
                    // set lux index
                    value = Utilities.ConvertToFloat(GetParameterValue("LuxIdx"));
                    if (value > 0)
                        settings.WB.LuxIndex = (int)value;
                }
            }

            // The temporary copy is deleted whether or not the read succeeded.
            File.Delete(TempFile);
        }

        /// <summary>
        /// Every target file receives the same tree, so the per-frame files match meta_config.xml
        /// at write time. Each file is reformatted right after it is written, because
        /// TempFormatUpdateForSim reloads it from disk.
        /// </summary>
        public void WriteXML(string outFolder = null)
        {
            string[] metaOutputPath = GetFileNames(outFolder);
            foreach (string path in metaOutputPath)
            {
                m_metaParam.WriteXML(path, true, 4095u);
                TempFormatUpdateForSim(path);
            }
        }

        /// <summary>
        /// Only the first module_version element is handled because of the break. The node removed
        /// is the parent's first child, whichever node that is, and the remaining siblings are then
        /// reformatted. With no module_version element the file is still loaded and saved again.
        /// </summary>
        public void TempFormatUpdateForSim(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);
            foreach (XmlNode node in document.GetElementsByTagName("module_version"))
            {
                XmlNode parentNode = node.ParentNode;
                node.ParentNode.RemoveChild(node.ParentNode.FirstChild);
                foreach (XmlNode FormatNodes in parentNode.ChildNodes)
                {
                    FormatNode(FormatNodes);
                }
                break;
            }
            document.Save(file);
        }

        /// <summary>
        /// Turns space-separated text into comma-separated text: first-child text of "1 2 3"
        /// becomes "1, 2, 3", and the node is not searched further. Otherwise, when the first child
        /// has children, the method recurses into every child of the node. A node whose first child
        /// is an element with no children is left alone.
        /// </summary>
        public void FormatNode(XmlNode node)
        {
            if (node.FirstChild != null)
            {
                if (node.FirstChild.Value != null)
                {
                    if (node.FirstChild.Value.Contains(" "))
                    {
                        node.FirstChild.Value = node.FirstChild.Value.Replace(" ", ", ");
                        return;
                    }
                }
                if (node.FirstChild.HasChildNodes)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        FormatNode(childNode);
                    }
                }
            }
        }
    }

}
