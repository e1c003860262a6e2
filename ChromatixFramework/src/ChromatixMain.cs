/*
 * Holds the application's single framework state: the open project, its settings and ROI panels,
 * user config and a default white balance. Init sets up configuration, metadata and the module
 * manager from the executable's folder, and LoadDeviceModules then loads extensions. Project
 * operations (create, load, save, unload) replace the stored project and then resolve the current
 * scenario. Resolving the scenario falls back to the root scenario and writes that choice to file.
 * SetCurrentProjectScenario then picks and loads a pipeline, initialises the simulator and
 * settings, and tells modules the session changed. Static helpers give logging, temp folder, time
 * string and app path.
 */
using RalnoZa;
using ChromatixFramework.ChromatixProject;
using ChromatixFramework.WhiteBalanceGain;
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using System.Windows;
using System.Reflection;

namespace ChromatixFramework
{
    public class ChromatixMain
    {
        /// <summary>
        /// When true, Log writes to the console instead of the module manager's progress output.
        /// </summary>
        static bool m_bCommandLineMode = false;
        /// <summary>
        /// Assigned by every constructor call, so the most recently built instance is the one
        /// Instance returns.
        /// </summary>
        static ChromatixMain m_instance;
        static public bool CommandLineMode { get { return m_bCommandLineMode; } set { m_bCommandLineMode = value; } }
        /// <summary>
        /// Stays null until Init assigns ConfigManager.Instance; SetCurrentProjectScenario skips
        /// pipeline loading while it is null.
        /// </summary>
        ConfigManager m_configMgr = null;

        ChromatixFramework.ChromatixProject.Project             m_Project = null;
        ChromatixFramework.ChromatixProject.SettingsConfiguration      m_projectSettings = null;
        ChromatixFramework.ChromatixProject.ROIConfiguration      m_roiConfiguration = null;
        ChromatixFramework.ChromatixProject.UserConfig              m_userConfig;
        /// <summary>
        /// Returned by WB whenever there is no current scenario.
        /// </summary>
        ChromatixFramework.WhiteBalanceGain.WhiteBalance            m_defaultWB = new ChromatixFramework.WhiteBalanceGain.WhiteBalance();
        /// <summary>
        /// Runs synchronously on the WPF dispatcher because it adds and removes docked UI. The old
        /// ROI panel is removed from the dock before new panels are built, so a null project leaves
        /// both settings and ROI null.
        /// </summary>
        public void ResetProjectSettings(RalnoZa.DockingManager dock)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (m_roiConfiguration != null)
                {
                    dock.Remove(m_roiConfiguration, true, true);
                    m_roiConfiguration = null;
                }

