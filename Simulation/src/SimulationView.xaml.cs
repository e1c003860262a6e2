/*
 * Builds and drives the simulation tab. On each session change it rebuilds one collapsible
 * parameter tree per pipeline from the session's simulator, headed by a checkbox that enables or
 * disables that pipeline, with BPS and IFE kept mutually exclusive. Selecting a tree node shows
 * the shared config panel on it and remembers it for Load Manual. Run Simulation first runs AWB
 * from a DLL, a tuning binary and a JPEG, feeding the resulting gains and CCT to the simulator,
 * then runs the pipeline tree on the loaded image unless AWB-only is checked.
 */
using AWBSimulationWrapper;
using ChromatixFramework;
using ChromatixFramework.AWBSimulation;
using ChromatixFramework.ChromatixProject;
using ChromatixFramework.Simulation;
using RalnoZa;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.IO;

namespace ChromatixExtension
{
    public partial class SimulationView : ChromatixView
    {
        /// <summary>
        /// Control-name key under which the AWB input paths are written and read back, so every
        /// SetValue and GetValue call must keep using this same string.
        /// </summary>
        public const String SimCtlName = "SimulationControl";

        /// <summary>
        /// Simulator of the current project scenario, assigned in OnSessionChanged; it stays null
        /// until the first non-null session arrives.
        /// </summary>
        private Simulator m_simulator;
        /// <summary>
        /// Single config panel shared by all trees; it is created only in the constructor and
        /// survives session changes.
        /// </summary>
        private SimulationConfigXMLView m_simConfigView;
        private ParameterErrorWindow m_errorWindow;
        /// <summary>
        /// Error list handed to the error window when that window is first created.
        /// </summary>
        private ErrorList m_loadXML_errors;
        /// <summary>
        /// One tree per pipeline, in pipeline-list order; cleared and refilled on each session
        /// change.
        /// </summary>
        private List<ParameterTreeDataGrid> m_pTree;
        /// <summary>
        /// Tree whose node was last selected; public so the config panel can push a clicked
        /// parameter back as that tree's selection.
        /// </summary>
        public ParameterTreeDataGrid m_CurrentTree;
        /// <summary>
        /// Last non-null parameter selected in any tree; Load Manual writes its file path into this
        /// parameter or into its ManualLoadFile child.
        /// </summary>
        private RalnoZa.Parameter m_SelectedParameter;
        /// <summary>
        /// Checkbox headers for BPS and IFE, kept so that enabling one can uncheck the other; each
        /// is null when the pipeline list lacks that pipeline.
        /// </summary>
        private ParameterCheckbox m_BPSCheckBox;
        private ParameterCheckbox m_IFECheckBox;

        /// <summary>
        /// Image from the ISP loader; VerifyInput requires it unless AWB-only mode is checked.
        /// </summary>
        private ChromatixImage ImageFile { get; set; }

        public SimulationView()
        {
            this.InitializeComponent();

            this.m_simulator = null;
            // The panel receives this view so its grid clicks can reach m_CurrentTree.
            this.m_simConfigView = new SimulationConfigXMLView(this);
            this.m_loadXML_errors = new ErrorList();
            this.m_pTree = new List<ParameterTreeDataGrid>();
            this.m_SelectedParameter = null;
            m_CurrentTree = null;

            // data binding to itself
            DataContext = this;
        }

        public override void OnCreate()
        {
            // Builds the trees for whatever session is already open when the view is created; a
            // null session leaves the view empty.
            OnSessionChanged(Service.Session);
        }

