/*
 * Drives an auto-tuning workflow from a WPF panel: the user picks a raw image, meta and patch
 * files, and a workspace, simulates the image, then starts a native database build and follows its
 * progress. Simulate runs the image through the framework's BPS pipeline, records which image was
 * simulated, and that unlocks Build. Build gathers UI values into an adaptation input object,
 * writes delta module XMLs and a configuration dump, and validates every path. It then hands the
 * input to the native interface and runs the adaptation on a background thread while a ten-second
 * timer polls progress. Native code reports back through a registered callback that is marshalled
 * onto the UI thread. Field values are kept in module settings so they survive restarts.
 */
namespace AutotuneU1
{
    using AutoTune;
    using AutoTune.Native.Interface;
    using AutoTune.PatchMarkingLibrary;
    using RalnoZa;
    using ChromatixFramework;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Xml.Linq;

    public partial class AutotuneU1View : ChromatixView
    {
        /// <summary>
        /// Set in Load from the framework-provided Model; it stays null until OnCreate or
        /// OnSessionChanged runs.
        /// </summary>
        private AutotuneU1Model m_model;
        /// <summary>
        /// Tune window, created lazily in TuneButton_Click and cleared in OnControlClosed, so at
        /// most one exists at a time.
        /// </summary>
        private MainWindow m_mainWindow;
        private List<Window> m_RegionDataWindowList;
        /// <summary>
        /// Path of the last image that Simulate processed; Build is enabled only while this equals
        /// the current image path.
        /// </summary>
        private String m_simulatedImage;
        /// <summary>
        /// Static so the delegate stays referenced while native code holds its function pointer;
        /// each new view replaces it and registers again.
        /// </summary>
        public static CallBackNotifier _Notifier;
        /// <summary>
        /// Shared by Build_Click, which sets parameters and starts the run, and refreshTimer_Tick,
        /// which polls status from it.
        /// </summary>
        nativeInterface _nativInterface;
        adaptationInputFromUI_Interface ui2adapt;
        /// <summary>
        /// DispatcherTimer ticks on the UI thread, so the tick handler can update Progress and
        /// Status directly.
        /// </summary>
        DispatcherTimer refreshTimer;
        /// <summary>
        /// status is the raw percentage from native, validStatus the last value that was not -1,
        /// and killCount counts ticks that reported -1 or 100.
        /// </summary>
        int status=0,validStatus=0,killCount=0;
        string StatusString;
        /// <summary>
        /// Values are single bits, but Logger matches them exactly, so an id combining both bits
        /// falls to its default case and is ignored.
        /// </summary>
        public enum ENUM_CB
        {
            ENUM_CB_SYSTEM = (1 << 0),
            ENUM_CB_PRINT = (1 << 1),
        };

        // This is our delegate signature,must match the c++ signature.
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallBackNotifier(int CallbackId, string textToDisplay);

