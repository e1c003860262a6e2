/*
 * Builds the top-level configuration file for a simulator by setting values inside one Parameter
 * tree, reached through dotted paths. Init and InitPaths point the tree at pipeline config, schema
 * and tuning data files. InitImage records the input image, its format code and an output prefix.
 * The SetPipeline, SetUseCase and SetTuningMode methods then pick pipeline stages, use case and
 * tuning sub modes from the image, the chosen module and the current project scenario. WriteXML
 * saves the tree, and TempFormatUpdateForSim rewrites some values in the saved file. A second
 * class derives metadata from the trigger ranges above a parameter and checks lux and CCT against
 * those ranges.
 */
using RalnoZa;
using ChromatixFramework.ChromatixProject;
using ChromatixFramework.Simulation;
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace ChromatixFramework
{
    /// <summary>
    /// Holds no copies of simulator settings: every read and write is a FromPath lookup into the
    /// tree passed to the constructor. Most methods read project state from the ChromatixMain
    /// singleton, so the result depends on the scenario selected at call time.
    /// </summary>
    public class SimulationTopConfig
    {
        /// <summary>
        /// Root of the configuration tree. Lookups always pass false as the second argument, and a
        /// lookup can yield null, which is why optional entries are null-checked before use.
        /// </summary>
        Parameter m_topParam;

        /// <summary>
        /// Cached singleton whose Project may be null; many methods skip their work in that case.
        /// </summary>
        private ChromatixMain m_main = ChromatixMain.Instance;
        /// <summary>
        /// Written only by the IsJpegMeta setter and read only by its getter.
        /// </summary>
        private bool m_bJpegMeta;
        /// <summary>
        /// Input image path from InitImage or the IsJpegMeta setter, used by
        /// GetJPGSimulationHeaderConfigFile when no file name is passed.
        /// </summary>
        private string m_strImageFileName;
        /// <summary>
        /// Set only by SetOutFolder; it stays null until then, and GetOutputDir returns it as is.
        /// </summary>
        private string m_strOutFolder;

        private string m_XMLOutFolder;
        private string m_PipelineFolder;

        /// <summary>
        /// Starts with IsJpegMeta false; no paths are written until Init, InitImage or WriteXML
        /// runs.
        /// </summary>
        public SimulationTopConfig(Parameter topParam)
        {
            m_topParam = topParam;
            m_bJpegMeta = false;
        }

        /// <summary>
        /// Refreshes paths from the open project: XSD directory, the scenario's pipeline XML and
        /// pipeline folders, ISP name and sensor type. With no project nothing changes, so earlier
        /// values stay. InitImage and WriteXML call this first, so every write reflects the
        /// scenario selected at that moment.
        /// </summary>
        public void Init()
        {
            if (m_main.Project != null)
            {
                string xsdPath = m_main.Project.XSDDirectory;
                // Assumes GetCurrentProjectScenario returns a scenario whenever a project is open.
                string xmlPath = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.PipelineXMLFolder;
                string pipelineFolder = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.PipelineFolder;
                InitPaths(xsdPath, xmlPath, pipelineFolder, m_main.Project.ISPName, m_main.Project.SensorType);
            }
        }

        /// <summary>
        /// Takes every path from the caller instead of from the project scenario.
        /// </summary>
        public void Init(string xsdPath, string xmlPath, string pipelineFolder, string target, string sensorType)
        {
            InitPaths(xsdPath, xmlPath, pipelineFolder, target, sensorType);
        }

        /// <summary>
        /// Sets the pipeline config file paths first, then schema entries and, for most targets,
        /// data file entries. Values set through SetParamValue are skipped when their entry is
        /// absent from the tree.
        /// </summary>
        public void InitPaths(string xsdPath, string xmlPath, string pipelineFolder, string target, string sensorType)
        {
            // A null or empty pipeline folder leaves the four pipeline config paths unchanged.
            if (!string.IsNullOrEmpty(pipelineFolder))
            {
                string configPath, metaConfigPath, streamFile, dumpFile;
                configPath = Path.Combine(pipelineFolder, "isp_config.xml");
                metaConfigPath = Path.Combine(pipelineFolder, "meta_config.xml");
				// Video pipelines use a numbered meta file. For folder "p" the path becomes
				// "p\meta_config_0.xml" instead of "p\meta_config.xml".
				if (ChromatixMain.Instance.Project != null && SimulatorCommon.IsCurrentVideoPipeline())
				{
					metaConfigPath = Path.Combine(pipelineFolder, "meta_config_0.xml");
				}
                streamFile = Path.Combine(pipelineFolder, "stream_config.xml");
                dumpFile = Path.Combine(pipelineFolder, "dump_config.xml");

                SetParamValue("SpectraCamSimConfig.ISPConfig", configPath);
                SetParamValue("SpectraCamSimConfig.MetaConfig", metaConfigPath);
                SetParamValue("SpectraCamSimConfig.StreamConfig", streamFile);
                SetParamValue("SpectraCamSimConfig.DataStoreFile", dumpFile);
            }

            // One specific target name gets a schema directory plus the project directory as
            // header XML directory, instead of per-group files. This branch writes through
            // FromPath directly, so both entries must exist and a project must be open.
            if (target == "Spectra480")
            {
                m_topParam.FromPath("SpectraCamSimConfig.SchemaDir", false).Value = xsdPath;
                string projectpath = m_main.Project.ProjectDirectory;
                m_topParam.FromPath("SpectraCamSimConfig.ChromatixHeaderXMLDir", false).Value = projectpath;
            }
            else
            {
                // Each group's combined schema file is resolved from target, sensor type and
                // xsdPath, with one lookup for each of IFE, BPS, IPE, SW_CONTROL, STATS and
                // Preproc.
                string ifeXSDPath = ProjectScenario.FindCombineXSD(target, sensorType, ParameterConfig.SelectorGroup.IFE, xsdPath);
                string bpsXSDPath = ProjectScenario.FindCombineXSD(target, sensorType, ParameterConfig.SelectorGroup.BPS, xsdPath);
                string ipeXSDPath = ProjectScenario.FindCombineXSD(target, sensorType, ParameterConfig.SelectorGroup.IPE, xsdPath);
                string swcontrolXSDPath = ProjectScenario.FindCombineXSD(target, sensorType, ParameterConfig.SelectorGroup.SW_CONTROL, xsdPath);
                string statsXSDPath = ProjectScenario.FindCombineXSD(target, sensorType, ParameterConfig.SelectorGroup.STATS, xsdPath);
                string preprocXSDPath = ProjectScenario.FindCombineXSD(target, sensorType, ParameterConfig.SelectorGroup.Preproc, xsdPath);

                SetParamValue("SpectraCamSimConfig.IFESchemaFile", ifeXSDPath);
                SetParamValue("SpectraCamSimConfig.BPSSchemaFile", bpsXSDPath);
                SetParamValue("SpectraCamSimConfig.IPESchemaFile", ipeXSDPath);
                SetParamValue("SpectraCamSimConfig.SWCONTROLSchemaFile", swcontrolXSDPath);
                SetParamValue("SpectraCamSimConfig.STATSSchemaFile", statsXSDPath);
                SetParamValue("SpectraCamSimConfig.PreprocSchemaFile", preprocXSDPath);

                // Data file entries are set only when xmlPath names an existing directory;
                // otherwise their previous values stay in the tree.
                if (!string.IsNullOrEmpty(xmlPath))
                {
                    if (Directory.Exists(xmlPath))
                    {
                        string ifeXMLPath = ProjectScenario.FindCombineXML(ParameterConfig.SelectorGroup.IFE, xmlPath);
                        string bpsXMLPath = ProjectScenario.FindCombineXML(ParameterConfig.SelectorGroup.BPS, xmlPath);
                        string ipeXMLPath = ProjectScenario.FindCombineXML(ParameterConfig.SelectorGroup.IPE, xmlPath);
                        string swcontrolXMLPath = ProjectScenario.FindCombineXML(ParameterConfig.SelectorGroup.SW_CONTROL, xmlPath);

                        SetParamValue("SpectraCamSimConfig.IFEDataFile", ifeXMLPath);
                        SetParamValue("SpectraCamSimConfig.BPSDataFile", bpsXMLPath);
                        SetParamValue("SpectraCamSimConfig.IPEDataFile", ipeXMLPath);
                        SetParamValue("SpectraCamSimConfig.SWCONTROLDataFile", swcontrolXMLPath);

                        string statsXMLPath = ProjectScenario.FindCombineXML(ParameterConfig.SelectorGroup.STATS, xmlPath);
                        SetParamValue("SpectraCamSimConfig.STATSDataFile", statsXMLPath);
                        string preprocXMLPath = ProjectScenario.FindCombineXML(ParameterConfig.SelectorGroup.Preproc, xmlPath);
                        SetParamValue("SpectraCamSimConfig.PreprocDataFile", preprocXMLPath);
                    }
                }
            }
        }

        /// <summary>
        /// Sets RunPipeline to NPS or PPS when the module's Property.ID matches a module in
        /// pipeline 0's NPS or PPS list. Both lists are scanned, so an ID present in both ends as
        /// PPS. A null module or no match leaves RunPipeline unchanged.
        /// </summary>
        public void InitIPE(ISPBlockModule module)
        {
            if (module != null)
            {
                PipelineManager pipelineManager = m_main.GetPipelineManager();
                ISPBlockModule[] ppNpsModules = pipelineManager.GetPipelineNPSModules(0);
                ISPBlockModule[] ppPpsModules = pipelineManager.GetPipelinePPSModules(0);
                // Stops at the first ID match in this list; entries where either side lacks a
                // Property are passed over rather than compared.
                foreach (ISPBlockModule tmpmodule in ppNpsModules)
                {
                    if (tmpmodule != null && module != null && tmpmodule.Property != null && module.Property != null)
                    {
                        if (tmpmodule.Property.ID == module.Property.ID)
                        {
                            SetPipeline(Simulator.PipelineType.NPS);
                            break;
                        }
                    }

                }
                foreach (ISPBlockModule tmpmodule in ppPpsModules)
                {
                    if (tmpmodule != null && module != null && tmpmodule.Property != null && module.Property != null)
                    {
                        if (tmpmodule.Property.ID == module.Property.ID)
                        {
                            SetPipeline(Simulator.PipelineType.PPS);
                            break;
                        }
                    }

                }
            }
        }

        //returns output file prefix
        public string InitImage(RalnoZa.ChromatixImage image)
        {
            // Paths are refreshed first so the image settings land in a tree that already matches
            // the current scenario. The method returns the output prefix also written into the
            // tree.
            Init();

            // A space in the path only shows a message; the path is still stored and used.
            if (image.FilePath.Contains(" "))
            {
                RalnoZa.Message.Show("Image path cannot contain space");
            }

            m_strImageFileName = image.FilePath;

            // The format code comes from the extension, compared case-insensitively: ".yuv" gives
            // 1, ".p010" gives 2, and any other extension, ".raw" included, gives 0.
            // SetPipeline(image) treats 0 as raw.
            int imageformat = 0;
            if (Path.GetExtension(image.FilePath).ToLower() == ".yuv")
            {
                imageformat = 1;
            }
            else if (Path.GetExtension(image.FilePath).ToLower() == ".p010")
            {
                imageformat = 2;
            }
            // ImageFormat and ImageFile are written without a null check, so both entries must
            // exist. SetPipeline(image) later casts ImageFormat's value straight to int, which
            // relies on the int stored here.
            m_topParam.FromPath("SpectraCamSimConfig.InputSetting.ImageFormat", false).Value = imageformat;
            m_topParam.FromPath("SpectraCamSimConfig.InputSetting.ImageFile", false).Value = image.FilePath;
            // InputFolder is optional and gets the image's directory only when the entry exists.
            if (m_topParam.FromPath("SpectraCamSimConfig.InputSetting.InputFolder", false) != null)
            {
                m_topParam.FromPath("SpectraCamSimConfig.InputSetting.InputFolder", false).Value = Path.GetDirectoryName(image.FilePath);
            }

            if (m_main.Project != null)
            {
                Simulator simulator = Simulator.Instance;
                // On-target runs set the Device flag, cut ImageFile down to the bare file name,
                // and store the local directory in HostInputFolder if that entry exists. Example:
                // "D:\caps\a.raw" gives ImageFile "a.raw" and HostInputFolder "D:\caps".
                if (simulator.OnTarget == true)
                {
                    m_topParam.FromPath("SpectraCamSimConfig.Device", false).Value = simulator.OnTarget;
                    // Reads back the ImageFile value set a few lines above, so this is the file
                    // name of image.FilePath.
                    string tmpImagePath = Path.GetFileName(GetParam("SpectraCamSimConfig.InputSetting.ImageFile").Value.ToString());
                    InitImagePath(tmpImagePath);
                    if (m_topParam.FromPath("SpectraCamSimConfig.InputSetting.HostInputFolder", false) != null)
                    {
                        m_topParam.FromPath("SpectraCamSimConfig.InputSetting.HostInputFolder", false).Value = Path.GetDirectoryName(image.FilePath);
                    }
                }
            }

            // The prefix is the file name without extension. It is written at once and returned
            // unchanged unless the multi-frame case below shortens it.
            string outprefix = Path.GetFileNameWithoutExtension(image.FilePath);
            m_topParam.FromPath("SpectraCamSimConfig.OutputSetting.OutputPrefix", false).Value = outprefix;
            if (ChromatixMain.Instance.Project != null)
            {
                // Multi-frame scenarios (IsMf, or a video pipeline with more than one frame) drop
                // the last two characters so one prefix covers the frame set, e.g. "burst_03"
                // becomes "burst_". Names shorter than two characters are kept whole.
                if (ChromatixMain.Instance.Project.CurrentProjectScenario.IsMf || (SimulatorCommon.IsCurrentVideoPipeline() && ChromatixMain.Instance.Project.Settings.VideoNumFrames > 1))
                {
                    if (outprefix.Length >= 2)
                    {
                        outprefix = outprefix.Substring(0, outprefix.Length - 2);
                    }
                    m_topParam.FromPath("SpectraCamSimConfig.OutputSetting.OutputPrefix", false).Value = outprefix;
                }
            }
            return outprefix;
        }

        /// <summary>
        /// Unlike the writes in InitImage, a missing ImageFile entry is ignored here.
        /// </summary>
        public void InitImagePath(string imagePath)
        {
            Parameter inputParam = m_topParam.FromPath("SpectraCamSimConfig.InputSetting.ImageFile", false);
            if (inputParam != null)
            {
                inputParam.Value = imagePath;
            }
        }

        /// <summary>
        /// Pipeline and use case are chosen from the module first. For ".yuv" input, InitIPE may
        /// then overwrite RunPipeline with NPS or PPS.
        /// </summary>
        public void InitImageModule(RalnoZa.ChromatixImage image, ISPBlockModule module)
        {
            SetPipeline(image, module);
            if (Path.GetExtension(image.FilePath).ToLower() == ".yuv")
            {
                InitIPE(module);
            }
        }

        /// <summary>
        /// Returns null when the path is not in the tree.
        /// </summary>
        public Parameter GetParam(string paramPath)
        {
            return m_topParam.FromPath(paramPath, false);
        }

        /// <summary>
        /// Assumes RunPipeline exists. Its value is the int of a Simulator.PipelineType written by
        /// one of the SetPipeline overloads.
        /// </summary>
        public int GetPipeline()
        {
            return m_topParam.FromPath("SpectraCamSimConfig.RunPipeline", false).IntValue;
        }

        /// <summary>
        /// Returns 0xf when MFNRStageConfig is absent. RequirePipelineUpdate tests bit 0 of this
        /// value: it is set for 0xf and 1 and clear for 2.
        /// </summary>
        public int GetMFNRStageConfig()
        {
            int stage = 0xf;
            if (m_topParam.FromPath("SpectraCamSimConfig.MFNRStageConfig", false) != null)
            {
                stage = m_topParam.FromPath("SpectraCamSimConfig.MFNRStageConfig", false).IntValue;
            }
            return stage;
        }

        public string GetOutputDir()
        {
            return m_strOutFolder;
        }

        /// <summary>
        /// Looks in the output folder for one trigger output text file belonging to the image.
        /// Defaults are the folder from SetOutFolder and the file from the last InitImage. It
        /// returns null for zero or several matches. Directory.GetFiles throws on a null or missing
        /// folder, so SetOutFolder must have run when no folder is passed.
        /// </summary>
        public string GetJPGSimulationHeaderConfigFile(string fileName = null, string outputfolder = null)
        {
            string filepath = null;

            if (outputfolder == null)
            {
                outputfolder = GetOutputDir();
            }

            if (fileName == null)
            {
                fileName = m_strImageFileName;
            }

            // Only the base name is matched against the full file paths. For example
            // "C:\img\shot_1.raw" gives "shot_1", which matches "out\shot_1_triggerout.txt".
            fileName = Path.GetFileNameWithoutExtension(fileName);

            string[] files = Directory.GetFiles(outputfolder, "*.*");
            string[] query = (from file in files where file.Contains(fileName) && file.Contains("triggerout.txt") select file).ToArray<string>();

            if (query.Length == 1)
            {
                filepath = query[0];
            }

            return filepath;
        }

        /// <summary>
        /// Builds the path of the fixed-name config file that WriteXML writes and
        /// TempFormatUpdateForSim edits. A given folder is created if missing; with null,
        /// PipelineFolder is used without checks. Both callers pass the same folder, so they reach
        /// the same file.
        /// </summary>
        public string GetFileName(string outputPath = null)
        {
            string directory = "";
            if (outputPath != null)
            {
                if (Directory.Exists(outputPath))
                {
                    directory = outputPath;
                }
                else
                {
                    Directory.CreateDirectory(outputPath);
                    directory = outputPath;
                }
            }
            else
            {
                directory = PipelineFolder;
            }

            return Path.Combine(directory, "spectracamsim_config.xml");
        }

        /// <summary>
        /// Writes one folder to both the output and host output entries, so local and on-target
        /// runs share it. The folder is created if needed, and the argument is returned unchanged.
        /// </summary>
        public string SetOutFolder(string folderpath)
        {
            m_strOutFolder = folderpath;
            if (!Directory.Exists(m_strOutFolder))
            {
                Directory.CreateDirectory(m_strOutFolder);
            }
            SetParamValue("SpectraCamSimConfig.OutputSetting.OutputFolder", m_strOutFolder);
            SetParamValue("SpectraCamSimConfig.OutputSetting.HostOutputFolder", m_strOutFolder);
            return m_strOutFolder;
        }

        /// <summary>
        /// Acts only for multi-frame scenarios. It points the first part-process BPS and IPE data
        /// files at "bps.xml" and "ipe.xml" in the folder, and changes neither unless both entries
        /// exist.
        /// </summary>
        public void SetBlendFolder(string folderpath)
        {
            if (m_main.Project != null && m_main.Project.CurrentProjectScenario.IsMf)
            {
                Parameter bpsPath = m_topParam.FromPath("SpectraCamSimConfig.MFConfig.Part1Process.BPSDataFile", false);
                Parameter ipePath = m_topParam.FromPath("SpectraCamSimConfig.MFConfig.Part1Process.IPEDataFile", false);
                if (bpsPath != null && ipePath != null)
                {
                    bpsPath.Value = Path.Combine(folderpath, "bps.xml");
                    ipePath.Value = Path.Combine(folderpath, "ipe.xml");
                }
            }
        }

        /// <summary>
        /// Second part-process counterpart of SetBlendFolder: folder "t\post" gives
        /// "t\post\bps.xml" and "t\post\ipe.xml".
        /// </summary>
        public void SetPostFilterFolder(string folderpath)
        {
            if (m_main.Project != null && m_main.Project.CurrentProjectScenario.IsMf)
            {
                Parameter bpsPath = m_topParam.FromPath("SpectraCamSimConfig.MFConfig.Part2Process.BPSDataFile", false);
                Parameter ipePath = m_topParam.FromPath("SpectraCamSimConfig.MFConfig.Part2Process.IPEDataFile", false);
                if (bpsPath != null && ipePath != null)
                {
                    bpsPath.Value = Path.Combine(folderpath, "bps.xml");
                    ipePath.Value = Path.Combine(folderpath, "ipe.xml");
                }
            }
        }

        /// <summary>
        /// A null path changes nothing; any other path assumes the manual load entry exists.
        /// </summary>
        public void SetManualMeta(string path)
        {
            if (path != null)
            {
                m_topParam.FromPath("SpectraCamSimConfig.InputSetting.ManualLoadFile", false).Value = path;
            }
        }

        /// <summary>
        /// InitImage writes the same Device entry from Simulator.Instance.OnTarget, so a later
        /// InitImage on target overwrites this.
        /// </summary>
        public void SetupOnTargetSimulation(bool value)
        {
            m_topParam.FromPath("SpectraCamSimConfig.Device", false).Value = value;
        }

        /// <summary>
        /// Stores the enum as an int; TempFormatUpdateForSim later writes it in hex in the saved
        /// file.
        /// </summary>
        public void SetPipeline(Simulator.PipelineType pipeline)
        {
            m_topParam.FromPath("SpectraCamSimConfig.RunPipeline", false).Value = (int)pipeline;
        }

        /// <summary>
        /// Maps four selector groups to pipeline types; any other group, such as SW_CONTROL or
        /// STATS, keeps the BPS default.
        /// </summary>
        public void SetPipeline(RalnoZa.ParameterConfig.SelectorGroup pipeline)
        {
            Simulator.PipelineType type = Simulator.PipelineType.BPS;
            switch (pipeline)
            {
                case ParameterConfig.SelectorGroup.BPS: type = Simulator.PipelineType.BPS; break;
                case ParameterConfig.SelectorGroup.IPE: type = Simulator.PipelineType.IPE; break;
                case ParameterConfig.SelectorGroup.IFE: type = Simulator.PipelineType.IFE; break;
                case ParameterConfig.SelectorGroup.Preproc: type = Simulator.PipelineType.Preproc; break;
                default: break;
            }

            m_topParam.FromPath("SpectraCamSimConfig.RunPipeline", false).Value = (int)type;
        }

        /// <summary>
        /// Use case 1 goes to scenario names ending in "Default" or a snapshot pipeline, and 2 to
        /// video or preview. MFNR or MFSR mode then overrides with 3; otherwise UseCase keeps its
        /// value. Tuning mode follows. Nothing happens without a project, and UseCase must exist.
        /// </summary>
        public void SetUseCase()
        {
            Parameter usecaseParam = m_topParam.FromPath("SpectraCamSimConfig.UseCase", false);
            string scenario = m_main.Project != null ? m_main.Project.CurrentProjectScenarioName : null;
            if (m_main.Project != null)
            {
				if ((!string.IsNullOrEmpty(scenario) && scenario.EndsWith("Default")) || SimulatorCommon.IsCurrentSnapshotPipeline())
				{
					usecaseParam.Value = 1;
				}
				else if (SimulatorCommon.IsCurrentVideoPipeline() || SimulatorCommon.IsCurrentPreviewPipeline())
				{
					usecaseParam.Value = 2;
				}

		        if (m_main.GetPipelineManager().IsMFNRMode() || m_main.GetPipelineManager().IsMFSRMode())
		        {
			        usecaseParam.Value = 3;
		        }

		        SetTuningMode();
	        }
        }

        /// <summary>
        /// Fills TuningModeSelector children from the current scenario's names and is skipped when
        /// the selector is absent. It needs an open project and, when their conditions hold,
        /// SubModeValue0 and SubModeValue1 children.
        /// </summary>
        public void SetTuningMode()
        {
	        Parameter tuningModeParam = m_topParam.FromPath("SpectraCamSimConfig.TuningModeSelector", false);

	        if (tuningModeParam != null)
	        {
		        Parameter param = tuningModeParam.Find("SubModeValue0");
		        // Scenario names containing "Default" set SubModeValue0 to 1; other names leave it
		        // as it was.
		        if (m_main.Project.CurrentProjectScenario.Name.Contains("Default"))
				{
					param.Value = 1; //BINNING
				}

				if (m_main.Project.CurrentProjectScenario.FullName.Contains("Sensor"))
				{
					// Takes the text after the last "Sensor." up to the first '|'. Example: full
					// name "A.Sensor.HDR|B" gives "HDR" for SubModeValue1. Split returns at least
					// one element, so the Any() test passes whenever this line completes.
					string[] submode = m_main.Project.CurrentProjectScenario.FullName.Substring(m_main.Project.CurrentProjectScenario.FullName.LastIndexOf("Sensor.") + 7).Split('|');
					Parameter submode1 = tuningModeParam.Find("SubModeValue1");
					if (submode.Any())
					{
						submode1.Value = submode[0]; //HDR (or whatever submode _User (for User) or _V4 (for V4) added to the scenarioname with tuning mode disabled
					}
				}

		        // For the use case sub mode type child, the first keyword found wins, in the order
		        // Preview 0, Snapshot 1, Video 2, ZSL 3, Liveshot 4. A name with both "Preview"
		        // and "Video" therefore gets 0. Any child whose name contains the scenario mode's
		        // name gets the scenario's SubModeValue.
		        foreach (Parameter p in tuningModeParam.Children)
		        {
			        if (p.Name.Equals("ModeUsecaseSubModeType"))
			        {
				        if (m_main.Project.CurrentProjectScenario.FullName.Contains("Preview"))
				        {
					        p.Value = 0;
				        }
				        else if (m_main.Project.CurrentProjectScenario.FullName.Contains("Snapshot"))
				        {
					        p.Value = 1;
				        }
				        else if (m_main.Project.CurrentProjectScenario.FullName.Contains("Video"))
				        {
					        p.Value = 2;
				        }
						else if (m_main.Project.CurrentProjectScenario.FullName.Contains("ZSL"))
				        {
					        p.Value = 3;
				        }
						else if (m_main.Project.CurrentProjectScenario.FullName.Contains("Liveshot"))
				        {
					        p.Value = 4;
				        }
			        }
			        else if (p.Name.Contains(m_main.Project.CurrentProjectScenario.Mode.Name))
			        {
				        p.Value = m_main.Project.CurrentProjectScenario.SubModeValue;
			        }
		        }
	        }
        }

        /// <summary>
        /// The comparison ignores case: "MFNRBlend" sets 4 and "MFNRPostFilter" sets 5. Other
        /// names, a null name or a missing entry leave the value unchanged.
        /// </summary>
        public void SetMFTuningMode(String mfscenario)
        {
	        Parameter tuningModeParamMode = m_topParam.FromPath("SpectraCamSimConfig.TuningModeSelector.ModeFeature2SubModeType", false);

	        if (tuningModeParamMode != null && mfscenario != null)
	        {
		        if (mfscenario.ToLower() == "mfnrblend")
		        {
			        tuningModeParamMode.Value = 4;
		        }
		        else if (mfscenario.ToLower() == "mfnrpostfilter")
		        {
			        tuningModeParamMode.Value = 5;
		        }
	        }
        }

        /// <summary>
        /// MFNR or MFSR mode gives 3 whatever the group. Otherwise BPS gives 1 and IFE gives 2, and
        /// other groups leave UseCase unchanged.
        /// </summary>
        public void SetUseCase(RalnoZa.ParameterConfig.SelectorGroup pipeline)
        {
            Parameter usecaseParam = m_topParam.FromPath("SpectraCamSimConfig.UseCase", false);

            if (m_main.GetPipelineManager().IsMFNRMode() || m_main.GetPipelineManager().IsMFSRMode())
            {
                usecaseParam.Value = 3; //MFNR
            }
            else
            {
                switch (pipeline)
                {
                    case ParameterConfig.SelectorGroup.BPS:
                        usecaseParam.Value = 1; //Snapshot
                        break;
                    case ParameterConfig.SelectorGroup.IFE:
                        usecaseParam.Value = 2;//Video
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Changes RunPipeline and MFNRStageConfig only when RequirePipelineUpdate says the image
        /// does not fit the current pipeline. It needs an open project and the int ImageFormat from
        /// InitImage, and it reads its entries without null checks.
        /// </summary>
        public void SetPipeline(RalnoZa.ChromatixImage image)
        {
            if (RequirePipelineUpdate(image))
            {
                string scenario = m_main.Project.CurrentProjectScenarioName;
                string pipeline = m_main.Project.CurrentProjectScenarioPipeline;
                Parameter runpipelineParam = m_topParam.FromPath("SpectraCamSimConfig.RunPipeline", false);
                Parameter usecaseParam = m_topParam.FromPath("SpectraCamSimConfig.UseCase", false);
                Parameter mfnrStageParam = m_topParam.FromPath("SpectraCamSimConfig.MFNRStageConfig", false);

                int format = (int)m_topParam.FromPath("SpectraCamSimConfig.InputSetting.ImageFormat", false).Value;

                if (format == 0) //raw
                {
                    // A scenario with no pipeline name and "default" in its name runs FULL.
                    if (pipeline == null && Utilities.StringContains(scenario, "default"))
                    {
                        runpipelineParam.Value = (int)Simulator.PipelineType.FULL; //snapshot is the only scenario available
                    }
                    else
                    {
                        // Default names or Snapshot pipelines run FULL, and Video or Preview run
                        // NPS; other pipeline names keep the current value. The MFNR or MFSR check
                        // comes last and forces FULL. EndsWith is called on scenario, so it must
                        // not be null here.
                        if ((scenario.EndsWith("Default")) || (!string.IsNullOrEmpty(pipeline) && pipeline.EndsWith("Snapshot")))
                        {
                            runpipelineParam.Value = (int)Simulator.PipelineType.FULL;
                        }
                        else if (!string.IsNullOrEmpty(pipeline))
                        {
                            if (pipeline.EndsWith("Video") || pipeline.EndsWith("Preview"))
                            {
                                runpipelineParam.Value = (int)Simulator.PipelineType.NPS;
                            }
                        }

						if (m_main.GetPipelineManager().IsMFNRMode() || m_main.GetPipelineManager().IsMFSRMode())
						{
							runpipelineParam.Value = (int)Simulator.PipelineType.FULL;
						}
                    }

                    // Stage 1 has bit 0 set, so a later RequirePipelineUpdate for raw input in
                    // MFNR mode returns false. Stage 2 below clears bit 0, which matches yuv input
                    // the same way.
                    mfnrStageParam.Value = 1; // if raw file, run BPS
                }
                else
                {
                    // Every non-raw format, yuv or p010, runs IPE_ONLY.
                    runpipelineParam.Value = (int)Simulator.PipelineType.IPE_ONLY;

                    mfnrStageParam.Value = 2; // if input file for NP (format is yuv or p010), run NPS

                }
            }
        }

        /// <summary>
        /// Chooses RunPipeline and UseCase from the module's selector group. Checks run in the
        /// order BPS, IPE or post filter, IFE, and a later match overwrites an earlier one: a BPS
        /// module flagged by PostFilterYUVSimulation ends with the IPE branch's values. With no
        /// project or a null module both entries stay unchanged.
        /// </summary>
        private void SetPipeline(RalnoZa.ChromatixImage image, ISPBlockModule module)
        {
            if (m_main.Project != null)
            {
                string scenario = m_main.Project.CurrentProjectScenarioName;
                string pipeline = m_main.Project.CurrentProjectScenarioPipeline;
                Parameter runpipelineParam = m_topParam.FromPath("SpectraCamSimConfig.RunPipeline", false);
                Parameter usecaseParam = m_topParam.FromPath("SpectraCamSimConfig.UseCase", false);

                if (module != null)
                {
                    if (module.Pipeline == RalnoZa.ParameterConfig.SelectorGroup.BPS)
                    {
						// Both branches run BPS_IPE; only the use case differs, 3 in MFNR or MFSR
						// mode and 1 otherwise.
						if (m_main.GetPipelineManager().IsMFNRMode() || m_main.GetPipelineManager().IsMFSRMode())
						{
							runpipelineParam.Value = (int)Simulator.PipelineType.BPS_IPE; //MFNR
                            usecaseParam.Value = 3;
						}
						else
						{
							runpipelineParam.Value = (int)Simulator.PipelineType.BPS_IPE;

							usecaseParam.Value = 1;//Snapshot
						}
                    }

                    bool isPostFilter = false;
                    // The post-filter test is skipped for empty or whitespace paths, leaving
                    // isPostFilter false.
                    if (!string.IsNullOrWhiteSpace(image.FilePath))
                    {
                        isPostFilter = Simulator.PostFilterYUVSimulation(image.FilePath, module);
                    }
                    if (module.Pipeline == RalnoZa.ParameterConfig.SelectorGroup.IPE || isPostFilter)
                    {
                        // Results by case: a default-only scenario gives IPE_ONLY with 1; Default
                        // or Snapshot gives BPS_IPE with 1; Video or Preview gives BPS_ONLY with
                        // 2. The MFNR or MFSR check runs last and sets BPS_IPE with 3.
                        if (pipeline == null && RalnoZa.Utilities.StringContains(scenario, "default"))
                        {
                            runpipelineParam.Value = (int)Simulator.PipelineType.IPE_ONLY; //snapshot is the only scenario available
                            usecaseParam.Value = 1;
                        }
                        else
                        {
                            //mode + feature1 = snapshot
                            if ((scenario.EndsWith("Default")) || (!string.IsNullOrEmpty(pipeline) && pipeline.EndsWith("Snapshot")))
                            {
                                runpipelineParam.Value = (int)Simulator.PipelineType.BPS_IPE;
                                usecaseParam.Value = 1;
                            }
                            else if (!string.IsNullOrEmpty(pipeline))
                            {
                                if (pipeline.EndsWith("Video") || pipeline.EndsWith("Preview"))
                                {
                                    runpipelineParam.Value = (int)Simulator.PipelineType.BPS_ONLY;
                                    usecaseParam.Value = 2;
                                }
                            }

							if (m_main.GetPipelineManager().IsMFNRMode() || m_main.GetPipelineManager().IsMFSRMode())
							{
								runpipelineParam.Value = (int)Simulator.PipelineType.BPS_IPE;
                                usecaseParam.Value = 3;
							}
                        }
                    }
                    // IFE modules end as BPS_ONLY with use case 2, whatever earlier checks wrote.
                    if (module.Pipeline == RalnoZa.ParameterConfig.SelectorGroup.IFE)
                    {
                        runpipelineParam.Value = (int)Simulator.PipelineType.BPS_ONLY;
                        usecaseParam.Value = 2;//Video
                    }
                }
            }
        }

        /// <summary>
        /// Missing entries are skipped silently. Most path setup goes through here, so trees that
        /// lack some entries still accept the rest.
        /// </summary>
        public void SetParamValue(string paramPath, string value)
        {
            Parameter param = m_topParam.FromPath(paramPath, false);
            if (param != null)
            {
                param.Value = value;
            }
        }

        /// <summary>
        /// Copies the project's UseCustomTriggers setting. With no project or no entry nothing
        /// changes. Both WriteXML overloads call this before writing.
        /// </summary>
        public void SetCustomerTriggers()
        {
            Parameter param = m_topParam.FromPath("SpectraCamSimConfig.CustomTriggerModule", false);
            if (param != null && ChromatixMain.Instance.Project != null)
            {
                param.Value = ChromatixMain.Instance.Project.Settings.UseCustomTriggers;
            }
        }

        /// <summary>
        /// When a project is open, a later WriteXML overwrites this value with the project setting.
        /// </summary>
        public void SetCustomerTriggers(bool value)
        {
            Parameter param = m_topParam.FromPath("SpectraCamSimConfig.CustomTriggerModule", false);
            if (param != null)
            {
                param.Value = value;
            }
        }

        //returns true if image format and scenario do not match
        public bool RequirePipelineUpdate(RalnoZa.ChromatixImage image)
        {
            // The extension is lowercased, so ".RAW" counts as raw. Extensions other than ".raw"
            // and ".yuv", such as ".p010", never request an update.
            bool updatepipeline = false;

            string extension = Path.GetExtension(image.FilePath).ToLower();
            // In MFNR or MFSR mode only bit 0 of the stage config is checked: raw input needs it
            // set and yuv input needs it clear. With the default 0xf, raw returns false and yuv
            // returns true.
            if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode() || ChromatixMain.Instance.GetPipelineManager().IsMFSRMode())
            {
                //for NPS, if yuv, then run NPS only
                int stageconfig = GetMFNRStageConfig();
                if (extension == ".raw")
                {
                    //mfnr should each stage
                    if (!ModuleUtilities.IsBitSet((byte)stageconfig, 0))
                    {
                        updatepipeline = true;
                    }
                }
                else if (extension == ".yuv")
                {
                    if (ModuleUtilities.IsBitSet((byte)stageconfig, 0))
                    {
                        updatepipeline = true;
                    }
                }
            }
            else
            {
                // Outside MFNR, yuv accepts IPE_ONLY, Preproc and PPS_ONLY, and raw accepts
                // BPS_IPE, BPS_ONLY, FULL and NPS; any other current value returns true. Example:
                // RunPipeline FULL with a yuv image returns true, and SetPipeline(image) then sets
                // IPE_ONLY.
                int pipeline = GetPipeline();

                //not mfnr case
                if (extension == ".yuv")
                {
                    if (pipeline != (int)Simulator.PipelineType.IPE_ONLY 
                        && pipeline != (int)Simulator.PipelineType.Preproc
                        && pipeline != (int)Simulator.PipelineType.PPS_ONLY)
                    {
                        updatepipeline = true;
                    }
                }
                else if (extension == ".raw")
                {
                    if (pipeline != (int)Simulator.PipelineType.BPS_IPE
                        && pipeline != (int)Simulator.PipelineType.BPS_ONLY
                        && pipeline != (int)Simulator.PipelineType.FULL
                        && pipeline != (int)Simulator.PipelineType.NPS)
                    {
                        updatepipeline = true;
                    }
                }
            }
            return updatepipeline;
        }

        /// <summary>
        /// Refreshes paths from the project, syncs custom triggers, saves the tree to the config
        /// file in outFolder (or PipelineFolder when null), then post-processes that file. Returns
        /// the path written.
        /// </summary>
        public string WriteXML(string outFolder)
        {
            Init();
            SetCustomerTriggers();
            string fileName = GetFileName(outFolder);
            m_topParam.WriteXML(fileName, true, 4095u);
            TempFormatUpdateForSim(outFolder);
            return fileName;
        }

        public void WriteXML(string xsdPath, string xmlPath, string outFolder, string target, string sensorType)
        {
            // outFolder is also used as the pipeline folder, so the four pipeline config paths
            // point into the folder the file is written to.
            Init(xsdPath, xmlPath, outFolder, target, sensorType);
            SetCustomerTriggers();
            m_topParam.WriteXML(GetFileName(outFolder), true, 4095u);
            TempFormatUpdateForSim(outFolder);
        }

        //Adjusts the written file to the format the simulator expects
        public void TempFormatUpdateForSim(string outFolder = null)
        {
            // Loads the file WriteXML just wrote in the same folder, edits it and saves over it,
            // so it must run after the write and with the same outFolder.
            XmlDocument document = new XmlDocument();
            document.Load(GetFileName(outFolder));
            XmlNodeList nodes;
            //remove module_version
            foreach (XmlNode node in document.GetElementsByTagName("module_version"))
            {
                // Only the first module_version element is used. The node removed is the first
                // child of that element's parent, and the loop ends after one removal.
                node.ParentNode.RemoveChild(node.ParentNode.FirstChild);
                break;
            }

            //convert runpipeline to hex
            nodes = document.GetElementsByTagName("RunPipeline");
            if (nodes.Count > 0)
            {
                if (nodes[0].FirstChild != null)
                {
                    // Convert.ToInt16 throws on non-numeric text or values outside the Int16
                    // range. "x2" gives at least two lowercase hex digits, so 5 becomes "0x05" and
                    // 26 becomes "0x1a". Only the first RunPipeline element is converted.
                    int run_pipeline = Convert.ToInt16(nodes[0].FirstChild.Value);
                    nodes[0].FirstChild.Value = "0x" + run_pipeline.ToString("x2");
                }
            }

            //convert MFNRStageConfig to hex
            nodes = document.GetElementsByTagName("MFNRStageConfig");
            if (nodes.Count > 0)
            {
                if (nodes[0].FirstChild != null)
                {
                    // Same conversion for the first MFNRStageConfig element; the default 15
                    // becomes "0x0f".
                    int stageconfig_pipeline = Convert.ToInt16(nodes[0].FirstChild.Value);
                    nodes[0].FirstChild.Value = "0x" + stageconfig_pipeline.ToString("x2");
                }
            }

            document.Save(GetFileName(outFolder));
        }

        /// <summary>
        /// The setter uses the value only for the field. Any assignment, true or false, sets
        /// ImageFile to a fixed temporary jpg path and sets schema validation to 0 when that entry
        /// exists.
        /// </summary>
        public bool IsJpegMeta
        {
            get { return m_bJpegMeta; }
            set
            {
                m_bJpegMeta = value;
                m_strImageFileName = "c:\\temp\\temp.jpg";
                m_topParam.FromPath("SpectraCamSimConfig.InputSetting.ImageFile", false).Value = m_strImageFileName;
                if (m_topParam.FromPath("SpectraCamSimConfig.SchemaValidation", false) != null)
                {
                    m_topParam.FromPath("SpectraCamSimConfig.SchemaValidation", false).Value = 0;
                }
            }
        }

        /// <summary>
        /// GetFileName uses this folder when no output path is given.
        /// </summary>
        public string PipelineFolder
        {
            get { return m_PipelineFolder; }
            set { m_PipelineFolder = value; }
        }

        public string XMLOutFolder
        {
            get { return m_XMLOutFolder; }
            set { m_XMLOutFolder = value; }
        }
    }

    /// <summary>
    /// Reads trigger ranges from the ancestors of a tuning parameter.
    /// </summary>
    public class SimulationTriggerCalculation
    {
        /// <summary>
        /// Fills metadata from the current scenario's white balance gains and from each trigger met
        /// while walking up from param. Ranges become their midpoints. A null metaConfig does
        /// nothing.
        /// </summary>
        public static void ParseTriggers(Parameter param, SimulationMetadataConfig metaConfig)
        {
            ChromatixMain main = ChromatixMain.Instance;
            if (metaConfig != null)
            {
                if (main.GetCurrentProjectScenario() != null)
                {
                    metaConfig.Gain_R = main.GetCurrentProjectScenario().WB.R;
                    metaConfig.Gain_G = main.GetCurrentProjectScenario().WB.G;
                    metaConfig.Gain_B = main.GetCurrentProjectScenario().WB.B;
                }

                // The walk continues while the current node has a trigger and a grandparent; each
                // step moves to the trigger parameter's grandparent.
                while (param != null && param.TriggerParameter != null && param.Parent != null && param.Parent.Parent != null)
                {
                    // Children are read by index, so aec and hdr_aec triggers need four children
                    // and the others two; the name checks decide which metadata field each pair
                    // feeds.
                    Parameter triggerParam = param.TriggerParameter;
                    if (triggerParam.Name.Equals("aec_trigger"))//Lighting condition
                    {
                        if (triggerParam[0].Name.Equals("lux_idx_start") && triggerParam[1].Name.Equals("lux_idx_end"))
                        {
                            float start = triggerParam[0].FloatValue;
                            float end = triggerParam[1].FloatValue;

                            // Example: a lux index range of 250 to 350 gives 300.
                            metaConfig.LuxIndex = (start + end) / 2;
                        }

                        if (triggerParam[2].Name.Equals("gain_start") && triggerParam[3].Name.Equals("gain_end"))
                        {
                            float start = triggerParam[2].FloatValue;
                            float end = triggerParam[3].FloatValue;

                            metaConfig.Gain = (start + end) / 2;

                            // ShortGain divides by the DRCGain already held in metaConfig, which
                            // this method does not set. If either value is zero, ShortGain keeps
                            // its earlier value.
                            if (metaConfig.Gain != 0 && metaConfig.DRCGain != 0)
                            {
                                metaConfig.ShortGain = metaConfig.Gain / metaConfig.DRCGain;
                            }
                        }
                    }
                    else if (triggerParam.Name.Equals("hdr_mode_trigger"))
                    {
                        // The HDR mode trigger is taken as one unsigned value, not as a range.
                        metaConfig.HDRMode = triggerParam.UIntValue;
                    }
                    else if (!triggerParam.Name.Equals("drc_gain_trigger"))
                    {
                        // drc_gain_trigger nodes are passed over without changes. hdr_aec ranges
                        // give the exposure time ratio and sensitivity ratio midpoints.
                        if (triggerParam.Name.Equals("hdr_aec_trigger"))
                        {
                            if (triggerParam[0].Name.Equals("exp_time_start") && triggerParam[1].Name.Equals("exp_time_end"))
                            {
                                float start = triggerParam[0].FloatValue;
                                float end = triggerParam[1].FloatValue;

                                metaConfig.ExpTimeRatio = (start + end) / 2;
                            }

                            if (triggerParam[2].Name.Equals("aec_sensitivity_start") && triggerParam[3].Name.Equals("aec_sensitivity_end"))
                            {
                                float start = triggerParam[2].FloatValue;
                                float end = triggerParam[3].FloatValue;

                                metaConfig.ExpSensitivityRatio = (start + end) / 2;
                            }
                        }
                        else if (triggerParam.Name.Equals("cct_trigger"))
                        {
                            if (triggerParam[0].Name.Equals("start") && triggerParam[1].Name.Equals("end"))
                            {
                                float start = triggerParam[0].FloatValue;
                                float end = triggerParam[1].FloatValue;

                                // Example: a CCT range of 4000 to 5000 gives 4500.
                                metaConfig.CCT = (start + end) / 2;
                            }
                        }
                        else if (!triggerParam.Name.Equals("lens_posn_trigger"))
                        {
                            if (triggerParam.Name.Equals("lens_zoom_trigger"))
                            {
                                float start = triggerParam[0].FloatValue;
                                float end = triggerParam[1].FloatValue;
                            }
                            else
                            {
                                if (triggerParam.Name.Equals("pre_nr_scale_ratio_trigger"))
                                {
                                    float start = triggerParam[0].FloatValue;
                                    float end = triggerParam[1].FloatValue;
                                }
                                else
                                {
                                    if (triggerParam.Name.Equals("post_nr_scale_ratio_trigger"))
                                    {
                                        float start = triggerParam[0].FloatValue;
                                        float end = triggerParam[1].FloatValue;
                                    }
                                }
                            }
                        }
                    }

                    // The next level checked is the trigger parameter's grandparent.
                    if (triggerParam.Parent != null && triggerParam.Parent.Parent != null)
                    {
                        param = triggerParam.Parent.Parent;
                    }
                }
            }

        }
        /// <summary>
        /// Walks the same chain as ParseTriggers and returns true only if lux lies inside some
        /// aec_trigger range and cct inside some cct_trigger range. Bounds are exclusive, so lux
        /// equal to lux_idx_start does not match.
        /// </summary>
        public bool isTriggerMatch(Parameter param, float lux, float cct)
        {
            bool isLuxMatch = false;
            bool isCCTMatch = false;

            while (param != null && param.TriggerParameter != null && param.Parent != null && param.Parent.Parent != null)
            {
                Parameter triggerParam = param.TriggerParameter;
                if (triggerParam.Name.Equals("aec_trigger"))
                {
                    if (triggerParam[0].Name.Equals("lux_idx_start") && triggerParam[1].Name.Equals("lux_idx_end"))
                    {
                        float luxStart = triggerParam[0].FloatValue;
                        float luxEnd = triggerParam[1].FloatValue;

                        if (lux > luxStart && lux < luxEnd)
                        {
                            isLuxMatch = true;
                        }
                    }
                }
                else if (triggerParam.Name.Equals("cct_trigger") && triggerParam[0].Name.Equals("start") && triggerParam[1].Name.Equals("end"))
                {
                    float cctStart = triggerParam[0].FloatValue;
                    float cctEnd = triggerParam[1].FloatValue;

                    if (cct > cctStart && cct < cctEnd)
                    {
                        isCCTMatch = true;
                    }
                }

                if (triggerParam.Parent != null && triggerParam.Parent.Parent != null)
                {
                    param = triggerParam.Parent.Parent;
                }
            }

            // A match on only one of the two posts a warning. Example: lux 300 within 250..350 but
            // cct 5000 outside 4000..4500 warns and returns false. No match on either returns
            // false without a warning.
            if (isLuxMatch ^ isCCTMatch)
            {
                ChromatixMain.Instance.UpdateMessage("Warning: Trigger region matched either Lux or CCT, not both");
            }

            return (isLuxMatch && isCCTMatch);
        }
    }
}
