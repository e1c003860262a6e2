/*
 * Code-behind for a WPF view that tunes auto exposure: on each session change it finds the
 * ChromatixAECTuningData node under the chromatix3A parameter of the current scenario, shows its
 * children in a tree grid, and loads the lux index checkbox and exposure index control from it.
 * Picking a list entry lazily builds one of seven tuning controls, records it in m_OpenedModules
 * and shows it through Service.ShowControl. A control is released when it is closed, when the view
 * is destroyed, or, for four of them, when no scenario is current. Lux index settings are editable
 * only in the scenario named "Default", and edits are written into the current scenario and all
 * its descendants. A button launches an external tool and pumps UI events until it exits.
 */
using RalnoZa;
using ChromatixFramework;
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ChromatixExtension.Modules;
using System.IO;
using System.Diagnostics;

namespace ChromatixExtension
{
    public partial class AECView : ChromatixView, INotifyPropertyChanged
    {
        /// <summary>
        /// Maps each list label to the child name looked up under the AEC node for that module;
        /// only "Histogram" has one ("Metering"), the others are null because their controls take
        /// the whole AEC node. The keys also feed AECTuningModulesList.
        /// </summary>
        private Dictionary<string, string> m_AECTuningModules;
        /// <summary>
        /// The AEC tuning node of the current scenario; it is fetched again on every parse and on
        /// every list selection, so it follows scenario switches.
        /// </summary>
        private Parameter m_AECParameter;

        #region tuning modules
        /// <summary>
        /// Each field holds at most one live control for its module; null means not yet built or
        /// already released. OnControlClosed finds the closed control by comparing it against these
        /// fields by reference.
        /// </summary>
        private AECExposureTable m_AECExposureTable;
        private AECHistogram m_AECHistogram;
        private AECInitialTuning m_AECInitialTuning;
        private AECExtremeColor m_AECExtremeColor;
        private AECLumaTarget m_AECLumaTarget;
        private AECBrightDarkRegion m_AECBrightDarkRegion;
        private AECFlashLumaTarget m_AECFlashLumaTarget;
        #endregion


        /// <summary>
        /// One grid, built once, that is reused for every node picked in the tree tab; only its
        /// Parameter is swapped.
        /// </summary>
        private ParameterDataGrid m_ParameterDataGrid;

        /// <summary>
        /// Backing value of ListViewEnabled, driven by which tab is selected.
        /// </summary>
        private bool m_bListViewEnabled;

        /// <summary>
        /// Controls built and not yet closed. The Contains checks in the selection handler use it
        /// so a module that is still open is shown again rather than rebuilt.
        /// </summary>
        private List<System.Windows.Controls.Control> m_OpenedModules;

        /// <summary>
        /// Whether lux index compensation is on for the Default scenario; it gates both the enabled
        /// state of expIndexZero and whether its value changes are written back.
        /// </summary>
        private bool m_IsLuxEnabled;

        /// <summary>
        /// True while Parse3AAECData shows the loaded flag and value in the lux controls.
        /// </summary>
        private bool m_IsLoadingScenario;

        public AECView()
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this view's own properties, such as the module
            // list and ListViewEnabled.
            this.DataContext = this;

            #region tuning modules map
            // The entries are added in the order the tuning modules are meant to be listed.
            m_AECTuningModules = new Dictionary<string, string>
            {
                { "Initial Tuning", null },
                { "Exposure Table", null },
                { "Luma Target", null },
                { "Bright & Dark Regions", null },
                { "Histogram", "Metering" },
                { "Extreme Color", null },
                { "AEC Flash", null }
            };
            #endregion

            m_ParameterDataGrid = new ParameterDataGrid();

            //no item is selected initially.
            listViewTuningModules.SelectedIndex = -1;

            m_OpenedModules = new List<System.Windows.Controls.Control>();

            m_IsLuxEnabled = false;

            // Both lux controls start disabled until OnSessionChanged sees a "Default" scenario.
            this.checkboxLuxIndexEable.IsEnabled = false;
            this.expIndexZero.IsEnabled = false;
        }

