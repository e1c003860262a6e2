/*
 * Collects the inputs for a JPEG simulation run and turns them into a Chromatix.exe command line.
 * Browse buttons fill the path boxes, and the mode combo box switches between one image and a
 * folder of images. The Edit button opens a dialog whose result fills the simulation config label.
 * Generate checks every required input, parses the tuning binary for a refPtV1 module, builds
 * CommandLineArgs and raises CommandLineArgsGenerated, which CommandLineAssistantView handles to
 * show the text. The output folder must be set before Edit, and Edit must have produced a config
 * path before Generate can succeed.
 */
using CommandLineAssistant;
using RalnoZa;
using ChromatixFramework;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RALNOZA.WPF.Controls;

namespace ChromatixExtension
{
    /// <summary>
    /// Interaction logic for JPEGSimulation.xaml
    /// </summary>
    public partial class JPEGSimulation : System.Windows.Controls.UserControl, ICommandLineAssistant
    {
        // ParameterCOnfig will determine the binary file format version to be used when parsing the
        // tuning binary
        private ParameterConfig m_parameterConfig;

        /// <summary>
        /// Constructor
        /// </summary>
        public JPEGSimulation()
        {
            // InitializeComponent creates the named controls, so it has to run before the mode
            // combo box is touched below.
            InitializeComponent();
            this.DataContext = this;

            // Populate the combobox for mode of operation
            mode.ItemsSource = Modes;

            // By default the single image mode is set. Hence populate
            // the fields accordingly so that they are not accessible
            mode.SelectedIndex = 0;

            // Setting SelectedIndex above has already run mode_SelectionChanged, which does not
            // use this object; the same instance is handed to every Edit dialog, and its
            // OutputFilePath later fills the config label.
            SimulationConfigArgs = new SimulationConfigArgs();
            // Stays null until the view copies the session's ParameterConfig in OnCreate or
            // OnSessionChanged; while it is null, Generate parses the bin with
            // ParameterConfig.Default.
            ParameterConfig = null;
        }

        /// <summary>
        /// Written only by GenerateCommandLineArgs, so it stays null until the first Generate that
        /// passes every check, and a failed Generate keeps the previous value.
        /// </summary>
        public string CommandLineArgs
        {
            get;
            private set;
        }

        public ParameterConfig ParameterConfig
        {
            get
            {
                return m_parameterConfig;
            }
            set
            {
                m_parameterConfig = value;
            }
        }

        /// <summary>
        /// Set only by mode_SelectionChanged; it decides whether Generate checks the JPEG box or
        /// the input folder box, and whether -jpg or -inputFolder is emitted.
        /// </summary>
        private bool IsModeMultiImage
        {
            get;
            set;
        }

        private SimulationConfigArgs SimulationConfigArgs
        {
            get;
            set;
        }

        /// <summary>
        /// Raised with this as the sender and null event args; CommandLineAssistantView casts the
        /// sender to ICommandLineAssistant to read CommandLineArgs.
        /// </summary>
        public event EventHandler CommandLineArgsGenerated;

        /// <summary>
        /// Event Handler for AWB dll set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAWBDLL_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled dialog returns null, which leaves the box's current text in place; the
            // bin and image buttons work the same way.
            string AWBDLLFilePath = CreateAWBDLLOpenFileDialog();

            if (AWBDLLFilePath != null)
                textBoxAWBDLL.Text = AWBDLLFilePath;
        }

        /// <summary>
        /// Event handler for Tuning data bin file set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBinFile_Click(object sender, RoutedEventArgs e)
        {
            string TuningBinFilePath = CreateTuningDataOpenFileDialog();

            if (TuningBinFilePath != null)
                textBoxBinFile.Text = TuningBinFilePath;
        }

        /// <summary>
        /// Event handler for image file set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonJPEG_Click(object sender, RoutedEventArgs e)
        {
            string ImageFilePath = CreateImageOpenFileDialog();

            if (ImageFilePath != null)
                textBoxJPEG.Text = ImageFilePath;
        }

        /// <summary>
        /// Event handler for scenario folder set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonScenario_Click(object sender, RoutedEventArgs e)
        {
            // A new browser is made on each click, and the box changes only when ShowDialog
            // returns true, so cancelling keeps the old folder; the output and input folder
            // buttons follow the same pattern.
            FolderBrowser FB = new FolderBrowser();
            FB.Title = "Select the folder containing the relevant scenario files";

            if (FB.ShowDialog())
                textBoxScenario.Text = FB.Directory;
        }

        /// <summary>
        /// Event handler for output folder set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOutputFolder_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser FB = new FolderBrowser();
            FB.Title = "Select the output folder for JPEG simulation";

