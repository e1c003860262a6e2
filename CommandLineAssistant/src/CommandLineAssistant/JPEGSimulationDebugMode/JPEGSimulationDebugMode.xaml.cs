/*
 * Hosts the four JPEG simulation steps as separate child panels and shows one at a time, chosen
 * from a combo box. All four children are created once in the constructor and kept in fields, so
 * switching steps swaps the displayed panel without losing what was entered. Each child's
 * CommandLineArgsGenerated is relayed: the child's string becomes this control's CommandLineArgs
 * and this control raises its own event. An outer listener therefore sees a single source,
 * whichever step produced the command.
 */
using RalnoZa;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CommandLineAssistant.JPEGSimulationDebugMode
{
    /// <summary>
    /// Interaction logic for JPEGSimulationDebugMode.xaml
    /// </summary>
    public partial class JPEGSimulationDebugMode : UserControl, ChromatixExtension.ICommandLineAssistant
    {
        private AWBSimulation m_AWBSimulation;
        private JPEGConfiguration m_JPEGConfiguration;
        private ProjectConfiguration m_ProjectConfiguration;
        private JPEGSimulation m_JPEGSimulation;

        public event System.EventHandler CommandLineArgsGenerated;

        public string CommandLineArgs
        {
            get;
            private set;
        }

        /// <summary>
        /// Set-only; it forwards to the AWB step, which the constructor must already have created.
        /// </summary>
        public ParameterConfig ParameterConfig
        {
            set
            {
                m_AWBSimulation.ParameterConfig = value;
            }
        }

        /// <summary>
        /// Builds a new list on each read. These strings must match the literals in the selection
        /// handler exactly, or selecting that step leaves the previous panel shown.
        /// </summary>
        private List<string> Steps
        {
            get
            {
                return new List<string>()
                {
                    "Step 1: JPEG configuration file",
                    "Step 2: AWB simulation",
                    "Step 3: Project configuration file",
                    "Step 4: Run JPEG simulation"
                };
            }
        }

        public JPEGSimulationDebugMode()
        {
            InitializeComponent();

            DataContext = this;

            comboBoxSteps.ItemsSource = Steps;

            m_AWBSimulation = new AWBSimulation();
            m_JPEGConfiguration = new JPEGConfiguration();
            m_ProjectConfiguration = new ProjectConfiguration();
            m_JPEGSimulation = new JPEGSimulation();

            // All four children share one handler, which tells them apart only through the sender.
            m_AWBSimulation.CommandLineArgsGenerated += Steps_CommandLineArgsGenerated;
            m_JPEGConfiguration.CommandLineArgsGenerated += Steps_CommandLineArgsGenerated;
            m_ProjectConfiguration.CommandLineArgsGenerated += Steps_CommandLineArgsGenerated;
            m_JPEGSimulation.CommandLineArgsGenerated += Steps_CommandLineArgsGenerated;

            // Set last, after the children exist, so the first step has a panel to show.
            comboBoxSteps.SelectedIndex = 0;
        }

        public void Steps_CommandLineArgsGenerated(object sender, System.EventArgs e)
        {
            ChromatixExtension.ICommandLineAssistant commandLineAssistant = sender as ChromatixExtension.ICommandLineAssistant;
            if (commandLineAssistant != null)
            {
                // The most recent child to generate wins; earlier results are overwritten.
                CommandLineArgs = commandLineAssistant.CommandLineArgs;
                CommandLineArgsGenerated?.Invoke(this, null);
            }
        }

        private void comboBoxSteps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Null when nothing is selected, which matches no branch and leaves the content
            // unchanged.
            string selectedItem = comboBoxSteps.SelectedItem as string;

            if ("Step 1: JPEG configuration file" == selectedItem)
            {
                contentControl.Content = m_JPEGConfiguration;
            }
            else if ("Step 2: AWB simulation" == selectedItem)
            {
                contentControl.Content = m_AWBSimulation;
            }
            else if ("Step 3: Project configuration file" == selectedItem)
            {
                contentControl.Content = m_ProjectConfiguration;
            }
            else if ("Step 4: Run JPEG simulation" == selectedItem)
            {
                contentControl.Content = m_JPEGSimulation;
            }
        }
    }
}