        public override void OnSessionChanged(ISessionService session)
        {
            // Cleared first so that a new session without BPS or IFE does not keep checkboxes left
            // over from the previous tree set.
            m_BPSCheckBox = null;
            m_IFECheckBox = null;

            if (session != null)
            {
                // Drops the old expanders; row definitions are kept and only ever grown below.
                TreeGrid.Children.Clear();
                m_simulator = session.CurrentProjectScenario.Simulator;
                // The pipeline list comes from the app-wide pipeline manager, while each config
                // comes from this session's simulator.
                ParameterConfig.SelectorGroup[] pipelineList = ChromatixMain.Instance.GetPipelineManager().GetPipelineList();

                m_pTree.Clear();

                // Ensures at least one grid row per pipeline without ever removing rows: 3
                // existing rows and 5 pipelines add rows 3 and 4, while 5 rows and 3 pipelines
                // leave two rows empty.
                if (pipelineList.Length >= TreeGrid.RowDefinitions.Count)
                {
                    for (int i = TreeGrid.RowDefinitions.Count; i < pipelineList.Length; i++)
                    {
                        TreeGrid.RowDefinitions.Add(new RowDefinition());
                    }
                }

                int row = 0;
                foreach (ParameterConfig.SelectorGroup pipeline in pipelineList)
                {
                    // Per-pipeline config whose ConfigParams fill the tree and whose
                    // PipelineEnabled follows the checkbox.
                    SimulationConfig sc = m_simulator.GetConfig(pipeline);
                    ParameterCheckbox pc = new ParameterCheckbox();
                    pc.Content = pipeline.ToString();
                    // Every box starts checked whatever the config holds; the config itself is
                    // changed here only for IFE.
                    pc.IsChecked = true;
                    if (pipeline == ParameterConfig.SelectorGroup.BPS)
                    {
                        m_BPSCheckBox = pc;
                    }
                    if (pipeline == ParameterConfig.SelectorGroup.IFE)
                    {
                        m_IFECheckBox = pc;
                        // Scenarios whose name contains Default or Sensor start with IFE unchecked
                        // and disabled in its config. Because the handlers are attached only
                        // afterwards, setting IsChecked here does not fire
                        // pipelineCheckBox_Checked.
                        if(session.CurrentProjectScenario != null && (session.CurrentProjectScenario.Name.Contains("Default")|| session.CurrentProjectScenario.Name.Contains("Sensor")))
                        {
                            pc.IsChecked = false;
                            sc.PipelineEnabled = false;
                        }
                    }

                    // Checked and Unchecked both go to the same handler, which reads IsChecked to
                    // tell them apart.
                    pc.Checked += pipelineCheckBox_Checked;
                    pc.Unchecked += pipelineCheckBox_Checked;

                    Expander expander = new Expander();
                    // The QExpander style must be present in the view's resources, because
                    // FindResource throws when a key is missing.
                    expander.Style = this.FindResource("QExpander") as Style;
                    expander.Header = pc;

                    ParameterTreeDataGrid pTree = new ParameterTreeDataGrid();
                    // Values are not edited in the tree; selection is its only input here.
                    pTree.EditValues = false;
                    pTree.SelectedItemChanged += ParameterTree_SelectedItemChanged;
                    // Parameters are handed over as an array built from ConfigParams at this
                    // moment.
                    if (pTree.Parameters == null) pTree.Parameters = sc.ConfigParams.ToArray();
                    m_pTree.Add(pTree);
                    expander.Content = pTree;

                    TreeGrid.Children.Add(expander);
                    // Expander i goes into grid row i, which matches its position in m_pTree.
                    Grid.SetRow(expander, row);

                    row++;
                }

                // Restores the AWB path text boxes once the trees are built; this runs only when a
                // session is present.
                InitAWBView();
            }
        }

        private void pipelineCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Only ParameterCheckbox headers are given this handler, so the cast holds.
            ParameterCheckbox pc = (ParameterCheckbox)sender;
            // Uses the Simulator singleton and the current scenario's pipeline manager rather than
            // the values cached in OnSessionChanged.
            Simulator simulator = Simulator.Instance;
            ParameterConfig.SelectorGroup[] pipelineList = ChromatixMain.Instance.GetCurrentProjectScenario().PipelineManager.GetPipelineList();

            foreach (ParameterConfig.SelectorGroup pipeline in pipelineList)
            {
                // The box is matched to its pipeline by comparing its text with the pipeline name,
                // as set in OnSessionChanged; changing the box content breaks that link.
                if (Utilities.StringCompare(pipeline.ToString(), (string)pc.Content))
                {
                    SimulationConfig sc = simulator.GetConfig(pipeline);
                    // Unchecking only disables this pipeline; checking also runs the BPS/IFE
                    // exclusion.
                    sc.PipelineEnabled = pc.IsChecked.Value;
                    if (sc.PipelineEnabled)
                        exclusiveEnableIFEBPS(pipeline);
                }

            }
        }

