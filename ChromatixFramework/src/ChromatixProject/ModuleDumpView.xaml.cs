/*
 * Shows a window whose data grid lists the module dump settings held by the shared
 * SimulationDumpConfig instance, and lets a select-all check box set DebugDump on every entry at
 * once. Closing the window only hides it, so the object kept in the static field can be shown
 * again through Instance.
 */
using ChromatixFramework.Simulation;
using RALNOZA.WPF.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// <Para:> Interaction logic for ModuleDumpView.xaml </Para:>
    /// </summary>
    public partial class ModuleDumpView : QWindow
    {
        /// <summary>
        /// Every constructor call overwrites this, so it always refers to the most recently created
        /// window.
        /// </summary>
        public static ModuleDumpView m_instance;
        public ModuleDumpView()
        {
            m_instance = this;
            //Initialize all the components in the xaml file            
            InitializeComponent();
            Init();
        }

        public static ModuleDumpView Instance
        {
            get
            {
                if (null == m_instance)
                {
                    // The new object is not kept here; the constructor itself stores it in
                    // m_instance before returning.
                    new ModuleDumpView();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Function: Init
        /// <Para:> Initializes the Module Dump Window </Para:>
        /// </summary>

        public void Init()
        {
            SimulationDumpConfig sm = SimulationDumpConfig.Instance;
            // The grid is bound to the same list objects that selectAll_Checked modifies, so both
            // work on one set of entries.
            ModuleDataGrid.ItemsSource = sm.ModuleDumpConfigList;
        }

        private void buttonClose(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the window alive, so the instance held in m_instance
            // stays usable.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void selectAll_Checked(object sender, RoutedEventArgs e)
        {
            // This handler serves both the Checked and Unchecked events, so it reads the check box
            // state rather than assuming which event fired.
            if (checkBoxSelectAll.IsChecked.Value)
            {
                foreach (ModuleDumpConfig mdc in SimulationDumpConfig.Instance.ModuleDumpConfigList)
                {
                    mdc.DebugDump = true;
                }
            }
            else
            {
                foreach (ModuleDumpConfig mdc in SimulationDumpConfig.Instance.ModuleDumpConfigList)
                {
                    mdc.DebugDump = false;
                }
            }
            // Refresh makes the grid re-read its items so the new DebugDump values are shown.
            ModuleDataGrid.Items.Refresh();
        }

        private void checkBoxSelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            selectAll_Checked(sender, e);
        }
    }
}
