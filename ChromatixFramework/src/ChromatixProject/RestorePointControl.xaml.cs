/*
 * A WPF user control that shows a project's restore points as an expandable tree in a list view
 * and lets the user create, load and delete them. Project, modules, scenario and the delete flag
 * are held in fields until the list view loads, then copied into the data-context view model,
 * which afterwards owns them and builds the rows. The view model's Updating and Updated events
 * drive a wait cursor while the mouse is over the list, and a resize of the first column to fit
 * the deepest, longest name. Creating and loading a restore point run on worker threads while the
 * host's UI is locked, and the lock is released at the end of each thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Interaction logic for RestorePointControl.xaml
    /// </summary>
    public partial class RestorePointControl : UserControl
    {
        #region private fields

        /// <summary>
        /// The view model behind the list view; it stays null until dataGrid_Loaded runs, so the
        /// public getters return null or false before then.
        /// </summary>
        RestorePointControlDataContext m_treeGrid;
        /// <summary>
        /// Makes the one-time view model setup in dataGrid_Loaded run only on the first Loaded
        /// event.
        /// </summary>
        bool m_loaded;
        bool m_mouseOver;
        /// <summary>
        /// True between the view model's Updating and Updated events; the mouse handlers use it to
        /// decide whether to show the wait cursor.
        /// </summary>
        bool m_updating;
        bool m_allowDelete;
        /// <summary>
        /// While true, the Updating and Updated handlers do nothing.
        /// </summary>
        bool m_ignoreUpdates;

        /// <summary>
        /// Values set before the view model exists are kept here and pushed into it on load.
        /// </summary>
        Project m_project;
        IChromatixModule m_module;
        IChromatixModule[] m_modules;
        ProjectScenario m_scenario;


        #endregion

        #region constructors

        // constructor
        public RestorePointControl()
        {
            InitializeComponent();

            m_loaded = false;
            m_mouseOver = false;
            m_updating = false;
            m_ignoreUpdates = false;
            m_allowDelete = false;

            m_project = null;
            m_module = null;
            m_modules = null;
            m_scenario = null;
        }

        #endregion

        #region public properties

        public IChromatixHost Host { get; set; }

        public bool AllowDelete
        {
            get
            {
                if (m_treeGrid == null)
                    return false;
                return m_treeGrid.AllowDelete;
            }
            set
            {
                // The value is cached even after loading, so the setting is kept if the view model
                // is replaced on a later load.
                m_allowDelete = value;
                if (m_treeGrid != null)
                    m_treeGrid.AllowDelete = value;
            }
        }

        public Project Project
        {
            get
            {
                if (m_treeGrid == null)
                    return null;
                return m_treeGrid.Project;
            }
            set
            {
                m_project = value;
                if (m_treeGrid != null)
                    m_treeGrid.Project = value;

                // update the ui
                Application.Current.Dispatcher.Invoke(
                    (Action)(() =>
                    {
                        ManageButton.IsEnabled = (m_project != null);
                        AllowDeleteCheckbox.IsEnabled = (m_project != null);
                    }));
            }
        }

        public IChromatixModule SelectedModule
        {
            get
            {
                if (m_treeGrid == null)
                    return null;
                return m_treeGrid.SelectedModule;
            }
            set
            {
                m_module = value;
                if (m_treeGrid != null)
                    m_treeGrid.SelectedModule = value;
            }
        }

        public IChromatixModule[] Modules
        {
            get
            {
                if (m_treeGrid == null)
                    return null;
                return m_treeGrid.Modules;
            }
            set
            {
                m_modules = value;
                if (m_treeGrid != null)
                    m_treeGrid.Modules = value;
            }
        }

        public ProjectScenario Scenario
        {
            get
            {
                if (m_treeGrid == null)
                    return null;
                return m_treeGrid.Scenario;
            }
            set
            {
                m_scenario = value;
                if (m_treeGrid != null)
                    m_treeGrid.Scenario = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Expands one level, or the whole subtree when all is true; a null row is ignored, but
        /// m_treeGrid must already be set.
        /// </summary>
        public void Expand(RestorePointTreeDataGridRow row, bool all = false)
        {
            if (row != null)
                m_treeGrid.ExpandTree(row, all);
        }
        public RestorePointTreeDataGridRow SelectedRow
        {
            get { return listView.SelectedItem as RestorePointTreeDataGridRow; }
            // Brings the row into view in the tree first, then selects it by its position in the
            // flat row list; a row that is not in the list gives index -1, which clears the
            // selection.
            set
            {
                m_treeGrid.MakeVisible(value);
                listView.SelectedIndex = m_treeGrid.RestorePointTree.IndexOf(value);
            }
        }
        public void Collapse(RestorePointTreeDataGridRow row)
        {
            if (row != null)
                m_treeGrid.CollapseTree(row);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Depth-first search of the visual tree that returns the first ScrollViewer below obj, or
        /// null if there is none; the loop stops as soon as a child branch yields one.
        /// </summary>
        private ScrollViewer FindScrollViewer(DependencyObject obj)
        {
            ScrollViewer sv = null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child is ScrollViewer)
                {
                    sv = child as ScrollViewer;
                    break;
                }
                else
                    sv = FindScrollViewer(child);

                if (sv != null)
                    break;
            }
            return sv;
        }

        #endregion

        #region methods

        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the selection away from the edges of the viewport, treating the vertical
            // offset as a row count. For example, with offset 10 and a viewport of 20 rows, index
            // 5 (below 11) or index 28 (above 27) scrolls to index minus 3, that is 2 or 25,
            // clamped at 0.
            if (listView.SelectedItem != null)
            {
                ScrollViewer sv = this.FindScrollViewer(listView);
                if (sv != null)
                {
                    if (listView.SelectedIndex < sv.VerticalOffset + 1 ||
                        listView.SelectedIndex > sv.VerticalOffset + sv.ViewportHeight - 3)
                    {
                        int index = listView.SelectedIndex - 3;
                        if (index < 0)
                            index = 0;
                        sv.ScrollToVerticalOffset(index);
                    }
                }
            }
            // Runs on every selection change, including a cleared selection.
            this.UpdateTreeItemWidths();
        }

        private void ExpandMenu_Click(object sender, RoutedEventArgs e)
        {
            this.Expand(SelectedRow);
        }

        private void ExpandAllMenu_Click(object sender, RoutedEventArgs e)
        {
            this.Expand(SelectedRow, true);
        }

        private void CollapseMenu_Click(object sender, RoutedEventArgs e)
        {
            this.Collapse(SelectedRow);
        }

        /// <summary>
        /// Copies the cached property values into the view model and subscribes to its update
        /// events on the first Loaded event only, since Loaded can fire again when the control is
        /// re-attached.
        /// </summary>
        private void dataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (!m_loaded)
            {
                // get the datacontext object
                RestorePointControlDataContext dataContext = this.DataContext as RestorePointControlDataContext;
                if (dataContext != null)
                {
                    // store the setting in the view model
                    dataContext.AllowDelete = m_allowDelete;
                    if (m_project != null)
                        dataContext.Project = m_project;
                    if (m_module != null)
                        dataContext.SelectedModule = m_module;
                    if (m_modules != null)
                        dataContext.Modules = m_modules;
                    if (m_scenario != null)
                        dataContext.Scenario = m_scenario;
                }
                // store the view model
                m_treeGrid = dataContext;

                // set up the events for updating
                m_treeGrid.Updating += new RestorePointControlDataContext.UpdateEventHandler(TreeGrid_Updating);
                m_treeGrid.Updated += new RestorePointControlDataContext.UpdateEventHandler(TreeGrid_Updated);

                m_loaded = true;
            }
        }
        
        /// <summary>
        /// Raised by the view model when a rebuild finishes; the UI work is marshalled to the
        /// dispatcher because the event can come from a worker thread.
        /// </summary>
        private void TreeGrid_Updated(object sender, RestorePointControlDataContext.UpdateAction action)
        {
            if (!m_ignoreUpdates)
            {
                // update the ui
                Application.Current.Dispatcher.Invoke(
                    (Action)(() =>
                    {
                        this.UpdateTreeItemWidths();
                        m_updating = false;

                        // restore the cursor if required
                        if (m_mouseOver)
                            Mouse.OverrideCursor = null;
                    }));

                if (action == RestorePointControlDataContext.UpdateAction.Update)
                    m_updating = false;
            }
        }

        /// <summary>
        /// Raised by the view model before a rebuild starts, and mirrors TreeGrid_Updated.
        /// </summary>
        private void TreeGrid_Updating(object sender, RestorePointControlDataContext.UpdateAction action)
        {
            if (!m_ignoreUpdates)
            {
                // flag the update if it is not a new build
                if (action == RestorePointControlDataContext.UpdateAction.Update)
                    m_updating = true;

                // update the ui
                Application.Current.Dispatcher.Invoke(
                    (Action)(() =>
                    {
                        // Set on the UI thread for every action, including a new build.
                        m_updating = true;

                        // set the cursor to wait if required
                        if (m_mouseOver)
                            Mouse.OverrideCursor = Cursors.Wait;
                    }));
            }
        }
        
        /// <summary>
        /// Sizes the first column to the widest name plus its indentation: a 120-pixel name at
        /// level 2 gives 120 + 2 * 8 = 136, and the column becomes 136 + 2 + 28 = 166.
        /// </summary>
        private void UpdateTreeItemWidths()
        {
            // measure the text size of the name plus the indentation required
            Typeface typeface = new Typeface(listView.FontFamily, listView.FontStyle,
                                             listView.FontWeight, listView.FontStretch);

            double maxWidth = 0;

            try
            {
                foreach (RestorePointTreeDataGridRow item in m_treeGrid.RestorePointTree)
                {
                    FormattedText formattedText = new FormattedText(item.Name,
                        System.Globalization.CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        typeface,
                        listView.FontSize,
                        listView.Foreground);
                    double width = formattedText.Width + (item.Level * 8);

                    if (maxWidth < width)
                        maxWidth = width;
                }
            }
            catch { }

            // update the column width
            (listView.View as GridView).Columns[0].Width = maxWidth + 2 + 28;
            (listView.View as GridView).Columns[1].Width = 100;
            (listView.View as GridView).Columns[1].Width = Double.NaN;
        }

        private void dataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // E or the keypad plus key expands the whole subtree of the selected row; C or keypad
            // minus collapses it.
            if (e.Key == Key.E || e.Key == Key.Add)
            {
                this.Expand(SelectedRow, true);
                e.Handled = true;
            }
            else if (e.Key == Key.C || e.Key == Key.Subtract)
            {
                this.Collapse(SelectedRow);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The wait cursor is shown only while the mouse is over the list and an update is running.
        /// </summary>
        private void dataGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            m_mouseOver = true;
            if (m_updating)
                Mouse.OverrideCursor = Cursors.Wait;
        }

        private void dataGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            m_mouseOver = false;
            if (m_updating)
                Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Called when virtualization cleans up a container, so the recycled item re-evaluates its
        /// ItemsSource rather than keeping the value from its old row.
        /// </summary>
        private void listView_CleanUpVirtualizedItem(object sender, CleanUpVirtualizedItemEventArgs e)
        {
            ListViewItem listViewItem = e.UIElement as ListViewItem;
            if (listViewItem != null)
            {
                listViewItem.InvalidateProperty(ItemsControl.ItemsSourceProperty);
            }
        }

        /// <summary>
        /// Handles the expander toggle of a row; a null IsChecked state does nothing.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton cb = e.Source as ToggleButton;
            RestorePointTreeDataGridRow row = cb.DataContext as RestorePointTreeDataGridRow;

            if (cb.IsChecked == true)
            {
                // expand by 1 level
                m_treeGrid.ExpandTree(row, false);

                // try to make the children of this row visible
                if (row.Children.Count > 0)
                {
                    // Scrolls up to the first 11 children into view, from the last one back to the
                    // first, so the first child ends up visible. With 4 children, i runs 3, 2, 1,
                    // 0.
                    for (int i = Math.Min(10, row.Children.Count - 1); i >= 0; --i)
                        listView.ScrollIntoView(row.Children[i]);
                }

                ScrollViewer sv = FindScrollViewer(listView);
                if (sv != null)
                {
                    // calculate where this row should be
                    RestorePointTreeMarginConverter converter = new RestorePointTreeMarginConverter();
                    // Uses the same converter that indents the row to work out its left margin, so
                    // the horizontal scroll lines up with the row's indentation.
                    Thickness thickness = (Thickness)converter.Convert(row.Level, null, null, null);

                    // scroll into view
                    sv.ScrollToHorizontalOffset(thickness.Left);
                }
            }
            else if (cb.IsChecked == false)
            {
                // collapse
                m_treeGrid.CollapseTree(row);
            }
        }

        /// <summary>
        /// Runs on a worker thread started by Add_MouseDown and receives a
        /// CreateRestorePointObject. The restore point is created in the current scenario, filled
        /// by the module or by the module manager, and then saved.
        /// </summary>
        private void CreateRestorePoint(object rpObj)
        {
            try
            {
                ChromatixMain main = ChromatixMain.Instance;

                CreateRestorePointObject info = rpObj as CreateRestorePointObject;
                ParameterConfig.SelectorGroup pipeline = ParameterConfig.SelectorGroup.None;
                // Only ISP block modules carry a pipeline; every other module, and a null module,
                // uses None.
                if (info.Module is IISPBlockModule)
                    pipeline = (info.Module as IISPBlockModule).Pipeline;

                RalnoZa.ValueStore valueStore = main.Project.CreateRestorePoint(main.Project.CurrentProjectScenario,
                    pipeline, info.Module, info.Name, this.Host);

                // send to moduleManager or chromatix Module
                if (info.Module != null)
                {
                    // Blocks this worker thread until the module signals the event, so the value
                    // store is not saved before the module has finished writing to it.
                    var cb = new ManualResetEvent(false);
                    info.Module.RestorePoint(valueStore, true, cb);
                    cb.WaitOne();
                }
                else
                    ModuleManager.Instance.SendRestorePoint(valueStore, true);

                // save the value store
                valueStore.Save();

                // call back to the main thread
                this.Host.UpdateProgress("Create Restore Point completed successfully", IProgressMessageType.None);
                // The rows are rebuilt so the new restore point appears; the UI refresh comes
                // through the Updating and Updated events.
                m_treeGrid.BuildRows();
            }
            catch (Exception e)
            {
                // Any failure is reported through the host's progress message instead of being
                // thrown, since nothing would catch it on this thread.
                this.Host.UpdateProgress("Failed to create Restore Point: Error: " + e.Message, IProgressMessageType.None);
            }

            // The UI was locked by Add_MouseDown before this thread started; it is released here
            // whether the creation succeeded or failed.
            this.Host.UILocked = false;
        }

        /// <summary>
        /// The add icon of a row opens a dialog with a default name made from the row's type, for
        /// example "ISP Restore Point" for type "ISP".
        /// </summary>
        private void Add_MouseDown(object sender, MouseButtonEventArgs e)
        {
            RestorePointTreeDataGridRow row = (e.Source as Image).DataContext as RestorePointTreeDataGridRow;
            string module = row.Type;

            RestorePointCreate createRestorePoint = new RestorePointCreate(module + " Restore Point", module);
            createRestorePoint.Owner = this.Host as Window;
            createRestorePoint.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            if (createRestorePoint.ShowDialog() == true)
            {
                Thread t = new Thread(CreateRestorePoint);
                // The UI is locked before the thread starts, so the lock is in place before any
                // creation work runs.
                this.Host.UILocked = true;
                t.Start(new CreateRestorePointObject(createRestorePoint.RestorePointName, row.Module));
            }
        }

        /// <summary>
        /// Asks for confirmation and then deletes the restore point behind the row; on success the
        /// rows are rebuilt, and on failure the error text from the project is shown.
        /// </summary>
        private void Delete(RestorePointTreeDataGridRow row)
        {
            if (row != null)
            {
                // confirm they actually want to perform this delete
                string msg = "Are you sure you want to delete the restore point?:";
                msg += "\n" + row.Name + " - " + row.Date;
                MessageResultType result = RalnoZa.Message.Show(msg,
                    "Delete Restore Point",
                    MessageButtonTypes.OkCancel,
                    MessageType.Warning);

                if (result == MessageResultType.Ok)
                {
                    // delete the restore point
                    string error = "";
                    if (m_project.DeleteRestorePoint(row.Object as RalnoZa.ValueStoreInfo, out error))
                        m_treeGrid.BuildRows();
                    else
                        RalnoZa.Message.Show("Failed to delete restore point: " + row.Name + "\nError: " + error);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread started by Restore_MouseDown and receives a ValueStoreInfo.
        /// </summary>
        private void LoadRestorePoint(object rpInfo)
        {
            ValueStoreInfo info = rpInfo as ValueStoreInfo;

            try
            {
                ChromatixMain main = ChromatixMain.Instance;
                RalnoZa.ValueStore vs = main.Project.LoadRestorePoint(info.FileName,
                    main.Project.CurrentProjectScenario, this.Host);

                // Is this a global or algo restore point?
                if (vs != null)
                {
                    // A global restore point is sent to the module manager; any other one goes to
                    // the module that matches its name and pipeline.
                    if (info.IsGlobal)
                        ModuleManager.Instance.SendRestorePoint(vs, false);
                    else
                    {
                        ParameterConfig.SelectorGroup sg = ParameterConfig.SelectorGroup.None;
                        // If the pipeline string does not parse, Enum.TryParse leaves sg at the
                        // enum's default value.
                        Enum.TryParse<ParameterConfig.SelectorGroup>(info.Pipeline, out sg);

                        IChromatixModule module = ModuleManager.Instance.FindModule(info.Module, sg);
                        // If no module matches, nothing is applied, but success is still reported.
                        if (module != null)
                        {
                            // Waits until the module signals that it has applied the values, so
                            // the UI is only unlocked afterwards.
                            var cb = new ManualResetEvent(false);
                            module.RestorePoint(vs, false, cb);
                            cb.WaitOne();
                        }
                    }

                    this.Host.UpdateProgress("Load Restore Point completed successfully", IProgressMessageType.None);
                }
                else
                    this.Host.UpdateProgress("Failed to load Restore Point", IProgressMessageType.None);
            }
            catch (Exception e)
            {
                this.Host.UpdateProgress("Failed to load Restore Point: Error: " + e.Message, IProgressMessageType.None);
            }

            // Released after both success and failure, matching the lock taken in
            // Restore_MouseDown.
            this.Host.UILocked = false;
        }

        private void Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            RestorePointTreeDataGridRow row = (e.Source as Image).DataContext as RestorePointTreeDataGridRow;
            Delete(row);
        }

        private void Restore_MouseDown(object sender, MouseButtonEventArgs e)
        {
            RestorePointTreeDataGridRow row = (e.Source as Image).DataContext as RestorePointTreeDataGridRow;
            ValueStoreInfo info = row.Object as ValueStoreInfo;

            if (RalnoZa.Message.Show("Load Restore Point:\n'" + info.Name + "' created: " + info.Date.ToString() +
                    "\nAll current changes will be lost.",
                    "Load Restore Point", MessageButtonTypes.OkCancel, MessageType.Warning) == MessageResultType.Ok)
            {
                // The load runs off the UI thread because the wait on the module's event blocks
                // it.
                Thread t = new Thread(LoadRestorePoint);
                this.Host.UILocked = true;
                t.Start(info);
            }
        }

        private void ManageEntries_Click(object sender, RoutedEventArgs e)
        {
            // The management call returns before the rows are rebuilt, so any changes it made are
            // shown at once.
            m_project.ManageRestorePoints();
            m_treeGrid.BuildRows();
        }

        private void DeleteEntries_Checked(object sender, RoutedEventArgs e)
        {
            // Goes through the AllowDelete property, so the value is cached and also forwarded
            // once the view model exists.
            this.AllowDelete = (AllowDeleteCheckbox.IsChecked == true);
        }

        #endregion

        /// <summary>
        /// Bundles the name and module into the single object argument that a parameterized thread
        /// start accepts.
        /// </summary>
        class CreateRestorePointObject
        {
            public string Name;
            public IChromatixModule Module;

            public CreateRestorePointObject(string name, IChromatixModule module)
            {
                Name = name;
                Module = module;
            }
        }
    }
}