                if (m_Project != null)
                {
                    m_projectSettings = new ChromatixFramework.ChromatixProject.SettingsConfiguration(m_Project, dock);
                    m_roiConfiguration = new ChromatixFramework.ChromatixProject.ROIConfiguration();
                }
                else
                {
                    m_projectSettings = null;
                }
            }));
        }

        public static ChromatixMain Instance
        {
            get
            {
                // The constructor stores itself in m_instance, so the new object needs no
                // assignment here.
                if (m_instance == null)
                    new ChromatixMain();
                return m_instance;
            }
        }

        public ChromatixMain()
        {
            m_instance = this;
            m_configMgr = null;
            m_userConfig = new ChromatixFramework.ChromatixProject.UserConfig();
        }

        /// <summary>
        /// Paths are built with backslashes under the executable's folder. ConfigManager is
        /// initialised before its instance is read, and metadata is loaded before the module
        /// manager starts with the host. The method returns true on every path that completes.
        /// </summary>
        public bool Init(IChromatixHost iHost)
        {
            string locationPath = GetAppPath();

            string configPath = locationPath + @"\ChromatixConfig.xml";
            string optionPath = locationPath + @"\ChromatixOptions.xml";

            ConfigManager.Initialize(configPath, optionPath);

            RalnoZa.MetadataManager metadataManager = RalnoZa.MetadataManager.Instance;
            ModuleManager moduleManager = ModuleManager.Instance;
            ConfigMgr = ConfigManager.Instance;

            metadataManager.Load(new string[] { locationPath + @"\3AConfig" });

            moduleManager.Initialize(iHost, "Chromatix7");

            return true;
        }

        public static string GetAppPath()
        {
            return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
        /// <summary>
        /// Searches the executable's folder and its extensions subfolder; utility extensions load
        /// before tab extensions.
        /// </summary>
        public void LoadDeviceModules()
        {
            ModuleManager moduleManager = ModuleManager.Instance;
            string locationPath = GetAppPath();
            string[] extensionPaths = new string[] { locationPath,
                                                     locationPath + @"\extensions" };
            moduleManager.Load(extensionPaths, ModuleType.UtilityExtension);
            moduleManager.Load(extensionPaths, ModuleType.TabExtension);
        }

        /// <summary>
        /// Resolving the scenario has a side effect. If the project has no current scenario but has
        /// a root, the root becomes current and is written to file. Without a project, or with
        /// neither scenario set, the result is null.
        /// </summary>
        public ChromatixFramework.ChromatixProject.ProjectScenario GetCurrentProjectScenario()
        {
            ChromatixFramework.ChromatixProject.ProjectScenario scene = null;
            if (m_Project != null)
            {
                scene = m_Project.CurrentProjectScenario;
                if (scene == null && m_Project.RootProjectScenario != null)
                {
                    scene = m_Project.RootProjectScenario;
                    m_Project.CurrentProjectScenario = m_Project.RootProjectScenario;
                    m_Project.UpdateCurrentProjectScenarioToFile();
                }
            }
            return scene;
        }

        /// <summary>
        /// Does nothing without a resolved scenario. Pipeline choice: "Base" when the project has
        /// no pipeline name, the scenario is named Default, or its mode is Sensor (both compared
        /// ignoring case). Otherwise "MFNR" if that flag is set, then "MFSR", else the project's
        /// own pipeline name. For example, a scenario named "default" with MFNR set still gets
        /// Base. Modules learn of the change only after simulator and settings are initialised.
        /// </summary>
        public void SetCurrentProjectScenario()
        {
            ChromatixFramework.ChromatixProject.ProjectScenario sScene = GetCurrentProjectScenario();
            if (sScene != null)
            {
                m_Project.UpdateCurrentProjectScenarioToFile();
                if (Instance.ConfigMgr != null)
                {
                    string localPipelineName = Project.CurrentProjectScenarioPipeline;
                    if (localPipelineName == null || StringComparer.OrdinalIgnoreCase.Compare(sScene.Name, "Default") == 0 || StringComparer.OrdinalIgnoreCase.Compare(sScene.Mode.Name, "Sensor") == 0)
                    {
                        localPipelineName = "Base";
                    }
                    else if (sScene.MFNR)
                    {
                        localPipelineName = "MFNR";
                    }
                    else if (sScene.MFSR)
                    {
                        localPipelineName = "MFSR";
                    }
                    sScene.PipelineManager.LoadPipelineModules(Project.ISPName, localPipelineName);
                }
                sScene.Simulator.Init();
                Project.Settings.Init();
                ModuleManager.Instance.SendSessionChanged(Project);
            }
        }
        /// <summary>
        /// Called only for the side effect of GetCurrentProjectScenario, which fixes the current
        /// scenario before it is set up.
        /// </summary>
        private void CreateCache()
        {
            GetCurrentProjectScenario();
        }

        public RalnoZa.SensorData GetCurrentSensor()
        {
            ChromatixFramework.ChromatixProject.ProjectScenario sScene = GetCurrentProjectScenario();
            if (sScene != null)
                return sScene.SensorData;
            else
                return null;
        }
        public void CreateProject(
                    string ProjectRoot, 
                    string XSDPath,
                    bool   XSDIsLink,
                    string XMLPath, 
                    bool   XMLIsLink,
                    string PresetsPath,
                    bool   PresetsIsLink,
                    string targetName,
                    string ISPName,
                    string sensorType, 
                    string sensorPath,
                    RalnoZa.SensorData sensorData,
                    string sensorDriverPath,
                    bool   validate,
                    RalnoZa.DockingManager dock)
        {
            // The new project is stored before creation, so a failure must clear it. Otherwise a
            // half-built project would stay current.
            m_Project = new ChromatixFramework.ChromatixProject.Project();
            try
            {
                m_Project.CreateProject(ProjectRoot,
                                        XSDPath, XSDIsLink,
                                        XMLPath, XMLIsLink,
                                        PresetsPath, PresetsIsLink,
                                        targetName,
                                        ISPName,
                                        sensorType,
                                        sensorPath,
                                        sensorData,
                                        validate,
                                        null,
                                        ModuleManager.Instance);
            }
            catch (Exception e)
            {
                m_Project = null;
                throw e;
            }
            // Settings panels are rebuilt for the new project before its scenario is resolved and
            // its pipeline loaded.
            ResetProjectSettings(dock);
            CreateCache();
            SetCurrentProjectScenario();
        }

        public void UpdateProject(
                            string ProjectRoot,
                            string XSDPath,
                            bool   XSDIsLink,
                            string XMLPath,
                            bool   XMLIsLink,
                            string PresetsPath, 
                            bool   PresetsIsLink,
                            string targetName,
                            string ISPName,
                            string sensorType,
                            string sensorPath,
                            RalnoZa.SensorData sensorData,
                            string sensorDriverPath,
                            bool   validate)
        {
            // With no open project this does nothing, and the project returned by the update is
            // discarded.
            if (m_Project != null)
            {
                m_Project.UpdateProject(ProjectRoot,
                                        XSDPath, 
                                        XSDIsLink,
                                        XMLPath, 
                                        XMLIsLink,
                                        PresetsPath, 
                                        PresetsIsLink,
                                        targetName,
                                        ISPName,
                                        sensorType,
                                        sensorPath, 
                                        sensorData, 
                                        validate,
                                        ModuleManager.Instance,
                                        ModuleManager.Instance);
            }
        }

        public void SaveProject()
        {
            if (m_Project != null)
            {
                // Modules are told of the save before the project writes itself.
                ModuleManager.Instance.SendSessionSaved(m_Project);
                m_Project.SaveProject(ModuleManager.Instance);
            }
        }

        /// <summary>
        /// Only the root path changes. All other arguments are null or false. The project made at
        /// the new root replaces the old one, which the update unloads; the result tells whether
        /// a new project was made (not when the root is the current one).
        /// </summary>
        public bool SaveAsProject(string path)
        {
            ChromatixFramework.ChromatixProject.Project project = null;
            if (m_Project != null)
            {
                project = m_Project.UpdateProject(path, null, false, null, false, null, false, null, null, null, null, null, false, ModuleManager.Instance, ModuleManager.Instance);
                if (project != null)
                    m_Project = project;
            }
            return project != null;
        }

        public void UnloadProject()
        {
            if (m_Project != null)
            {
                m_Project.UnloadProject();
                m_Project = null;
                // Project is already null here, so listeners receive a null session.
                ModuleManager.Instance.SendSessionChanged(Project);
            }
        }

        /// <summary>
        /// Any open project is unloaded first. If loading fails, m_Project still holds the new,
        /// unloaded Project, the panels are not rebuilt and the result is false.
        /// </summary>
        public bool LoadProject(string path, RalnoZa.DockingManager dock)
        {
            bool result = false;
            UnloadProject();
            m_Project = new ChromatixFramework.ChromatixProject.Project();
            if (m_Project != null)
            {
                if (m_Project.LoadProject(path, ModuleManager.Instance))
                {
                    ResetProjectSettings(dock);
                    SetCurrentProjectScenario();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Initialises all pipeline modules, then the software-control modules. A module that
        /// throws shows its message in a box, and the loop goes on with the next one.
        /// </summary>
        public void InitializePipeline()
        {
            ChromatixFramework.ChromatixProject.PipelineManager pipelineManager = GetPipelineManager();
            foreach (ISPBlockModule module in pipelineManager.GetAllModules())
            {
                try
                {
                    module.Init();
                }
                catch (Exception e)
                {
                    System.Windows.MessageBox.Show(e.Message);
                }
            }
            foreach (ISPBlockModule module in pipelineManager.GetSWControlModules())
            {
                try
                {
                    module.Init();
                }
                catch (Exception e)
                {
                    System.Windows.MessageBox.Show(e.Message);
                }
            }
        }
        /// <summary>
        /// Null when no scenario can be resolved, which includes having no project.
        /// </summary>
        public ChromatixFramework.ChromatixProject.PipelineManager GetPipelineManager()
        {
            ChromatixFramework.ChromatixProject.ProjectScenario scene = GetCurrentProjectScenario();
            return ((scene != null) ? scene.PipelineManager : null);
        }

        /// <summary>
        /// Outside command-line mode the level is 0 and the message reaches the module manager
        /// through UpdateMessage.
        /// </summary>
        public static void Log(string msg)
        {
            if (!CommandLineMode)
            {
                ChromatixMain.Instance.UpdateMessage(msg, 0);
            }
            else
            {
                Console.WriteLine(msg);
            }
        }
        /// <summary>
        /// The level argument is not used; progress is always sent with level 0.
        /// </summary>
        public void UpdateMessage(string msg, int level = 0)
        {
            ModuleManager.Instance.UpdateProgress(msg, 0);
        }

        /// <summary>
        /// Fields are not zero-padded and run from year to second, so 9:05:07 ends in "9_5_7" with
        /// the default separator.
        /// </summary>
        public static string GetCurrentTimeString(string separator = "_")
        {
            DateTime dt = new DateTime();
            dt = DateTime.Now;
            string timeString = dt.Year.ToString() + separator + dt.Month.ToString() + separator +
                                dt.Day.ToString() + separator + dt.Hour.ToString() + separator +
                                dt.Minute.ToString() + separator + dt.Second.ToString();
            return timeString;
        }

        /// <summary>
        /// Creates the nested temp folder on demand. When creation throws, the error is shown and
        /// null is returned, so callers must handle null.
        /// </summary>
        public static string GetTempfolder()
        {
            string TempPath = Path.Combine(Path.GetTempPath(), "Talvavan");

            TempPath = Path.Combine(TempPath, "Chromatix7");

            TempPath = Path.Combine(TempPath, "temp");

            if (!Directory.Exists(TempPath))
            {
                try
                {
                    Directory.CreateDirectory(TempPath);
                }
                catch (Exception ex)
                {
                    RalnoZa.Message.Show(ex.Message);
                    return null;
                }
            }

            return TempPath;
        }

        /// <summary>
        /// Only files directly in the folder are changed; subfolders are not visited, and a missing
        /// folder is ignored.
        /// </summary>
        public void RemoveReadOnly(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(folderPath);
                FileInfo[] files = dirInfo.GetFiles();

                foreach (FileInfo file in files)
                {
                    // The read-only bit is cleared and the other attributes are kept before the
                    // result is written to disk.
                    file.Attributes &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(Path.Combine(folderPath,file.Name), file.Attributes);
                    file.Attributes = FileAttributes.Normal;
                }
            }
        }
        /// <summary>
        /// Reading this resolves the current scenario, with the same fallback-to-root side effect.
        /// Without a scenario, the shared default white balance is returned.
        /// </summary>
        public ChromatixFramework.WhiteBalanceGain.WhiteBalance WB
        {
            get
            {
                ChromatixFramework.ChromatixProject.ProjectScenario projectScenario = GetCurrentProjectScenario();
                if (projectScenario != null)
                    return projectScenario.WB;
                else
                    return m_defaultWB;
            }
        }

        public ConfigManager ConfigMgr
        {
            get
            {
                return m_configMgr;
            }
            set
            {
                m_configMgr = value;
            }
        }

        public ChromatixFramework.ChromatixProject.SettingsConfiguration ProjectSettings
        {
            get
            {
                return m_projectSettings;
            }
        }

        public ChromatixFramework.ChromatixProject.ROIConfiguration ROIConfiguration
        {
            get
            {
                return m_roiConfiguration;
            }
        }

        public ChromatixFramework.ChromatixProject.UserConfig UserConfig
        {
            get
            {
                return m_userConfig;
            }
        }

        public ChromatixFramework.ChromatixProject.Project Project
        {
            get { return m_Project; }
        }
    }
}
