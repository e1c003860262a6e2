/*
 * Finds the "chromatixAF" parameter under "chromatix3A" in the session's current scenario, binds
 * its children to a tree grid, and opens tuning-module controls picked from a list through
 * Service.ShowControl. Session events load the AF data, and each list pick reads the AF parameter
 * again, so controls built after a new session use current data. Built controls are kept in
 * m_OpenedModules, so a module is reused instead of rebuilt until OnControlClosed removes it and
 * clears its field. OnDestroy releases the grid, the modules and the module dictionary. Resetting
 * the list selection to -1 on mouse-down lets clicking the same item raise SelectionChanged again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xaml;
using System.Xml.Serialization;
using Microsoft.Win32;
using ChromatixFramework;
using RalnoZa;
using ChromatixExtension.Modules;


namespace ChromatixExtension
{
    /// <summary>
    /// Interaction logic for AFView.xaml
    /// </summary>
    public partial class AFView : ChromatixFramework.ChromatixView, INotifyPropertyChanged
    {
        #region Private member variable

        /// <summary>
        /// for 3A-AF public list to store
        /// tuning module control
        /// </summary>
        private Dictionary<string, string> m_AFTuningModules;

        /// <summary>
        /// Holds the "chromatixAF" node. Parse3AAFData and both list handlers reassign it,
        /// OnDestroy clears it, and the tuning modules are built from it.
        /// </summary>
        private Parameter m_AFParameter;

        /// <summary>
        /// saving opened tuning module
        ///  user controls
        /// </summary>
        private List<Control> m_OpenedModules;

        /// <summary>
        /// add new UI module for 3A_AF_InitialTune
        /// </summary>
        private Modules.AFInitialTuning m_AFInitialTuning; /* 3A_AF_InitialTune UI*/
        /// <summary>
        /// Built only when chromatixPDLib's major_revision equals 9. It is the only module whose
        /// state is written on session save.
        /// </summary>
        private Modules.AFPDLibImageViewControl m_AFPDLibImageViewControl; /* PDLib UI and functions */

        /// <summary>
        /// Backing field for ListViewEnabled. It stays false until the tab selection handler sets
        /// it.
        /// </summary>
        private bool m_bListViewEnabled;
        
        /// <summary>
        /// One grid is reused for every tree selection. Only its Parameter is swapped, and the same
        /// control is shown again.
        /// </summary>
        private RalnoZa.ParameterDataGrid m_ParameterDataGrid;

        /// <summary>
        /// The selection handlers compare the list's selected string with these constants, so each
        /// must match its key in the constructor's dictionary exactly, or picking that item opens
        /// nothing.
        /// </summary>
        private const string m_AFInitialTuningText = "AF Initial Tuning";
        private const string m_AFPDLibImageViewControlText = "PDLib Hardware 2PD Tuning";
        #endregion /* "#region Private member variable"*/

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="AFView"/> class.
        /// </summary>
        public AFView()
        {
            // Must run before listViewTuningModules is used below, because it assigns the named
            // XAML elements.
            InitializeComponent();

            //Assign the custom control `this` to the DataContext so it can be read
            //by WPF Binding; (used by WPF view module which implements
            //ChromatixController, and a INotifyPropertyChanged interface
            //
            this.DataContext = this;
            // Only the keys matter: AFTuningModulesList exposes them to the list view, and every
            // value stays null. A repeated key would throw in this initializer.
            m_AFTuningModules = new Dictionary<string, string>()
            {
                {"AF Initial Tuning", null},
                {m_AFPDLibImageViewControlText, null},
            };
            m_ParameterDataGrid = new ParameterDataGrid();
            // Starts with no item selected, so the first pick of any module raises
            // SelectionChanged.
            listViewTuningModules.SelectedIndex = -1;
            m_OpenedModules = new List<Control>();
        }

        /// <summary>
        /// On Create
        /// </summary>
        public override void OnCreate()
        {
            // Loads the initial data through the same path as a later session change.
            OnSessionChanged(Service.Session);
        }

        /// <summary>
        /// On Destroy
        /// </summary>
        public override void OnDestroy()
        {
            // Drops the references to the parameter data and the module controls after the base
            // teardown.
            base.OnDestroy();
            m_AFParameter = null;

            //clear the parameter
            if (m_ParameterDataGrid != null)
            {
                // Detaches the parameter from the shared grid before the grid reference is
                // dropped.
                m_ParameterDataGrid.Parameter = null;
                m_ParameterDataGrid = null;
            }

            if (m_OpenedModules != null)
            {
                m_OpenedModules.Clear();
                m_OpenedModules = null;
            }

            if (m_AFInitialTuning != null)
            {
                // The initial-tuning module gets clearAFInitialTuning before it is released. The
                // PDLib control only has its reference dropped.
                m_AFInitialTuning.clearAFInitialTuning();
                m_AFInitialTuning = null;
            }

            if (m_AFPDLibImageViewControl != null)
            {
                m_AFPDLibImageViewControl = null;
            }

            if (m_AFTuningModules != null)
            {
                m_AFTuningModules.Clear();
                m_AFTuningModules = null;
            }
        }

        /// <summary>
        /// On Session Changed
        /// </summary>
        /// <param name="session"></param>
        public override void OnSessionChanged(ChromatixFramework.ISessionService session)
        {
            // Reads Service.Session and needs both a session and a current scenario. Otherwise the
            // module fields are released so they don't show data from a previous session.
            if (Service.Session != null && Service.Session.CurrentProjectScenario != null)
            {
                Parse3AAFData(Service.Session.CurrentProjectScenario.ParameterScenario);

            }
            else
            {
                if (m_AFInitialTuning != null)
                {
                    m_AFInitialTuning.clearAFInitialTuning();
                    m_AFInitialTuning = null;
                }

                if ( m_AFPDLibImageViewControl != null )
                {
                    m_AFPDLibImageViewControl = null;
                }
            }
        }

        /// <summary>
        /// On session saved
        /// </summary>
        public override void OnSessionSaved(ChromatixFramework.ISessionService service)
        {       
            // Passes the service to SaveSession only if the PDLib control exists.
            if (m_AFPDLibImageViewControl != null)
            {
                m_AFPDLibImageViewControl.SaveSession(service);
            }
        }


        #endregion /* "#region Initialization"*/

        #region Private Methods
        /// <summary>
        /// Parse 3A AF data
        /// </summary>
        /// <param name="ps">Parameter scenario</param>
        private void Parse3AAFData(RalnoZa.ParameterScenario ps)
        {
            // A null scenario leaves the view unchanged.
            if (ps != null)
            {   
                //set parameter
                listViewTuningModules.SelectedIndex = -1;
                try
                {
                    // Array.Find returns the first parameter whose name is exactly "chromatix3A",
                    // or null if none matches.
                    Parameter param = Array.Find(ps.Parameters,
                        x => x.Name == "chromatix3A");

                    if (param != null)
                    {
                        // If the AF node is missing, a message is shown and the tree grid keeps
                        // its previous Parameters.
                        m_AFParameter = param.Find("chromatixAF");
                        if (m_AFParameter != null)
                        {
                            AFParameterTreeDataGrid.Parameters = m_AFParameter.Children;
                        }
                        else
                        {
                            MessageBox.Show("AF data is not find.");
                        }

                    }
                    else
                    {
                        ChromatixMain.Log("[ERROR] 3A XSDs not detected");
                        // Logged first, then thrown only so the catch below turns it into a
                        // message box.
                        throw new Exception("Error: 3A XSDs not detected");
                    }

                }
                catch (Exception e)
                {
                    // Any failure during the lookup is shown to the user and not passed on to the
                    // caller.
                    MessageBox.Show(e.Message);
                }

            }
        }
        #endregion /* "#region Private Methods"*/

        #region Controller overrides
        /// <summary>
        /// On control closed
        /// </summary>
        /// <param name="control"></param>
        public override void OnControlClosed(Control control)
        {
            if (control != null)
            {
                // Compares by reference. Clearing the matching field makes the next list pick
                // build a fresh control.
                if (control == m_AFInitialTuning)
                {
                    if (control == m_AFInitialTuning)
                    {
                        m_AFInitialTuning.clearAFInitialTuning();
                        m_AFInitialTuning = null;
                    }
                }
                // The PDLib control's reference is cleared when that control closes.
                if (control == m_AFPDLibImageViewControl)
                {
                    if (control == m_AFPDLibImageViewControl)
                    {
                        m_AFPDLibImageViewControl = null;
                    }
                }

                // Removing the control makes the later Contains check fail, so a list pick creates
                // the module again.
                if (m_OpenedModules.Contains(control))
                {
                    m_OpenedModules.Remove(control);
                }

            }
        }
        #endregion

        #region ListView and TreeView
        /// <summary>
        /// Provide public interface for list view state
        /// </summary>
        public bool ListViewEnabled
        {
            // Bound from XAML through DataContext = this.
            get
            {
                return m_bListViewEnabled;
            }
            set
            {
                // Also raises a change for "TreeViewEnabled", so bindings on that name re-evaluate
                // whenever the list state flips.
                m_bListViewEnabled = value;
                OnPropertyChanged("ListViewEnabled");
                OnPropertyChanged("TreeViewEnabled");
            }
        }
        /// <summary>
        /// when changing the tab item (listview -> treeview, treeview -> listview),
        /// update the list view state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlViewSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If neither tab is selected, the current value is kept.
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
        /// handle focus of list view item
        /// </summary>
        ///<param name="sender">Originating element</param>
        /// <param name="e">Event arg</param>
        private void listViewTuningModules_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Reads the list's current SelectedItem. Nothing happens when no item is selected.
            object selectedItem = (sender as ListView).SelectedItem; // update item did select once   
            if (selectedItem != null)
            {
                // -1 means no selection, so there is no module to open.
                if (listViewTuningModules.SelectedIndex == -1)
                {
                    return;
                }

                /* Refreshing AF data after load new session */
                if (Service.Session == null || Service.Session.CurrentProjectScenario == null)
                {
                    return;
                }
                ParameterScenario ps = Service.Session.CurrentProjectScenario.ParameterScenario;
                    
                // Logs the scenario each time an item is clicked.
                ChromatixMain.Log("current scenario: " + ps.FullName);
                    
                Parameter[] parameters = ps.Parameters;
                // Looks up "chromatix3A" again on each click, so the latest scenario's data is
                // used.
                Parameter param = Array.Find(parameters, 
                    x => x.Name == "chromatix3A");// current Parameter

                if (param != null)
                {
                   m_AFParameter = param.Find("chromatixAF");
                }
                else
                {
                   // Without the 3A node, a message is shown and no control is shown.
                   MessageBox.Show("cannot find AF parameter object.");
                   return;
                }

                /* AF initialized tuning module */
                if (m_AFInitialTuningText == (listViewTuningModules.SelectedItem as string))
                {
                    
                    // The initial-tuning module is built once. The first click builds it and adds
                    // it to m_OpenedModules; a later click finds it there and only shows the
                    // existing control again. After it is closed, both the field and the list
                    // entry are gone, so it is rebuilt.
                    if (m_AFParameter != null && !m_OpenedModules.Contains(m_AFInitialTuning))
                    {
                        m_AFInitialTuning = new Modules.AFInitialTuning(m_AFParameter);
                        m_OpenedModules.Add(m_AFInitialTuning);
                    }

                    //show the DrawControl
                    Service.ShowControl(null,
                            listViewTuningModules.SelectedItem as string, m_AFInitialTuning, false);
                }
            }
        }


        /// <summary>
        /// handle selection change of ListView item
        /// </summary>
        /// <param name="sender">event originating from</param>
        /// <param name="e">selection changed event argument</param>
        private void listViewTuningModules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns when the mouse-down reset sets the index to -1, so only a real pick goes on.
            if (listViewTuningModules.SelectedIndex == -1)
            {
                return;
            }

            /* Refreshing AF data after load new session */
            if (Service.Session == null || Service.Session.CurrentProjectScenario == null)
            {
                return;
            }
            ParameterScenario ps = Service.Session.CurrentProjectScenario.ParameterScenario;
            ChromatixMain.Log("current scenario: " + ps.FullName);

            Parameter[] parameters = ps.Parameters;
            // Re-reads the AF node from the current scenario on every pick, as the mouse handler
            // does.
            Parameter param = Array.Find(parameters, 
                x => x.Name == "chromatix3A");// current Parameter

            if (param != null)
            {
                m_AFParameter = param.Find("chromatixAF");
            }
            else
            {
                MessageBox.Show("cannot find AF parameter object.");
                return;
            }

            /* AF initialized tuning module */
            if (m_AFInitialTuningText == (listViewTuningModules.SelectedItem as string))
            {
                
                // Same build-once rule as the mouse handler: build and add the control only when
                // it isn't already in m_OpenedModules.
                if (m_AFParameter != null && !m_OpenedModules.Contains(m_AFInitialTuning))
                {
                    m_AFInitialTuning = new Modules.AFInitialTuning(m_AFParameter);
                    m_OpenedModules.Add(m_AFInitialTuning);
                }

                //show the DrawControl
                Service.ShowControl(null,
                        listViewTuningModules.SelectedItem as string, m_AFInitialTuning, false);
            }
            else if (m_AFPDLibImageViewControlText == (listViewTuningModules.SelectedItem as string))
            {
                if (m_AFParameter != null && !m_OpenedModules.Contains(m_AFPDLibImageViewControl))
                {
                    // Walks chromatixPDLib, then module_version, then major_revision. Only a
                    // major_revision equal to 9 builds the control; any other value shows the
                    // unsupported message and returns without showing anything.
                    Parameter chromatixPDLibParameter = m_AFParameter.Find("chromatixPDLib");
                    if (chromatixPDLibParameter != null)
                    {
                        Parameter module_version = chromatixPDLibParameter.Find("module_version");
                        // If module_version is absent, no message is shown, and the code goes on
                        // to ShowControl with the field's current value.
                        if (module_version != null)
                        {
                            Parameter major_revision = module_version.Find("major_revision");
                            // The cast unboxes Value, so Value must hold a boxed int.
                            if ((int)major_revision.Value == 9 )
                            {
                                m_AFPDLibImageViewControl = new Modules.AFPDLibImageViewControl();
                                if (m_AFPDLibImageViewControl != null)
                                {
                                    //create UI with the mini parameter object passed in
                                    bool bSuccess = m_AFPDLibImageViewControl.CreateUI(chromatixPDLibParameter);
                                    // If CreateUI fails, the control is not added to
                                    // m_OpenedModules but stays in the field and is still passed
                                    // to ShowControl. The next pick then builds a new one, because
                                    // Contains is false.
                                    if (bSuccess)
                                    {
                                        m_OpenedModules.Add(m_AFPDLibImageViewControl);
                                        // Session data is loaded before the tuning grid is
                                        // refreshed, so the grid shows the loaded values.
                                        m_AFPDLibImageViewControl.LoadSession(ChromatixMain.Instance.Project);
                                        m_AFPDLibImageViewControl.UpdateTuningGrid();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("This feature is not supported in current project.  Need chromatixPDLib version 9.x.x and above.");
                                return;   
                            }
                        }



                    }
                    else
                    {
                        MessageBox.Show("This feature is not supported in current project.  Need chromatixPDLib version 9.x.x and above.");
                        return;
                    }
                }

                //show the DrawControl
                Service.ShowControl(null,
                        listViewTuningModules.SelectedItem as string, m_AFPDLibImageViewControl, false);
            }
        }

        /// <summary>
        /// handle access to 3A AF parameter tree view
        /// </summary>
        /// <param name="parameter">selected parameter.</param>
        private void AFParameterTreeDataGrid_SelectedItemChanged(object sender, Parameter parameter)
        {
            if (parameter != null)
            {
                // The shared grid takes the new parameter and is shown again under the same "AF
                // Tree View" title, replacing the previous selection.
                m_ParameterDataGrid.Parameter = parameter;
                Service.ShowControl(null, "AF Tree View", m_ParameterDataGrid, false);
            }
        }

        #endregion /* "#region ListView and TreeView"*/

        #region Public UIElements support
        /// <summary>
        /// AF Tuning Module list for ListView binding to XAML
        /// </summary>
        public List<string> AFTuningModulesList
        {
            // Builds a new list from the dictionary keys on each read.
            get { return m_AFTuningModules.Keys.ToList(); }
        }
        #endregion /* #region Public UIElements support*/

        #region INotifyPropertyChanged Members
        /// <summary>
        /// property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// on property changed
        /// </summary>
        /// <param name="prop"></param>
        private void OnPropertyChanged(string prop)
        {
            // The event is raised only when there are subscribers.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this,
                    new PropertyChangedEventArgs(prop));
            }
        }
        #endregion /* "#region INotifyPropertyChanged Members" */

        /// <summary>
        /// Clears the selection before the click is processed, so clicking the item that is already
        /// selected still changes the index from -1 and reopens that module through
        /// SelectionChanged.
        /// </summary>
        private void listViewTuningModules_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            /* enable the listView item status refreshed. */
            listViewTuningModules.SelectedIndex = -1;
        }
    }

}