        /// <summary>
        /// Enabling BPS disables IFE's config and unchecks its box, and the reverse. The uncheck
        /// raises Unchecked, which re-enters pipelineCheckBox_Checked and sets that config to false
        /// again; the chain stops there, since only enabling triggers exclusion. Other pipelines
        /// are ignored.
        /// </summary>
        private void exclusiveEnableIFEBPS(ParameterConfig.SelectorGroup pipelineEnabled)
        {
            if (pipelineEnabled == ParameterConfig.SelectorGroup.BPS) // BPS is enabled, disable IFE
            {
                Simulator simulator = Simulator.Instance;
                SimulationConfig sc = simulator.GetConfig(ParameterConfig.SelectorGroup.IFE);
                // Nothing happens when the IFE config or its checkbox is missing, so a list
                // without IFE leaves BPS alone.
                if (sc != null && m_IFECheckBox != null)
                {
                    sc.PipelineEnabled = false;
                    m_IFECheckBox.IsChecked = false;
                }
            }
            else if (pipelineEnabled == ParameterConfig.SelectorGroup.IFE) // IFE is enabled, disable BPS
            {
                Simulator simulator = Simulator.Instance;
                SimulationConfig sc = simulator .GetConfig(ParameterConfig.SelectorGroup.BPS);
                if (sc != null && m_BPSCheckBox != null)
                {
                    sc.PipelineEnabled = false;
                    m_BPSCheckBox.IsChecked = false;
                }
            }
        }

        private void InitAWBView()
        {
            // Reads the three AWB paths saved under SimCtlName in the project, under the AWBDLL,
            // TuningData and JPGFile keys that the load buttons write.
            textBoxAWBDllPath.Text = ChromatixMain.Instance.Project.GetValue<String>(null, null, SimCtlName, null, "AWBDLL", textBoxAWBDllPath.Text);
            textBoxTuningDataFilePath.Text = ChromatixMain.Instance.Project.GetValue<String>(null, null, SimCtlName, null, "TuningData", textBoxTuningDataFilePath.Text);
            textBoxJPEGImagePath.Text = ChromatixMain.Instance.Project.GetValue<String>(null, null, SimCtlName, null, "JPGFile", textBoxJPEGImagePath.Text);
        }

        /// <summary>
        /// Null selections are ignored, so the panel keeps showing the last parameter. The sender
        /// becomes m_CurrentTree, which is null if the event came from anything other than a
        /// ParameterTreeDataGrid.
        /// </summary>
        public void ParameterTree_SelectedItemChanged(object sender, RalnoZa.Parameter parameter)
        {
            if (parameter != null)
            {
                m_CurrentTree = sender as ParameterTreeDataGrid;

                m_SelectedParameter = parameter;

                if (m_simConfigView != null)
                {
                    // The host is asked to show the panel only when it is not already visible; in
                    // both cases the panel is then updated with the new parameter.
                    if (!m_simConfigView.IsVisible)
                    {
                        Service.ShowControl(null, "Simulation Config", m_simConfigView);
                    }
                    m_simConfigView.UpdateParameter(parameter);
                }
            }
        }