        /// <summary>
        /// Runs the session handler once with the session already open, so an existing scenario is
        /// parsed as soon as the view is created.
        /// </summary>
        public override void OnCreate()
        {
            OnSessionChanged(Service.Session);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Explicitly releasing the resources used by GUI objects 
            // so that GC can reclaim them at a swift path
            // Do not remove this part!!!
            m_AECParameter = null;

            if (m_ParameterDataGrid != null)
            {
                m_ParameterDataGrid.Parameter = null;
            }

            if (expIndexZero != null)
            {
                expIndexZero.Parameter = null;
            }

            if (AECParameterTreeDataGrid != null)
            {
                AECParameterTreeDataGrid.Parameters = null;
            }

            m_ParameterDataGrid = null;

            if (m_OpenedModules != null)
            {
                m_OpenedModules.Clear();
                m_OpenedModules = null;
            }

            // Each open module is cleared through its own clear method before its field is
            // dropped, in the same way OnControlClosed releases a single one.
            if (m_AECExposureTable != null)
            {
                m_AECExposureTable.clearAECExposureTable();
                m_AECExposureTable = null;
            }

            if (m_AECHistogram != null)
            {
                m_AECHistogram.clearAECHistogram();
                m_AECHistogram = null;
            }

            if (m_AECInitialTuning != null)
            {
                m_AECInitialTuning.clearAECInitalTunig();
                m_AECInitialTuning = null;
            }

            if (m_AECExtremeColor != null)
            {
                m_AECExtremeColor.clearAECExtremeColor();
                m_AECExtremeColor = null;
            }

            if (m_AECTuningModules != null)
            {
                m_AECTuningModules.Clear();
                m_AECTuningModules = null;
            }

            if (m_AECLumaTarget != null)
            {
                m_AECLumaTarget.clearAECLumaTarget();
                m_AECLumaTarget = null;
            }

            if (m_AECBrightDarkRegion != null)
            {
                m_AECBrightDarkRegion.clearBrightDarkRegion();
                m_AECBrightDarkRegion = null;
            }
            if (m_AECFlashLumaTarget != null)
            {
                m_AECFlashLumaTarget.clearAECFlashLumaTarget();
                m_AECFlashLumaTarget = null;
            }
        }

        /// <summary>
        /// The session argument is not read; the checks use Service.Session directly.
        /// </summary>
        public override void OnSessionChanged(ISessionService session)
        {
            if (Service.Session != null && Service.Session.CurrentProjectScenario != null)
            {
                // Outside "Default" both lux controls are locked, so lux settings can only be
                // edited from the Default scenario.
                if(Service.Session.CurrentProjectScenario.Name != "Default")
                {
                    checkboxLuxIndexEable.IsEnabled = false;
                    expIndexZero.IsEnabled = false;
                }
                else
                {
                    // In Default the checkbox is editable and the value control follows the
                    // previous m_IsLuxEnabled; Parse3AAECData recomputes that flag from the loaded
                    // data right after.
                    checkboxLuxIndexEable.IsEnabled = true;
                    if(m_IsLuxEnabled)
                    {
                        expIndexZero.IsEnabled = true;
                    }
                    else
                    {
                        expIndexZero.IsEnabled = false;
                    }
                }

                Parse3AAECData(Service.Session.CurrentProjectScenario.ParameterScenario);
            }
            else
            {
                // With no session or no current scenario, the exposure table, histogram, initial
                // tuning and extreme color controls are cleared and dropped.
                if (m_AECExposureTable != null)
                {
                    m_AECExposureTable.clearAECExposureTable();
                    m_AECExposureTable = null;
                }

                if (m_AECHistogram != null)
                {
                    m_AECHistogram.clearAECHistogram();
                    m_AECHistogram = null;
                }

                if (m_AECInitialTuning != null)
                {
                    m_AECInitialTuning.clearAECInitalTunig();
                    m_AECInitialTuning = null;
                }

                if (m_AECExtremeColor != null)
                {
                    m_AECExtremeColor.clearAECExtremeColor();
                    m_AECExtremeColor = null;
                }
            }
        }