            if (FB.ShowDialog())
                textBoxOutput.Text = FB.Directory;
        }

        /// <summary>
        /// Event handler for generate button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from the checks or the parse below lands in the catch, so
            // GenerateCommandLineArgs runs only when all of them pass.
            try
            {
                // Verify for non-empty values and proper extension
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxAWBDLL.Text, "AWB DLL",
                                                "dll", "Enter a valid location for the AWB dll"));

                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxBinFile.Text, "BIN File",
                                                "bin", "Enter a valid location for the .BIN file"));

                // Only the input enabled by the current mode is checked; text left in the disabled
                // box is ignored here and in GenerateCommandLineArgs.
                if(!IsModeMultiImage)
                {
                    TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxJPEG.Text, "JPEG Image",
                                                "jpg", "Enter a valid location for the JPEG image"));
                }
                else
                {
                    TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxInputFolder.Text, null,
                                                null, "Enter a valid location for the folder containing the images"));
                }
                
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxScenario.Text, null,
                                                null, "Enter a valid location for the scenario folder"));

                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxOutput.Text, null,
                                                null, "Enter a valid location for the output folder"));

                // The label's Content is read as a string, so it is null when the label holds no
                // string, as before Edit has set a path.
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(labelSimulationCfgFile.Content as string, null,
                                                null, "Simulation Config file was not generated"));
                
                // Parse the tuning bin file to check if it indeed has the required module data
                ParameterBinaryFileFormat parser = new ParameterBinaryFileFormat(ParameterConfig == null ? ParameterConfig.Default : ParameterConfig);
                
                // ReadModuleInfo returns the ModuleSymbolInfo entries of the bin file, read in the
                // format of the chosen ParameterConfig.
                ParameterBinaryFileFormat.ModuleSymbolInfo[] moduleSymbolInfoArray = parser.ReadModuleInfo(textBoxBinFile.Text);

                // The file is rejected both when nothing could be read and when no entry has
                // TypeName refPtV1; the inner exception's message becomes the caption of the error
                // box.
                if (moduleSymbolInfoArray == null ||
                    Array.FindIndex(moduleSymbolInfoArray, x => x.TypeName == "refPtV1") < 0)
                {
                    // Throw exception if the specified bin file does not contain required module data
                    throw new Exception("The .bin file specified is not a valid tuning binary", new Exception("BIN File"));
                }
                
                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                // The caption comes from the inner exception when there is one, such as "BIN File"
                // from the check above, and falls back to "Error"; the main message is the text
                // shown.
                MessageBox.Show(ex.Message, ex.InnerException != null ? ex.InnerException.Message : "Error");
            }
        }

        /// <summary>
        /// Populates list of modes available
        /// </summary>
        private List<string> Modes
        {
            get
            {
                // This order puts Single image at index 0, which the constructor selects, and
                // these strings must match the literals compared in mode_SelectionChanged.
                return new List<string> { "Single image",
                                          "Multiple images"};
            }
        }

        /// <summary>
        /// Event handler for selecting the mode of operation
        /// Updates the enabled property of the relevant input widgets
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and then the widgets and
            // IsModeMultiImage stay as they were.
            if (mode.SelectedIndex >= 0)
            {
                string selectedMode = mode.SelectedItem as string;

                // Each mode enables its own input box and button and disables the other mode's, so
                // only one of the image file and the image folder can be edited at a time.
                if ("Single image" == selectedMode)
                {
                    textBoxJPEG.IsEnabled = true;
                    buttonJPEG.IsEnabled = true;

                    textBoxInputFolder.IsEnabled = false;
                    buttonInputFolder.IsEnabled = false;

                    IsModeMultiImage = false;
                }
                else if ("Multiple images" == selectedMode)
                {
                    textBoxJPEG.IsEnabled = false;
                    buttonJPEG.IsEnabled = false;

                    textBoxInputFolder.IsEnabled = true;
                    buttonInputFolder.IsEnabled = true;

                    IsModeMultiImage = true;
                }
            }
        }

        /// <summary>
        /// Event handler for input folder set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInputFolder_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser FB = new FolderBrowser();
            FB.Title = "Select the folder containing the images";

            if (FB.ShowDialog())
                textBoxInputFolder.Text = FB.Directory;
        }

        /// <summary>
        /// Event handler for sim cfg edit button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            // The output folder becomes the dialog's FolderPath, so Edit refuses to open while
            // that box is empty or holds only whitespace.
            if (!string.IsNullOrWhiteSpace(textBoxOutput.Text))
            {
                SimulationConfigArgs.FolderPath = textBoxOutput.Text;
                // The current label path is passed in as well, so the dialog receives the config
                // file from the last Edit, or null before the first one.
                SimulationConfigArgs.OutputFilePath = labelSimulationCfgFile.Content as string;

                QWindow window = new QWindow { ResizeMode = ResizeMode.CanMinimize,
                                               Width = 500,
                                               Height = 235,
                                               Content = new SimulationConfiguration(SimulationConfigArgs),
                                               Title = "Simulation Configuration" };
                // ShowDialog blocks until the window closes, and the label is then refreshed from
                // OutputFilePath however the dialog was closed.
                window.ShowDialog();

                UpdateSimulationConfigFilePath();
            }
            else
            { 
                MessageBox.Show("Please enter the output folder location first", "Error");
            }
        }

        private string CreateAWBDLLOpenFileDialog()
        {
            string filePath = null;
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = false;
            dialog.Filter = "DLL files (*.dll)|*.dll";
            dialog.Title = "Select the AWB DLL to be used for simulation (x64 only)";

            if (dialog.ShowDialog() == true)
            {
                // With Multiselect off, FileNames holds a single entry, and GetFullPath turns it
                // into an absolute path.
                filePath = Path.GetFullPath(dialog.FileNames[0]);
            }

            return filePath;
        }

        private string CreateTuningDataOpenFileDialog()
        {
            string filePath = null;
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = false;
            dialog.Filter = "BIN files (*.bin)|*.bin";
            dialog.Title = "Select the .bin file containing the tuning information";

            if (dialog.ShowDialog() == true)
            {
                filePath = Path.GetFullPath(dialog.FileNames[0]);
            }

            return filePath;
        }

        private string CreateImageOpenFileDialog()
        {
            string filePath = null;
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = false;
            dialog.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";
            dialog.Title = "Select the JPEG file containing metadata information";

            if (dialog.ShowDialog() == true)
            {
                filePath = Path.GetFullPath(dialog.FileNames[0]);

                string fileExt = Path.GetExtension(dialog.FileNames[0]).ToLower();
                if (".jpg" == fileExt || ".jpeg" == fileExt)
                {
                    filePath = Path.GetFullPath(dialog.FileNames[0]);
                }
            }

            return filePath;
        }

        private string CreateMetaConfigTemplateFileDialog()
        {
            string filePath = null;
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = false;
            dialog.Filter = "XML files (*.xml)|*.xml";
            dialog.Title = "Select the meta config template file";

            if (dialog.ShowDialog() == true)
            {
                filePath = Path.GetFullPath(dialog.FileNames[0]);;
            }

            return filePath;
        }

        private void UpdateSimulationConfigFilePath()
        {
            labelSimulationCfgFile.Content = SimulationConfigArgs.OutputFilePath;
            labelSimulationCfgFile.ToolTip = SimulationConfigArgs.OutputFilePath;
        }

        private void GenerateCommandLineArgs()
        {
            // Sensor type and ISP come from the shared singleton that the view's combo boxes fill,
            // and they are appended without quoting; if no selection was made they are null, and
            // the flag is followed by nothing.
            string sensorType = CommandLineAssistantCommonData.Instance.SensorType;
            string isp = CommandLineAssistantCommonData.Instance.ISP;
            // Every path goes through CheckForSpaces, which quotes a path holding a space.
            string awbDll = TextBoxUserInputVerifier.CheckForSpaces(textBoxAWBDLL.Text);
            string binFile = TextBoxUserInputVerifier.CheckForSpaces(textBoxBinFile.Text);
            string scenario = TextBoxUserInputVerifier.CheckForSpaces(textBoxScenario.Text);
            string simCfgFile = TextBoxUserInputVerifier.CheckForSpaces(labelSimulationCfgFile.Content as string);
            string outputFolder = TextBoxUserInputVerifier.CheckForSpaces(textBoxOutput.Text);
            

            if (IsModeMultiImage)
            {
                string inputFolder = TextBoxUserInputVerifier.CheckForSpaces(textBoxInputFolder.Text);

                // Both branches emit the flags in the same order and differ only in -inputFolder
                // versus -jpg. The executable path is ChromatixMain.GetAppPath() followed by
                // \Chromatix.exe, quoted when it holds a space.
                CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixMain.GetAppPath() + "\\Chromatix.exe") + " -JPGSimAll "
                                          + "-SensorType " + sensorType
                                          + " -Target " + isp
                                          + " -awbdll " + awbDll
                                          + " -bin " + binFile
                                          + " -inputFolder " + inputFolder
                                          + " -simCfg " + simCfgFile
                                          + " -scenario " + scenario
                                          + " -outputFolder " + outputFolder;
            }
            else
            { 
                string jpgFile = TextBoxUserInputVerifier.CheckForSpaces(textBoxJPEG.Text);

                // For example, with sensor type S, target T and an output folder C:\sim out, the
                // line ends in -SensorType S -Target T and so on up to -outputFolder "C:\sim out",
                // the folder quoted because it holds a space.
                CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixMain.GetAppPath() + "\\Chromatix.exe") + " -JPGSimAll "
                                          + "-SensorType " + sensorType
                                          + " -Target " + isp
                                          + " -awbdll " + awbDll
                                          + " -bin " + binFile
                                          + " -jpg " + jpgFile
                                          + " -simCfg " + simCfgFile
                                          + " -scenario " + scenario
                                          + " -outputFolder " + outputFolder;
            }

            // The null check avoids a NullReferenceException when nothing has subscribed;
            // CommandLineAssistantView's text box is updated only through this event.
            if (CommandLineArgsGenerated != null)
                CommandLineArgsGenerated(this, null);
        }
    }
}
