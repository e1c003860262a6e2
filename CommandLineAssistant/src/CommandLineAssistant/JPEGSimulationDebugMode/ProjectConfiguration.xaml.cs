/*
 * Lets the user pick a scenario folder, an input meta XML file and an output configuration text
 * path through dialogs that fill three text boxes, then builds a Chromatix.exe command line from
 * them. On Generate, the three text boxes are checked in order. If a check or the generation
 * throws, the exception message is shown in a message box and nothing further runs. On success, a
 * JPEG simulation XML is written from an embedded resource into the output file's folder, with its
 * CustomTriggers flag taken from the current project settings. The arguments are then joined with
 * the shared sensor type and ISP, stored in CommandLineArgs, and announced through
 * CommandLineArgsGenerated.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using RalnoZa;
using Microsoft.Win32;
using ChromatixFramework;

namespace CommandLineAssistant.JPEGSimulationDebugMode
{
    /// <summary>
    /// Interaction logic for ProjectConfiguration.xaml
    /// </summary>
    public partial class ProjectConfiguration : UserControl, ChromatixExtension.ICommandLineAssistant
    {
        /// <summary>
        /// Raised with null event args, only after CommandLineArgs holds the new text, so handlers
        /// read the property from the sender.
        /// </summary>
        public event EventHandler CommandLineArgsGenerated;

        /// <summary>
        /// Set only by GenerateCommandLineArgs, so it stays null until the first successful
        /// generation.
        /// </summary>
        public string CommandLineArgs
        {
            get;
            private set;
        }

        public ProjectConfiguration()
        {
            InitializeComponent();

            // Bindings without an explicit source resolve against this control's own properties.
            DataContext = this;
        }

        private void buttonScenario_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser fb = new FolderBrowser();
            fb.Title = "Select the folder containing the relevant scenario files";
            // Cancelling the dialog leaves the previous text in place.
            if (fb.ShowDialog())
            {
                textBoxScenario.Text = fb.Directory;
            }
        }

        private void buttonInputMeta_Click(object sender, RoutedEventArgs e)
        {
            string inputMetaPath = CreateInputMetaFileDialog();
            // A null path means the dialog was cancelled, so the text box keeps its old value.
            if (inputMetaPath != null)
            {
                textBoxInputMeta.Text = inputMetaPath;
            }
        }

        private void buttonConfig_Click(object sender, RoutedEventArgs e)
        {
            string configFilePath = CreateConfigFileDialog();
            if (configFilePath != null)
            {
                textBoxConfig.Text = configFilePath;
            }
        }

        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The folder check passes no file description or extension, unlike the two file
                // checks that follow.
                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxScenario.Text,
                                    null,
                                    null,
                                    "Enter a valid location for the scenario folder"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxInputMeta.Text,
                                    "Input Meta File",
                                    "xml",
                                    "Enter a valid location for the input meta file"));

                TextBoxUserInputVerifier.Verify(
                    new TextBoxArgs(textBoxConfig.Text,
                                    "Output Configuration File",
                                    "txt",
                                    "Enter a valid location for the output configuration file"));

                // Reached only when all three checks return without throwing.
                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                // The inner message is used as the caption. A null caption gives an untitled box.
                MessageBox.Show(ex.Message, ex.InnerException?.Message);
            }
        }

        private string CreateInputMetaFileDialog()
        {
            string path = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "XML files (*.xml)|*.xml";
            ofd.Title = "Select the input meta file";
            // In WPF, ShowDialog returns bool?, so comparing with true treats both false and null
            // as a cancel.
            if (true == ofd.ShowDialog())
            {
                // Multiselect is off, so FileNames holds the single chosen file; GetFullPath turns
                // it into an absolute path.
                path = Path.GetFullPath(ofd.FileNames[0]);
            }

            return path;
        }

        private string CreateConfigFileDialog()
        {
            string path = null;

            // A save dialog lets the user name a file that does not exist yet, because this path
            // is only passed on as the output location and its folder receives the XML.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Text files (*.txt)|*.txt";
            sfd.Title = "Select the output configuration file";
            if (true == sfd.ShowDialog())
            {
                path = Path.GetFullPath(sfd.FileNames[0]);
            }

            return path;
        }

        /// <summary>
        /// The XML is written next to the output configuration file under a fixed name, so repeated
        /// runs into the same folder overwrite it.
        /// </summary>
        private string GenerateJPEGSimulationConfigFile(string outputCfgFilePath)
        {
            // For an output path of C:\out\cfg.txt this gives C:\out, where the XML is written.
            string outputCfgFileGenerationLocation = Path.GetDirectoryName(outputCfgFilePath);

            XmlDocument jpegSimulationConfig = new XmlDocument();
            jpegSimulationConfig.LoadXml(ChromatixExtension.Properties.Resources.JPEGSimulationConfig);

            // Only top-level nodes named JPEGSimulationConfig are searched, and in each one the
            // first CustomTriggers child is set; every other node keeps the resource's text.
            foreach (XmlNode node in jpegSimulationConfig.ChildNodes)
            {
                if ("JPEGSimulationConfig" == node.Name)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if ("CustomTriggers" == childNode.Name)
                        {
                            // This assumes CustomTriggers has a child text node; an empty element
                            // makes FirstChild null.
                            XmlNode textInsideXmlNode = childNode.FirstChild;

                            // A missing project or missing settings counts as false and writes
                            // "0".
                            textInsideXmlNode.Value = ChromatixMain.Instance.Project?.Settings?.UseCustomTriggers == true ? "1" : "0";
                            // Stops after the first CustomTriggers element, so any later one in
                            // the same node is left as loaded.
                            break;
                        }
                    }
                }
            }

            // Continuing the example, C:\out becomes C:\out\JPEGSimulationConfig.xml.
            string jpegSimulationConfigFilePath = outputCfgFileGenerationLocation + @"\" + "JPEGSimulationConfig.xml";
            jpegSimulationConfig.Save(jpegSimulationConfigFilePath);

            return jpegSimulationConfigFilePath;
        }

        private void GenerateCommandLineArgs()
        {
            // The sensor type and ISP come from data shared by the assistant's pages, not from
            // this control's text boxes.
            string sensorType = ChromatixExtension.CommandLineAssistantCommonData.Instance.SensorType;
            string isp = ChromatixExtension.CommandLineAssistantCommonData.Instance.ISP;
            string scenarioFolderPath = textBoxScenario.Text;
            string inputMetaFilePath = textBoxInputMeta.Text;
            string outputCfgFilePath = textBoxConfig.Text;
            // The simulation config file is written to disk here as a side effect, before the
            // command line is assembled.
            string simulationConfigFilePath = GenerateJPEGSimulationConfigFile(outputCfgFilePath);

            // Paths holding a space are quoted, so each stays one argument.
            CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixMain.GetAppPath() +
                              @"\Chromatix.exe") +
                              " -ProjCfg" +
                              " -SensorType " + sensorType +
                              " -Target " + isp +
                              " -scenario " + TextBoxUserInputVerifier.CheckForSpaces(scenarioFolderPath) +
                              " -inputMeta " + TextBoxUserInputVerifier.CheckForSpaces(inputMetaFilePath) +
                              " -OutputCfg " + TextBoxUserInputVerifier.CheckForSpaces(outputCfgFilePath) +
                              " -simCfg " + TextBoxUserInputVerifier.CheckForSpaces(simulationConfigFilePath);

            // Listeners run only after the XML file has been written and CommandLineArgs has been
            // assigned.
            CommandLineArgsGenerated?.Invoke(this, null);
        }
    }
}