        /// <summary>
        /// A null scenario changes nothing. Resetting the selection to -1 raises SelectionChanged,
        /// which returns at once on -1, so no module is opened while parsing.
        /// </summary>
        private void Parse3AAECData(ParameterScenario ps)
        {
            if (ps != null)
            {
                //no item is selected initially.
                this.listViewTuningModules.SelectedIndex = -1;

                // Both missing-node cases log and then throw into the catch below, which shows the
                // message in a box; the tree grid keeps whatever it showed before.
                try
                {
                    //get the 3A module
                    Parameter param3a = Array.Find(ps.Parameters, x => x.Name == "chromatix3A");
                    if (param3a != null)
                    {
                        //Get the AEC tuning module
                        m_AECParameter = param3a.Find(@"ChromatixAECTuningData");
                        if (m_AECParameter != null)
                        {
                            // The tree tab lists the direct children of the AEC node.
                            this.AECParameterTreeDataGrid.Parameters = m_AECParameter.Children;

                            // Assigning IsChecked raises Checked or Unchecked when the value
                            // changes, and rebinding expIndexZero raises ValueChanged. While
                            // m_IsLoadingScenario is set both handlers return at once, so loading
                            // writes nothing into the scenarios.
                            bool luxEnabled = m_AECParameter[@"Metering"][@"mtrLumaCalc"][@"indexCalc"][@"enableLuxIndexComp"].BooleanValue;
                            m_IsLoadingScenario = true;
                            this.checkboxLuxIndexEable.IsChecked = luxEnabled;
                            this.expIndexZero.Parameter = m_AECParameter[@"Metering"][@"mtrLumaCalc"][@"indexCalc"][@"refSensitivityForExpIndexZero"];
                            m_IsLoadingScenario = false;
                            // Example: the file has enableLuxIndexComp true but the scenario is
                            // "Night"; the checkbox shows checked, yet m_IsLuxEnabled becomes
                            // false and the value control is disabled, and OnSessionChanged has
                            // already locked the checkbox.
                            m_IsLuxEnabled = luxEnabled && Service.Session.CurrentProjectScenario.Name == "Default";
                            this.expIndexZero.IsEnabled = m_IsLuxEnabled;
                        }
                        else
                        {
                            ChromatixMain.Log("[ERROR] AEC XSDs not detected");
                            throw new Exception(@"Error: AEC XSDs not detected");
                        }
                    }
                    else
                    {
                        ChromatixMain.Log("[ERROR] 3A XSDs not detected");
                        throw new Exception(@"Error: 3A XSDs not detected");
                    }
                }
                catch (Exception exception)
                {
                    System.Windows.MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// This interface function is used to receive the ChromatixView Control
        ///     Closing.  If the "control" is non_null there was a dialog open on
        ///     that one which we can catch to delete some internal data and 
        ///     unregister this Control from the m_OpenedModules.
        ///     
        /// 1) Release each tuning module Object on closing itself.
        /// 2) Remove the module from the m_OpenedModules
        /// 
        /// </summary>
        /// <param name="control">control or NULL</param>
        public override void OnControlClosed(System.Windows.Controls.Control control)
        {         
            if (control != null)
            {
                // Only the first matching field is cleared and nulled; a nulled field lets the
                // next selection of that module build a fresh control.
                if(m_AECExposureTable != null 
                        && control == (System.Windows.Controls.Control) m_AECExposureTable)
                {
                    m_AECExposureTable.clearAECExposureTable();
                    m_AECExposureTable = null;
                }
                else if (m_AECHistogram != null 
                        && control == (System.Windows.Controls.Control) m_AECHistogram)
                {
                    m_AECHistogram.clearAECHistogram();
                    m_AECHistogram = null;
                }
                else if (m_AECInitialTuning != null 
                    && control == (System.Windows.Controls.Control) m_AECInitialTuning)
                {
                    m_AECInitialTuning.clearAECInitalTunig();

                    m_AECInitialTuning = null;
                }
                else if (m_AECExtremeColor != null 
                    && control == (System.Windows.Controls.Control) m_AECExtremeColor)
                {
                    m_AECExtremeColor.clearAECExtremeColor();

                    m_AECExtremeColor = null;
                }
                else if (m_AECLumaTarget != null
                    && control == (System.Windows.Controls.Control)m_AECLumaTarget)
                {
                    m_AECLumaTarget.clearAECLumaTarget();

                    m_AECLumaTarget = null;
                }
                else if (m_AECBrightDarkRegion != null
                    && control == (System.Windows.Controls.Control)m_AECBrightDarkRegion)
                {
                    m_AECBrightDarkRegion.clearBrightDarkRegion();

                    m_AECBrightDarkRegion = null;
                }
                else if (m_AECFlashLumaTarget != null
                    && control == (System.Windows.Controls.Control)m_AECFlashLumaTarget)
                {
                    m_AECFlashLumaTarget.clearAECFlashLumaTarget();

                    m_AECFlashLumaTarget = null;
                }

                // Dropping it from the list removes the Contains guard, so reopening the module
                // creates a new instance.
                if (m_OpenedModules.Contains(control))
                {
                    m_OpenedModules.Remove(control);
                }
            }
        }
  
        private void OnPropertyChanged(string prop)
        {
            // The event is raised only when something has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs the selection logic on every press, so clicking the item that is already selected
        /// reopens its control even though SelectionChanged would not fire. The preview runs before
        /// the click changes the selection, so it acts on the previous item, and the real
        /// SelectionChanged then handles the new one.
        /// </summary>
        private void listViewTuningModules_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            listViewTuningModules_SelectionChanged(null, null);
        }

        private void listViewTuningModules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // -1 is the state after construction and after each parse; nothing is opened then.
            if (listViewTuningModules.SelectedIndex == -1) { return; }
            if (Service.Session == null || Service.Session.CurrentProjectScenario == null) { return; }

            //Get the current 3A parameter
            var ps = Service.Session.CurrentProjectScenario.ParameterScenario;
            ChromatixMain.Log("current scenario: " + ps.FullName);
            // The AEC node is looked up again here so the control opened always uses the scenario
            // current at the time of the click.
            Parameter param3a = Array.Find(ps.Parameters, x => x.Name == "chromatix3A");
            if (param3a != null)
            {
                m_AECParameter = param3a.Find(@"ChromatixAECTuningData");
            }
            else
            {
                System.Windows.MessageBox.Show("cannot find AEC parameter object.");
                return;
            }

            //the AEC tuning modules are plain Controls without a ChromatixModule,
            //  hence they are shown with Service.ShowControl(null, id, control, false)
            if ("Exposure Table" == listViewTuningModules.SelectedItem as string)//Exposure Table
            {
                // A control is built only when none is open for the module; otherwise the existing
                // instance is shown again.
                if (m_AECParameter != null && !m_OpenedModules.Contains(m_AECExposureTable))
                {
                    m_AECExposureTable = new AECExposureTable(m_AECParameter);
                    m_OpenedModules.Add(m_AECExposureTable);
                }

                Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECExposureTable, false);
            }
            else if ("Histogram" == listViewTuningModules.SelectedItem as string)//Histogram
            {
                if (m_AECParameter != null)
                {
                    // Histogram receives a child node found through the map: "Histogram" gives
                    // "Metering", so it gets m_AECParameter.Find("Metering") rather than the whole
                    // AEC node.
                    Parameter param = m_AECParameter.Find(m_AECTuningModules[listViewTuningModules.SelectedItem as string]);
                    if (param != null && !m_OpenedModules.Contains(m_AECHistogram))
                    {
                        m_AECHistogram = new AECHistogram(param);
                        m_OpenedModules.Add(m_AECHistogram);
                    }

                    // The ISP is handed over on every show, not only on creation, so a newly
                    // available ISP reaches an open control.
                    SetServiceAECHistogram();

                    Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECHistogram, false);

                }
            }
            else if ("Initial Tuning" == listViewTuningModules.SelectedItem as string)//Initial Tuning
            {
                if (m_AECParameter != null && !m_OpenedModules.Contains(m_AECInitialTuning))
                {
                    // Initial tuning receives the current extreme color control, which is null if
                    // Extreme Color has not been opened yet.
                    m_AECInitialTuning = new AECInitialTuning(m_AECParameter, m_AECExtremeColor);

                    m_OpenedModules.Add(m_AECInitialTuning);
                }
                // ISP and the LSC, ABF and BPC blocks are refreshed on every show of Initial
                // Tuning.
                SetLSCInformationForAECAutoTune();

                Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECInitialTuning, false);
            }
            else if ("Extreme Color" == listViewTuningModules.SelectedItem as string)//Extreme Color
            {
                // The extra null check means extreme color is built at most once until
                // OnControlClosed nulls the field.
                if (m_AECParameter != null && m_AECExtremeColor == null && !m_OpenedModules.Contains(m_AECExtremeColor))
                {

                    // Both marks equal to exactly 0.0f count as initial tuning not having run: the
                    // plot is built with zero marks and no patch stats, and the user is prompted.
                    if (m_AECInitialTuning == null || (m_AECInitialTuning.Mark4Bg == 0.0f && m_AECInitialTuning.Mark4Rg == 0.0f))
                    {
                        m_AECExtremeColor = new AECExtremeColor(m_AECParameter, 0.0f, 0.0f, null);
                        System.Windows.MessageBox.Show("Please run AEC Initial Tuning to see Extreme Color plot.");
                        ChromatixMain.Log("[info]Please run AEC Initial Tuning to see Extreme Color plot. ");
                    }
                    else
                    {
                        // The marks and patch statistics computed by initial tuning seed the
                        // extreme color plot.
                        m_AECExtremeColor = new AECExtremeColor(m_AECParameter, m_AECInitialTuning.Mark4Rg, m_AECInitialTuning.Mark4Bg, m_AECInitialTuning.PatchStatsData);
                    }

                    if (m_AECInitialTuning != null)
                    {
                        // This links the two controls both ways: whichever opens first, the other
                        // ends up holding a reference to extreme color.
                        m_AECInitialTuning.m_AECExtrameColorObj = m_AECExtremeColor;

                    }
                    m_OpenedModules.Add(m_AECExtremeColor);
                }

                Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECExtremeColor, false);
            }
            #region add more modules
            else if ("Luma Target" == listViewTuningModules.SelectedItem as string)//Luma Target
            {
                if (m_AECParameter != null && !m_OpenedModules.Contains(m_AECLumaTarget))
                {
                    m_AECLumaTarget = new AECLumaTarget(m_AECParameter);
                    m_OpenedModules.Add(m_AECLumaTarget);
                }

                Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECLumaTarget, false);
            }
            else if ("Bright & Dark Regions" == listViewTuningModules.SelectedItem as string)//Bright & Dark Regions
            {
                if (m_AECParameter != null && !m_OpenedModules.Contains(m_AECBrightDarkRegion))
                {
                    m_AECBrightDarkRegion = new AECBrightDarkRegion(m_AECParameter);
                    m_OpenedModules.Add(m_AECBrightDarkRegion);
                }

                Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECBrightDarkRegion, false);
            }
            else if ("AEC Flash" == listViewTuningModules.SelectedItem as string)//AEC Flash
            {
                if (m_AECParameter != null && !m_OpenedModules.Contains(m_AECFlashLumaTarget))
                {
                    m_AECFlashLumaTarget = new AECFlashLumaTarget(m_AECParameter);
                    m_OpenedModules.Add(m_AECFlashLumaTarget);
                }

                // The ISP is handed to the flash control on every show, as with the histogram.
                SetServiceAECFlash();

                Service.ShowControl(null, listViewTuningModules.SelectedItem as string, m_AECFlashLumaTarget, false);
            }
            #endregion add more modules
        }

        /// <summary>
        /// Builds a new list from the map's keys on each read.
        /// </summary>
        public List<string> AECTuningModulesList
        {
            get
            {
                return m_AECTuningModules.Keys.ToList<string>();
            }
        }

        /// <summary>
        /// Setting it notifies both ListViewEnabled and TreeViewEnabled, so anything bound to
        /// either name reads the value again.
        /// </summary>
        public bool ListViewEnabled
        {
            get
            {
                return m_bListViewEnabled;
            }
            set
            {
                m_bListViewEnabled = value;
                OnPropertyChanged("ListViewEnabled");
                OnPropertyChanged("TreeViewEnabled");
            }
        }

        /// <summary>
        /// If neither tab reports selected, ListViewEnabled is left as it was.
        /// </summary>
        private void tabControlViewSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabItemListView.IsSelected)
            {
                ListViewEnabled = true;
            }
            else if (tabItemTreeView.IsSelected)
            {
                ListViewEnabled = false;
            }
        }

        /// <summary>
        /// A null parameter, for example when the tree selection is cleared, leaves the grid
        /// showing its previous node.
        /// </summary>
        private void AECParameterTreeDataGrid_SelectedItemChanged(object sender, Parameter parameter)
        {
            if (parameter != null)
            {
                m_ParameterDataGrid.Parameter = parameter;
                Service.ShowControl(null, @"AEC Tree View", m_ParameterDataGrid, false);
            }
        }

        //Initialize histogram module with stats
        private void SetServiceAECHistogram()
        {
            // Without an ISP the histogram keeps whatever ISP it had before.
            if (Service.ISP != null)
            {
                m_AECHistogram.ISP = Service.ISP;
            }
        }

        private void SetServiceAECFlash()
        {
            if (Service.ISP != null)
            {
                m_AECFlashLumaTarget.ISP = Service.ISP;
            }
        }

        private void checkboxLuxIndexEable_Checked(object sender, RoutedEventArgs e)
        {
            // Set while Parse3AAECData loads values, so loading does not write into any scenario.
            if (m_IsLoadingScenario)
            {
                return;
            }

            // In Default, checking only turns on m_IsLuxEnabled and the value control; the setting
            // is written into the scenarios when expIndexZero next raises ValueChanged.
            if (this.checkboxLuxIndexEable.IsChecked == true)
            {
                //if current senario is not 'Default' then uncheck enableLuxIndexComp check box
                if (Service.Session.CurrentProjectScenario.Name == "Default")
                {
                    m_IsLuxEnabled = true;
                    this.expIndexZero.IsEnabled = true;
                }
                else
                {
                    m_IsLuxEnabled = false;
                    this.checkboxLuxIndexEable.IsChecked = false;
                    System.Windows.MessageBox.Show("Error: Current Senario is not Default.");
                }
            }
            else
            {
                m_IsLuxEnabled = false;
                this.checkboxLuxIndexEable.IsChecked = false;
                this.expIndexZero.IsEnabled = false;

                // Unchecking writes enableLuxIndexComp false, together with the current exposure
                // index value, into the current scenario and every descendant.
                var ps = Service.Session.CurrentProjectScenario.ParameterScenario;
                if (ps != null)
                {
                    findChildInScenario(ps, false);
                }
            }
        }

        /// <summary>
        /// Writes enableLuxIndexComp true plus the new value across the scenario tree, but only
        /// while lux is enabled and no scenario is being loaded.
        /// </summary>
        private void expIndexZero_ValueChanged(object sender, EventArgs e)
        {
            if (m_IsLuxEnabled && !m_IsLoadingScenario)
            {
                var ps = Service.Session.CurrentProjectScenario.ParameterScenario;
                if (ps != null)
                {
                    findChildInScenario(ps, true);
                }
            }
        }

        /// <summary>
        /// Walks the scenario tree depth first, visiting a node before its children and skipping
        /// null children, and applies the lux settings at every node.
        /// </summary>
        private void findChildInScenario(ParameterScenario curr, bool IsCheck)
        {
            ParameterScenario mNnode = curr;
            findMeteringForLuxIndex(mNnode, IsCheck);
            for (int i = 0; i < mNnode.Children.Length; i++)
            {
                if (mNnode.Children[i] != null)
                {
                    findChildInScenario(mNnode.Children[i], IsCheck);
                }
            }
        }
        private void SetLSCInformationForAECAutoTune()
        {
            if (Service.ISP != null)
            {
                // The ISP is set before the block lookups below, so initial tuning always gets it
                // when it is available, even if some blocks are missing.
                m_AECInitialTuning.ISP = Service.ISP;

                // LSC is looked up in IFE first and falls back to BPS. ABF comes from BPS, BPC from
                // IFE, the pipeline that holds it.
                ISPBlockModule lscModule = Service.ISP.GetNonePostFilterISPModule(ParameterConfig.SelectorGroup.IFE, ISPBlockID.LSC);
                ISPBlockModule abfModule = Service.ISP.GetNonePostFilterISPModule(ParameterConfig.SelectorGroup.BPS, ISPBlockID.ABF);
                ISPBlockModule bpcModule = Service.ISP.GetNonePostFilterISPModule(ParameterConfig.SelectorGroup.IFE, ISPBlockID.BPC);

                if (lscModule == null)
                {
                    lscModule = Service.ISP.GetNonePostFilterISPModule(ParameterConfig.SelectorGroup.BPS, ISPBlockID.LSC);
                }

                // A lookup that returns null leaves the module previously set on initial tuning
                // unchanged.
                if (lscModule != null)
                {
                    m_AECInitialTuning.LSCModule = lscModule;
                }

                if (abfModule != null)
                {
                    m_AECInitialTuning.ABFModule = abfModule;
                }

                if (bpcModule != null)
                {
                    m_AECInitialTuning.BPCModule = bpcModule;
                }
            }
        }
        /// <summary>
        /// Scenarios with no parameters, no chromatix3A entry or no AEC node are skipped silently.
        /// A failure while writing shows its own message box for that scenario, and the walk goes
        /// on to the next scenario.
        /// </summary>
        private void findMeteringForLuxIndex(ParameterScenario ps, bool IsCheck)
        {
            if (ps.Parameters != null)
            {
                Parameter param3a = Array.Find(ps.Parameters, x => x.Name == "chromatix3A");
                if (param3a != null)
                {
                    Parameter param = param3a.Find(@"ChromatixAECTuningData");
                    if (param != null)
                    {
                        try
                        {
                            param[@"Metering"][@"mtrLumaCalc"][@"indexCalc"][@"enableLuxIndexComp"].Value = IsCheck;
                            // Every scenario receives the same value, read from the expIndexZero
                            // control.
                            param[@"Metering"][@"mtrLumaCalc"][@"indexCalc"][@"refSensitivityForExpIndexZero"].Value = this.expIndexZero.Value;
                        }
                        catch (Exception exception)
                        {
                            System.Windows.MessageBox.Show(exception.ToString());
                        }
                    }
                }
            }
        }

        private void LEDTuningTool_Click(object sender, RoutedEventArgs e)
        {
            // The tool is looked up in the process's current working directory as
            // DualLedTuning.exe.
            string DualLedTuningToolpath = Directory.GetCurrentDirectory();
            Process UIProcess = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.GetFullPath(Path.Combine(DualLedTuningToolpath, "DualLedTuning.exe")));
            startInfo.UseShellExecute = false;
            UIProcess.StartInfo = startInfo;
            try
            {
                // The loop keeps the UI responsive by pumping events, but the handler itself does
                // not return until the tool exits; the tool runs at below-normal priority.
                if (UIProcess.Start())//this creat a process
                {
                    UIProcess.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                    do
                    {
                        WPFUtilities.DoEvents();
                    } while (UIProcess != null && !UIProcess.HasExited);

                    //wait for user to finish operation and close tool before proceeding     
                    UIProcess.Close();
                    UIProcess = null;

                    WPFUtilities.DoEvents();
                }
                else
                {
                    Message.Show(@"failed to start Dual LED Tuning");
                }
            }
            catch (Exception ex)
            {
                // Start failures such as a missing executable throw, and their message is shown
                // here.
                Message.Show(ex.Message);
            }
        }
    }
}
