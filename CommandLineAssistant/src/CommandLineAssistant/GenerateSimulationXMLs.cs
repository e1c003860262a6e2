/*
 * Builds the command line that asks the executable to generate simulation XML files. Two browse
 * buttons fill the scenario folder and output folder boxes. Generate validates both boxes, then
 * combines them with the sensor type and target read from the shared
 * CommandLineAssistantCommonData instance. It stores the string in CommandLineArgs and raises
 * CommandLineArgsGenerated.
 */
using ChromatixExtension;
using System;
using System.Windows;
using System.Windows.Controls;

namespace CommandLineAssistant
{
    /// <summary>
    /// Interaction logic for GenerateSimulationXMLs.xaml
    /// </summary>
    public partial class GenerateSimulationXMLs : UserControl, ICommandLineAssistant
    {
        public GenerateSimulationXMLs()
        {
            InitializeComponent();
            DataContext = this;
        }

        public string CommandLineArgs
        {
            get;
            private set;
        }

        public event EventHandler CommandLineArgsGenerated;

        private void buttonScenario_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser folderBrowser = new RalnoZa.FolderBrowser();
            folderBrowser.Title = "Select the folder containing the relevant scenario files";
            // The text box changes only when the folder dialog returns true.
            if (folderBrowser.ShowDialog())
            {
                textBoxScenario.Text = folderBrowser.Directory;
            }
        }

        private void buttonOutputFolder_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser folderBrowser = new RalnoZa.FolderBrowser();
            folderBrowser.Title = "Select the output folder for the simulation XML files";
            if (folderBrowser.ShowDialog())
            {
                textBoxOutput.Text = folderBrowser.Directory;
            }
        }

        private void buttonGenerate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both folders must pass Verify before anything is generated, and a throw skips
                // GenerateCommandLineArgs, shows a message box and leaves CommandLineArgs as it
                // was.
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxScenario.Text, null, null, "Enter a valid location for the scenario folder"));
                TextBoxUserInputVerifier.Verify(new TextBoxArgs(textBoxOutput.Text, null, null, "Enter a valid location for the output folder"));

                GenerateCommandLineArgs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException.Message);
            }
        }

        /// <summary>
        /// Each switch carries its own spacing so that plain concatenation separates the tokens;
        /// -SensorType has no leading space because it follows " -GenSimXML ", which ends in one.
        /// </summary>
        private const string CmdLineArgSensorType = "-SensorType ";
        private const string CmdLineArgTarget = " -Target ";
        private const string CmdLineArgScenario = " -scenario ";
        private const string CmdLineArgOutput = " -output ";
        private void GenerateCommandLineArgs()
        {
            // The sensor type and target come from the shared singleton rather than from this
            // control, and unlike the paths they are appended without CheckForSpaces.
            string sensorType = CommandLineAssistantCommonData.Instance.SensorType;
            string target = CommandLineAssistantCommonData.Instance.ISP;
            string scenario = TextBoxUserInputVerifier.CheckForSpaces(textBoxScenario.Text);
            string output = TextBoxUserInputVerifier.CheckForSpaces(textBoxOutput.Text);

            // For example, the result reads <exe> -GenSimXML -SensorType <sensor> -Target <isp>
            // -scenario <folder> -output <folder>.
            CommandLineArgs = TextBoxUserInputVerifier.CheckForSpaces(ChromatixFramework.ChromatixMain.GetAppPath() + "\\Chromatix.exe") + " -GenSimXML " + CmdLineArgSensorType + sensorType
                                                                              + CmdLineArgTarget + target
                                                                              + CmdLineArgScenario + scenario
                                                                              + CmdLineArgOutput + output;

            // The event args are null, so listeners read CommandLineArgs instead.
            CommandLineArgsGenerated?.Invoke(this, null);
        }
    }
}
