using CommandLineAssistant;
using CommandLineAssistant.JPEGSimulationDebugMode;
using RalnoZa;
using ChromatixFramework;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension
{

    /// <summary>
    /// Interaction logic for CommandLineAssistantView.xaml
    /// </summary>
    public partial class CommandLineAssistantView : ChromatixView
    {
        // Helper Class to generate command line args for
        // a specific use case
        private AWBSimulation m_AWBSimulation = null;
        private JPEGSimulation m_JPEGSimulation = null;
        private GenerateSimulationXMLs m_SimulationXMLs = null;
        private JPEGSimulationDebugMode m_JPEGSimDebugMode = null;
        private DebugDataDump m_DebugDataDump = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommandLineAssistantView()
        {
            InitializeComponent();
            DataContext = this;

            // Set ItmeSource for combobox with list of use cases
            comboBoxUseCase.ItemsSource = UseCases;

            // Populate list of ISPs available
            PopulateISPs();

            // Instantiate the helper classes
            m_AWBSimulation = new AWBSimulation();
            m_SimulationXMLs = new GenerateSimulationXMLs();
            m_JPEGSimulation = new JPEGSimulation();
            m_JPEGSimDebugMode = new JPEGSimulationDebugMode();
            m_DebugDataDump = new DebugDataDump();

            // Register to the command line args generated event of the respective helpers
            m_AWBSimulation.CommandLineArgsGenerated += new EventHandler(UseCase_CommandLineArgsGenerated);
            m_SimulationXMLs.CommandLineArgsGenerated += new EventHandler(UseCase_CommandLineArgsGenerated);
            m_JPEGSimulation.CommandLineArgsGenerated += new EventHandler(UseCase_CommandLineArgsGenerated);
            m_JPEGSimDebugMode.CommandLineArgsGenerated += new EventHandler(UseCase_CommandLineArgsGenerated);
            m_DebugDataDump.CommandLineArgsGenerated += new EventHandler(UseCase_CommandLineArgsGenerated);

            // Set only after the helpers exist. The SelectionChanged handler fires here and puts
            // the first entry, m_AWBSimulation, into contentControl. Selecting any earlier would
            // show null.
            comboBoxUseCase.SelectedIndex = 0;

            // Window.GetWindow returns null until the view sits in a window, so the resize mode is
            // set on Loaded. CanMinimize stops resizing and maximizing.
            this.Loaded += (s, e) =>
            {
                Window win = Window.GetWindow(this);
                if (win != null)
                    win.ResizeMode = ResizeMode.CanMinimize;
            };

            // Run and copy are enabled only while there is a command. Clearing the text on a
            // use-case change disables both.
            textBoxArgs.TextChanged += (s, e) =>
                {
                    buttonClipboard.IsEnabled = textBoxArgs.Text.Length > 0;
                    buttonRun.IsEnabled = textBoxArgs.Text.Length > 0;
                };
        }

        public override void OnCreate()
        {
            // Setup ParameterConfigs to be used by the helpers if
            // program name is provided in command line args
            ISessionService currentSession = Service.Session;
            // Only the three simulation helpers take a ParameterConfig. With no session they keep
            // null, and JPEGSimulation then falls back to ParameterConfig.Default.
            if (currentSession != null)
            {
                m_AWBSimulation.ParameterConfig = currentSession.ParameterConfig;
                m_JPEGSimulation.ParameterConfig = currentSession.ParameterConfig;
                m_JPEGSimDebugMode.ParameterConfig = currentSession.ParameterConfig;
            }
        }

        public override void OnSessionChanged(ISessionService session)
        {
            // Setup ParameterConfigs to be used by the helpers
            // when session changes
            if (session != null)
            {
                m_AWBSimulation.ParameterConfig = session.ParameterConfig;
                m_JPEGSimulation.ParameterConfig = session.ParameterConfig;
                m_JPEGSimDebugMode.ParameterConfig = session.ParameterConfig;
            }
        }

        /// <summary>
        /// Event handler triggered from the helper class.
        /// Updates the text box where final command line args are shown
        /// </summary>
        /// <param name="sender">Helper object</param>
        /// <param name="e"></param>
        public void UseCase_CommandLineArgsGenerated(object sender, EventArgs e)
        {
            // All five helpers share this handler, so the box shows the command of whichever
            // helper raised last. Senders that are not ICommandLineAssistant are ignored.
            ICommandLineAssistant commandarg = sender as ICommandLineAssistant;

            if (commandarg != null)
                textBoxArgs.Text = commandarg.CommandLineArgs;
        }

        /// <summary>
        /// Event handler for combobox for selection of use cases
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxUseCase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Cleared first so that a command built for the previous use case can't be copied or
            // run under the new one.
            textBoxArgs.Text = "";
            string strUseCase = comboBoxUseCase.SelectedItem as string;

            // These literals must match UseCases exactly. An item that matches none leaves the
            // previous title and content.
            if ("JPEG simulation" == strUseCase)
            {
                panelUseCase.Title = "JPEG Simulation";
                contentControl.Content = m_JPEGSimulation;           
            }
            else if ("AWB simulation" == strUseCase)
            {
                panelUseCase.Title = "AWB Simulation";
                contentControl.Content = m_AWBSimulation;
            }
            else if ("Generate XMLs for simulation" == strUseCase)
            {
                panelUseCase.Title = "Generate XMLs For Simulation";
                contentControl.Content = m_SimulationXMLs;
            }
            else if ("JPEG simulation (advanced)" == strUseCase)
            {
                panelUseCase.Title = "JPEG Simulation (Advanced)";
                contentControl.Content = m_JPEGSimDebugMode;
            }
            else if ("Dump debug data" == strUseCase)
            {
                panelUseCase.Title = "Dump Debug Data";
                contentControl.Content = m_DebugDataDump;
            }
        }

        private void sensorType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The guard skips index -1 when the selection is cleared. The value is shared with
            // every helper through CommandLineAssistantCommonData.
            if (sensorType.SelectedIndex >= 0)
                CommandLineAssistantCommonData.Instance.SensorType = (sensorType.SelectedItem as ComboBoxItem).Content as string;
        }

        private void isps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting here, including the selection made in PopulateISPs, stores the ISP read by
            // every helper.
            if (isps.SelectedIndex >= 0)
                CommandLineAssistantCommonData.Instance.ISP = isps.SelectedItem as string;
        }

        private void buttonClipboard_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetDataObject(textBoxArgs.Text);
        }

        private void buttonRun_Click(object sender, RoutedEventArgs e)
        {
            Process Process = new Process();
            ProcessStartInfo ProcessInfo = new ProcessStartInfo();

            // Keep the console window visible
            ProcessInfo.WindowStyle = ProcessWindowStyle.Normal;

            // Run the command through cmd.exe
            ProcessInfo.FileName = "cmd.exe";

            // Run the generated command line and pause
            // so that the output stays visible. The whole line is put in one more pair of quotes,
            // which cmd strips, so a quoted Chromatix.exe path keeps its own quotes.
            ProcessInfo.Arguments = "/C\"" + textBoxArgs.Text + " & pause\"";

            // Assign the start info to the process
            Process.StartInfo = ProcessInfo;

            // /C makes cmd exit when the line finishes, and & runs pause whatever code the tool
            // exits with. Start returns without waiting for the process.
            Process.Start();
        }

        /// <summary>
        /// Populates the ISP names in the combobox
        /// </summary>
        private void PopulateISPs()
        {
            // Lists every Spectra target name. It selects the project's ISP when a target has
            // exactly that name, otherwise the second-to-last target. With 4 targets that is index
            // 2; with 1 target it is index 0.
            if (ChromatixMain.Instance != null)
            {
                SpectraTargetConfig[] spectraTargets = ChromatixMain.Instance?.ConfigMgr?.SpectraTargets;

                if (spectraTargets != null)
                {
                    foreach (SpectraTargetConfig spectraTarget in spectraTargets)
                    {
                        isps.Items.Add(spectraTarget.Name);
                    }

                    if (Array.Find(spectraTargets, x => x.Name == ChromatixMain.Instance?.Project?.ISPName) != null)
                    {
                        isps.SelectedItem = ChromatixMain.Instance.Project.ISPName;
                    }
                    else
                        isps.SelectedIndex = spectraTargets.Count() > 1 ? spectraTargets.Count() - 2 : 0;
                }
            }
        }

        private List<string> UseCases
        {
            get
            {
                // A new list is returned on each get. Its order fixes the combobox indexes, so
                // index 0 is AWB simulation.
                return new List<string> { "AWB simulation",
                                          "Dump debug data",
                                          "Generate XMLs for simulation",
                                          "JPEG simulation",
                                          "JPEG simulation (advanced)" };
            }
        }
    }
}
