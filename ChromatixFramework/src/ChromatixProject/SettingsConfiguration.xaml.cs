/*
 * Settings window that shows and edits the current project's settings: custom triggers, two
 * warning switches, the parameter parser path and an on-target flag. The constructor stores the
 * project and calls Init, which fills the controls from project.Settings, and Init runs again when
 * ProjectPath loads. The public properties read and write project.Settings directly, and the
 * control event handlers push values into them. Closing is cancelled and the window only hidden,
 * so the same instance keeps its state and can be shown again.
 */
using RalnoZa;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;

namespace ChromatixFramework.ChromatixProject
{
    public partial class SettingsConfiguration : RALNOZA.WPF.Controls.QWindow
    {
        public SettingsConfiguration(Project project, DockingManager dock)
        {
            // m_initialized is set before InitializeComponent and stays false until the first Init
            // finishes. This makes UpdateFromView ignore change events raised while the controls
            // are being filled.
            m_initialized = false;
            m_project = project;
            m_dock = dock;
            InitializeComponent();
            Init();
        }

        void Init()
        {
            checkBoxCustomTriggers.IsChecked = m_project.Settings.UseCustomTriggers;
            ProjectPath.Content = m_project.GetCurrentScenarioSimulationDirectory(null);
            // The custom-trigger checkbox appears only when the user config enables the
            // CustomTrigger feature; otherwise it is collapsed and the window shrinks.
            if (ChromatixMain.Instance.UserConfig.CustomTrigger)
            {
                checkBoxCustomTriggers.Visibility = Visibility.Visible;
            }
            else
            {
                // Shrinks the window by the hidden checkbox height plus its 5-pixel margins, about
                // 6, only once; the check keeps the height from going negative.
                if (checkBoxCustomTriggers.Visibility != Visibility.Collapsed && (checkBoxCustomTriggers.Height + 6) < this.Height)
                {
                    this.Height = this.Height - checkBoxCustomTriggers.Height - 6;
                }
                checkBoxCustomTriggers.Visibility = Visibility.Collapsed;
            }
            if (DisablePresetWarning)
            {
                checkBoxDisablePresetWarning.IsChecked = true;
            }
            if (DisableParameterOutOfSyncWarning)
            {
                checkBoxDisableParameterSyncWarning.IsChecked = true;
            }
            textBoxParserPath.Text = m_project.Settings.ParameterParser;
            m_initialized = true;
        }
        public bool UseCustomTriggers
        {
            get
            {
                return m_project.Settings.UseCustomTriggers;
            }
            set
            {
                m_project.Settings.UseCustomTriggers = value;
            }
        }

        public bool DisablePresetWarning
        {
            get
            {
                return m_project.Settings.DisablePresetWarning;
            }
            set
            {
                m_project.Settings.DisablePresetWarning = value;
            }
        }
        public bool DisableParameterOutOfSyncWarning
        {
            get
            {
                return m_project.Settings.DisableParameterOutOfSyncWarning;
            }
            set
            {
                m_project.Settings.DisableParameterOutOfSyncWarning = value;
            }
        }
        public string ParameterParser
        {
            get
            {
                return m_project.Settings.ParameterParser;
            }
            set
            {
                // The version label is read from the settings after the path is stored, so it
                // shows the version for the newly assigned parser.
                m_project.Settings.ParameterParser = value;
                labelParameterParserVersion.Content = m_project.Settings.ParameterParserVersion;
            }
        }

        /// <summary>
        /// Only UseCustomTriggers is copied from the view here; the warning checkboxes and the
        /// parser path have their own handlers. IsChecked.Value throws if the checkbox is in the
        /// indeterminate null state.
        /// </summary>
        public void UpdateFromView()
        {
            if (m_initialized)
            {
                UseCustomTriggers = checkBoxCustomTriggers.IsChecked.Value;
            }
        }

        Project m_project;
        bool m_initialized;
        DockingManager m_dock;

        private void UpdateSettings(object sender, RoutedEventArgs e)
        {
            UpdateFromView();
        }

        private void UpdateSettings(object sender, TextChangedEventArgs e)
        {
            UpdateFromView();
        }

        private void QWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void ProjectPath_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs Init a second time once ProjectPath has loaded, re-reading every setting into
            // the controls.
            Init();
        }

        private void buttonDumpConfig_Click(object sender, RoutedEventArgs e)
        {
            ModuleDumpView.Instance.ShowDialog();
        }

        private void XMLAttributes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateFromView();
        }

        private void checkBoxDisablePresetWarning_Changed(object sender, RoutedEventArgs e)
        {
            DisablePresetWarning = checkBoxDisablePresetWarning.IsChecked.Value;
        }

        private void checkBoxDisableParameterSyncWarning_Changed(object sender, RoutedEventArgs e)
        {
            DisableParameterOutOfSyncWarning = checkBoxDisableParameterSyncWarning.IsChecked.Value;
        }
        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Please select the Parameter Parser executable file";
            // Starts in the folder of the current parser path when one is set; a null
            // InitialDirectory leaves the dialog's default folder.
            openFileDialog.InitialDirectory = (!string.IsNullOrWhiteSpace(ParameterParser)) ? System.IO.Path.GetDirectoryName(ParameterParser) : null;
            openFileDialog.Filter = "Parameter Parser|*.exe|All Files(*.*)|*.*";
            bool? browseResult = openFileDialog.ShowDialog();
            // ShowDialog returns true only when a file was chosen.
            if (browseResult != null && browseResult.Value == true)
            {
                // Setting the text raises TextChanged, and its handler stores the path through
                // ParameterParser. The version check below relies on that having happened, and an
                // empty version is taken to mean the chosen file is not a parser.
                textBoxParserPath.Text = openFileDialog.FileName;
                if (string.IsNullOrWhiteSpace(m_project.Settings.ParameterParserVersion))
                {
                    Message.Show("Path is not a Parameter Parser executable file", "Invalid Parameter Parser", MessageButtonTypes.Ok, MessageType.Error);
                }
            }
        }

        private void QWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void textBoxParserPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            ParameterParser = textBoxParserPath.Text;
        }

        private void SetupOnTarget(object sender, RoutedEventArgs e)
        {
            // Writes through the main instance's project rather than m_project, and does nothing
            // when no project is open.
            if (ChromatixMain.Instance.Project != null)
            {
                ChromatixMain.Instance.Project.Settings.OnTargetEnabled = checkBoxOnTarget.IsChecked.Value;
            }
        }
    }
}