        // setup function to allow c++ to callback into this C# code.
        [DllImport("native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegisterCallback([MarshalAs(UnmanagedType.FunctionPtr)] CallBackNotifier Notifier);

        // default constructor
        public AutotuneU1View()
        {
            this.InitializeComponent();
            this.m_RegionDataWindowList = new List<Window>();

            // Created once per view, and reused for every build started from this panel.
            _nativInterface = new nativeInterface("");
            ui2adapt = new adaptationInputFromUI_Interface();

            refreshTimer = new DispatcherTimer();
            refreshTimer.Tick += refreshTimer_Tick;            
            //Interval to refresh the progress bar, set to 10 seconds
            refreshTimer.Interval = new TimeSpan(0, 0, 0, 10, 0);

            // The delegate must be created and kept before RegisterCallback, since native code may
            // call back at any time after registration.
            _Notifier = new CallBackNotifier(ProcessCallback);
            RegisterCallback(_Notifier);

            m_simulatedImage = "";
        }

        // destructor, not used so not relevant really, included to show it's possible
        ~AutotuneU1View()
        {
        }

        /// <summary>
        /// Casts the framework model to this module's model and initialises it; a model of another
        /// type would leave m_model null and fail on Init.
        /// </summary>
        private void Load()
        {
            this.m_model = this.Model as AutotuneU1Model;
            this.m_model.Init();
        }

        /// <summary>
        /// override the OnCreate function called after the module view is created by framework
        /// </summary>
        public override void OnCreate()
        {
            // Settings are restored into the text boxes before the model loads, so the panel shows
            // the last saved paths.
            this.RestoreSettings();
            this.Load();
        }

        /// <summary>
        /// override the OnSessionChanged function
        /// </summary>
        /// <param name="session"></param>
        public override void OnSessionChanged(ISessionService session)
        {
            // Only the model is reloaded on a session change; the text box values stay as they
            // are.
            this.Load();
        }

        private void OnClickBrowseData(object sender, RoutedEventArgs e)
        {
            FolderBrowser folderBrowse = new FolderBrowser();
            folderBrowse.Title = "Please select database path for tuning";
            // The dialog starts from the saved "DatabasePath" setting, not from the text box, so
            // unsaved edits do not move the start folder.
            folderBrowse.Directory = this.Service.GetValue<String>(null, null, Module.ModuleName, "Settings", "DatabasePath", "").ToString();

            if (folderBrowse.ShowDialog())
            {
                DataBaseTxtBox.Text = folderBrowse.Directory;
            }
        }

        private void OnClickBrowseWorkspace(object sender, RoutedEventArgs e)
        {
            FolderBrowser folderBrowse = new FolderBrowser();
            folderBrowse.Title = "Please select a workspace path to build database";
            // Starts from the saved "OutputPath" setting, which SaveSettings fills from
            // WorkspaceTxtBox.
            folderBrowse.Directory = this.Service.GetValue<String>(null, null, Module.ModuleName, "Settings", "OutputPath", "").ToString();

            if (folderBrowse.ShowDialog())
            {
                WorkspaceTxtBox.Text = folderBrowse.Directory;
            }
        }

        // check if file exists
        private bool filePathErrorCheck(string path,string tag,string extraInfo=null)
        {
            // Shows one error box per missing file and returns false; tag and path are local
            // copies, so appending to them only changes the message text.
            bool status = true;
            if (!File.Exists(path))
            {
                tag += " File Path Error";
                // extraInfo adds context to the shown path, e.g. which config file named the
                // missing file.
                if (extraInfo != null) path += extraInfo;
                Service.MessageBox("File does not exist : " + path, tag, MessageButtonTypes.OK, MessageType.Error);
                status = false;
            }
            return status;
        }

        // check if directory exists
        private bool directoryPathErrorCheck(string path, string tag)
        {
            // Same pattern as filePathErrorCheck, for folders; an empty or null path does not
            // exist and so fails.
            bool status = true;
            if (!Directory.Exists(path))
            {
                Service.MessageBox("Directory does not exist : " + path, tag + " Directory Path Error", MessageButtonTypes.OK, MessageType.Error);
                status = false;
            }
            return status;
        }

        // check if spectracamsim configuration file is OK
        private bool checkSpectraCamSimConfigXMLFields(string sscamsim_cfg)
        {
            bool status = true;
            string extra_info =  "\n\nSpecified inside : " + sscamsim_cfg;

            // The whole config is loaded first; the checks below stop at the first missing file,
            // so at most one error box is shown.
            XElement xml = XElement.Load(sscamsim_cfg);
            Dictionary<string, string> tagTag = new Dictionary<string, string>()
            {
                { "ImageFile", "Image" },
                { "ManualLoadFile", "Manual Load" }
            };

            foreach (KeyValuePair<string, string> entry in tagTag)
            {
                // These two entries sit under InputSetting; an absent element is skipped.
                XElement value = xml.Element("InputSetting").Element(entry.Key);
                if (value != null)
                {
                    // A manual load file is optional, so an empty value passes, while an empty
                    // ImageFile value is still checked and fails as a missing file.
                    if (entry.Value == "Manual Load")
                    {
                        if (value.Value != "")
                        {
                            status = filePathErrorCheck(value.Value, entry.Value, extra_info);
                            if (!status) return status;
                        }
                    }
                    else
                    {
                        status = filePathErrorCheck(value.Value, entry.Value, extra_info);
                        if (!status) return status;
                    }
                }
            }

            Dictionary<string, string> tagTag1 = new Dictionary<string, string>()
            {
                { "ISPConfig", "ISP Config" },
                { "MetaConfig", "Meta Config"},
                { "StreamConfig", "Stream Config"},
                { "IFESchemaFile", "IFE Schema"},
                { "IPESchemaFile", "IPE Schema"},
                { "BPSSchemaFile", "BPS Schema"},
                { "SWCONTROLSchemaFile", "SW Ctrl Schema"},
                { "IFEDataFile", "IFE Data"},
                { "IPEDataFile", "IPE Data"},
                { "BPSDataFile", "BPS Data"},
                { "SWCONTROLDataFile", "SW Ctrl Data"}
            };

            foreach (KeyValuePair<string, string> entry in tagTag1)
            {
                // These are top-level elements; absent or empty ones are skipped (the configuration
                // leaves the fields of other targets empty) and the first missing file stops the loop.
                XElement value = xml.Element(entry.Key);
                if (value != null && value.Value != "") { 
                    status = filePathErrorCheck(value.Value, entry.Value, extra_info);
                    if (!status) break;
                }
            }

            return status;
        }

        /// <summary>
        /// Checks if input data is valid, a second check is done in native to ensure all files are found
        /// </summary>
        private bool checkInputValidity(adaptationInputFromUI_Interface ui2adapt, ref string error)
        {
            // Checks run in a fixed order and return at the first failure, and each failing check
            // shows its own message box. The stream config and simulator config paths point into
            // the BPS folder of the simulator, so validation fails unless that folder already
            // holds those files.
            bool status = true;


            status = filePathErrorCheck(ui2adapt.masterDBXML, "Master DB XML");
            if (!status) return status;

            status = filePathErrorCheck(ui2adapt.rawImage, "Raw Image");
            if (!status) return status;

            status = filePathErrorCheck(ui2adapt.metaConfigXML, "Image Meta XML");
            if (!status) return status;

            status = filePathErrorCheck(ui2adapt.streamConfigXML, "Image Stream XML");
            if (!status) return status;

            status = filePathErrorCheck(ui2adapt.patchXML, "Image Patch Marking XML");
            if (!status) return status;

            // getDataFromUI passes -1 through only when no light condition is selected in
            // LuxSelect.
            if (ui2adapt.lightConditionID == -1)
            {
                Service.MessageBox("Please select appropriate light condition !", "Light Condition Error", MessageButtonTypes.OK, MessageType.Error);
                status = false;
                return status;
            }

            if (status)
            {
                // spectraSimBinFolder is set to empty in getDataFromUI, and Path.Combine with an
                // empty first part returns the executable name alone, so the file is looked up
                // relative to the current working directory.
                string spectraSimExePath = Path.Combine(ui2adapt.spectraSimBinFolder, ui2adapt.spectraSimExeName);
                status = filePathErrorCheck(spectraSimExePath, "Spectrasim Executable");
                if (!status) return status;
            }

            status = directoryPathErrorCheck(ui2adapt.c7ProjBase, "Chromatix7 Project Base");
            if (!status) return status;

            
            if (status)
            {
                // Besides the top-level file existing, every file it names is checked by
                // checkSpectraCamSimConfigXMLFields.
                string sscamsim_cfg = Path.Combine(ui2adapt.c7SimDir, "spectracamsim_config.xml");
                status = filePathErrorCheck(sscamsim_cfg, "Spectrasim Top Levl Config XML");
                if (!status) return status;

                //check for all fields
                status = checkSpectraCamSimConfigXMLFields(sscamsim_cfg);
                if (!status) return status;
            }

            // This folder is checked after the file inside it, so a missing folder is reported as
            // a missing config file.
            status = directoryPathErrorCheck(ui2adapt.c7SimDir, "Spectrasim Simulation");
            if (!status) return status;

            status = directoryPathErrorCheck(ui2adapt.deltaXMLDir, "Chromatix7 Module XML Directory");
            if (!status) return status;

            if (status)
            {
                // These five paths must match the files that getDataFromUI writes from its module
                // table; renaming a module in one place makes validation fail.
                string[] chromatixModuleXMLFile = new string[5]
                {
                    Path.Combine(ui2adapt.deltaXMLDir, "BPS", "abf40_bps.xml"),
                    Path.Combine(ui2adapt.deltaXMLDir, "BPS", "hnr10_bps.xml"),
                    Path.Combine(ui2adapt.deltaXMLDir, "IPE", "anr10_ipe.xml"),
                    Path.Combine(ui2adapt.deltaXMLDir, "IPE", "tf10_ipe.xml"),
                    Path.Combine(ui2adapt.deltaXMLDir, "IPE", "asf30_ipe.xml"),
                };

                for (int i = 0; i < 5; i++)
                {
                    status = filePathErrorCheck(chromatixModuleXMLFile[i], "Module XML File");
                    if (!status) return status;
                }
            }

            // Only when updating an existing database is its folder checked; getDataFromUI sets
            // this flag only when that folder existed at gather time.
            if (ui2adapt.adaptToSettings)
            { 
                status = directoryPathErrorCheck(ui2adapt.inputDataBaseDir, "Existing Database");
                return status;
            }

            return status;
         }

        /// <summary>
        /// Write a delata XML for a tag and a module
        /// </summary>
        private void WriteModuleXML(string xml_name,string pipelineTag,string moduleName)
        {
            // Looks up the pipeline parameter by name in the current scenario; when no parameter
            // has that name nothing is written, and validation later reports the module XML as
            // missing.
            Parameter pipeParam = Array.Find(Service.Session.CurrentProjectScenario.ParameterScenario.Parameters, x => x.Name == pipelineTag);
            if (pipeParam != null) 
                pipeParam.Find(moduleName).WriteXML(xml_name, GlobalSettings.XMLAttributesInline, GlobalSettings.XMLAttributesFlags);
        }

        // data from chromatix UI elements
        private void getDataFromUI(adaptationInputFromUI_Interface ui2adapt)
        {
            // Only used for sensorID below.
            Random rnd = new Random();

            // get relevant common path
            string common_app_data_path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // Per-user application data folder; the CreateDirectory call further down creates this
            // chain, and dumpAutotuneConfigToFile later saves into it.
            common_app_data_path = Path.Combine(common_app_data_path, "Talvavan", "Chromatix7");

            ui2adapt.prefixForSimulation = BuildPrefix.Text;
            ui2adapt.targetSensorFiles = common_app_data_path;
            // A relative path, resolved against the process working directory when it is checked
            // and used.
            ui2adapt.masterDBXML = Path.Combine("resources", "database", "autotune_master_db.bin");
            ui2adapt.outputXMLFilename = "build.bin";
            ui2adapt.logFileName = "log.txt";
            ui2adapt.treeXMLName = "tune.bin";
            ui2adapt.deltaXMLDir = Path.Combine(common_app_data_path, "delta_xmls");
            // CreateDirectory does nothing if the folder already exists, so repeated builds reuse
            // and overwrite the same delta folder.
            Directory.CreateDirectory(ui2adapt.deltaXMLDir);

	        // make necessary directories
            Directory.CreateDirectory(Path.Combine(ui2adapt.deltaXMLDir, "BPS"));
            Directory.CreateDirectory(Path.Combine(ui2adapt.deltaXMLDir, "IPE"));

            // Next(1, 1000) returns a value from 1 to 999, so each gather picks a new id.
            ui2adapt.sensorID = rnd.Next(1, 1000);
            // Index 0 maps to 3, other indices pass through: index 0 gives 3 ("low" in the dump),
            // 1 gives "normal", 2 gives "bright", and no selection gives -1, which
            // checkInputValidity rejects.
            ui2adapt.lightConditionID = (LuxSelect.SelectedIndex == 0)? 3 : LuxSelect.SelectedIndex;
            ui2adapt.rawImage = ImagePath.Text;
            ui2adapt.c7ProjBase = Service.Session.ProjectDirectory;
            // Simulate runs the BPS pipeline, which writes its configuration files into BPS\ of
            // the run's folder.
            ui2adapt.c7SimDir = Path.Combine(ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SimFolder, "BPS");
            // The stream config is expected where Simulate's BPS run left it, so Simulate must
            // have run for the current scenario first.
            ui2adapt.streamConfigXML = Path.Combine(ui2adapt.c7SimDir, "stream_config.xml");
            ui2adapt.metaConfigXML = MetaConfigFile.Text;
            ui2adapt.manualLoadXML = ManualDataFile.Text;
            ui2adapt.patchXML = PatchMarkXml.Text;

            // delta xmls
            Dictionary<string, string> moduleTag = new Dictionary<string, string>()
            {
                { "abf40_bps", "BPS" },
                { "hnr10_bps", "BPS"},
                { "anr10_ipe", "IPE"},
                { "tf10_ipe", "IPE"},
                { "asf30_ipe", "IPE"},
            };

            // Each entry writes e.g. delta_xmls\BPS\abf40_bps.xml from the "chromatixBPSData"
            // parameter, so the delta files reflect the current tuning values at build time.
            foreach (KeyValuePair<string, string> entry in moduleTag)
            {
                string chromatixpipeline = entry.Value;
                string modulename = entry.Key;
                string modulexml_name = Path.Combine(ui2adapt.deltaXMLDir, chromatixpipeline, modulename + ".xml");
                WriteModuleXML(modulexml_name, "chromatix" + chromatixpipeline + "Data", modulename);
            }

            // Get spectrasim executable
            ui2adapt.spectraSimExeName = ChromatixMain.Instance.ConfigMgr.GetSimulatorName(ChromatixMain.Instance.Project.ISPName, ChromatixMain.Instance.Project.SensorType, null, null);
            // Left empty, so the executable name alone forms the path checked in
            // checkInputValidity.
            ui2adapt.spectraSimBinFolder = "";

            ui2adapt.workDir = WorkspaceTxtBox.Text;
            ui2adapt.inputDataBaseDir = DatabaseDir.Text;
            // Turns on update mode only when the existing database folder is present; an empty or
            // wrong path makes a fresh build.
            ui2adapt.adaptToSettings = Directory.Exists(DatabaseDir.Text) ? true : false;
            ui2adapt.settingsID = "";
        }

        /// <summary>
        /// Settings management
        /// </summary>
        private void SaveSettings()
        {
            // Each control has one settings key; note "UpdatePath" holds DatabaseDir, "OutputPath"
            // the workspace and "DatabasePath" the tune database, and RestoreSettings and the
            // browse handlers use the same keys.
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "ImagePath", this.ImagePath.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "MetaConfigFile", this.MetaConfigFile.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "ManualDataFile", this.ManualDataFile.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "BuildPrefix", this.BuildPrefix.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "PatchMarkXml", this.PatchMarkXml.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "Lux", this.LuxSelect.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "UpdatePath", this.DatabaseDir.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "OutputPath", this.WorkspaceTxtBox.Text);
            this.Service.SetValue<string>(null, null, this.Module.ModuleName, "Settings", "DatabasePath", this.DataBaseTxtBox.Text);

        }

        private void RestoreSettings()
        {
            this.ImagePath.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "ImagePath", "").ToString();
            this.MetaConfigFile.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "MetaConfigFile", "").ToString();
            this.ManualDataFile.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "ManualDataFile", "").ToString();
            // BuildPrefix is the only field with a non-empty default.
            this.BuildPrefix.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "BuildPrefix", "Autotune_expt").ToString();
            this.PatchMarkXml.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "PatchMarkXml", "").ToString();
            this.LuxSelect.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "Lux", "").ToString();
            this.DatabaseDir.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "UpdatePath", "").ToString();
            this.WorkspaceTxtBox.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "OutputPath", "").ToString();
            this.DataBaseTxtBox.Text = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "DatabasePath", "").ToString();
        }

        private void TuneButton_Click(object sender, RoutedEventArgs e)
        {
            // A tune window already open is reused; otherwise the database folder must exist
            // before one is built.
            if (this.m_mainWindow == null)
            {
                String.Format("Created main window. Opening ... ");

                if (directoryPathErrorCheck(DataBaseTxtBox.Text, "Database Path")) {

                    SaveSettings();

                    // Set current cursor to Wait and load database
                    Cursor = Cursors.Wait;
                    // Constructing the window loads the database, which can take a while, hence
                    // the wait cursor around it.
                    this.m_mainWindow = new MainWindow(DataBaseTxtBox.Text);
                    this.m_mainWindow.databasePath = DataBaseTxtBox.Text;
                    this.m_mainWindow.ResetState();
                    Cursor = null;

                    // The database path is locked while the tune window is open and unlocked again
                    // in OnControlClosed.
                    DataBaseTxtBox.IsEnabled = false;
                    DataBasePathTxtBox.IsEnabled = false;
                }
            }

            // Shown both when just created and when reopening the cached window.
            if (this.m_mainWindow != null)
            {
                this.Service.ShowControl(this.Module, "Auto Tune", this.m_mainWindow, true);
            }
        }

        // Close tune overview
        public override void OnControlClosed(Control control)
        {
            // Lets the tune window run its own closing step, then drops it so the next Tune click
            // builds a new one from the current path.
            if (control == this.m_mainWindow)
            {
                this.m_mainWindow.OnClosing();
                this.m_mainWindow = null;
                DataBaseTxtBox.IsEnabled = true;
                DataBasePathTxtBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// Simulate the selected image with given module and meta XML's
        /// </summary>
        private void SimulateButton_Click(object sender, RoutedEventArgs e)
        {
            // Saved before the checks, so paths are kept even when a check fails.
            SaveSettings();

            // selected image check
            if (!filePathErrorCheck(ImagePath.Text, "Raw Image"))return;

            // selected meta
            if (!filePathErrorCheck(MetaConfigFile.Text, "Image Meta XML") ) return;
            
            // The manual data file is optional; it is checked only when given.
            if (ManualDataFile.Text != "")
                if (!filePathErrorCheck(ManualDataFile.Text, "Image Manual Data XML")) return;

            SensorData sensorData = ChromatixMain.Instance?.Project?.CurrentProjectScenario?.SensorData;
            // Loaded as 16-bit Bayer data with the current scenario's sensor data, which may be
            // null when no project or scenario is loaded.
            ChromatixImage image = ChromatixImage.Load(ImagePath.Text, sensorData, ImageDataFormat.Bayer16, true);
            if (image != null)
            {
                Simulator simulator = ChromatixMain.Instance.GetCurrentProjectScenario().Simulator;
                // BPS and IPE, the pipelines the run below goes through, get the same meta
                // configuration.
                simulator.GetConfig(ParameterConfig.SelectorGroup.BPS).MetaConfig.ReadXML(MetaConfigFile.Text);
                simulator.GetConfig(ParameterConfig.SelectorGroup.IPE).MetaConfig.ReadXML(MetaConfigFile.Text);
                // Runs the image through the BPS pipeline tree and shows the result; this run also
                // produces the BPS configuration files that Build later validates.
                ChromatixImage result = simulator.RunPipelineTree("BPS", true, image, false);
                this.Service.ShowImage(null, result);

                // Recording the path and re-evaluating buttons is what enables Build for this
                // image.
                m_simulatedImage = ImagePath.Text;
                Build_TextChanged(null, null);
            }

        }

        /// <summary>
        /// Progress bar refresh on every timer event
        /// </summary>
        void refreshTimer_Tick(object sender, object e)
        {
            // Polled every ten seconds from the native interface; -1 is treated as no valid
            // reading.
            status = _nativInterface.getAdaptationStatus();

            //refuse jamming values
            if (status != -1)
            {
                validStatus = status;
            }

            // With -1 filtered out, the bar keeps the last real percentage instead of dropping to
            // -1.
            Progress.Value = validStatus;
            Status.Content = "Building Database: "+validStatus.ToString()+" %";

            //get native status
            int nativeStatus = _nativInterface.getAutotuneErrorStatus();

            //launch an error popup
            if (nativeStatus < 0)
            {
                // Shown on every tick while native reports an error, in hexadecimal; a negative
                // int prints all eight digits, e.g. -1 becomes FFFFFFFF.
                Service.MessageBox("Error occured during database build : 0x" + nativeStatus.ToString("X2"), "Autotune Error", MessageButtonTypes.OK, MessageType.Error);
            }

            //handles sudden statys=100 or -1
            if (status == -1 || status == 100)
                killCount++;

            // killCount is not reset on other values, so the sixth tick reporting -1 or 100, not
            // necessarily consecutive, stops polling; at ten seconds per tick that is at least a
            // minute after the first such reading.
            if (killCount > 5)
            { 
                refreshTimer.Stop();
                Status.Content = "Build Complete";
                Progress.Value = 100;
            }
        }

        /// <summary>
        /// Dump to disk autotune configuration and path data
        /// </summary>
        private void dumpAutotuneConfigToFile(adaptationInputFromUI_Interface uiData)
        {
            // Same folder that getDataFromUI builds under, and which its CreateDirectory call has
            // already created before this runs.
            string common_app_data = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Talvavan", "Chromatix7");
            // The file is named from the build prefix and local time, e.g. prefix "Autotune_expt"
            // gives Autotune_expt_<day><month name><year>_<hhmmss>_cfg.xml, so builds within one
            // second overwrite each other.
            string cur_time = DateTime.Now.ToString("ddMMMyyyy_HHmmss");
            string filename = Path.Combine(common_app_data, uiData.prefixForSimulation + "_" + cur_time+"_cfg.xml");

            //create XML from input
            // simulation elements
            XElement RAW = new XElement("TE42", uiData.rawImage);
            XElement META = new XElement("Meta", uiData.metaConfigXML);
            XElement MANUAL = new XElement("Manual", uiData.manualLoadXML);
            XElement prefix = new XElement("Prefix", uiData.prefixForSimulation);
            XElement patch = new XElement("Patch", uiData.patchXML);

            //Lightcondition enum to readable string
            string lightCond;
            // Maps the id set in getDataFromUI back to a label; -1 or any other value is written
            // as "invalid".
            if (uiData.lightConditionID == 1) lightCond = "normal";
            else if (uiData.lightConditionID == 2) lightCond = "bright";
            else if (uiData.lightConditionID == 3) lightCond = "low";
            else lightCond = "invalid";

            XElement LUX = new XElement("Lux", lightCond);
            XElement UPDATE = new XElement("Update", uiData.inputDataBaseDir);
            XElement outpath = new XElement("Outpath", uiData.workDir);

            // Writes an AutotuneConfig root with a Simulate group (image, meta, manual) and a
            // Build group (prefix, patch, lux, update folder, output path).
            XElement simDetails = new XElement("Simulate", RAW, META, MANUAL);
            XElement buildDetails = new XElement("Build", prefix, patch, LUX, UPDATE, outpath);

            XElement autotuneDetails = new XElement("AutotuneConfig", simDetails, buildDetails);

            autotuneDetails.Save(filename);
        }

        /// <summary>
        /// Build Database
        /// </summary>
        private void Build_Click(object sender, RoutedEventArgs e)
        {
            // get data from chromatix
            adaptationInputFromUI_Interface ui2adapt = new adaptationInputFromUI_Interface();
            // Gathering also writes the delta module XMLs and creates folders, so these side
            // effects happen even when validation then fails.
            getDataFromUI(ui2adapt);

            //dump adaptation configuration to file
            dumpAutotuneConfigToFile(ui2adapt);
            
            // check data
            string error = "";
            // Every failing check has already shown its own message box before this returns false.
            if (!checkInputValidity(ui2adapt, ref error))
            {
                Service.MessageBox(error);
                return;
            }

            // Settings are saved only for input that passed validation.
            SaveSettings();
            
            // pass this data to native
            _nativInterface.setAdaptationParam(ui2adapt);

            // launch in a thread to not hamper UI
            Thread AutotuneThread = new Thread(_nativInterface.runAdaptation);
            // Background thread, so it does not keep the process alive after the UI closes; it
            // runs runAdaptation with the parameters set just before.
            AutotuneThread.Name = "My new thread";
            AutotuneThread.IsBackground = true;
            AutotuneThread.Priority = ThreadPriority.AboveNormal;

            AutotuneThread.Start();

            // Reset before the timer starts so readings from a previous build do not count toward
            // stopping this one.
            killCount = 0;

            //Start the timer to refresh the progress bar
            refreshTimer.Start();
        }

        private void BrowseImage_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;

            ofd.Title = ("Please select TE42 image");
            // The dialog opens in the saved image setting's folder.
            ofd.InitialDirectory = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "ImagePath", "").ToString();
            ofd.Filter = "RAW file (*.raw)|*.raw";
            if (ofd.ShowDialog() == true)
            {
                // Only the .raw extension is accepted, compared case-insensitively.
                string ext = Path.GetExtension(ofd.FileNames[0]).ToLower();
                if (ext == ".raw")
                {
                    ImagePath.Text = Path.GetFullPath(ofd.FileNames[0]);
                }
                else
                {
                    Service.MessageBox("Only RAW images can be opened.");
                }
            }
        }

        /// <summary>
        /// Select XML file
        /// </summary>
        private bool SelectXmlFile(string title, ref string filename)
        {
            bool selectionMade = false;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML file (*.xml)|*.xml";
            ofd.Title = title;

            // When the current file does not exist, GetDirectoryName(null) returns null and the
            // dialog opens in its default folder.
            string initFS = File.Exists(filename) ? filename : null;
            ofd.InitialDirectory = Path.GetDirectoryName(initFS);

            if (ofd.ShowDialog() == true)
            {
                string ext = Path.GetExtension(ofd.FileNames[0]).ToLower();
                // Only a .xml extension is accepted; on success filename is replaced with the full
                // path and true is returned, otherwise filename is left unchanged.
                if (ext == ".xml")
                {
                    filename = Path.GetFullPath(ofd.FileNames[0]);
                    selectionMade = true;
                }
                else
                {
                    Service.MessageBox("Only xml file can be opened.");
                }
            }
            return selectionMade;
        }

        /// <summary>
        /// Select patch marking XML
        /// </summary>
        private void SelectPatchXml_Click(object sender, RoutedEventArgs e)
        {
            // Starts from the saved setting, not the current text box value.
            string currentPath = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "PatchMarkXml", "").ToString();
            if (SelectXmlFile("Please select patch marking xml file", ref currentPath))
            {
                PatchMarkXml.Text = currentPath;
            }
        }

        /// <summary>
        /// Open Patch Marking
        /// </summary>
        private void PatchMarking_Click(object sender, RoutedEventArgs e)
        {
            // Modal, so the panel waits until the patch marking window closes.
            PatchMarkingWindow pmg = new PatchMarkingWindow();

            pmg.ShowDialog();
        }

        /// <summary>
        /// Forward a native callback to the UI thread
        /// </summary>
        private void ProcessCallback(int CallbackId, string textToDisplay)
        {
            // Native code may call from its own thread; Invoke runs Logger on the UI thread and
            // blocks the caller until Logger returns.
            this.Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate ()
            {
                Logger((AutotuneU1View.ENUM_CB)CallbackId, textToDisplay);
            }));
        }

        public void Logger(ENUM_CB CallbackId, String StrParam)
        {
            String.Format("Command recevived {0}", StrParam);

            // SYSTEM runs the text as a command line, PRINT shows it as status, and any other id
            // is ignored.
            switch (CallbackId)
            {
                case ENUM_CB.ENUM_CB_SYSTEM:
                    {
                        // Starts cmd /C with the given text, hidden, with output redirected so it
                        // can be shown in the progress area.
                        Process proc = new Process();
                        proc.StartInfo.FileName = "cmd";
                        proc.StartInfo.Arguments = "/C " + StrParam;
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.ErrorDialog = false;
                        proc.StartInfo.RedirectStandardOutput = true;
                        proc.StartInfo.RedirectStandardError = true;
                        proc.StartInfo.RedirectStandardInput = true;
                        try
                        {
                            // ReadToEnd waits until the command closes its output, so the UI
                            // thread and the calling native thread wait until then.
                            proc.Start();
                            StreamReader reader = proc.StandardOutput;
                            this.Service.UpdateProgress(reader.ReadToEnd(), IProgressMessageType.Status);
                        }
                        catch
                        {
                            String.Format("Command not executed {0}", StrParam);
                            this.Service.UpdateProgress("Unable to execute the command :" + StrParam, IProgressMessageType.Error);
                        }

                    }
                    break;
                // Text is shown unchanged as a status message.
                case ENUM_CB.ENUM_CB_PRINT:
                    this.Service.UpdateProgress(StrParam, IProgressMessageType.Status);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Select Meta config XML
        /// </summary>
        private void BrowseMetaConfig_Click(object sender, RoutedEventArgs e)
        {
            // Starts from the saved meta setting; only a confirmed .xml choice replaces the text
            // box value.
            string currentPath = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "MetaConfigFile", "").ToString();
            if (SelectXmlFile("Please select meta config xml file", ref currentPath))
            {
                MetaConfigFile.Text = currentPath;
            }
        }

        /// <summary>
        /// Select Manual Config XML
        /// </summary>
        private void BrowseLoadManualData_Click(object sender, RoutedEventArgs e)
        {
            // Same as the meta browse, for the optional manual data file.
            string currentPath = this.Service.GetValue<String>(null, null, this.Module.ModuleName, "Settings", "ManualDataFile", "").ToString();
            if (SelectXmlFile("Please select manual data xml file",ref currentPath))
            {
                ManualDataFile.Text = currentPath;
            }
        }

        /// <summary>
        /// Select and update a database folder
        /// </summary>
        private void BrowseDatabase_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser folderBrowse = new FolderBrowser();
            folderBrowse.Title = "Please select database path";
            // Unlike the other browse handlers, this one starts from the current text box value.
            folderBrowse.Directory = DatabaseDir.Text;

            if (folderBrowse.ShowDialog())
            {
                DatabaseDir.Text = folderBrowse.Directory;
            }
        }


        private void Build_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Simulate needs an image and a meta file; the existence checks run only when clicked.
            SimulateButton.IsEnabled = !String.IsNullOrWhiteSpace(ImagePath.Text) && !String.IsNullOrWhiteSpace(MetaConfigFile.Text);
            // Build also needs a workspace and requires that the current image path is the one
            // last simulated, so changing the image disables Build until Simulate runs again.
            BuildButton.IsEnabled = !String.IsNullOrWhiteSpace(ImagePath.Text) && !String.IsNullOrWhiteSpace(MetaConfigFile.Text) && !String.IsNullOrWhiteSpace(WorkspaceTxtBox.Text)
                && m_simulatedImage == ImagePath.Text;
            // Tune needs only a database path; TuneButton_Click checks that the folder exists.
            TuneButton.IsEnabled = !String.IsNullOrWhiteSpace(DataBaseTxtBox.Text);
        }
    }
}
