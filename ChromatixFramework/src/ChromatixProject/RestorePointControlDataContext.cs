/*
 * Presents a flat, read-only list of restore point rows to a WPF control, with one "Global" group
 * row and one group row per module, each followed by its restore points. Setting Project,
 * Scenario, Modules, SelectedModule or AllowDelete rebuilds every row on a background worker. That
 * worker swaps the finished list into m_rows in one assignment. After each rebuild, expand or
 * collapse, the visible rows are copied into m_tree and a Reset collection change is raised on the
 * UI dispatcher, bracketed by Updating and Updated events. Expanding and collapsing only change
 * row flags and never rebuild rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Restore Point Data Context for RestorePointControl.  This is a custom list bound to the control.  /// It makes the lazy assumption that all items in the hierarchy are expanded from the top.  The tree can be collapsed.  Children cannot be manually collapsed, etc.
    /// </summary>
    internal class RestorePointControlDataContext : IList, System.Collections.Specialized.INotifyCollectionChanged
    {
        /// <summary>
        /// Updated rows are placed in this list
        /// </summary>
        private List<RestorePointTreeDataGridRow> m_rows;
        /// <summary>
        /// Background worker for processing expansion of the tree
        /// </summary>
        private BackgroundWorker m_expander;
        /// <summary>
        /// Background worker for updating the stream of rows on project save/load/close
        /// </summary>
        private BackgroundWorker m_updater;
        /// <summary>
        /// When a project is loaded and saved quickly the updater will run twice (possibly having false values for the edit controls)
        /// This is a rudimentary way to handle that.  We aren't building the entire tree on each refresh.  the tree is built when the
        /// the restore point control is shown and we update the hierarchy.  But we also update on project load/save
        /// </summary>
        private bool m_updaterRestart;
        /// <summary>
        /// True if we allow deleting the items
        /// </summary>
        private bool m_allowDelete;
        /// <summary>
        /// The Project we are hosting
        /// </summary>
        private Project m_project;
        /// <summary>
        /// Current Active Module
        /// </summary>
        private IChromatixModule m_module;
        /// <summary>
        /// List of Modules (limits the displayed restore points)
        /// </summary>
        private IChromatixModule[] m_modules;
        /// <summary>
        /// Scenario to filter by
        /// </summary>
        private ProjectScenario m_scenario;

        /// <summary>
        /// Visible subset of m_rows, in the same order; Count, the indexer and the enumerator
        /// expose only this list to the bound control.
        /// </summary>
        private List<RestorePointTreeDataGridRow> m_tree;

        /// <summary>
        /// Item Count in the collection.  Only show 100 rows to prevent lag in row initialization
        /// </summary>
        private const int PAGE_SIZE = 100;

        private const int TIMEOUT = 30;


        /// <summary>
        /// Both workers are created once and reused, so each worker's IsBusy is what keeps its runs
        /// from overlapping.
        /// </summary>
        public RestorePointControlDataContext() : base()
        {
            m_rows = new List<RestorePointTreeDataGridRow>();
            m_tree = new List<RestorePointTreeDataGridRow>();
            m_expander = new BackgroundWorker();
            m_expander.DoWork += Expander_DoWork;
            m_expander.RunWorkerCompleted += Expander_RunWorkerCompleted;
            m_updater = new BackgroundWorker();
            m_updater.DoWork += Updater_DoWork;
            m_updater.RunWorkerCompleted += Updater_RunWorkerCompleted;
            m_updaterRestart = false;
        }

        /// <summary>
        /// Project Management
        /// </summary>
        public bool AllowDelete
        {
            get
            {
                return m_allowDelete;
            }

            // Each of these setters stores the value and then calls BuildRows, so changes made
            // while a build is running are folded into one follow-up build.
            set
            {
                m_allowDelete = value;
                BuildRows();
            }
        }

        public Project Project
        {
            get
            {
                return m_project;
            }

            set
            {
                m_project = value;
                BuildRows();
            }
        }

        public IChromatixModule SelectedModule
        {
            get
            {
                return m_module;
            }

            set
            {
                m_module = value;
                BuildRows();
            }
        }

        public IChromatixModule[] Modules
        {
            get
            {
                return m_modules;
            }

            set
            {
                m_modules = value;
                BuildRows();
            }
        }

        public ProjectScenario Scenario
        {
            get
            {
                return m_scenario;
            }

            set
            {
                m_scenario = value;
                BuildRows();
            }
        }

        /// <summary>
        /// Event for updatable control to bind to the row data context of a tree.  Each time this method is invoked an event is raised being aware of the updated commands.  The control can then interact with the background worker thread and separately request the UI updates on this thread when the background thread returns.  This is not optimal wiring for a control but this singleton object pattern is to avoid creation of the data context across many threads when it's only displayed from one location.
        /// </summary>
        public delegate void UpdateEventHandler(object sender, UpdateAction action);
        /// <summary>
        /// Updating events indicate that a background thread is running and opreations could be deallocated at any time.  Please wait until an Updated event has been raised for normal operation.
        /// </summary>
        public event UpdateEventHandler Updating;
        /// <summary>
        /// Updated event that the control should respond to a cause a refresh of the update.
        /// </summary>
        public event UpdateEventHandler Updated;
        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

        public enum UpdateAction { Expand, Collapse, Update };


        #region IList methods
        /// <summary>
        /// The control sees a read-only list: each mutating member throws, Contains always answers
        /// false and IndexOf always answers -1, so lookups by item never find a row.
        /// </summary>
        bool IList.IsReadOnly
        {
            get
            {
                return true;
            }
        }

        bool IList.IsFixedSize
        {
            get
            {
                return false;
            }
        }

        private int Count => RestorePointTree.Count;

        int ICollection.Count => RestorePointTree.Count;

        object ICollection.SyncRoot
        {
            get
            {
                return this;
            }
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Indexes the visible rows in m_tree, so valid indexes run from 0 to Count - 1, not over
        /// every built row.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return RestorePointTree[index];
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        private RestorePointTreeDataGridRow this[int index]
        {
            get
            {
                return RestorePointTree[index];
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public IList<RestorePointTreeDataGridRow> RestorePointTree
        {
            get { return m_tree; }
        }

        int IList.Add(object value)
        {
            throw new NotSupportedException();
        }

        bool IList.Contains(object value)
        {
            return false;
        }

        void IList.Clear()
        {
            throw new NotSupportedException();
        }

        int IList.IndexOf(object value)
        {
            return -1;
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        void IList.Remove(object value)
        {
            throw new NotSupportedException();
        }

        void IList.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Enumerates through the private indexer by position, so it yields exactly the visible
        /// rows.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// Rebuilds m_tree from the current m_rows, keeping only rows whose IsVisible is true, in
        /// order. A module row with three collapsed children contributes one entry. The Reset is
        /// raised through Dispatcher.Invoke, so handlers run on the UI thread and this call waits
        /// for them.
        /// </summary>
        protected virtual void OnPropertyChanged(String prop)
        {
            m_tree.Clear();
            if (m_rows != null)
            {
                foreach (RestorePointTreeDataGridRow row in m_rows)
                {
                    if (row.IsVisible)
                        m_tree.Add(row);
                }
            }
            Application.Current.Dispatcher.Invoke(() => {
                if (CollectionChanged != null)
                    CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            });
        }

        protected virtual void OnUpdating(UpdateAction action)
        {
            if (Updating != null)
                Updating(this, action);
        }

        protected virtual void OnUpdated(UpdateAction action)
        {
            if (Updated != null)
                Updated(this, action);
        }

        #endregion

        /// <summary>
        /// Counts every built row, visible or not, and is 0 before the first build finishes.
        /// </summary>
        public int RowCount
        {
            get
            {
                if (m_rows == null)
                    return 0;
                return m_rows.Count;
            }
        }

        /// <summary>
        /// Does nothing for a null row or a row whose IsChecked is null. Only a row that got
        /// children during the build has a non-null IsChecked, so leaf rows and empty groups never
        /// expand.
        /// </summary>
        public void ExpandTree(RestorePointTreeDataGridRow row, Boolean recursive = false)
        {
            if (row != null)
            {
                if (row.IsChecked != null)
                {
                    if (recursive)
                    {
                        // This part can be lengthy. We don't want to run on the main thread
                        if (m_expander.IsBusy)
                            return;
                        // A recursive request made while the expander is busy is dropped, not
                        // queued. Otherwise the subtree is expanded on the worker, and
                        // Expander_RunWorkerCompleted refreshes the list and raises Updated.
                        OnUpdating(UpdateAction.Expand);
                        m_expander.RunWorkerAsync(row);
                    }
                    else
                    {
                        // A one-level expand runs synchronously and refreshes at once; an already
                        // expanded row raises no events.
                        if (!row.IsExpanded)
                        {
                            OnUpdating(UpdateAction.Expand);
                            ExpandTreeInternal(row, recursive);
                            OnPropertyChanged("RestorePointTree");
                            OnUpdated(UpdateAction.Expand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the row expanded and checked and shows its direct children. With recursive set, it
        /// then descends into every child, including ones already expanded, so a partly expanded
        /// subtree ends fully expanded. The IsChecked assignment only takes effect when the row's
        /// value is already non-null.
        /// </summary>
        private void ExpandTreeInternal(RestorePointTreeDataGridRow row, Boolean recursive = false)
        {
            if (!row.IsExpanded)
            {
                row.IsExpanded = true;
                row.IsChecked = true;
                foreach (RestorePointTreeDataGridRow child in row.Children)
                {
                    child.IsVisible = true;
                }
            }
            if (recursive)
            {
                foreach (RestorePointTreeDataGridRow child in row.Children)
                {
                    ExpandTreeInternal(child, recursive);
                }
            }
        }

        /// <summary>
        /// Collapses only an expanded row with a non-null IsChecked, synchronously, with Collapse
        /// events around the refresh.
        /// </summary>
        public void CollapseTree(RestorePointTreeDataGridRow obj)
        {
            if (obj.IsExpanded)
            {
                if (obj.IsChecked != null)
                {
                    OnUpdating(UpdateAction.Collapse);
                    CollapseTreeInternal(obj);
                    OnPropertyChanged("RestorePointTree");
                    OnUpdated(UpdateAction.Collapse);
                }
            }
        }

        /// <summary>
        /// Works depth first: each expanded child is collapsed before it is hidden, so every
        /// descendant ends hidden and unexpanded. A later one-level expand therefore shows only the
        /// direct children again.
        /// </summary>
        private void CollapseTreeInternal(RestorePointTreeDataGridRow obj)
        {
            if (obj.IsExpanded)
            {
                foreach (RestorePointTreeDataGridRow child in obj.Children)
                {
                    if (child.IsExpanded)
                        CollapseTreeInternal(child);
                    child.IsVisible = false;
                }
                obj.IsExpanded = false;
                obj.IsChecked = false;
            }
        }

        /// <summary>
        /// Walks up first so ancestors are shown from the top down. It then expands the parent one
        /// level, which sets IsVisible on all of the parent's children, this row included. A null
        /// row or a row that is already visible does nothing.
        /// </summary>
        public void MakeVisible(RestorePointTreeDataGridRow obj)
        {
            if (obj != null)
            {
                if (!obj.IsVisible)
                {
                    MakeVisible(obj.Parent);
                    ExpandTree(obj.Parent);
                    OnPropertyChanged("RestorePointTree");
                }
            }
        }

        /// <summary>
        /// Matches by reference on the row's Object, which is the ValueStoreInfo for restore point
        /// rows and null for group rows. It searches all rows, not just visible ones.
        /// </summary>
        public RestorePointTreeDataGridRow Find(object obj)
        {
            return m_rows.Find(x => x.Object == obj);
        }

        /// <summary>
        /// Builds into a local list and assigns m_rows only at the end, so readers keep the
        /// previous rows while the build runs. Without a project or a scenario the result is empty.
        /// A group row is added when it has restore points, or always when AllowDelete is false. So
        /// in delete mode empty groups are left out, while otherwise they stay and can carry the
        /// add action.
        /// </summary>
        private void BuildRowsInternal()
        {
            List<RestorePointTreeDataGridRow> rows = new List<RestorePointTreeDataGridRow>();
            if (m_project != null && m_scenario != null)
            {
                ValueStoreInfo[] info = m_project.GetRestorePointInfo(m_scenario.FullName, null);
                if (info.Length != 0 || !AllowDelete)
                {
                    RestorePointTreeDataGridRow parent = AddModule(ref rows, null, m_allowDelete);
                    foreach (ValueStoreInfo restorePoint in info)
                        AddRestorePoint(ref rows, restorePoint, m_allowDelete, parent);
                }
                if (m_modules != null)
                {
                    foreach (IChromatixModule module in m_modules)
                    {
                        // In delete mode every module in Modules is listed; otherwise only the one
                        // that is the selected module by reference.
                        if (module == m_module || m_allowDelete)
                        {
                            info = m_project.GetRestorePointInfo(m_scenario.FullName, module);
                            if (info.Length != 0 || !AllowDelete)
                            {
                                RestorePointTreeDataGridRow parent = AddModule(ref rows, module, m_allowDelete);
                                if (!AllowDelete || info.Length != 0)
                                {
                                    foreach (ValueStoreInfo restorePoint in info)
                                        AddRestorePoint(ref rows, restorePoint, m_allowDelete, parent);
                                }
                            }
                        }
                    }
                }
            }
            m_rows = rows;
        }

        /// <summary>
        /// Names the group row. A null module gives "Global". An IISPBlockModule whose Pipeline is
        /// not BPS gives the pipeline and display name joined by " - ", prefixed with ScenarioName
        /// and " - " only when the module has one and the current scenario has a sibling. Any other
        /// module gives its DisplayName. The row is appended and returned so restore points can
        /// hang under it.
        /// </summary>
        private RestorePointTreeDataGridRow AddModule(ref List<RestorePointTreeDataGridRow> rows, IChromatixModule module, bool manage)
        {
            string moduleName = "Global";
            if (module != null)
            {
                if (module  is IISPBlockModule && (module as IISPBlockModule).Pipeline != ParameterConfig.SelectorGroup.BPS)
                {
                    moduleName = "";
                    if (module.ScenarioName != null && m_project.GetScenarioSibling(m_scenario) != null)
                    {
                        moduleName = module.ScenarioName + " - ";
                    }
                    moduleName = moduleName + (module as IISPBlockModule).Pipeline.ToString() + " - " + module.DisplayName;
                }
                else
                    moduleName = module.DisplayName;
            }
            RestorePointTreeDataGridRow row = new RestorePointTreeDataGridRow(moduleName, module, manage);
            rows.Add(row);
            return row;
        }

        /// <summary>
        /// The row constructor sets parentRow as Parent, which marks the parent checked and
        /// expanded. The row also goes into the parent's Children so expand and collapse can reach
        /// it.
        /// </summary>
        private void AddRestorePoint(ref List<RestorePointTreeDataGridRow> rows, ValueStoreInfo restorePoint, bool manage, RestorePointTreeDataGridRow parentRow)
        {
            RestorePointTreeDataGridRow row = new RestorePointTreeDataGridRow(restorePoint, manage, parentRow);
            rows.Add(row);
            if (parentRow != null)
                parentRow.Children.Add(row);
        }

        /// <summary>
        /// Updates the rows for restore points.  Each time save/load/close happens this method will update.
        /// </summary>
        public void BuildRows()
        {
            // A call during a running build only sets the restart flag. Updater_RunWorkerCompleted
            // then calls back here, so a burst of changes yields one more build that reads the
            // latest values rather than one build per change.
            if (m_updater.IsBusy)
            {
                m_updaterRestart = true;
            }
            if (!m_updater.IsBusy)
            {
                m_updaterRestart = false;
                m_updater.RunWorkerAsync();
            }
        }

        private void Updater_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so Updating handlers for Update are called off the UI
            // thread.
            OnUpdating(UpdateAction.Update);
            BuildRowsInternal();
        }

        private void Updater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a build: refreshes the visible list, raises Updated, then starts one more
            // build if any request came in meanwhile.
            OnPropertyChanged("RestorePointTree");
            OnUpdated(UpdateAction.Update);
            if (m_updaterRestart)
                BuildRows();

        }
        private void Expander_DoWork(object sender, DoWorkEventArgs e)
        {
            RestorePointTreeDataGridRow row = e.Argument as RestorePointTreeDataGridRow;
            ExpandTreeInternal(row, true);
        }

        private void Expander_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPropertyChanged("RestorePointTree");
            OnUpdated(UpdateAction.Expand);
        }

        private void RestorePoint_ArrayCountChanged(object sender, ValueStoreInfo parameter, int index, bool add)
        {
            BuildRows();
        }
        /// <summary>
        /// Position starts at -1 so the first MoveNext lands on index 0. It reads through the
        /// context on every access, so a refresh during enumeration changes what it returns.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            RestorePointControlDataContext m_enumerable;
            Int32 m_position;

            public Enumerator(RestorePointControlDataContext enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public Object Current
            {
                get
                {
                    return m_enumerable[m_position];
                }
            }

            public Boolean MoveNext()
            {
                m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position = -1;
            }
        }
    }

    /// <summary>
    /// One entry of the tree: either a group row built from a name and a module, with Object null,
    /// or a restore point row whose Object is a ValueStoreInfo. Level, IsVisible, IsExpanded and
    /// IsChecked hold the state that the data context changes.
    /// </summary>
    public class RestorePointTreeDataGridRow
    {

        bool m_isExpanded;
        /// <summary>
        /// Starts null, and null marks a row without children that cannot be expanded or collapsed.
        /// Only a child's Parent setter turns it from null to true; after that IsChecked can toggle
        /// it.
        /// </summary>
        bool? m_isChecked;
        RestorePointTreeDataGridRow m_parent;
        string m_name;

        public RestorePointTreeDataGridRow(ValueStoreInfo restorePoint, bool allowDelete, RestorePointTreeDataGridRow parent)
        {
            Object = restorePoint;
            AllowDelete = allowDelete;
            Children = new List<RestorePointTreeDataGridRow>();
            m_isChecked = null;
            m_isExpanded = false;
            Parent = parent;
            Module = null;
            m_name = null;
            // Set last, this overrides the false that the Parent setter gives child rows, so every
            // row starts visible and, with parents marked expanded, the tree starts fully
            // expanded.
            IsVisible = true;
        }

        public RestorePointTreeDataGridRow(string name, IChromatixModule module, bool allowDelete)
        {
            Object = null;
            AllowDelete = allowDelete;
            Children = new List<RestorePointTreeDataGridRow>();
            m_isChecked = null;
            m_isExpanded = false;
            Parent = null;
            Module = module;
            m_name = name;
            IsVisible = true;
        }

        /// <summary>
        /// Restore point rows take ValueStoreInfo.Name on first read and cache it in m_name.
        /// </summary>
        public string Name
        {
            get
            {
                if (m_name == null)
                {
                    if (Object != null && Object is ValueStoreInfo)
                    {
                        ValueStoreInfo restorePoint = Object as ValueStoreInfo;
                        m_name = restorePoint.Name;
                    }
                }

                return m_name;
            }

            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Restore point rows report the ValueStoreInfo's Module. Group rows report m_name, the
        /// same field Name uses, and this setter writes that field as well.
        /// </summary>
        public string Type
        {
            get
            {
                string type = m_name;
                if (Object is ValueStoreInfo)
                {
                    if (Object != null && Object is ValueStoreInfo)
                    {
                        type = (Object as ValueStoreInfo).Module;
                    }
                }

                return type;
            }

            set
            {
                m_name = value;
            }
        }

        public IChromatixModule Module
        {
            get;
            set;
        }

        /// <summary>
        /// Builds month/day/year hour:minute, each part zero padded to two digits, with the year
        /// reduced by 2000 to two digits; group rows get an empty string.
        /// </summary>
        public string Date
        {
            get
            {
                string date = "";
                if (Object != null && Object is ValueStoreInfo)
                {
                    ValueStoreInfo restorePoint = Object as ValueStoreInfo;
                    date = restorePoint.Date.Month.ToString("00") + "/" + restorePoint.Date.Day.ToString("00") + "/" + (restorePoint.Date.Year - 2000).ToString("00") + " " +
                        restorePoint.Date.Hour.ToString("00") + ":" + restorePoint.Date.Minute.ToString("00");
                }

                return date;
            }
        }

        public bool AllowDelete
        {
            get;
            set;
        }

        /// <summary>
        /// The actual object this row represents
        /// </summary>
        public object Object
        {
            get;
            set;
        }

        public bool IsExpanded
        {
            get
            {
                return m_isExpanded;
            }

            set
            {
                m_isExpanded = value;
            }
        }

        /// <summary>
        /// Ignores writes while the value is null, so a row without children stays null whatever
        /// expand or collapse assigns.
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                return m_isChecked;
            }

            set
            {
                if (m_isChecked != null)
                {
                    m_isChecked = value;
                }
            }
        }

        public RestorePointTreeDataGridRow Parent
        {
            get
            {
                return m_parent;
            }

            // Sets Level one deeper than the parent, or 0 without one, so group rows are level 0
            // and restore points level 1. It writes the parent's fields directly to get past the
            // IsChecked null guard, turning the parent into a checked, expanded row.
            private set
            {
                m_parent = value;
                IsVisible = (value == null);
                if (m_parent != null)
                {
                    Level = m_parent.Level + 1;
                }
                else
                {
                    Level = 0;
                }
                if (value != null)
                {
                    value.m_isChecked = true;
                }
                if (value != null)
                {
                    value.m_isExpanded = true;
                }
            }
        }

        public int Level
        {
            get;
            set;
        }

        public bool IsVisible
        {
            get;
            set;
        }
        public List<RestorePointTreeDataGridRow> Children { get; private set; }
    }
}
