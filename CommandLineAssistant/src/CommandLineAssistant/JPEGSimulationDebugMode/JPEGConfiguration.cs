/*
 * Builds the command line for a -JPGCfg run, which takes an input JPEG, an output meta XML path
 * and an output configuration text path. Each browse button opens a file dialog and copies the
 * chosen full path into its text box, leaving the box unchanged on cancel. Generate checks all
 * three boxes with TextBoxUserInputVerifier. GenerateCommandLineArgs then adds the sensor type and
 * target from the shared CommandLineAssistantCommonData instance, stores the result in
 * CommandLineArgs and raises CommandLineArgsGenerated.
 */
using ChromatixExtension;
using System;
using System.Windows;
using System.Windows.Controls;

namespace CommandLineAssistant.JPEGSimulationDebugMode
{
    /// <summary>
    /// Interaction logic for JPEGConfiguration.xaml
    /// </summary>
    public partial class JPEGConfiguration : UserControl, ICommandLineAssistant
    {
        public JPEGConfiguration()
        {
            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// Set only by GenerateCommandLineArgs, which runs only after all three checks pass.
        /// </summary>
        public string CommandLineArgs
        {
            get;
            private set;
        }

        public event EventHandler CommandLineArgsGenerated;
        
        private void buttonJPEG_Click(object sender, RoutedEventArgs e)
        {
            string jpegInput = CreateImageOpenFileDialog();
            if (null != jpegInput)
            {
                textBoxJPEG.Text = jpegInput;
            }
        }
        private void buttonOutputMeta_Click(object sender, RoutedEventArgs e)
        {
            // The output meta path comes from a save dialog, so the chosen file does not need to
            // exist yet.
            string metaOutput = CreateOutputMetaFileDialog();
            if (null != metaOutput)
            {
                textBoxOutputMeta.Text = metaOutput;
            }
        }

        private void buttonConfig_Click(object sender, RoutedEventArgs e)
        {
            string configOutput = CreateConfigFileDialog();
            if (null != configOutput)
            {
                textBoxConfig.Text = configOutput;
            }
        }

        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each check passes the extension its box must carry, matching the dialog filters:
                // jpg for the image, xml for the meta output and txt for the configuration output.
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxJPEG.Text, "JPEG Image", "jpg", "Enter a valid location for the JPEG image"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxOutputMeta.Text, "Output Meta File", "xml", "Enter a valid location for the output meta file"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxConfig.Text, "Output Configuration File", "txt", "Enter a valid location for the output configuration file"));

                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                // Any failure in the three checks or in generation ends here as a message box, and
                // the first check that throws stops the ones after it.
                MessageBox.Show(ex.Message, ex.InnerException.Message);
            }
        }

        /// <summary>
        /// Returns the absolute path of the selected image, or null on cancel, and the filter
        /// admits only .jpg and .jpeg files.
        /// </summary>
        private string CreateImageOpenFileDialog()
        {
            string outputFileName = null;

            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Multiselect = false;

            // Set filter for file extension
            openFileDlg.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";

            // Set the dialog title
            openFileDlg.Title = "Select the JPEG file containing metadata information";

            // Display the dialog and get the selected file name
            if (true == openFileDlg.ShowDialog())
            {
                outputFileName = System.IO.Path.GetFullPath(openFileDlg.FileNames[0]);
                string extension = System.IO.Path.GetExtension(openFileDlg.FileNames[0]).ToLower();
                if (".jpg" == extension || ".jpeg" == extension)
                {
                    outputFileName = System.IO.Path.GetFullPath(openFileDlg.FileNames[0]);
                }
            }

            return outputFileName;
        }

        /// <summary>
        /// Opens an XML picker for a meta config template and returns its full path, or null on
        /// cancel.
        /// </summary>
        private string CreateMetaConfigTemplateFileDialog()
        {
            string outputFileName = null;

            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Multiselect = false;

            // Set filter for file extension
            openFileDlg.Filter = "XML files (*.xml)|*.xml";

            // Set the dialog title
            openFileDlg.Title = "Select the meta config template file";

            // Display the dialog and get the selected file name
            if (true == openFileDlg.ShowDialog())
            {
                outputFileName = System.IO.Path.GetFullPath(openFileDlg.FileNames[0]);
            }

            return outputFileName;
        }

        private string CreateOutputMetaFileDialog()
        {
            string outputFileName = null;

            // A save dialog lets the user name a new file; the method returns that file's full
            // path, or null on cancel.
            Microsoft.Win32.SaveFileDialog saveFileDlg = new Microsoft.Win32.SaveFileDialog();

            // Set filter for file extension
            saveFileDlg.Filter = "XML files (*.xml)|*.xml";

            // Set the dialog title
            saveFileDlg.Title = "Select the output meta file";

            // Display the dialog and get the selected file name
            if (true == saveFileDlg.ShowDialog())
            {
                outputFileName = System.IO.Path.GetFullPath(saveFileDlg.FileNames[0]);
            }

            return outputFileName;
        }

        /// <summary>
        /// Follows the same pattern as CreateOutputMetaFileDialog, but filters to .txt for the
        /// configuration output.
        /// </summary>
        private string CreateConfigFileDialog()
        {
            string outputFileName = null;

            Microsoft.Win32.SaveFileDialog saveFileDlg = new Microsoft.Win32.SaveFileDialog();

            // Set filter for file extension
            saveFileDlg.Filter = "Text files (*.txt)|*.txt";

            // Set the dialog title
            saveFileDlg.Title = "Select the output configuration file";

            // Display the dialog and get the selected file name
            if (true == saveFileDlg.ShowDialog())
            {
                outputFileName = System.IO.Path.GetFullPath(saveFileDlg.FileNames[0]);
            }

            return outputFileName;
        }

        /// <summary>
        /// The switch strings carry their own surrounding spaces, and only -SensorType lacks a
        /// leading one because it follows " -JPGCfg ".
        /// </summary>
        private const string CmdLineArgSensorType = "-SensorType ";
        private const string CmdLineArgTarget = " -Target ";
        private const string CmdLineArgJPEG = " -jpg ";
        private const string CmdLineArgOutputMeta = " -outputMeta ";
        private const string CmdLineArgConfig = " -OutputCfg ";
        private void GenerateCommandLineArgs()
        {
            // The sensor type and target come from the shared singleton and are appended as they
            // are, without CheckForSpaces.
            string sensorType =  CommandLineAssistantCommonData.Instance.SensorType;
            string target = CommandLineAssistantCommonData.Instance.ISP;
            string jpegPath = TextBoxUserInputVerifier.CheckForSpaces(textBoxJPEG.Text);
            string outputMetaPath = TextBoxUserInputVerifier.CheckForSpaces(textBoxOutputMeta.Text);
            string configPath = TextBoxUserInputVerifier.CheckForSpaces(textBoxConfig.Text);

            // For example, the result reads <exe> -JPGCfg -SensorType <sensor> -Target <isp> -jpg
            // <image> -outputMeta <meta.xml> -OutputCfg <cfg.txt>, where each path and the
            // executable path are the CheckForSpaces output.
            CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixFramework.ChromatixMain.GetAppPath() + "\\Chromatix.exe") + " -JPGCfg " + CmdLineArgSensorType + sensorType
                                                                      + CmdLineArgTarget + target
                                                                      + CmdLineArgJPEG + jpegPath
                                                                      + CmdLineArgOutputMeta + outputMetaPath
                                                                      + CmdLineArgConfig + configPath;

            // Raised with null event args after CommandLineArgs is stored.
            CommandLineArgsGenerated?.Invoke(this, null);
        }
    }
}