        // Loads image into image viewer
        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // A null result still clears ImageFile, so VerifyInput then reports no image, while
            // the simulator keeps its previous input.
            this.ImageFile = Service.ISP.loadImage(null, ImageFileFormat.Auto, ImageType.Snapshot, null, true);
            if (this.ImageFile != null)
            {
                m_simulator.InputImage = ImageFile;
                ChromatixMain.Log("Image loaded : " + this.ImageFile.FilePath);
            }
        }

        // Loads XML file
        private void buttonLoadXML_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter = "XML files (*.xml)|*.xml";
            if (fileDialog.ShowDialog() == true)
            {
                // The same XML is read into the meta config of every simulation config.
                foreach (SimulationConfig sc in m_simulator.ConfigList)
                {
                    sc.MetaConfig.ReadXML(fileDialog.FileName);
                }
            }
        }

        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            if (VerifyInput())
            {
                // Same pipeline-tree call as Run Simulation, but with the final flag true and
                // without m_UsePipelineEnables being set.
                m_simulator?.RunPipelineTree(null, true, this.ImageFile, true);
                string path = ChromatixMain.Instance.Project.GetCurrentScenarioSimulationDirectory(null);
                MessageBox.Show("XMLs generated at: " + path);
            }
        }

        private void buttonLoadManual_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Multiselect = false;
            fd.Filter = "Manual metadata file (*.xml)|*.xml";
            fd.Title = "Select Manual metadata file for simulation";

            if (fd.ShowDialog() == true)
            {
                // First tries the ManualLoadFile child under SpectraCamSimConfig.InputSetting,
                // found from the selected parameter through FromPath, then a selected
                // ManualLoadFile node itself; any other selection, or none, shows an error and
                // drops the chosen file.
                if (m_SelectedParameter != null)
                {
                    RalnoZa.Parameter p = m_SelectedParameter.FromPath("SpectraCamSimConfig.InputSetting.ManualLoadFile");
                    if (p != null)
                    {
                        p.Value = fd.FileName;
                        ChromatixMain.Log("Manual data loaded : " + fd.FileName);
                    }
                    else if (m_SelectedParameter.Name == "ManualLoadFile")
                    {
                        m_SelectedParameter.Value = fd.FileName;
                        ChromatixMain.Log("Manual data loaded : " + fd.FileName);
                    }
                    else
                    {
                        MessageBox.Show("Please select Spectra Cam Sim Config or Manual parameter.", "Error", MessageBoxButton.OK);
                    }
                }
                else
                {
                    MessageBox.Show("Please select Spectra Cam Sim Config or Manual parameter.", "Error", MessageBoxButton.OK);
                }
            }
        }

        private void buttonDumpConfig_Click(object sender, RoutedEventArgs e)
        {
            ModuleDumpView view = new ModuleDumpView();
            view.ShowDialog();
        }

        private void ShowErrorWindow()
        {
            // Runs on the UI thread through the application dispatcher, so callers may be on other
            // threads. The window is created once with m_loadXML_errors, reused afterwards, then
            // shown and brought to the front.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                if (m_errorWindow == null)
                {
                    m_errorWindow = new ParameterErrorWindow(m_loadXML_errors);
                }
                m_errorWindow.Show();
                m_errorWindow.Activate();
            }));
        }

        private bool VerifyInput()
        {
            // Only the input image is checked here; RunAWBSimulation handles the AWB inputs by
            // doing nothing when any of its path boxes is empty.
            Boolean result = true;

            // Don't check input image if in AWB only mode
            if (!checkBoxAWBOnly.IsChecked.Value && ImageFile == null)
            {
                result = false;
                MessageBox.Show("Input image is not loaded.");
            }

            return result;
        }

        private void textBoxNumFrames_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        // AWB Simulation
        private void buttonLoadAWBDll_Click(object sender, RoutedEventArgs e)
        {
            // The path is stored only when the dialog returns a DLL whose full path contains the
            // AWB DLL name.
            string folderPath = CreateAWBDLLOpenFileDialog();

            if (folderPath != null)
            {
                this.textBoxAWBDllPath.Text = folderPath;
                // Written to the project, where InitAWBView reads it back.
                ChromatixMain.Instance.Project.SetValue<String>(null, null, SimCtlName, null, "AWBDLL", textBoxAWBDllPath.Text);
            }
        }

        private void buttonLoadTuningDataFile_Click(object sender, RoutedEventArgs e)
        {
            string bin = CreateTuningDataOpenFileDialog();
            if (bin != null)
            {
                this.textBoxTuningDataFilePath.Text = bin;
                // The tuning data and JPEG paths are written through the session, while
                // InitAWBView reads them from the project.
                Service.Session.SetValue<String>(null, null, SimCtlName, null, "TuningData", textBoxTuningDataFilePath.Text);
            }
        }

        private void buttonLoadJPEGImage_Click(object sender, RoutedEventArgs e)
        {
            // A path comes back only for a JPEG that carries metadata; otherwise the helper has
            // already shown an error or returned null.
            string uri = OpenImageAndGetMetadata();

            if (uri != null)
            {
                this.textBoxJPEGImagePath.Text = uri;
                Service.Session.SetValue<String>(null, null, SimCtlName, null, "JPGFile", textBoxJPEGImagePath.Text);
            }
        }

        private void buttonRunSimulation_Click(object sender, RoutedEventArgs e)
        {
            // Disabled during the run to block repeat clicks. The run is synchronous on the UI
            // thread, and the button is re-enabled only if nothing throws.
            buttonRunSimulation.IsEnabled = false;
            if (m_simulator != null && VerifyInput())
            {
                // AWB runs first so its gains and CCT are set on the simulator before the pipeline
                // tree runs.
                RunAWBSimulation();
                if (!checkBoxAWBOnly.IsChecked.Value)
                {
                    ChromatixImage image;
                    // The flag is set only around this call and reset afterwards; Generate runs
                    // with it false.
                    m_simulator.m_UsePipelineEnables = true;
                    image = m_simulator.RunPipelineTree(null, true, this.ImageFile, false);
                    m_simulator.m_UsePipelineEnables = false;
                    if (image != null)
                        Service.ShowImage(null, image, ImageMarkerType.NoGrids, true, true);
                }
            }
            buttonRunSimulation.IsEnabled = true;
        }

        private void ChromatixView_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, seeds the simulator with the scenario's white-balance R, G and B gains;
            // skipped when no scenario is open or when no session has set m_simulator yet.
            ChromatixMain chromatix = ChromatixMain.Instance;
            if (chromatix.GetCurrentProjectScenario() != null)
            {
                float r = chromatix.GetCurrentProjectScenario().WB.R;
                float g = chromatix.GetCurrentProjectScenario().WB.G;
                float b = chromatix.GetCurrentProjectScenario().WB.B;
                if (m_simulator != null)
                {
                    m_simulator.SetRGB(r, g, b);
                }
            }
        }

        private void buttonParseJPG_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain chromatix = ChromatixMain.Instance;
            SimulationProcess sp = new SimulationProcess();
            // The process is set up as SpectraConfig, then run with the JPGParse name followed
            // directly by the quoted file path, plus the project's ISP name and sensor type.
            sp.Init(SimulationProcess.ProcessName.SpectraConfig);//choose the exe
            OpenFileDialog fd = new OpenFileDialog() { Filter = "jpg file with metadata (*.jpg;*.mtd)|*.jpg;*.mtd|All Files(*.*)|*.*" };
            if (fd.ShowDialog() == true)
            {
                if (false == sp.RunSimulator(SimulationProcess.ProcessName.JPGParse + "\"" + fd.FileName + "\"", chromatix.Project.ISPName, chromatix.Project.SensorType))
                    MessageBox.Show("faild to parse file.");
            }
        }


        private String CreateAWBDLLOpenFileDialog()
        {
            String result = null;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter = "DLL files (*.dll)|*.dll";
            fileDialog.Title = "Select the AWB DLL to be used for simulation (x64 only)";

            if (fileDialog.ShowDialog() == true)
            {
                // Full path of the single selection; the check below is a substring test on that
                // whole path.
                result = Path.GetFullPath(fileDialog.FileNames[0]);
                if (!result.Contains(Constants.AWB_DLL_NAME))
                {
                    result = null;
                    MessageBox.Show("Selected DLL is not an AWB DLL (" + Constants.AWB_DLL_NAME + ")", "Error - Simulation Aborted");
                }
            }
            return result;
        }

        private String CreateTuningDataOpenFileDialog()
        {
            String result = null;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter = "BIN files (*.bin)|*.bin";
            fileDialog.Title = "Select the .bin file containing the tuning information";

            if (fileDialog.ShowDialog() == true)
            {
                result = Path.GetFullPath(fileDialog.FileNames[0]);
                // Reading the module table needs the session's parameter config, so this dialog
                // relies on an open session.
                ParameterBinaryFileFormat bfileFormat = new ParameterBinaryFileFormat(Service.Session.ParameterConfig);
                ParameterBinaryFileFormat.ModuleSymbolInfo[] symbols = bfileFormat.ReadModuleInfo(result);

                // If the .bin file does not follow the expected format of a pt_module OR the file does not contain the refPtV1 object (used in our simulation)
                if (symbols == null || Array.FindIndex(symbols, x => x.TypeName == "refPtV1") < 0)
                {
                    result = null;
                    MessageBox.Show("The .bin file specified is not a valid tuning binary", "Error");
                }
            }
            return result;
        }

        private String OpenImageAndGetMetadata()
        {
            /* Open Image */
            RalnoZa.IMetadata imageMetadata = null;
            String result = null;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";
            fileDialog.Title = "Select the JPEG file containing metadata information";

            if (fileDialog.ShowDialog() == true)
            {
                result = Path.GetFullPath(fileDialog.FileNames[0]);
                // Lowercasing lets .JPG or .Jpeg pass the check as well.
                String fileExt = Path.GetExtension(fileDialog.FileNames[0]).ToLower();
                if (".jpg" == fileExt|| ".jpeg" == fileExt)
                {
                    result = Path.GetFullPath(fileDialog.FileNames[0]);
                    // The image is loaded as YCbCr only to read its metadata. The path is returned
                    // only when the first image data has metadata; every other path ends with
                    // null.
                    RalnoZa.ChromatixImage chromatixImage = RalnoZa.ChromatixImage.Load(result, null, RalnoZa.ImageDataFormat.YCbCr, true);
                    if (chromatixImage != null)
                    {
                        RalnoZa.ChromatixImageData cidata = chromatixImage.GetFirstChromatixImageData();
                        if (cidata.Metadata != null)
                        {
                            imageMetadata = cidata.Metadata;
                            return result;
                        }
                        else
                            MessageBox.Show("No metadata information found in the image", "Error - Simulation Aborted");
                    }
                }
                else
                {
                    MessageBox.Show("Only JPEG images can be opened", "Error - Simulation Aborted");
                }
            }
            else
            {
                MessageBox.Show("No JPEG image was selected", "Error - Simulation Aborted");
            }
            return null;
        }


        #region AWB Simulation
        private void RunAWBSimulation()
        {
            // Runs only when all three path boxes are non-empty; otherwise it returns without any
            // message.
            if (!String.IsNullOrEmpty(textBoxAWBDllPath.Text) &&
                !String.IsNullOrEmpty(textBoxTuningDataFilePath.Text) &&
                !String.IsNullOrEmpty(textBoxJPEGImagePath.Text))
            {
                AWBSimulation sim = new AWBSimulation(Service.Session.ParameterConfig);
                sim.AWBDLL = textBoxAWBDllPath.Text;
                sim.TuningData = textBoxTuningDataFilePath.Text;
                sim.JPGFile = textBoxJPEGImagePath.Text;

                ChromatixMain.Log("AWB simulation...");

                AWBSimulationOutput awbOutput = sim.Simulate();

                if (awbOutput != null)
                {
                    // Output gains go to the simulator and to the app-wide white balance; the CCT
                    // goes only to the simulator.
                    m_simulator.SetRGB(awbOutput.rGain, awbOutput.gGain, awbOutput.bGain);
                    m_simulator.SetCCT(awbOutput.cct);
                    ChromatixMain chromatix = ChromatixMain.Instance;
                    if (chromatix.WB != null)
                    {
                        chromatix.WB.R = awbOutput.rGain;
                        chromatix.WB.G = awbOutput.gGain;
                        chromatix.WB.B = awbOutput.bGain;
                    }

                    // Dump AWB debug data to an mtd file
                    byte[] mtdData = sim.AWBDebugData;

                    // Debug data is written next to the JPEG: shots\a.jpg becomes
                    // shots\a_dbgData_T.mtd, where T is the current time string, and
                    // FileMode.Create overwrites any existing file of that name.
                    if (mtdData.Length > 0)
                    {
                        String path = Path.Combine(Path.GetDirectoryName(sim.JPGFile), Path.GetFileNameWithoutExtension(sim.JPGFile));
                        path = path + "_dbgData_" + ChromatixMain.GetCurrentTimeString("_") + ".mtd";

                        try
                        {
                            using (BinaryWriter writer = new BinaryWriter(File.Open(path, FileMode.Create)))
                            {
                                writer.Write(mtdData, 0, mtdData.Length);
                            }
                            ChromatixMain.Log("awb debug data: " + path);
                        }
                        catch (Exception ex)
                        {
                            // A failed write is reported but does not stop the method, so the
                            // finish log still follows.
                            MessageBox.Show(ex.Message);
                        }
                    }

                }
                else
                {
                    // On failure the simulator keeps its previous gains and CCT.
                    Message.Show(sim.LastError);
                }

                // Logged whenever the three paths were set, whether or not the simulation
                // succeeded.
                ChromatixMain.Log("AWB simulation finished.");
            }
        }
        #endregion
    }
}
