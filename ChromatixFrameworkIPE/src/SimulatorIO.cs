/*
 * Prepares one module's simulator run and cleans up after it. The constructor picks the scenario,
 * plus a post-filter partner for MF models, sets their resolution and finds the matching pipeline
 * config. RunModuleInternal then disables later modules and sets up folders, image and triggers.
 * It writes every XML input through GenerateXML, lets the caller edit the files, runs the
 * simulator and restores the module enables. Dispose undoes the resolution and crop changes on the
 * scenarios. Construct first, run, then dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using RalnoZa;
using ChromatixFramework;
using ChromatixFramework.ChromatixProject;
using ChromatixProject = ChromatixFramework.ChromatixProject;
using ChromatixFramework.Simulation;
using DataModel;
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;

namespace ChromatixFrameworkIPE
{
    public class SimulatorIO : IDisposable
    {
        #region Constants
        /// <summary>
        /// Called by RunModuleInternal after GenerateXML has written the files and before the
        /// simulator starts, so a handler can change the XML it will read.
        /// </summary>
        public delegate void XmlsUpdate(SimulatorIO simIO);
        #endregion
        #region Properties
        public SimulatorInstance SimInstance { get; }
        public ChromatixProject.ProjectScenario Scenario { get; }
        public ChromatixProject.ProjectScenario ScenarioPost { get; }
        public SimulationConfig Config { get; }

        public string PipelineFolder => SimInstance.PipelineFolder.FullName;
        public string XMLPostFolder { get; private set; }
        public string OutputPrefix { get; private set; }
        public int NumOfFrames { get; }
        public YCbCrImageReaderInfo Info { get; }
        #endregion
        #region Construction
        public SimulatorIO(ISPBaseModel model, YCbCrImageReaderInfo info, int numOfFrames)
        {
            NumOfFrames = numOfFrames;
            SimInstance = model.SetSimulatorData(false);
            Info = info;
            int width = info.Width;
            int height = info.Height;
            // MF scenarios come in pairs that share their first four characters. For example, a
            // current scenario named "ABCDBlend" becomes Scenario and pairs with "ABCDpostfilter".
            // A current "ABCDpostfilter" becomes ScenarioPost and pairs with "ABCDBlend".
            if (model.IsMf)
            {

                ChromatixProject.ProjectScenario current = ChromatixMain.Instance.GetCurrentProjectScenario();

                if (current.Name.EndsWith("Blend"))
                {
                    Scenario = current;
                    ScenarioPost = current.Parent.Find(current.Name.Substring(0, 4) + "postfilter");
                }
                else
                {
                    ScenarioPost = current;
                    Scenario = current.Parent.Find(current.Name.Substring(0, 4) + "Blend");
                }
                // The post scenario gets the same resolution as the main one, and Dispose resets
                // both.
                ScenarioPost.Simulator.SetSimulationResolution(width, height);
                XMLPostFolder = Path.Combine(SimInstance.PipelineFolder.FullName, "XMLPost");
            }
            else
            {
                Scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
                ScenarioPost = null;
            }
            Scenario.Simulator.SetSimulationResolution(width, height);
            // Takes the first config whose pipeline name matches the module's pipeline key,
            // ignoring case. If no config matches, Config stays null.
            foreach(var config in Scenario.Simulator.ConfigList)
            {
                if (RalnoZa.Utilities.StringCompare(config.Pipeline.ToString().ToLower(), model.Module.Pipeline.Key.ToLower()))
                {
                    Config = config;
                    break;
                }
            }
            // Records the module's full data path in the run's base folder next to the pipeline
            // and output folders.
            File.WriteAllText(Path.Combine(SimInstance.BaseFolder.FullName, "SimulationModeInfo.txt"), $"Current Mode: {model.Module.ParentData.FullPath}");
        }
        #endregion Construction
        #region Methods

        /// <summary>
        /// The module enables changed by DisableModulesAfter are restored only after
        /// Scenario.Simulator.Run returns.
        /// </summary>
        public void RunModuleInternal(ISPBlockModule module, ChromatixImage image, Parameter triggerParameter, XmlsUpdate update, System.Version targetVersion)
        {
            ModuleUtilities moduleUtilities = new ModuleUtilities(module.ScenarioName);
            moduleUtilities.DisableModulesAfter(module);

            Scenario.Simulator.SetPipeline(Config, SimInstance.BaseFolder, SimInstance.PipelineFolder.FullName, SimInstance.Output.FullName);
            Config.TopConfig.PipelineFolder = SimInstance.PipelineFolder.FullName;
            string outputFolder = Simulator.VerifyEndPath(SimInstance.Output.FullName);
            Config.TopConfig.SetOutFolder(outputFolder);
            // Keeps the prefix that TopConfig gives the output files of this image, so callers can
            // find them after the run.
            OutputPrefix = Config.TopConfig.InitImage(image);
            Config.StreamConfig.InitImage(image);
            SimulationDumpConfig.Instance.SetTuningModule(module);
            SimulationConfig config = Scenario.Simulator.GetConfig(module.Pipeline);
            // Triggers are parsed into the config of the module's own pipeline, fetched again from
            // the simulator rather than taken from the Config property.
            SimulationTriggerCalculation.ParseTriggers(triggerParameter, config.MetaConfig);
            GenerateXML();
            update?.Invoke(this);
            // For target versions below 3.8.0, each XML file directly in the pipeline folder loses
            // its root module_version element. This runs after the update callback, so edits made
            // there are stripped too.
            if (targetVersion < new System.Version(3, 8, 0)) {
                foreach (var file in SimInstance.PipelineFolder.GetFiles("*.xml")) {
                    var xml = XDocument.Load(file.FullName);
                    xml.Root.Element("module_version")?.Remove();
                    xml.Save(file.FullName);
                }
            }
            Scenario.Simulator.Run();
            moduleUtilities.RestorePipelineEnables(module.ScenarioName);
        }

        /// <summary>
        /// Writes all simulator input. For MF, each post-filter parameter set goes to
        /// XMLPost/&lt;group&gt;.xml and TopConfig is pointed at the blend and post-filter folders.
        /// The main scenario's sets go to the XML folder the same way. Then the stream, meta, ISP,
        /// top and dump configs are written to the pipeline folder, followed by a runsimulator.bat.
        /// </summary>
        public void GenerateXML()
        {
            if(ScenarioPost != null)
            {
                ScenarioPost.Simulator.PipelineXMLFolder = XMLPostFolder;
                SafeCreateDirectory(XMLPostFolder);
                foreach (ParameterSet set in ScenarioPost.ParameterScenario)
                {
                    // Sets whose selector group is 0 are skipped, so no 0.xml is ever written.
                    if (set.Selector.Group != 0)
                    {
                        string filename = set.Selector.Group + ".xml";
                        string path = Path.Combine(XMLPostFolder, filename);
                        ParameterFileExporter.ExportXML(set.Parameters, path, false, 0, null, ModuleManager.Instance);
                    }
                }
                Config.TopConfig.SetBlendFolder(SimInstance.XML.FullName);
                Config.TopConfig.SetPostFilterFolder(XMLPostFolder);            
            }
            Scenario.Simulator.PipelineXMLFolder = SimInstance.XML.FullName;
            SafeCreateDirectory(SimInstance.XML.FullName);
            foreach (ParameterSet set in Scenario.ParameterScenario)
            {
                if (set.Selector.Group != 0)
                {
                    string filename = set.Selector.Group + ".xml";
                    string path = Path.Combine(SimInstance.XML.FullName, filename);
                    ParameterFileExporter.ExportXML(set.Parameters, path, false, 0, null,ModuleManager.Instance);
                }
            }
            Config.StreamConfig.WriteXML(SimInstance.PipelineFolder.FullName);
            Config.MetaConfig.WriteXML(SimInstance.PipelineFolder.FullName);
            Config.ISPConfig.WriteXML(SimInstance.PipelineFolder.FullName);
            // TopConfig.WriteXML returns the argument text that the batch file passes to the
            // simulator executable.
            string batch = Config.TopConfig.WriteXML(SimInstance.PipelineFolder.FullName);

            SimulationDumpConfig.Instance.WriteXML(SimInstance.PipelineFolder.FullName, true);
            var fi = new FileInfo(Scenario.Simulator.GetSimulator());
            // The batch file switches drive and folder to the simulator's own directory, runs it
            // with that argument and pauses so its console stays open.
            string txt = $"CD /d {fi.DirectoryName}{Environment.NewLine}{fi.Name} {batch}{Environment.NewLine}pause";
            File.WriteAllText(Path.Combine(SimInstance.PipelineFolder.FullName, "runsimulator.bat"), txt);
        }

        /// <summary>
        /// Creates the folder if it is missing and returns the path with a trailing backslash, so
        /// "C:\out" becomes "C:\out\". A failure to create shows a message box instead of throwing,
        /// and the path is returned anyway.
        /// </summary>
        public static string SafeCreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception e)
                {
                    string error = "faild to create folder " + path + ".\r\n" + e.Message;
                    MessageBox.Show(error);
                }
            }
            if (path[path.Length - 1] != '\\')
            {
                path += "\\";
            }
            return path;
        }
        #endregion
        #region Object override
        public override string ToString()
        {
            return SimInstance.BaseFolder.FullName;
        }
        #endregion Object override
        #region IDisposable
        /// <summary>
        /// Resets crop settings and simulation resolution on the main scenario, and on the
        /// post-filter scenario when one exists.
        /// </summary>
        public void Dispose()
        {
            Scenario.Simulator.ResetCropSettings(ChromatixMain.Instance.Project);
            ScenarioPost?.Simulator.ResetCropSettings(ChromatixMain.Instance.Project);
            Scenario.Simulator.ResetSimulationResolution();
            ScenarioPost?.Simulator.ResetSimulationResolution();
        }
        #endregion

    }
}
