/*
 * Collects the file and folder paths for a JPEG simulation run through browse buttons and text
 * boxes, then assembles them into one command line for Chromatix.exe. Browse handlers fill each
 * text box from a file or folder dialog. The Edit button hands the output folder to a modal
 * simulation-configuration window and reads the resulting config path back into a label. The
 * Generate button checks every text box and that label in order, and only when all pass does it
 * build CommandLineArgs and raise CommandLineArgsGenerated so a listener can read the finished
 * string. The output folder must be set before Edit will open the window.
 */
using RalnoZa;
using ChromatixFramework;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace CommandLineAssistant.JPEGSimulationDebugMode
{
    /// <summary>
    /// Interaction logic for JPEGSimulation.xaml
    /// </summary>
    public partial class JPEGSimulation : UserControl, ChromatixExtension.ICommandLineAssistant
    {
        /// <summary>
        /// Raised with null event args; listeners read CommandLineArgs from the sender.
        /// </summary>
        public event EventHandler CommandLineArgsGenerated;

        /// <summary>
        /// Null until the first successful Generate, and replaced rather than appended on each
        /// later run.
        /// </summary>
        public string CommandLineArgs
        {
            get;
            private set;
        }

        /// <summary>
        /// One instance lives as long as the control and is handed to each configuration window, so
        /// values set during one Edit carry into the next.
        /// </summary>
        private SimulationConfigArgs SimulationConfigArgs
        {
            get;
            set;
        }

        public JPEGSimulation()
        {
            InitializeComponent();

            // Lets bindings in the XAML resolve against this control's own properties.
            DataContext = this;

            SimulationConfigArgs = new SimulationConfigArgs();
        }

        private void buttonJPEG_Click(object sender, RoutedEventArgs e)
        {
            string imageFilePath = CreateImageOpenFileDialog();
            // A null path means the dialog was cancelled, so the current text is kept; the other
            // browse handlers follow the same rule.
            if (imageFilePath != null)
            {
                textBoxJPEG.Text = imageFilePath;
            }
        }

        private void buttonJPGConfig_Click(object sender, RoutedEventArgs e)
        {
            string jpegConfigFilePath = CreateJPEGConfigOpenFileDialog();
            if (jpegConfigFilePath != null)
            {
                textBoxJPGConfig.Text = jpegConfigFilePath;
            }
        }

        private void buttonProjectConfig_Click(object sender, RoutedEventArgs e)
        {
            string projectConfigFilePath = CreateProjectConfigOpenFileDialog();
            if (projectConfigFilePath != null)
            {
                textBoxProjectConfig.Text = projectConfigFilePath;
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            // The output folder is a precondition because the configuration window receives it as
            // FolderPath, so Edit is refused while the box is blank or whitespace.
            if (false == string.IsNullOrWhiteSpace(textBoxOutput.Text))
            {
                SimulationConfigArgs.FolderPath = textBoxOutput.Text;
                // Passes the label's current path back in, or null if the label holds no string,
                // so the window sees the file from a previous Edit, or null on the first.
                SimulationConfigArgs.OutputFilePath = labelSimulationCfgFile.Content as string;

                Window qWindow = new QWindow()
                {
                    ResizeMode = ResizeMode.CanMinimize,
                    Width = 500,
                    Height = 235,
                    Content = new SimulationConfiguration(SimulationConfigArgs),
                    Title = "Simulation Configuration"
                };

                // Blocks until the window closes; only then is it safe to read what the window
                // left in SimulationConfigArgs.
                qWindow.ShowDialog();

                // Copies whatever OutputFilePath the window stored on the shared instance into the
                // label, which Generate later checks and uses as the -simCfg value.
                UpdateSimulationConfigFilePath();
            }
            else
            {
                MessageBox.Show("Please enter the output folder location first", "Error");
            }
        }

        private void buttonInputMeta_Click(object sender, RoutedEventArgs e)
        {
            string inputMetaFilePath = CreateInputMetaFileDialog();
            if (inputMetaFilePath != null)
            {
                textBoxInputMeta.Text = inputMetaFilePath;
            }
        }

        private void buttonTargetMeta_Click(object sender, RoutedEventArgs e)
        {
            string targetMetaFilePath = CreateTargetMetaFileDialog();
            if (targetMetaFilePath != null)
            {
                textBoxTargetMeta.Text = targetMetaFilePath;
            }
        }

        private void buttonOutputFolder_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser fb = new FolderBrowser();
            fb.Title = "Select the output folder for JPEG simulation";
            // The text box changes only when the browser reports a selection.
            if (fb.ShowDialog())
            {
                textBoxOutput.Text = fb.Directory;
            }
        }

        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            // An exception from any check stops at the first failing field and skips generation.
            // Its message is then shown, with the inner exception's message, if any, as the
            // caption.
            try
            {
                // Each check gets the text, a display name, an expected extension and an error
                // message; the order of these calls sets which error the user sees first.
                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxJPEG.Text,
                                    "JPEG Image",
                                    "jpg",
                                    "Enter a valid location for the JPEG image"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxJPGConfig.Text,
                                    "JPEG Configuration File",
                                    "txt",
                                    "Enter a valid location for the JPEG configuration file"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxProjectConfig.Text,
                                    "Project Configuration File",
                                    "txt",
                                    "Enter a valid location for the project configuration file"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxInputMeta.Text,
                                    "Input Meta File",
                                    "xml",
                                    "Enter a valid location for the input meta file"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxTargetMeta.Text,
                                    "Target Meta File",
                                    "xml",
                                    "Enter a valid location for the target meta file"));

                // The output folder and the generated config path pass null for both name and
                // extension.
                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxOutput.Text,
                                    null,
                                    null,
                                    "Enter a valid location for the output folder"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(labelSimulationCfgFile.Content as string,
                                    null,
                                    null,
                                    "Simulation Config file was not generated"));

                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException?.Message);
            }
        }

        private string CreateJPEGConfigOpenFileDialog()
        {
            string path = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "Text files (*.txt)|*.txt";
            ofd.Title = "Select the JPEG config file";
            // ShowDialog returns a nullable bool, so comparing with true treats both cancel and
            // null as no selection.
            if (true == ofd.ShowDialog())
            {
                // GetFullPath turns the chosen name into an absolute path; FileNames[0] is the
                // only entry because Multiselect is off.
                path = Path.GetFullPath(ofd.FileNames[0]);
            }

            return path;
        }

        private string CreateProjectConfigOpenFileDialog()
        {
            string path = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "Text files (*.txt)|*.txt";
            ofd.Title = "Select the project config file";
            if (true == ofd.ShowDialog())
            {
                path = Path.GetFullPath(ofd.FileNames[0]);
            }

            return path;
        }

        private string CreateImageOpenFileDialog()
        {
            string path = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            // The filter offers both .jpg and .jpeg files.
            ofd.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";
            ofd.Title = "Select the JPEG file containing metadata information";
            if (true == ofd.ShowDialog())
            {
                path = Path.GetFullPath(ofd.FileNames[0]);

                string extention = Path.GetExtension(ofd.FileNames[0]).ToLower();
                if (".jpg" == extention || ".jpeg" == extention)
                {
                    path = Path.GetFullPath(ofd.FileNames[0]);
                }
            }

            return path;
        }

        private string CreateInputMetaFileDialog()
        {
            string path = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "XML files (*.xml)|*.xml";
            ofd.Title = "Select the input meta file";
            if (true == ofd.ShowDialog())
            {
                path = Path.GetFullPath(ofd.FileNames[0]);
            }

            return path;
        }

        private string CreateTargetMetaFileDialog()
        {
            string path = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "XML files (*.xml)|*.xml";
            ofd.Title = "Select the target meta file";
            if (true == ofd.ShowDialog())
            {
                path = Path.GetFullPath(ofd.FileNames[0]);
            }

            return path;
        }

        /// <summary>
        /// Sets both the content and the tooltip, so the full path can be read on hover.
        /// </summary>
        private void UpdateSimulationConfigFilePath()
        {
            labelSimulationCfgFile.Content = SimulationConfigArgs.OutputFilePath;
            labelSimulationCfgFile.ToolTip = SimulationConfigArgs.OutputFilePath;
        }

        private void GenerateCommandLineArgs()
        {
            // Sensor type and ISP come from a shared singleton rather than from this control, and
            // they are inserted as-is, without the space handling applied to the paths.
            string sensorType = ChromatixExtension.CommandLineAssistantCommonData.Instance.SensorType;
            string isp = ChromatixExtension.CommandLineAssistantCommonData.Instance.ISP;
            string jpegFilePath = TextBoxUserInputVerifier.CheckForSpaces(textBoxJPEG.Text);
            string jpegConfigFilePath = TextBoxUserInputVerifier.CheckForSpaces(textBoxJPGConfig.Text);
            string projectConfigFilePath = TextBoxUserInputVerifier.CheckForSpaces(textBoxProjectConfig.Text);
            string inputMetaFilePath = TextBoxUserInputVerifier.CheckForSpaces(textBoxInputMeta.Text);
            string targetMetaFilePath = TextBoxUserInputVerifier.CheckForSpaces(textBoxTargetMeta.Text);
            string outputFolder = TextBoxUserInputVerifier.CheckForSpaces(textBoxOutput.Text);
            // Reads the label rather than SimulationConfigArgs, so the value Generate verified is
            // the one that goes into the command.
            string simulationConfigFilePath = TextBoxUserInputVerifier.CheckForSpaces(labelSimulationCfgFile.Content as string);

            // Arguments are joined with single spaces; a path holding a space is quoted. The order
            // of switches here is what the tuning executable receives.
            CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixMain.GetAppPath() +
                              @"\Chromatix.exe") +
                              " -JPGSim" +
                              " -SensorType " + sensorType +
                              " -Target " + isp +
                              " -jpg " + jpegFilePath +
                              " -jpgCfg " + jpegConfigFilePath +
                              " -projCfg " + projectConfigFilePath +
                              " -simCfg " + simulationConfigFilePath +
                              " -sourceMeta " + inputMetaFilePath +
                              " -targetMeta " + targetMetaFilePath +
                              " -outputFolder " + outputFolder;

            // Raised only after CommandLineArgs is assigned, so a handler reading it gets the new
            // string. For example, with an app path of C:\App the string begins
            // C:\App\Chromatix.exe -JPGSim -SensorType, followed by the shared sensor type.
            CommandLineArgsGenerated?.Invoke(this, null);
        }
    }
}
