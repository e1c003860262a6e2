/*
 * Drives an external image-processing simulator: it prepares folders and XML for each pipeline,
 * launches the simulator, either locally or on a target, and loads the image it produces. Each
 * pipeline gets a SimulationConfig in ConfigList, and the one being run is held in
 * m_currentSimulationConfig. RunPipelineTree, RunModule and RunPlugInPipeline all end in
 * RunPipeline or RunModuleInternal, which follow one order: create the folders, select the config,
 * set InputImage, write the XML, call Run, then find and load the output file. Folder paths are
 * shared state: GenerateOutFolderPath sets SimFolder, and GenerateSimulationPipelineFolder derives
 * PipelineFolder and OutputFolder from it, so it has to run first. The search helpers then match
 * output files by name fragments such as "FULL", "PASS0" or a module dump name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RalnoZa;
using ChromatixFramework.ChromatixProject;
using ChromatixFramework.Simulation;
using Microsoft.Win32;


namespace ChromatixFramework
{
    /// <summary>
    /// Each project scenario owns one Simulator, reached through the static Instance property, and
    /// it keeps its folder and config state between calls, so a run reads whatever the previous
    /// step left in PipelineFolder, OutputFolder and m_currentSimulationConfig.
    /// </summary>
    public class Simulator : ISimulator
    {

        /// <summary>
        /// Copied from the current sensor by Init and InitJpegSim.
        /// </summary>
        public SensorData SensorConfig;
        /// <summary>
        /// One entry per pipeline after Init, or a single IPE entry after InitJpegSim; the
        /// SetR/SetG/SetB style setters below loop over it, so it must be filled before they are
        /// called.
        /// </summary>
        public List<SimulationConfig> ConfigList;

        /// <summary>
        /// Guards Init so the config list is built only once; InitJpegSim does not set it.
        /// </summary>
        private bool m_SimInit = false;

        /// <summary>
        /// The config that InitImage, Run and the output searches act on; InputImage must be set
        /// after it, because the setter pushes the image into this config.
        /// </summary>
        private SimulationConfig m_currentSimulationConfig;

        /// <summary>
        /// Holds the local simulator process only while Run is waiting on it, and is cleared to
        /// null afterwards.
        /// </summary>
        private Process m_process;

        private ISPBlockModule m_tuningModule; // highlights / influnces simulation, set when module is running

        private ChromatixImage m_inputImage;
        private string m_outputFolder;   // cods simulator output
        private string m_simFolder;        // save xml
        private string m_pipelineFolder;   // input path for the simulator exe
        private string m_pipelineXMLFolder;// input path for the simulator exe
        public bool m_UsePipelineEnables=false; // everywhere we run the simulators, do we check if pipeline is enabled.

        /// <summary>
        /// Set to true by RunPipeline and RunPlugInPipeline once an output image has been produced,
        /// and read by the module tree loop to point the current config at the new image before the
        /// next pipeline.
        /// </summary>
        private bool m_updateImageSettings;


        private string m_Target;
        private string m_SensorType;

        /// <summary>
        /// Set by SetSimulationResolution and cleared in the finally blocks of both RunPipelineTree
        /// overloads, so a custom size lasts for one tree run only.
        /// </summary>
        private bool m_CustomResolution = false;
        private int m_CustomWidth;
        private int m_CustomHeight;
        private ParameterConfig m_parameterConfig;

        /// <summary>
        /// Stores the parameter configuration passed in; the config list is not built until Init or
        /// InitJpegSim is called.
        /// </summary>
        public Simulator(ParameterConfig parameterConfig)
        {
            m_parameterConfig = parameterConfig;
        }

        /// <summary>
        /// Builds one SimulationConfig for each pipeline reported by the pipeline manager, in that
        /// list's order; later calls do nothing because m_SimInit stays true.
        /// </summary>
        public void Init()
        {
            if (m_SimInit == false)
            {
                SensorConfig = ChromatixMain.Instance.GetCurrentSensor();

                ParameterConfig.SelectorGroup[] pipelines = ChromatixMain.Instance.GetPipelineManager().GetPipelineList();
                ConfigList = new List<SimulationConfig>();
                foreach (ParameterConfig.SelectorGroup pipeline in pipelines)
                {
                    SimulationConfig config = new SimulationConfig(this, pipeline);
                    ConfigList.Add(config);
                }

                m_SimInit = true;
            }
        }

        /// <summary>
        /// Replaces ConfigList with a single IPE config that carries the given target and sensor
        /// type; because m_SimInit is left unchanged, a later Init can still rebuild the full list.
        /// </summary>
        public void InitJpegSim(string target, string sensorType)
        {
            m_Target = target;
            m_SensorType = sensorType;

            SensorConfig = ChromatixMain.Instance.GetCurrentSensor();

            ParameterConfig.SelectorGroup pipeline = ParameterConfig.SelectorGroup.IPE;

            ConfigList = new List<SimulationConfig>();
            SimulationConfig config = new SimulationConfig(this, pipeline, target, sensorType);
            ConfigList.Add(config);
        }


        /// <summary>
        /// Matches by the pipeline's name through Utilities.StringCompare and returns the first
        /// config whose name matches, or null when no config has that pipeline.
        /// </summary>
        public SimulationConfig GetConfig(ParameterConfig.SelectorGroup pipeline)
        {
            foreach (SimulationConfig config in ConfigList)
            {
                if (Utilities.StringCompare(config.Pipeline.ToString(), pipeline.ToString()))
                {
                    return config;
                }
            }
            return null;
        }


        public ParameterConfig ParameterConfig
        {
            get
            {
                return m_parameterConfig;
            }
        }

        // this should be moved into sim config, doesn't make sense for a single sim tree
        private void InitImage()
        {
            // Does nothing until both a current config and an image exist, so setting InputImage
            // before selecting a config has no effect on the configs.
            if (m_currentSimulationConfig != null && InputImage != null)
            {
                m_currentSimulationConfig.StreamConfig.InitImage(InputImage);
                m_currentSimulationConfig.TopConfig.InitImage(InputImage);
            }
        }

        /// <summary>
        /// Orders paths by file size, largest first, so callers that take index 0 pick the biggest
        /// match; for example, files of 3 MB and 12 MB come back with the 12 MB file first.
        /// </summary>
        private string[] SortFiles(string[] files)
        {
            return files.OrderByDescending(file => new FileInfo(file).Length).ToArray();

        }

        /// <summary>
        /// Asks the config manager for the simulator path using the ISP name, sensor type, current
        /// pipeline and tuning module; pipeline and module are passed as null when no config is
        /// selected or no module is being tuned.
        /// </summary>
        public string GetSimulator()
        {
            string currentDirectory = Directory.GetCurrentDirectory();

            string moduleName = this.m_tuningModule?.ModuleName;
            string pipelineName = null;
            if (m_currentSimulationConfig != null)
            {
                pipelineName = m_currentSimulationConfig.Pipeline.ToString();
            }

            string simulator = ChromatixMain.Instance.ConfigMgr.GetSimulatorName(ChromatixMain.Instance.Project.ISPName, ChromatixMain.Instance.Project.SensorType, pipelineName, moduleName);
            // A null name and a path that does not exist on disk are handled the same way: the
            // user sees a message and the caller gets null.
            if ((simulator == null) || (File.Exists(simulator) == false))
            {
                MessageBox.Show("can not find simulator.");
                return null;
            }
            return simulator;
        }




        /// <summary>
        /// Without a pipeline name, or when the name is not found, the full pipeline list is
        /// returned unchanged.
        /// </summary>
        public ParameterConfig.SelectorGroup[] GetPipelinesToSimulate(string pipeline = null)
        {
            ParameterConfig.SelectorGroup[] pipelines = ChromatixMain.Instance.GetCurrentProjectScenario().PipelineManager.GetPipelineList();

            if ((pipelines != null) && (pipelines.Length > 0) && (pipeline != null))
            {
                // only simulate the pipeline user requested.
                int index = Array.FindIndex(pipelines, p => p.ToString().ToLower() == pipeline.ToLower());
                // The match ignores case, and the copy keeps the requested pipeline plus every
                // pipeline after it; with [IFE, BPS, IPE] and "bps" the result is [BPS, IPE].
                if (index != -1)
                {
                    ParameterConfig.SelectorGroup[] values = new ParameterConfig.SelectorGroup[pipelines.Length - index];
                    Array.Copy(pipelines, index, values, 0, pipelines.Length - index);
                    return values;
                }
            }

            return pipelines;
        }

        /// <summary>
        /// Last-resort lookup when no output file can be found by name: lets the user pick any
        /// file, starting in OutputFolder or, if that is empty, in the scenario's simulation
        /// directory, and returns null if the dialog is cancelled.
        /// </summary>
        private string OpenFileDialogForOutput()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = OutputFolder;
            if (string.IsNullOrEmpty(OutputFolder))
            {
                openFileDialog.InitialDirectory = ChromatixMain.Instance.Project.GetCurrentScenarioSimulationDirectory();
            }
            openFileDialog.Filter = "File (*.*)|*.*";
            if (openFileDialog.ShowDialog() == true)
                return openFileDialog.FileName;
            return null;
        }

        /// <summary>
        /// Finds the multi-frame output: a .yuv in OutputFolder whose name contains the stage dump
        /// name from ModuleUtilities, "out" and "FULL".
        /// </summary>
        private string GetMFOutputImage()
        {
            string dumpName = "";
            if (this.m_currentSimulationConfig != null)
            {
                dumpName = ModuleUtilities.GetMFNRDumpName(this.m_currentSimulationConfig.TopConfig.GetMFNRStageConfig());
            }

            string[] allfiles = Directory.GetFiles(OutputFolder, "*.yuv").Where(file => file.Contains(dumpName) && file.Contains("out") && file.Contains("FULL")).ToArray();
            if (allfiles.Length != 0)
            {
                for (int i = 0; i < allfiles.Length; i++)
                {
                    // The literal "\\\\" is two backslashes, so this collapses doubled separators
                    // in each path into one; only the first path is returned.
                    allfiles[i] = allfiles[i].Replace("\\\\", "\\");
                }
                return allfiles[0];
            }
            return null;
        }

        /// <summary>
        /// Finds a pipeline's full-size output by matching "&lt;pipeline&gt;out" and "FULL" in the
        /// .yuv names in OutputFolder; it reads m_currentSimulationConfig with no null check, so a
        /// config must already be selected.
        /// </summary>
        private string GetPipelineOutputImage()
        {
            ParameterConfig.SelectorGroup pipeline = this.m_currentSimulationConfig.Pipeline;
            string pipelineString = pipeline.ToString();
            // IPE, PPS and NPS runs are all searched under the "ipe" prefix, so a PPS run looks
            // for "ipeout" while BPS looks for "bpsout".
            if ((Utilities.StringCompare(pipelineString, "ipe")) || (Utilities.StringCompare(pipelineString, "pps"))
                || (Utilities.StringCompare(pipelineString, "nps")))
            {
                pipelineString = "ipe";
            }

            string[] allfiles = Directory.GetFiles(OutputFolder, "*.yuv").Where(file => file.Contains(pipelineString.ToString().ToLower() + "out") && file.Contains("FULL")).ToArray();
            if (allfiles.Length != 0)
            {

                // For a video pipeline other than IPE, the matched files are renamed first by
                // SimulatorCommon; IPE results are left as found.
                if (SimulatorCommon.IsCurrentVideoPipeline() && m_currentSimulationConfig.Pipeline != ParameterConfig.SelectorGroup.IPE)
                {
                    SimulatorCommon.RenameFilesForVideo(allfiles);
                }

                for (int i = 0; i < allfiles.Length; i++)
                {
                    allfiles[i] = allfiles[i].Replace("\\\\", "\\");
                }
                return allfiles[0];
            }
            return null;
        }


        /// <summary>
        /// Uses the folder and file name stored in the top config's OutputSetting parameters; it
        /// returns a path only when both parameters exist, both values are non-empty and the
        /// combined file exists, and null in every other case.
        /// </summary>
        private string GetOutputFromOutputSetting()
        {
            if (this.m_currentSimulationConfig != null)
            {
                Parameter outputFolderParam = this.m_currentSimulationConfig.TopConfig.GetParam("SpectraCamSimConfig.OutputSetting.OutputFolder");
                Parameter outputNameParam = this.m_currentSimulationConfig.TopConfig.GetParam("SpectraCamSimConfig.OutputSetting.OutputFileName");
                if (outputFolderParam != null && outputNameParam != null)
                {
                    string outputFolder = this.m_currentSimulationConfig.TopConfig.GetParam("SpectraCamSimConfig.OutputSetting.OutputFolder").Value.ToString();
                    string outputFile = this.m_currentSimulationConfig.TopConfig.GetParam("SpectraCamSimConfig.OutputSetting.OutputFileName").Value.ToString();
                    if (!string.IsNullOrEmpty(outputFolder) && !string.IsNullOrEmpty(outputFile))
                    {
                        string filename = Path.Combine(outputFolder, outputFile);
                        if (File.Exists(filename))
                        {
                            return filename;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Predicts the output file name without running anything: for an input "scene.raw", BPS
        /// gives "scene0_bpsout_10_FULL.yuv". The result has no folder part, and any pipeline other
        /// than BPS, IFE or IPE returns the input path unchanged.
        /// </summary>
        string GetOutputFilename(ParameterConfig.SelectorGroup pipeline)
        {
            string output = InputImage.FilePath;

            switch (pipeline)
            {
                case ParameterConfig.SelectorGroup.BPS:
                    output = Path.GetFileNameWithoutExtension(InputImage.FilePath) + "0_bpsout_10_FULL.yuv";
                    break;
                case ParameterConfig.SelectorGroup.IFE:
                    output = Path.GetFileNameWithoutExtension(InputImage.FilePath) + "0_ifeout_10_FULL_0.yuv";
                    break;
                case ParameterConfig.SelectorGroup.IPE:
                    output = Path.GetFileNameWithoutExtension(InputImage.FilePath) + "0_ipeout_pps_display_10_FULL.yuv";
                    break;
            }
            return output;
        }


        /// <summary>
        /// Output lookup for a whole pipeline run, tried in order: fixed on-target names, then the
        /// OutputSetting parameters, then a name search in OutputFolder, then a file dialog.
        /// </summary>
        private string GetOutputImage()
        {
            string image = null;

            // On-target results use fixed names that are returned without checking the file
            // exists; the only exception is the multi-frame JPEG, which is searched for and can be
            // null.
            if (OnTarget)
            {
                if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode())
                {
                    string[] allfiles = Directory.GetFiles(OutputFolder, "*.jpg").Where(file => (file.Contains("OfflineMFNR_JPEG_Snapshot"))).ToArray();
                    if (allfiles.Any())
                    {
                        image = allfiles[0];
                    }

                }
                else if (PipelineFolder.Contains("BPS"))
                {
                    image = Path.Combine(OutputFolder, "BPS_DeviceSim_bpsfull_Frame_0.P010");
                }
                else
                {
                    image = Path.Combine(OutputFolder, "IPE_DeviceSim_Prv_Frame_0.yuv");
                }
                return image;
            }

            image = GetOutputFromOutputSetting();

            if (string.IsNullOrEmpty(image))
            {
                // Both multi-frame modes share the stage dump-name search; every other mode uses
                // the pipeline-prefix search.
                if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode() || ChromatixMain.Instance.GetPipelineManager().IsMFSRMode())
                {
                    image = GetMFOutputImage();
                }
                else
                {
                    image = GetPipelineOutputImage();
                }
            }


            if (!string.IsNullOrEmpty(image))
            {
                return image;
            }

            return OpenFileDialogForOutput();
        }

        /// <summary>
        /// Output lookup for one module: the OutputSetting file if it exists, otherwise the largest
        /// file in OutputFolder whose name contains the module's first dump name, "_Output_" and
        /// "PASS0", otherwise a file dialog. Any exception is shown in a message box and null is
        /// returned.
        /// </summary>
        public string GetOutputImage(ISPBlockModule module)
        {
            try
            {
                string image = null;

                image = GetOutputFromOutputSetting();

                if (string.IsNullOrEmpty(image))
                {
                    ModuleUtilities moduleUtilities = new ModuleUtilities(module.ScenarioName);
                    List<string> dumpnames = moduleUtilities.GetDumpName(module);

                    ChromatixMain.Log("\r\nsearching output for module: " + module.ModuleName + ", folder:" + OutputFolder);

                    // With no dump names for the module, the search is skipped and the user is
                    // sent straight to the file dialog.
                    if (dumpnames.Any())
                    {
                        string[] allfiles = Directory.GetFiles(OutputFolder, "*.*").Where(file => file.Contains(dumpnames[0])
                                                                                && file.Contains("_Output_") && file.Contains("PASS0")).ToArray();
                        if (allfiles.Any())
                        {
                            allfiles = SortFiles(allfiles);
                            allfiles[0] = allfiles[0].Replace("\\\\", "\\");

                            ChromatixMain.Log("found, " + allfiles[0]);
                            return allfiles[0];
                        }
                    }
                }
                else
                {
                    return image;
                }

                return OpenFileDialogForOutput();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Mirrors the module output search but matches "Input" instead of "_Output_". It returns
        /// null without searching when OutputFolder is null, and null or the dialog choice (when
        /// useDialog is true) when nothing matches; log controls only the log lines.
        /// </summary>
        public string GetInputImage(ISPBlockModule module, bool useDialog, bool log)
        {
            string image = "";
            if (OutputFolder != null)
            {
                try
                {
                    ModuleUtilities moduleUtilities = new ModuleUtilities(module.ScenarioName);
                    List<string> dumpnames = moduleUtilities.GetDumpName(module);

                    if (log)
                    {
                        ChromatixMain.Log("\r\nsearching input for module: " + module.ModuleName + ", folder:" + OutputFolder);
                    }
                    if (dumpnames.Any() && OutputFolder != null)
                    {
                        string[] allfiles = Directory.GetFiles(OutputFolder, "*.*").Where(file => file.Contains(dumpnames[0])
                                                                                && file.Contains("Input") && file.Contains("PASS0")).ToArray();
                        if (allfiles.Any())
                        {
                            allfiles = SortFiles(allfiles);

                            allfiles[0] = allfiles[0].Replace("\\\\", "\\");
                            image = allfiles[0];

                            if (log)
                            {
                                ChromatixMain.Log("found, " + image);
                            }
                            return image;
                        }

                    }
                    if (useDialog)
                    {
                        return OpenFileDialogForOutput();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Convenience form that both logs and falls back to the file dialog.
        /// </summary>
        public string GetInputImage(ISPBlockModule module)
        {
            return GetInputImage(module, true, true);
        }

        /// <summary>
        /// Starts a fresh run folder: the scenario's simulation directory plus a time-stamped
        /// subfolder, both created if missing, with SimulationModeInfo.txt recording the current
        /// scenario's path.
        /// </summary>
        public void GenerateOutFolderPath()
        {
            var timeString = ChromatixMain.GetCurrentTimeString("_");
            ChromatixMain chromatixMain = ChromatixMain.Instance;
            // The trailing backslash carries through Path.Combine, so SimFolder ends with a
            // separator and the plain string concatenations in GenerateSimulationPipelineFolder
            // produce valid paths such as "<sim>\<time>\BPS\".
            string subFolder = timeString + "\\";
            SimFolder = chromatixMain.Project.GetCurrentScenarioSimulationDirectory();

            SafeCreateDirectory(SimFolder);

            SimFolder = Path.Combine(SimFolder, subFolder);

            SafeCreateDirectory(SimFolder);

            StreamWriter sw = new StreamWriter(Path.Combine(SimFolder, "SimulationModeInfo.txt"));

            sw.WriteLine("Current Mode: " + chromatixMain.Project.CurrentProjectScenario.FSPath);
            sw.Close();
        }

        /// <summary>
        /// Saves the scenario, its multi-frame sibling if it has one, and then recurses up the
        /// Parent chain until a scenario with no parent is reached; siblings' own parents are not
        /// walked.
        /// </summary>
        public static void SaveScenario(ProjectScenario scenario)
        {
            ChromatixMain.Instance.Project.SaveProjectScenario(scenario, ModuleManager.Instance);


            if (scenario.IsMf)
            {
                ProjectScenario sibling = ChromatixMain.Instance.Project.GetScenarioSibling(scenario);
                ChromatixMain.Instance.Project.SaveProjectScenario(sibling, ModuleManager.Instance);
            }


            if (scenario.Parent != null)
            {
                SaveScenario(scenario.Parent);
            }
        }


        // all these methods do the same thing to all the configs
        public void SetR(float rGain)
        {
            // Sets the gain on every pipeline's meta config so all pipelines simulate with the
            // same white balance; the same pattern holds for the setters below.
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.Gain_R = rGain;
            }
        }

        public void SetG(float gGain)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.Gain_G = gGain;
            }
        }

        public void SetB(float bGain)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.Gain_B = bGain;
            }
        }

        public void SetRGB(float rGain, float gGain, float bGain)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.Gain_R = rGain;
                config.MetaConfig.Gain_G = gGain;
                config.MetaConfig.Gain_B = bGain;
            }
        }

        public void SetCCT(uint cct)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.CCT = cct;
            }
        }

        public void SetLuxIndex(int luxIdx)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.LuxIndex = luxIdx;
            }
        }

        //Sets the manual awb xml path
        public void SetManualMeta(string path)
        {
            // Only BPS and IPE configs receive the manual meta path; all other pipelines are
            // skipped.
            foreach (SimulationConfig config in this.ConfigList)
            {
                if (config.Pipeline == ParameterConfig.SelectorGroup.BPS || config.Pipeline == ParameterConfig.SelectorGroup.IPE)
                {
                    config.TopConfig.SetManualMeta(path);
                }

            }
        }

        public void SetMFNRStage(int value)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                // Only 1, 2, 6, 8 and 15 are accepted; because the check sits inside the loop, an
                // invalid value is logged once for each config and no config is changed.
                if (value != 1 && value != 2 && value != 6
                    && value != 8 && value != 15)
                {
                    ChromatixMain.Log("MFNRStageConfig value invalid.");
                    continue;
                }
                config.TopConfig.SetParamValue("SpectraCamSimConfig.MFNRStageConfig", value.ToString());
            }
        }

        public void ReadMetaXML(string path)
        {
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.MetaConfig.ReadXML(path);
            }
        }

        public void ResetMFNRStage()
        {
            // Writes 15, which is one of the values SetMFNRStage accepts, into every config.
            int mfnrstg = 15;
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.TopConfig.SetParamValue("SpectraCamSimConfig.MFNRStageConfig", mfnrstg.ToString());
            }
        }

        /// <summary>
        /// Exports each grouped parameter set of the scenario as "&lt;group&gt;.xml" under
        /// PipelineFolder\XML, creating that folder first when needed.
        /// </summary>
        private void GenerateTuningXML(ParameterConfig.SelectorGroup pipeline, ProjectScenario scenario)
        {
            SimulationConfig config = this.GetConfig(pipeline);

            if (ChromatixMain.Instance.Project != null && scenario != null)
            {
                this.PipelineXMLFolder = Path.Combine(this.PipelineFolder, "XML");
                foreach (ParameterSet set in scenario.ParameterScenario)
                {
                    // For a scenario whose name contains "MFNR", PipelineFolder (shared with later
                    // steps such as the on-target batch setup and Run) and the config's own
                    // pipeline folder are moved to SimFolder plus the scenario name, so the XML
                    // lands in a folder for that scenario.
                    if (scenario.Name.Contains("MFNR"))
                    {
                        config.TopConfig.PipelineFolder = this.PipelineFolder = this.SimFolder + scenario.Name;
                        this.PipelineXMLFolder = Path.Combine(this.PipelineFolder, "XML");
                    }

                    // The set of no group (None) gets no XML file; every other set is exported as
                    // "<group>.xml".
                    if (set.Selector.Group != ParameterConfig.SelectorGroup.None)
                    {
                        String moduleName = set.Selector.Group.ToString() + ".xml";
                        String xmlname = Path.Combine(this.PipelineXMLFolder, moduleName);

                        this.SafeCreateDirectory(this.PipelineXMLFolder);

                        ParameterFileExporter.ExportXML(set.Parameters, xmlname, GlobalSettings.XMLAttributesInline, GlobalSettings.XMLAttributesFlags, null, ModuleManager.Instance);
                    }
                }
            }
        }

        /// <summary>
        /// On ISPs other than Spectra480, exports tuning XML for the current scenario and, in
        /// multi-frame mode, its sibling; on Spectra480 it only creates PipelineFolder, since the
        /// run paths save the scenario through SaveScenario instead.
        /// </summary>
        public void GenerateXML(ParameterConfig.SelectorGroup pipeline)
        {
            ChromatixMain chromatixMain = ChromatixMain.Instance;
            SimulationConfig config = this.GetConfig(pipeline);

            if (chromatixMain.Project.ISPName != "Spectra480")
            {
                List<ProjectScenario> scenarios = new List<ProjectScenario>();
                scenarios.Add(chromatixMain.Project.CurrentProjectScenario);

                if (chromatixMain.Project.CurrentProjectScenario.IsMf)
                {
                    scenarios.Add(ChromatixMain.Instance.Project.GetScenarioSibling(chromatixMain.Project.CurrentProjectScenario));
                }

                foreach (ProjectScenario scenario in scenarios)
                {
                    this.GenerateTuningXML(pipeline, scenario);

                    // The folder just written is recorded as the blend or post-filter XML folder,
                    // depending on which role the scenario plays, so the top config can point the
                    // simulator at both sets.
                    if (chromatixMain.GetPipelineManager().IsCurrentBlendingScenario(scenario))
                    {
                        config.TopConfig.SetBlendFolder(PipelineXMLFolder);
                    }
                    else if (chromatixMain.GetPipelineManager().IsCurrentPostFilteringScenario(scenario))
                    {
                        config.TopConfig.SetPostFilterFolder(PipelineXMLFolder);
                    }
                }
            }
            else
            {
                this.SafeCreateDirectory(this.PipelineFolder);
            }

            // The on-target batch files are prepared after the XML folders are settled, because
            // the copy goes into the current PipelineFolder; it does nothing when running locally.
            this.GenerateOnTargetBat();

            // The None group has no simulation config files of its own, so only real pipelines get
            // their config XML written.
            if (pipeline != ParameterConfig.SelectorGroup.None)
            {
                config.GenerateXML(this);
            }
        }

        /// <summary>
        /// Writes a complete set of simulator inputs for the IPE config into one folder; it expects
        /// an IPE config to exist, as InitJpegSim or Init creates. SetOutFolder runs first so
        /// OutputFolder is updated before the other files are written.
        /// </summary>
        public void GenerateXML(string xsdPath, string xmlPath, string output)
        {
            SimulationConfig config = this.GetConfig(ParameterConfig.SelectorGroup.IPE);
            this.OutputFolder = config.TopConfig.SetOutFolder(output);

            config.MetaConfig.WriteXML(output);
            config.StreamConfig.WriteXML(output);
            config.ISPConfig.WriteXML(output);
            SimulationDumpConfig.Instance.WriteXML(output, true);
            config.TopConfig.WriteXML(xsdPath, xmlPath, output, config.Target, config.SensorType);
        }

        //MFNR folder structure : SimFolder -> P01 (MFNR) -> MFNRBlend folder -> XML and I/O
        //                                                -> MFNRPostFilter folder -> XML and I/O

        public void GenerateSimulationPipelineFolder(ParameterConfig.SelectorGroup pipeline)
        {
            // Requires SimFolder from GenerateOutFolderPath. Multi-frame scenarios get a blend and
            // a post-filter subfolder, named for MFNR or MFSR, and share one PipelineFolder named
            // after the scenario; other scenarios get one folder per pipeline.
            if (ChromatixMain.Instance.GetPipelineManager() != null)
            {
                if (ChromatixMain.Instance.Project.CurrentProjectScenario.IsMf)
                {
                    string folderName = "";
                    string[] folders = new string[2] { "MFNRBlend", "MFNRPostFilter" };
                    if (ChromatixMain.Instance.GetPipelineManager().IsMFSRMode())
                    {
                        folders = new string[2] { "MFSRBlend", "MFSRPostFilter" };
                    }

                    foreach (var item in folders)
                    {
                        folderName = this.SimFolder + item + "\\";
                        this.SafeCreateDirectory(folderName);
                    }

                    // The pipeline dir will point to an incorrect path for MFNR and MFSR, we need to update the individual folders to use unique paths.
                    this.PipelineFolder = this.SimFolder + ChromatixMain.Instance.Project.CurrentProjectScenario.Name + "\\";

                }
                else
                {
                    this.PipelineFolder = this.SimFolder + pipeline.ToString() + "\\";
                    this.SafeCreateDirectory(this.PipelineFolder);

                }
                // Only the path is set here; this method does not create the Output folder.
                this.OutputFolder = this.SimFolder + "Output\\";
            }
        }

        /// <summary>
        /// Errors are reported in a message box rather than thrown, so the caller goes on even when
        /// the folder could not be made.
        /// </summary>
        private void SafeCreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("faild to create folder " + path + ".\r\n" + ex.Message);
                }
            }
        }


        // this is for a input raw image
        public ChromatixImage OpenChromatixImage()
        {
            // Prompts the user for a raw image for the current sensor; the colour temperature,
            // path and auto-load values it returns are not used, so the result is only the image
            // or whatever Load returns on cancel.
            SensorData sensor = ChromatixMain.Instance.GetCurrentSensor();


            bool autoLoad;
            string filePath;
            ColorTemperature colorTemperature = ColorTemperature.D65;
            return ChromatixImage.Load("Load image file", sensor, ImageFileFormat.Raw, false, out colorTemperature, out filePath, out autoLoad);

        }


        /// <summary>
        /// Loads a module's output file using a copy of the sensor data whose bit depth and packing
        /// come from the module, with full sensor dimensions and no crop.
        /// </summary>
        public ChromatixImage CreateChromatixImage(string filename, ISPBlockModule module)
        {
            ChromatixImage image;
            ChromatixMain chromatixMain = ChromatixMain.Instance;

            ImageDataFormat format = module.OutputFormat; //get this from module

            SensorData sensorData = (SensorData)chromatixMain.GetCurrentSensor().Clone();

            sensorData.BPP = module.OutputBpp;
            sensorData.Pack = (PackFormat)module.OutputPackFormat; //get this from module

            sensorData.FullWidth = chromatixMain.GetCurrentSensor().Width;
            sensorData.FullHeight = chromatixMain.GetCurrentSensor().Height;

            sensorData.CropLeft = 0;
            sensorData.CropRight = 0;
            sensorData.CropTop = 0;
            sensorData.CropBottom = 0;

            //update image sensor settings if output aspect ratio is different
            ProjectSettings.ScalarSetting lssSetting = ChromatixMain.Instance.Project.Settings.ScalarSettings;
            // The test relies on enum order: formats declared after BayerMipiByteInterleaved take
            // the scaled luma size, but only when a luma size change is configured.
            if (format > ImageDataFormat.BayerMipiByteInterleaved && lssSetting.LumaImgSizeChange > 0)
            {
                sensorData.FullWidth = lssSetting.OutLumaWidth;
                sensorData.FullHeight = lssSetting.OutLumaHeight;
            }

            bool success = false;

            // Formats between YCbCr420Linear and YuYvPd10 in enum order go through the YUV reader;
            // everything else uses FromFile, whose success flag is not checked.
            if (format >= ImageDataFormat.YCbCr420Linear && format <= ImageDataFormat.YuYvPd10)
            {
                image = CreateYUVImage(filename, sensorData, module);
                if (image != null)
                {
                    image.FilePath = filename;
                }
            }
            else
            {
                image = ChromatixImage.FromFile(filename, sensorData, out success, format);
            }
            return image;

        }

        /// <summary>
        /// Reads a YUV file with the module's output format and layout at the sensor data's full
        /// size and bit depth, with all offset values set to zero.
        /// </summary>
        public ChromatixImage CreateYUVImage(string fileName, SensorData sd, ISPBlockModule module)
        {
            int pxpBase = 0;
            int pypBase = 0;
            int pxpMax = 0;
            var yuvReaderData = new YCbCrImageReaderInfo(module.OutputFormat, module.YUVOutputLayoutFormat, sd.FullWidth, sd.FullHeight, sd.BPP, pxpBase, pypBase, pxpMax, null);
            return yuvReaderData.ReadYUVImage(fileName, true);
        }

        /// <summary>
        /// Entry point for simulating up to one tuned module. Each call makes a new time-stamped
        /// folder; supported modules on Spectra480 run alone, and the rest run through the pipeline
        /// tree. A null image or a disabled module gives null.
        /// </summary>
        public ChromatixImage RunModule(ChromatixImage image, Parameter triggerParam, ISPBlockModule module)
        {
            ChromatixImage output = null;
            if (image != null)
            {
                if (module.Enabled == true)
                {
                    m_tuningModule = module;

                    int originalBPP = image.First.BPP;
                    GenerateOutFolderPath();
                    GenerateSimulationPipelineFolder(module.Pipeline);

                    if (Instance.IndependentSimulationSupported(module))
                    {
                        output = RunIndependentModule(image, triggerParam, module);
                    }
                    else
                    {
                        // The tree expects input at the sensor's bit depth, so the image is
                        // converted before the run and restored afterwards; for example, a 14-bit
                        // sensor with a 10-bit image runs at 14 bits and is returned to 10.
                        image.ConvertToBPP((ushort)ChromatixMain.Instance.GetCurrentSensor().BPP);
                        output = RunPipelineTree(image, triggerParam, module);
                        image.ConvertToBPP((ushort)originalBPP);
                    }

                }
                else
                {
                    Message.Show("Module not enabled - " + module.DisplayName);
                }
            }
            GC.Collect();
            return output;
        }


        /// <summary>
        /// Runs a single module inside its pipeline. A disabled module returns the input image
        /// unchanged, and with generateOnly only the XML is written, so the input image is returned
        /// as well.
        /// </summary>
        private ChromatixImage RunModuleInternal(ChromatixImage image, Parameter triggerParam, ISPBlockModule module, bool generateOnly = false)
        {
            ChromatixImage output = image;
            if (module.Enabled == true)
            {
                m_currentSimulationConfig = GetConfig(module.Pipeline);
                // Must follow the config selection above, since the InputImage setter initialises
                // the selected config's stream and top settings from this image.
                InputImage = image;

                m_currentSimulationConfig.TopConfig.SetUseCase(module.Pipeline);

                // Trigger values from the parameter, if any, are written into the meta config
                // before the XML is generated so they reach the simulator.
                SimulationTriggerCalculation.ParseTriggers(triggerParam, m_currentSimulationConfig.MetaConfig);
                OutputFolder = m_currentSimulationConfig.TopConfig.SetOutFolder(OutputFolder);
                SimulationDumpConfig.Instance.SetTuningModule(module);
                if (ChromatixMain.Instance.Project.CurrentProjectScenario.IsMf)
                {
                    m_currentSimulationConfig.TopConfig.SetPipeline(Simulator.PipelineType.BPS_IPE);
                    m_currentSimulationConfig.TopConfig.SetMFTuningMode(module.Scenario.Name);
                }
                // "None" selects a full pipeline run, where RunIndependentModule passes a module
                // name instead.
                m_currentSimulationConfig.TopConfig.SetParamValue("SpectraCamSimConfig.PerModule", "None");
                GenerateXML(module.Pipeline);  // XML and Run folders are all pointing at the pipeline level

                if (!generateOnly)
                {
                    Run();
                    string filename = GetOutputImage(module);
                    output = CreateChromatixImage(filename, module);
                }

            }
            // Cleared on every exit path, including for disabled modules, so later runs do not
            // dump for this module.
            SimulationDumpConfig.Instance.SetTuningModule(null);
            return output;
        }

        //check vfe roi setting
        bool ValidateInput()
        {
            bool success = true;
            if (ChromatixMain.Instance.Project != null)
            {
                ProjectSettings.ROISetting roiSetting = ChromatixMain.Instance.Project.Settings.ROISettings;

                if (roiSetting.m_Enable && roiSetting.m_rect.Bottom == 0 && roiSetting.m_rect.Top == 0 && roiSetting.m_rect.Right == 0 && roiSetting.m_rect.Left == 0)
                {
                    MessageBox.Show("Please select region for ROI simulation.");
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Runs the pipelines in order starting at the named one, feeding each output to the next;
        /// runToEnd false stops after the first. It asks for an image when none is given, and
        /// returns null when validation fails or anything throws.
        /// </summary>
        public ChromatixImage RunPipelineTree(string pipeline, bool runToEnd, ChromatixImage image = null, bool generateOnly = false)
        {
            try
            {
                var previousCursor = Mouse.OverrideCursor;
                if (ValidateInput())
                {
                    // No module is being tuned, so GetSimulator asks for the pipeline's simulator
                    // without a module name.
                    m_tuningModule = null;

                    if (image == null)
                    {
                        image = OpenChromatixImage();
                    }

                    Mouse.OverrideCursor = Cursors.Wait;


                    this.ResetCropSettings(ChromatixMain.Instance.Project);

                    GenerateOutFolderPath();

                    ParameterConfig.SelectorGroup[] pipelines = GetPipelinesToSimulate(pipeline);

                    // On Spectra480 the scenario is saved before any XML is written, and the time
                    // taken is shown in minutes, for example 90 seconds shows as 1.50(m).
                    if (ChromatixMain.Instance.Project.ISPName == "Spectra480")
                    {
                        Stopwatch sw = Stopwatch.StartNew();
                        sw.Reset();
                        sw.Start();
                        // we created a new scenario, we need to save it before we run simulation
                        SaveScenario(ChromatixMain.Instance.Project.CurrentProjectScenario);

                        var timeInMinutes = sw.Elapsed.TotalSeconds / 60;
                        var mins = $"Scenario Save finished: {timeInMinutes:F2}(m).";
                        ChromatixMain.Instance.UpdateMessage(mins, 0);

                    }

                    foreach (ParameterConfig.SelectorGroup pipelineToSim in pipelines)
                    {
                        // A pipeline that could not load an image stops the chain instead of
                        // passing null onward.
                        if (image == null)
                        {
                            break;
                        }

                        image = RunPipeline(image, pipelineToSim, generateOnly);

                        if (!runToEnd)
                        {
                            break;
                        }

                        // In multi-frame scenarios the tree stops after BPS, even when runToEnd is
                        // set.
                        if ((ChromatixMain.Instance.Project.CurrentProjectScenario.IsMf) && (pipelineToSim == ParameterConfig.SelectorGroup.BPS))
                        {
                            break;
                        }
                    }
                    Mouse.OverrideCursor = previousCursor;
                    return image;
                }

                return null;

            }
            catch (Exception)
            {
                // The cursor is set back to the default, not to the one saved on entry.
                Mouse.OverrideCursor = null;
                return null;
            }
            finally
            {
                // Runs whether the tree succeeds or fails, so a resolution set by
                // SetSimulationResolution applies to this one run only.
                m_CustomResolution = false;
            }
        }

        /// <summary>
        /// Runs one module by itself: the top config's PerModule value names the module instead of
        /// "None", and the scenario is saved before the XML is written.
        /// </summary>
        private ChromatixImage RunIndependentModule(ChromatixImage image, Parameter triggerParam, ISPBlockModule module)
        {
            SimulationConfig config = GetConfig(module.Pipeline);
            config.TopConfig.SetParamValue("SpectraCamSimConfig.PerModule", module.ModuleName);

            m_currentSimulationConfig = GetConfig(module.Pipeline);
            InputImage = image;

            config.TopConfig.SetUseCase(module.Pipeline);

            SimulationTriggerCalculation.ParseTriggers(triggerParam, config.MetaConfig);
            OutputFolder = config.TopConfig.SetOutFolder(OutputFolder);
            // we need to save the scenario before we run simulation
            SaveScenario(ChromatixMain.Instance.Project.CurrentProjectScenario);
            GenerateXML(module.Pipeline);  // XML and Run folders are all pointing at the IPE level

            Run();

            string filename = GetOutputImage(module);
            return CreateChromatixImage(filename, module);
        }

        /// <summary>
        /// Treats a missing config as enabled, and checks the config's own enable flag only for
        /// generate-only runs or when m_UsePipelineEnables is set.
        /// </summary>
        bool PipelineEnabled(ParameterConfig.SelectorGroup pipeline, bool generateOnly = false)
        {
            SimulationConfig config = GetConfig(pipeline);
            if (config != null)
            {
                if (generateOnly || m_UsePipelineEnables)
                {
                    if (!config.PipelineEnabled)
                    {
                        return false;
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Clears ISP crop and scaling flags and restores the project's sensor size and crop from
        /// the saved original, when one exists, so each tree run starts from the sensor's own
        /// geometry.
        /// </summary>
        public void ResetCropSettings(Project project)
        {
            project.Settings.ROISettings.m_ISPCropEnabled = false;
            project.Settings.ScalarSettings.ImageScaled = false;
            SensorData original = project.Settings.OriginalSensorData;
            if (original != null)
            {
                project.SensorData.FullHeight = original.FullHeight;
                project.SensorData.FullWidth = original.FullWidth;
                project.SensorData.CropBottom = original.CropBottom;
                project.SensorData.CropLeft = original.CropLeft;
                project.SensorData.CropRight = original.CropRight;
                project.SensorData.CropTop = original.CropTop;
            }
        }

        /// <summary>
        /// Runs the pipelines in front of the module's own one, then the module itself, and returns
        /// the module's output; it returns null if the module's pipeline is never reached or
        /// anything throws.
        /// </summary>
        ChromatixImage RunPipelineTree(ChromatixImage image, Parameter triggerParam, ISPBlockModule module)
        {
            m_tuningModule = module;
            ChromatixImage output = null;

            this.ResetCropSettings(ChromatixMain.Instance.Project);

            try
            {
                ParameterConfig.SelectorGroup[] pipelines = ChromatixMain.Instance.GetCurrentProjectScenario().PipelineManager.GetPipelineList();
                if (module.Pipeline != ParameterConfig.SelectorGroup.IFE)
                {
                    // For modules outside IFE, Default and Sensor scenarios drop IFE from the
                    // list; for example, [IFE, BPS, IPE] becomes [BPS, IPE].
                    if (ChromatixMain.Instance.GetCurrentProjectScenario().Name.Contains("Default")
                        || ChromatixMain.Instance.GetCurrentProjectScenario().Name.Contains("Sensor"))
                    {
                        List<ParameterConfig.SelectorGroup> temp = new List<ParameterConfig.SelectorGroup>();
                        List<ParameterConfig.SelectorGroup> config = pipelines.ToList();
                        config.Remove(ParameterConfig.SelectorGroup.IFE);
                        pipelines = config.ToArray();

                    }
                }
                if (pipelines.Length != 0)
                {
                    if (image == null)
                    {
                        image = OpenChromatixImage();
                    }

                    GenerateOutFolderPath();
                    m_updateImageSettings = false;

                    if (ChromatixMain.Instance.Project.ISPName == "Spectra480")
                    {
                        Stopwatch sw = Stopwatch.StartNew();
                        sw.Reset();
                        sw.Start();
                        // we created a new scenario, we need to save it before we run simulation
                        SaveScenario(ChromatixMain.Instance.Project.CurrentProjectScenario);

                        var timeInMinutes = sw.Elapsed.TotalSeconds / 60;
                        var mins = $"Scenario Save finished: {timeInMinutes:F2}(m).";

                        ChromatixMain.Instance.UpdateMessage(mins, 0);
                    }

                    var isMFMode = ChromatixMain.Instance.GetPipelineManager().IsMFNRMode() || ChromatixMain.Instance.GetPipelineManager().IsMFSRMode();
                    foreach (ParameterConfig.SelectorGroup pipeline in pipelines)
                    {

                        if (image == null)
                        {
                            break;
                        }

                        // Each pipeline gets its folder before it runs, and OutputFolder is reset
                        // to the Output subfolder of the same time-stamped folder.
                        GenerateSimulationPipelineFolder(pipeline);

                        // When the previous pipeline produced an image, the module's pipeline
                        // config is selected and given that image, so InitImage reflects the
                        // current stage.
                        if (m_updateImageSettings)
                        {
                            m_currentSimulationConfig = GetConfig(module.Pipeline);
                            InputImage = image;
                            m_updateImageSettings = false;

                        }

                        // Reaching the module's pipeline ends the loop, so later pipelines are
                        // never run for a module run.
                        if (pipeline == module.Pipeline)
                        {
                            output = RunModuleInternal(image, triggerParam, module);
                            break;
                        }

                        // MFNR
                        //mfnr skips the pre-processin national modules in the single frame part .. 
                        //because in this case module is 3A and some other isp stages run independently.
                        if (!isMFMode)
                        {
                            // A YUV input already matches IPE, so for an IPE module with such an
                            // input the IFE and BPS stages are skipped; for example, "a.yuv" goes
                            // straight to IPE, while "a.raw" runs every earlier pipeline first.
                            if (((pipeline == ParameterConfig.SelectorGroup.IFE  || pipeline == ParameterConfig.SelectorGroup.BPS) && module.Pipeline == ParameterConfig.SelectorGroup.IPE)
                                && Path.GetExtension(image.FilePath).ToLower().Contains("yuv"))
                            {
                                // skip pps and run ipe, skip running bps
                            }
                            else
                            {
                                image = RunPipeline(image, pipeline);
                            }
                        }

                    }
                }
                return output;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                m_CustomResolution = false;
            }
        }


        /// <summary>
        /// Runs one pipeline on the image and returns the loaded result. It returns the input
        /// unchanged when the pipeline is disabled, the input has the wrong file type, or no output
        /// file is found.
        /// </summary>
        public ChromatixImage RunPipeline(ChromatixImage image, ParameterConfig.SelectorGroup pipeline,  bool generateOnly= false)
        {
            ChromatixImage chromatixImage = image;
            if (PipelineEnabled(pipeline, generateOnly))
            {
              if (ValidateInput(image, pipeline))
              {
                  GenerateSimulationPipelineFolder(pipeline);

                  m_currentSimulationConfig = GetConfig(pipeline);
                  InputImage = image;

                  m_currentSimulationConfig.TopConfig.SetUseCase(pipeline);
                 
                  // SetOutFolder returns the folder the top config will use, and that value is
                  // kept as OutputFolder so the output search later looks in the same place.
                  OutputFolder = m_currentSimulationConfig.TopConfig.SetOutFolder(OutputFolder);
                  if (ChromatixMain.Instance.Project.CurrentProjectScenario.IsMf)
                  {
                      m_currentSimulationConfig.TopConfig.SetPipeline(Simulator.PipelineType.BPS_IPE);
                  }
                  m_currentSimulationConfig.TopConfig.SetParamValue("SpectraCamSimConfig.PerModule", "None");

                  GenerateXML(pipeline);
                  if (!generateOnly)
                  {
                      Run();

                      string outputImage = GetOutputImage();
                      if (!string.IsNullOrEmpty(outputImage))
                      {
                          // JPEG output, from the on-target multi-frame path, is loaded as a JPEG
                          // with no sensor data.
                          if (Path.GetExtension(outputImage).ToLower().Equals(".jpg"))
                          {
                              chromatixImage = ChromatixImage.Load(outputImage, null, ImageDataFormat.Jpeg, true);
                          }
                          else
                          {
                              SensorData sensorData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();

                              sensorData = this.GetSensorDataForPipeline(pipeline);

                              // Non-IPE outputs are read as planar P010 at the pipeline's sensor
                              // size and bit depth; IPE output is loaded as linear YCbCr 4:2:0.
                              if (pipeline != ParameterConfig.SelectorGroup.IPE)
                              {
                                  chromatixImage = new YCbCrImageReaderInfo(
                                      ImageDataFormat.YCbCr420P010
                                    , YCbCrImageReaderInfo.LayoutFormat.Planar
                                    , sensorData.Width
                                    , sensorData.Height
                                    , sensorData.BPP,
                                    0, 0, 0
                                  ).ReadYUVImage(outputImage, true);
                              }
                              else
                              {
                                  chromatixImage = ChromatixImage.Load(outputImage, sensorData, ImageDataFormat.YCbCr420Linear, true);
                              }

                          }
                          // Tells the module tree loop that a new image is ready for the next
                          // pipeline.
                          m_updateImageSettings = true;
                      }
                  }
                  else
                  {
                      // Generate-only runs produce no image, so the input file is reloaded and
                      // labelled with the predicted output name, letting the next pipeline's XML
                      // refer to the file the real run would create.
                      chromatixImage = ChromatixImage.Load(image.FilePath
                          , ChromatixMain.Instance.GetCurrentSensor()
                          , ImageDataFormat.YCbCr420Linear, true);
                      chromatixImage.FilePath = GetOutputFilename(pipeline);
                  }

              }
            }

            return chromatixImage;
        }

        /// <summary>
        /// File-type check, ignoring case: IPE takes ".yuv", or ".p010" on target; every other
        /// pipeline takes ".raw", so "frame.RAW" passes for BPS. A mismatch is shown to the user
        /// and returns false.
        /// </summary>
        private bool ValidateInput(ChromatixImage image, ParameterConfig.SelectorGroup pipeline)
        {
            bool success = false;

            string ext = Path.GetExtension(image.FilePath).ToLower();

            if (pipeline == ParameterConfig.SelectorGroup.IPE)
            {
                if (ext == ".yuv")
                {
                    success = true;
                }
                else if (ext == ".p010" && OnTarget)
                {
                    success = true;
                }
                else
                {
                    MessageBox.Show(pipeline.ToString() + " expects yuv input.");
                }
            }
            else
            {
                if (ext == ".raw")
                {
                    success = true;
                }
                else
                {
                    MessageBox.Show(pipeline.ToString() + " expects raw input");
                }
            }

            return success;

        }

        /// <summary>
        /// Runs each enabled preprocessing module on the original image, not chained, and returns
        /// the output of the last enabled module, or the input if none is enabled; any exception
        /// yields null.
        /// </summary>
        public ChromatixImage RunPlugInPipeline(ChromatixImage image=null, bool generateOnly = false)
        {
            try
            {
                ISPBlockModule[] modulesToRun = ChromatixMain.Instance.GetCurrentProjectScenario().PipelineManager.GetPipelinePreprocModules();
                SensorData sensor = ChromatixMain.Instance.GetCurrentSensor();
                if (image == null)
                {
                    image = OpenChromatixImage();
                }

                ChromatixImage output = image;

                foreach (ISPBlockModule module in modulesToRun)
                {
                    if (module.Enabled == true)
                    {
                        output = RunModuleInternal(image, null, module, generateOnly);
                        m_updateImageSettings = true;
                    }
                }
                return output;
            }
            catch (Exception)
            {
                return null;
            }

        }


        /// <summary>
        /// Prepares the batch files for an on-target run by copying the simulator's OnTarget or
        /// OnTargetMFNR template folder into PipelineFolder and filling in its placeholders.
        /// File.Copy does not overwrite here, so the target folder must not already hold those
        /// files.
        /// </summary>
        private void GenerateOnTargetBat()
        {
            if (OnTarget)
            {
                // copy onTarget simulation folder
                string binFolder = Path.GetDirectoryName(ConfigManager.Instance.GetSimulator(ChromatixMain.Instance.Project.ISPName, ChromatixMain.Instance.Project?.SensorType ?? "Bayer").PathName);

                // The multi-frame template keeps the copied Run_CODS_MFNR.bat and writes a
                // filled-in Run_CODS_MFNR_simulate.bat beside it.
                if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode())
                {
                    binFolder = Path.Combine(binFolder, "OnTargetMFNR");
                    string[] allFiles = Directory.GetFiles(binFolder);
                    string targetDataDirMFNR = Path.Combine(PipelineFolder, "OnTargetMFNR");
                    Directory.CreateDirectory(targetDataDirMFNR);
                    string fileNameString = "";
                    string sourceString = "";
                    foreach (string file in allFiles)
                    {
                        fileNameString = Path.GetFileName(file);
                        sourceString = Path.Combine(targetDataDirMFNR, fileNameString);
                        File.Copy(file, sourceString);
                    }

                    sourceString = Path.Combine(targetDataDirMFNR, "Run_CODS_MFNR.bat");
                    string contents = File.ReadAllText(sourceString);


                    string filePath = System.IO.Path.GetDirectoryName(this.InputImage.FilePath);
                    contents = contents.Replace("inputdir", filePath);
                    string[] fileEntries = Directory.GetFiles(filePath, "*.RAW");
                    // The frame count is the number of .RAW files in the input image's folder; for
                    // example, five raw frames turn "FRAME_NUM=0" into "FRAME_NUM=5".
                    contents = contents.Replace("FRAME_NUM=0", "FRAME_NUM=" + fileEntries.Count());
                    contents = contents.Replace("outputdir", OutputFolder);
                    contents = contents.Replace("OFFLINE_MFNR=0", "OFFLINE_MFNR=1");
                    File.WriteAllText(Path.Combine(targetDataDirMFNR, "Run_CODS_MFNR_simulate.bat"), contents);
                }
                else if (ChromatixMain.Instance.Project != null)
                {
                    binFolder = Path.Combine(binFolder, "OnTarget");

                    string[] files = Directory.GetFiles(binFolder);

                    string fileName = "";
                    string sourceFile = "";
                    foreach (string file in files)
                    {
                        fileName = Path.GetFileName(file);
                        sourceFile = Path.Combine(PipelineFolder, fileName);
                        File.Copy(file, sourceFile);
                    }

                    sourceFile = Path.Combine(PipelineFolder, "runtargetsim.bat");
                    string contents = File.ReadAllText(sourceFile);
                    // The output folder placeholder is replaced only in scripts that pull results
                    // back with adb; other scripts are written back unchanged.
                    if (contents.Contains("adb pull"))
                    {
                        contents = contents.Replace("outputdir", OutputFolder);
                    }
                    File.WriteAllText(sourceFile, contents);

                    // Like runtargetsim.bat, targetdata.bat is edited in the copy, not in the
                    // simulator bin folder.
                    sourceFile = Path.Combine(PipelineFolder, "targetdata.bat");
                    // The copied file keeps its read-only flag, which has to be cleared before it
                    // can be rewritten.
                    ChromatixMain.Instance.RemoveReadOnly(sourceFile);
                    contents = File.ReadAllText(sourceFile);

                    string rawFile = Path.GetDirectoryName(InputImage.FilePath);
                    contents = contents.Replace("inputdir", rawFile);
                    File.WriteAllText(sourceFile, contents);

                }
            }
        }


        /// <summary>
        /// Runs the on-target batch files prepared by GenerateOnTargetBat, waiting on
        /// SimulationProcess with the sensor type fixed to "Bayer"; in multi-frame mode the
        /// original script runs first and then the filled-in copy.
        /// </summary>
        private void RunOnTarget()
        {
            string filePath, runFilePath;

            if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode())
            {
                filePath = Path.Combine(PipelineFolder, "OnTargetMFNR");
                runFilePath = Path.Combine(filePath, "Run_CODS_MFNR.bat");
                SimulationProcess simulationProcess = new SimulationProcess();
                simulationProcess.Init(SimulationProcess.ProcessName.SpectraConfig);
                simulationProcess.Execute(runFilePath, null, ChromatixMain.Instance.Project.ISPName, "Bayer");

                runFilePath = Path.Combine(filePath, "Run_CODS_MFNR_simulate.bat");
                simulationProcess.Execute(runFilePath, null, ChromatixMain.Instance.Project.ISPName, "Bayer");
            }
            else
            {
                runFilePath = Path.Combine(PipelineFolder, "runtargetsim.bat");
                SimulationProcess simulationProcess = new SimulationProcess();
                simulationProcess.Init(SimulationProcess.ProcessName.SpectraConfig);
                simulationProcess.Execute(runFilePath, null, ChromatixMain.Instance.Project.ISPName, "Bayer");
            }
        }


        /// <summary>
        /// Runs the simulator for the current config and PipelineFolder, either on target or as a
        /// local process, and reports the elapsed minutes. A missing simulator returns early before
        /// the working directory is changed.
        /// </summary>
        public void Run()
        {
            Stopwatch sw = null;

            sw = Stopwatch.StartNew();

            ChromatixMain.Instance.UpdateMessage("Start simulation...", 0);

            if (OnTarget)
            {
                RunOnTarget();
            }
            else
            {
                string currentDirectory = Directory.GetCurrentDirectory();

                string simulator = GetSimulator();
                if ((simulator == null) || (File.Exists(simulator) == false))
                {
                    MessageBox.Show("can not find simulator.");
                    return;
                }

                // The simulator is started from its own folder and by file name only, so the
                // working directory is changed first and set back to the application path after
                // the run.
                Directory.SetCurrentDirectory(Path.GetDirectoryName(simulator));

                ProcessStartInfo si = new ProcessStartInfo(Path.GetFileName(simulator));

                si.CreateNoWindow = true;
                si.RedirectStandardOutput = true;
                si.RedirectStandardInput = false;
                si.RedirectStandardError = true;
                si.UseShellExecute = false;

                // The only argument is the quoted path of the top config XML inside
                // PipelineFolder.
                String args = "\"" + m_currentSimulationConfig.TopConfig.GetFileName(this.PipelineFolder) + "\"";
                si.Arguments = args;
                m_process = new Process();

                m_process.StartInfo = si;
                m_process.Start();
                m_process.BeginErrorReadLine();
                m_process.PriorityClass = ProcessPriorityClass.AboveNormal;

                sw.Reset();
                sw.Start();

                // Each line of simulator output is logged as it arrives, and the empty dispatcher
                // call at background priority lets the UI process pending work between lines.
                do
                {
                    ChromatixMain.Log(m_process.StandardOutput.ReadLine());
                    try
                    {

                        System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                        (Action)(() =>
                        {
                            return;
                        }));
                    }
                    catch { }
                } while ((m_process != null) && ((m_process.HasExited == false) && (m_process.StandardOutput.EndOfStream == false)));

                m_process.Close();
                m_process = null;

                RalnoZa.WPFUtilities.DoEvents();
                ChromatixMain.Log(simulator + " " + args);
            }

            Directory.SetCurrentDirectory(ChromatixMain.GetAppPath());

            var timeInMinutes = sw.Elapsed.TotalSeconds / 60;
            var mins = $"Simulation finished: {timeInMinutes:F2}(m).";
            ChromatixMain.Instance.UpdateMessage(mins, 0);
        }

        /// <summary>
        /// Returns true only for a .yuv file with a module whose own scenario name contains
        /// "Filter" while an MFNR or MFSR mode is active; every other case returns false.
        /// </summary>
        public static bool PostFilterYUVSimulation(string fileName, ISPBlockModule module)
        {
            bool filter = false;
            string ext = Path.GetExtension(fileName).ToLower();
            if (ext == ".yuv" && module != null)
            {
                if (ChromatixMain.Instance.GetPipelineManager().IsMFNRMode() || ChromatixMain.Instance.GetPipelineManager().IsMFSRMode())
                {
                    ProjectScenario scenario = ChromatixMain.Instance.Project.CurrentProjectScenario;
                    scenario = module.GetModuleScenario();
                    if (scenario != null)
                    {
                        if (Utilities.StringContains(scenario.Name, "Filter"))
                        {
                            filter = true;
                        }
                    }
                }
            }

            return filter;
        }




        /// <summary>
        /// Builds the sensor description for reading a pipeline's output from a copy of the current
        /// sensor. A custom resolution is applied first, and scaled luma settings then override it
        /// and clear the crop.
        /// </summary>
        SensorData GetSensorDataForPipeline(ParameterConfig.SelectorGroup pipeline)
        {
            SensorData sensorData = (SensorData)ChromatixMain.Instance.GetCurrentSensor().Clone();

            SimulationConfig config = Instance.GetConfig(pipeline);

            if (this.CustomResolution == true)
            {
                sensorData.FullHeight = CustomHeight;
                sensorData.FullWidth = CustomWidth;
            }

            ProjectSettings.ScalarSetting lssSetting = ChromatixMain.Instance.Project.Settings.ScalarSettings;
            if (lssSetting.ImageScaled == true)
            {
                sensorData.FullWidth = lssSetting.OutLumaWidth;
                sensorData.FullHeight = lssSetting.OutLumaHeight;
                sensorData.CropBottom = 0;
                sensorData.CropTop = 0;
                sensorData.CropLeft = 0;
                sensorData.CropRight = 0;

            }

            // IFE, BPS and IPE outputs are read at 10 bits, or 8 bits for IPE on target; other
            // pipelines keep the sensor's bit depth.
            switch (pipeline)
            {
                case ParameterConfig.SelectorGroup.IFE:
                    sensorData.BPP = 10;
                    break;

                case ParameterConfig.SelectorGroup.IPE:
                    sensorData.BPP = 10;

                    if (OnTarget)
                    {
                        sensorData.BPP = 8;
                    }
                    break;

                case ParameterConfig.SelectorGroup.BPS:
                    sensorData.BPP = 10;
                    break;
                case ParameterConfig.SelectorGroup.STATS:
                    break;
                case ParameterConfig.SelectorGroup.Preproc:
                    break;
                default:
                    break;
            }

            return sensorData;
        }

        public ChromatixImage InputImage
        {
            get { return m_inputImage; }
            // Setting the image also pushes it into the current config's stream and top settings
            // through InitImage, so select m_currentSimulationConfig before assigning.
            set
            {
                m_inputImage = value;
                this.InitImage();
            }
        }

        public string OutputFolder
        {
            get { return m_outputFolder; }
            set { m_outputFolder = value; }
        }

        /// <summary>
        /// Returns the simulator owned by the current project scenario, or null when no scenario is
        /// active.
        /// </summary>
        public static Simulator Instance
        {
            get
            {
                ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
                if (scenario != null)
                {
                    return scenario.Simulator;
                }

                return null;
            }

        }

        public string SimFolder
        {
            get { return m_simFolder; }
            set { m_simFolder = value; }
        }

        public string PipelineFolder
        {
            get { return m_pipelineFolder; }
            set { m_pipelineFolder = value; }
        }

        public string PipelineXMLFolder
        {
            get { return m_pipelineXMLFolder; }
            set { m_pipelineXMLFolder = value; }
        }
        /// <summary>
        /// True only when a project is loaded and its settings enable on-target simulation.
        /// </summary>
        public bool OnTarget
        {
            get
            {
                if (ChromatixMain.Instance.Project != null)
                {
                    if (ChromatixMain.Instance.Project.Settings.OnTargetEnabled)
                    {
                        return true;
                    }
                }

                return false;
            }


        }

        public bool CustomResolution
        {
            get { return this.m_CustomResolution; }
        }

        public int CustomWidth
        {
            get { return this.m_CustomWidth; }
        }

        public int CustomHeight
        {
            get { return this.m_CustomHeight; }
        }

        //Sets the pipeline pointer for the ir xml vars to use
        public void SetPipeline(SimulationConfig config, DirectoryInfo baseFolder, string pipelineFolder, string outputFolder)
        {
            m_currentSimulationConfig = config;
            this.SimFolder = VerifyEndPath(baseFolder.FullName);
            this.PipelineFolder = VerifyEndPath(pipelineFolder);
            this.OutputFolder = VerifyEndPath(outputFolder);
        }

        //just adds on a \ slash, if needed
        public static string VerifyEndPath(string path)
        {
            if (path != null && path.Substring(path.Length - 1) != @"\" && path.Substring(path.Length - 1) != "/")
            {
                path += "\\";
            }
            return path;
        }

        //Sets the xml file useCases to match the pipelines they are in
        public void SetUsecase()
        {
            // Has each config's top config set its use case to match its own pipeline.
            foreach (SimulationConfig config in this.ConfigList)
            {
                config.TopConfig.SetUseCase();
            }
        }

        /// <summary>
        /// The size is used by GetSensorDataForPipeline until a tree run's finally block or
        /// ResetSimulationResolution clears the flag.
        /// </summary>
        public void SetSimulationResolution(int width, int height)
        {
            this.m_CustomResolution = true;
            this.m_CustomWidth = width;
            this.m_CustomHeight = height;
        }

        public void ResetSimulationResolution()
        {
            this.m_CustomResolution = false;
        }

        /// <summary>
        /// A module runs on its own only when module simulation is enabled, the ISP is Spectra480,
        /// and its display name exactly matches one of the eight listed names, with case counted.
        /// </summary>
        public bool IndependentSimulationSupported(ChromatixModule module)
        {
            bool isSupported = false;

            List<string> moduleNames = new List<string>() { "ABF", "LSC", "ASF", "BLS", "GRA", "CC", "2DLUT", "GIC" };

            if (ChromatixMain.Instance.Project.Settings.ModuleSimulation 
                && ChromatixMain.Instance.Project.ISPName == "Spectra480"
                && moduleNames.Any(s => s == module.DisplayName))
            {
                isSupported = true;
            }

            return isSupported;
        }

        /// <summary>
        /// Values passed to the top config's SetPipeline to choose which pipeline combination runs;
        /// IFE_IPE equals IFE plus IPE (1 + 12) and BPS_IPE equals BPS plus IPE (2 + 12).
        /// </summary>
        public enum PipelineType : int
        {
            IFE = 1,
            BPS = 2,
            NPS = 8,
            PPS = 4,
            IPE = 12,
            IFE_IPE = 13,
            BPS_IPE = 14,
            Preproc = 15,
            All = 0,
            // Names of the same runs used by the image-format checks
            FULL = All,
            /// <summary>
            /// These aliases share values with the members above, so IPE_ONLY and IPE compare
            /// equal.
            /// </summary>
            IPE_ONLY = IPE,
            BPS_ONLY = BPS,
            PPS_ONLY = PPS,
        }

        /// <summary>
        /// Signature for callbacks that receive the simulator whose XML files were updated.
        /// </summary>
        public delegate void XmlsUpdate(Simulator sim);
    }
}
