using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Media;
using System.Windows;

namespace RalnoZa
{
    // A class that exposes a list of parameters for the datagrid - it is exposed as a list of rows (class ParameterTreeDataGridRow)
    // This list is built from a flattening of the ParameterScenario tree and the parameters selected
    // there are various properites on this context that drive the construction of the list of parameters exposed
    internal class ParameterTreeDataGridDataContext : IList, INotifyCollectionChanged
    {
        // The different types of action, these are passed to the events, namely updating and updated - these 
        // events are owned by the view model, so it is mostly a means for it to know when something is going on
        // with the data context, say updating with an update action, this could enable a throbber or the use of 
        // a busy indicator
        public enum UpdateAction
        {
            Expand, Collapse, Update
        };

        // Generic event handler definition for the two data context events, update and updated
        public delegate void UpdateEventHandler(object sender, UpdateAction action);

        // Some private members
        private ParameterScenario m_parameterScenario;
        private ParameterSet m_parameterSet;
        private Parameter[] m_parameters;
        private List<ParameterTreeDataGridRow> m_rows; // The list of parameters flattened from tree to a simple list
        private ParameterData.TuningLevel m_tuningLevelFilter;
        private BackgroundWorker m_expander; // The background worker thread that expands all the nodes
        private BackgroundWorker m_updater;  // The background worker thread that updates the parameter flattening
        private bool m_updaterRestart;

        // Flags defining what the parametger flattening should show
        private bool m_showTypes;
        private bool m_showScenarioTree;
        private bool m_showScenarioSets;
        private bool m_showAllModules;
        private bool m_showLoadedOnly;

        // The list of visible rows, exposed through the ParameterTree property for binding to the
        // data grid of the control
        private List<ParameterTreeDataGridRow> m_parameterTree;
        /// <summary>
        /// Each change to the filters or the source rebuilds all rows in the background, then
        /// m_parameterTree is rebuilt from the visible rows.
        /// </summary>
        private const int PAGE_SIZE = 100;
        private const int TIMEOUT = 30;

        // Events owned by the view model
        public event UpdateEventHandler Updating;
        public event UpdateEventHandler Updated;

        // Implements INotifyCollectionChanged, raised with a reset whenever the list of visible rows is rebuilt
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        // Constructor, very straight forward just creates and initalizes some members and sets up the background
        //  threading
        public ParameterTreeDataGridDataContext()
        {
            m_rows = new List<ParameterTreeDataGridRow>();
            m_tuningLevelFilter = ParameterData.TuningLevel.NeverTune;
            m_parameterTree = new List<ParameterTreeDataGridRow>();

            m_expander = new BackgroundWorker();
            m_expander.DoWork += Expander_DoWork;
            m_expander.RunWorkerCompleted += Expander_RunWorkerCompleted;

            m_updater = new BackgroundWorker();
            m_updater.DoWork += ArrayCountChanged_DoWork;
            m_updater.RunWorkerCompleted += ArrayCountChanged_RunWorkerCompleted;
            m_updaterRestart = false;
        }

        // IList explicit implementation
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

        int ICollection.Count
        {
            get
            {
                return ParameterTree.Count;
            }
        }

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

        // The number of rows, simple count on the collection
        private int Count
        {
            get
            {
                return ParameterTree.Count;
            }
        }

        // IList explicit index implementation
        object IList.this[int index]
        {
            get
            {
                return ParameterTree[index];
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        // The indexer for the class instance, implements a way to access the rows for fetches and assignments
        private ParameterTreeDataGridRow this[int index]
        {
            get
            {
                return ParameterTree[index];
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        // Public IList property that exposes the list of visible rows to the binding
        public IList<ParameterTreeDataGridRow> ParameterTree
        {
            get
            {
                return m_parameterTree;
            }
        }

        // Method that rebuilds the list of flattened parameters based on the source tree and the selection
        // fitlers set by the user
        protected virtual void OnPropertyChanged(string prop)
        {            
            // This runs on the thread that calls it, which can be the UI thread or the thread that
            // completes a background job. Only the Reset event is marshalled to the dispatcher, so
            // the list is cleared before the grid hears about it.
            m_parameterTree.Clear();

            // Build the filtered parameter list
            if (m_rows != null)
            {
                foreach (var row in m_rows)
                {
                    if (row.IsVisible)
                    {
                        m_parameterTree.Add(row);
                    }
                }
            }
            // Syncronize the main dispatcher thread with the background worker
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // Generate an event told the view model via any observers of this datacontext
                // that a reset of the items in the collection will occur
                if (CollectionChanged != null)
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }                
            });
        }

        // Method that deals with updating the view model when an action is being performed, 
        // routing it to the view model via the event
        protected virtual void OnUpdating(UpdateAction action)
        {
            if (Updating != null)
            {
                Updating(this, action);
            }
        }

        // Method that deals with updating the view model when an action has finished being performed, 
        // routing it to the view model via the event
        protected virtual void OnUpdated(UpdateAction action)
        {
            if (Updated != null)
            {
                Updated(this, action);
            }
        }

        // The properties the control that owns this datacontext will bind to, we are more explicit here
        // since when it updates on the scenario or set, those are different objects and we have to 
        // process updating, update the source object and then update ourselves, where the other properties are
        // just local to the control so we do not have to worry about causing updates outside of the class

        // Property corresponding to the parameter scenario that is being exposed via the parameter list
        public ParameterScenario Scenario
        {
            set
            {
                if (m_parameterScenario != value)
                {
                    // Monitoring is removed before the old array is replaced, otherwise the
                    // handlers on the old parameters would stay attached and keep starting
                    // rebuilds.
                    OnUpdating(UpdateAction.Update);
                    RemoveMonitoring();
                    // Setting a scenario clears the set, and setting a set clears the scenario, so
                    // only one of them is ever the source.
                    m_parameterSet = null;
                    m_parameterScenario = value;
                    m_parameters = null;

                    if (value != null)
                    {
                        m_parameters = value.Parameters;
                    }
                    AddMonitoring();
                    BuildRows();
                }
            }

            get
            {
                return m_parameterScenario;
            }
        }

        // Property corresponding to the parameter set that is being exposed via the parameter list
        public ParameterSet Set
        {
            set
            {
                if (m_parameterSet != value)
                {
                    OnUpdating(UpdateAction.Update);
                    RemoveMonitoring();
                    m_parameterSet = value;
                    m_parameterScenario = null;
                    m_parameters = null;

                    if (value != null)
                    {
                        m_parameters = value.Parameters;
                    }
                    AddMonitoring();
                    BuildRows();
                }
            }

            get
            {
                return m_parameterSet;
            }
        }

        // Property corresponding to the parameter list, set when used as a property on the view or if 
        // the scenario and set are set to null - this allows the parameter list to simply be built from
        // an array of parameters, which is all that is needed to expose the flattened list
        public Parameter[] Parameters
        {
            set
            {
                // Unlike Scenario and Set there is no equality check, so assigning the same array
                // again still starts a full rebuild.
                OnUpdating(UpdateAction.Update);
                RemoveMonitoring();
                m_parameterSet = null;
                m_parameterScenario = null;
                m_parameters = value;
                AddMonitoring();
                BuildRows();
            }

            get
            {
                return m_parameters;
            }
        }

        // Properties reflecting fitlers on the flattening process
        public ParameterData.TuningLevel TuningLevelFilter
        {
            get
            {
                return m_tuningLevelFilter;
            }

            set
            {
                if (m_tuningLevelFilter != value)
                {
                    OnUpdating(UpdateAction.Update);
                    m_tuningLevelFilter = value;
                    BuildRows();
                }
            }
        }

        public bool ShowTypes
        {
            set
            {
                // The Show flags always rebuild, even when the value does not change.
                OnUpdating(UpdateAction.Update);
                m_showTypes = value;
                BuildRows();
            }

            get
            {
                return m_showTypes;
            }
        }

        public bool ShowScenarioTree
        {
            set
            {
                OnUpdating(UpdateAction.Update);
                m_showScenarioTree = value;
                BuildRows();
            }

            get
            {
                return m_showScenarioTree;
            }
        }

        public bool ShowScenarioSets
        {
            set
            {
                OnUpdating(UpdateAction.Update);
                m_showScenarioSets = value;
                BuildRows();
            }

            get
            {
                return m_showScenarioSets;
            }
        }

        public bool ShowAllModules
        {
            set
            {
                OnUpdating(UpdateAction.Update);
                m_showAllModules = value;
                BuildRows();
            }

            get
            {
                return m_showAllModules;
            }
        }

        public bool ShowLoadedOnly
        {
            set
            {
                OnUpdating(UpdateAction.Update);
                m_showLoadedOnly = value;
                BuildRows();
            }

            get
            {
                return m_showLoadedOnly;
            }
        }      

        // A public property that exposes the row count
        public int RowCount
        {
            // This counts every flattened row, visible or not. The ICollection Count counts only
            // the visible rows.
            get
            {
                if (m_rows != null)
                {
                    return m_rows.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        // Performs an expansion of the tree either recursively by calling ExpandTree(true) or of the chlild nodes
        // only to one level by calling ExpandTree(false),
        // The recursive expansion is performed in a background thread, and the state changes to the tree are updated
        // in the main loop so updation and event dispatch works
        public void ExpandTree(ParameterTreeDataGridRow row, bool recursive = false)
        {
            // Rows with a null IsChecked are leaves and are never expanded. A recursive expand
            // runs on m_expander, and is ignored if an expansion is already running.
            if (row.IsChecked.HasValue == true)
            {
                if (recursive == true)
                {
                    if (m_expander.IsBusy == false)
                    {
                        OnUpdating(UpdateAction.Expand);
                        m_expander.RunWorkerAsync(row);
                    }
                }
                else if (row.IsExpanded == false)
                {
                    OnUpdating(UpdateAction.Expand);
                    ExpandTreeInternal(row, recursive);
                    OnPropertyChanged("ParameterTree");
                    OnUpdated(UpdateAction.Expand);
                }
            }
        }
        // The actual tree expansion is done here and its called either recursivel (for expanding all the children) or for just 
        // the first level or children when a single child is expanded or collapsed
        private void ExpandTreeInternal(ParameterTreeDataGridRow row, bool recursive = false)
        {
            // A row that is already expanded keeps its children as they are. When the expansion is
            // recursive it still descends into them, so deeper levels get expanded as well.
            if (row.IsExpanded == false)
            {
                row.IsExpanded = true;
                row.IsChecked = true;

                foreach (ParameterTreeDataGridRow child in row.Children)
                {
                    child.IsVisible = true;
                }
            }

            if (recursive == true)
            {
                foreach (ParameterTreeDataGridRow child in row.Children)
                {
                    ExpandTreeInternal(child, recursive);
                }
            }
        }

        // Public method that causes a parameter row to collapse all expanded children
        public void CollapseTree(ParameterTreeDataGridRow obj)
        {
            if (obj.IsExpanded == true)
            {
                if (obj.IsChecked.HasValue == true)
                {
                    OnUpdating(UpdateAction.Collapse);
                    CollapseTreeInternal(obj);
                    OnPropertyChanged("ParameterTree");
                    OnUpdated(UpdateAction.Collapse);
                }
            }
        }

        // Internal implementation of the collapse, recurses the tree and collapses (unchks the tree and hides all the child nodes
        private void CollapseTreeInternal(ParameterTreeDataGridRow obj)
        {
            // Children are collapsed depth first, so hidden grandchildren do not stay marked as
            // expanded and do not reappear when the parent is expanded again.
            if (obj.IsExpanded == true)
            {
                foreach (ParameterTreeDataGridRow child in obj.Children)
                {
                    if (child.IsExpanded)
                    {
                        CollapseTreeInternal(child);
                    }
                    child.IsVisible = false;
                }
                obj.IsExpanded = false;
                obj.IsChecked = false;
            }
        }

        // Routine that makes a nested parameter visible, by making the parent hierarchy visible and by expanding the hierarchy
        // to that row
        public void MakeVisible(ParameterTreeDataGridRow obj)
        {
            // This recurses to the root first, so ancestors are expanded from the top down. A null
            // parent ends the recursion at the root row.
            if (obj != null && obj.IsVisible == false)
            {
                MakeVisible(obj.Parent);
                ExpandTree(obj.Parent);
                OnPropertyChanged("ParameterTree");
            }
        }

        // Routine that finds a given object in the tree and returns the row for the data grid
        public ParameterTreeDataGridRow Find(Object obj)
        {
            // Items are compared by reference, so only the same model instance matches.
            return m_rows.Find(x => x.Object == obj);
        }

        // Routine that searches for the next hit based on a starting point and direction of search
        public ParameterTreeDataGridRow FindString(ParameterTreeDataGridRow startingRow, string str, bool down)
        {
            ParameterTreeDataGridRow result = null;
            // A missing or unknown starting row starts the search at index 0. Because the index
            // moves before it is tested, row 0 itself is checked last.
            int startIndex = (startingRow != null)? m_rows.FindIndex(x => x == startingRow) : 0;
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            
            if (m_rows.Count > 0)
            {
                int current = startIndex;
                // The search is case-insensitive using the current culture's lowercase form. A
                // null str throws here.
                string lowstring = str.ToLower();

                do
                {
                    if (down == true)
                    {
                        current++;
                        if (current >= m_rows.Count)
                        {
                            current = 0;
                        }
                    }
                    else
                    {
                        current--;
                        if (current < 0)
                        {
                            current = m_rows.Count - 1;
                        }
                    }

                    Parameter parameter = m_rows[current].Object as Parameter;
                    if ((m_rows[current].Name.ToLower().Contains(lowstring)) || ((parameter != null) && (parameter.Name.ToLower().Contains(lowstring))))
                    {
                        result = m_rows[current];
                    }
                }
                while ((startIndex != current) && (result == null));
            }

            // Beep as a fallback when a string is not found
            if (result == null)
            {
                // A failed search plays the system asterisk sound and returns null.
                SystemSounds.Asterisk.Play();
            }
            return result;
        }

        // Utility routine to add event connections to the parameter
        private void AddMonitoring()
        {
            if (m_parameters != null)
            {
                foreach (Parameter parameter in m_parameters)
                {
                    parameter.ArrayCountChanged += Parameter_ArrayCountChanged;
                }
            }
        }

        // Utility routine to remove event connections from the parameter
        private void RemoveMonitoring()
        {
            if (m_parameters != null)
            {
                foreach (Parameter parameter in m_parameters)
                {
                    parameter.ArrayCountChanged -= Parameter_ArrayCountChanged;
                }
            }
        }

        // Actual routine to rebuild the flatted list of rows
        private void BuildRowsInternal()
        {
            // This runs on the worker thread and builds a new list, which replaces the list that
            // Find, FindString and RowCount read only once it is complete.
            List<ParameterTreeDataGridRow> rows = new List<ParameterTreeDataGridRow>();
            if (m_parameters != null)
            {
                // If we are showing the toplevel structure of scenario, just build the tree of scenarios, this exposes
                // the following options:
                // { All scenario's, no sets no modules, all parameters }, 
                // { All scenario's and sets, show local modules, all parameters } or 
                // { All scenario's and sets, show all modules, all parameter }

                // If we are not showing the strucutre, then we just show a list of parameters
                if ((m_showScenarioTree == true) && (m_parameterScenario != null))
                {
                    // The scenario tree is used only when a scenario is the source. A set or a
                    // plain array is always shown as a flat parameter list.
                    AddScenario(ref rows, m_parameterScenario, null, m_showScenarioSets);
                }
                else
                {
                    AddParameters(ref rows, m_parameters, null);
                }
            }
            m_rows = rows;
        }

        // Utility routine to loop over a list of parameters to add
        private void AddParameters(ref List<ParameterTreeDataGridRow> rows, Parameter[] parameters, ParameterTreeDataGridRow parentRow)
        {
            foreach (Parameter parameter in parameters)
            {
                AddParameter(ref rows, parameter, parentRow);
            }
        }

        // Utility routine to loop over a list of parameter scenarios to add, recursion is done here to handle the sub levels
        private void AddScenario(ref List<ParameterTreeDataGridRow> rows, ParameterScenario scenario, ParameterTreeDataGridRow parentRow, bool addSets)
        {
            ParameterTreeDataGridRow row = new ParameterTreeDataGridRow(scenario, parentRow);
            rows.Add(row);

            if (parentRow != null)
            {
                parentRow.Children.Add(row);
            }

            foreach (ParameterScenario child in scenario.Children)
            {
                AddScenario(ref rows, child, row, addSets);
            }
            if (addSets)
            {
                // The scenario is enumerated as its sets. Sets are added after the child
                // scenarios, so they appear below them.
                foreach (ParameterSet set in scenario)
                {
                    AddSet(ref rows, set, row);
                }
            }
        }

        // Utility routine to add a parameter set to the list, this method also handles the subgrouping, with generates
        // an artificial node that allows a set to be seperated by standard tuning and other selector groups.
        private void AddSet(ref List<ParameterTreeDataGridRow> rows, ParameterSet set, ParameterTreeDataGridRow parentRow)
        {
            // Do not add empty sets to the tree, i.e. there are no local modules to add and
            // either we are not showing all modules or there are no modules at all
            if ((set.LocalModules.Length > 0) || ((m_showAllModules == true) && (set.AllModules.Length > 0)))
            {
                ParameterTreeDataGridRow subParentRow = parentRow;

                // Sub group based on selector type
                if (set.Selector.Group != ParameterConfig.SelectorGroup.None)
                {
                    subParentRow = new ParameterTreeDataGridRow(set.Selector.Group.ToString() + " Group", parentRow);
                    rows.Add(subParentRow);
                    if (parentRow != null)
                    {
                        parentRow.Children.Add(subParentRow);
                    }
                }

                // Show all modules
                if (m_showAllModules == true)
                {
                    AddParameters(ref rows, set.AllModules, subParentRow);
                }
                // Show just local modules
                else
                {
                    AddParameters(ref rows, set.LocalModules, subParentRow);
                }
            }
        }

        // Actual parameter add routine, the parameter is tested first against the level of tuning and display loaded state
        // before it is added, the method also deals with recursion for the sub items
        private void AddParameter(ref List<ParameterTreeDataGridRow> rows, Parameter parameter, ParameterTreeDataGridRow parentRow)
        {
            // The filter keeps a parameter only if its highest level is at or below the filter. A
            // parameter that is filtered out also drops all of its children.
            if (m_tuningLevelFilter >= parameter.HighestLevel)
            {
                if ((!m_showLoadedOnly) || (parameter.Loaded != ParameterData.LoadedState.NotLoaded))
                {
                    ParameterTreeDataGridRow row = new ParameterTreeDataGridRow(parameter, parentRow);
                    rows.Add(row);

                    if (parentRow != null)
                    {
                        parentRow.Children.Add(row);
                    }

                    // The parameter is enumerated as its sub-items, so structure members and array
                    // elements become child rows.
                    foreach (Parameter child in parameter)
                    {
                        AddParameter(ref rows, child, row);
                    }
                }
            }
        }

        // Method for a caller to force a rebuild of the tree, ensures that the background process is updated
        // this is also a critical routine in the monitoring system, since it is called on a number of events
        // it will restart the thread if the thread is already in progress working 
        public void BuildRows()
        {
            // If a build is already running, the request is only flagged. The completion handler
            // then starts exactly one more build, however many requests came in while it ran.
            if (m_updater.IsBusy == true)
            {
                m_updaterRestart = true;
            }

            if (m_updater.IsBusy == false)
            {
                m_updaterRestart = false;
                m_updater.RunWorkerAsync();
            }
        }

        // Routine that runs the build rows process in the background, to not block the main UI thread
        private void ArrayCountChanged_DoWork(object sender, DoWorkEventArgs e)
        {
            // This raises Updating on the worker thread, so subscribers must marshal any UI work
            // themselves.
            OnUpdating(UpdateAction.Update);
            BuildRowsInternal();
        }

        // Routine to handle the behind the background thread finishing for the build rows process, and to
        // check if the monitoring tried to force the thread to be restarted.
        private void ArrayCountChanged_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPropertyChanged("ParameterTree");
            OnUpdated(UpdateAction.Update);

            // The flag is read after the visible list has been published. If another build is
            // needed it starts right away, so an intermediate state may show briefly.
            if (m_updaterRestart)
            {
                BuildRows();
            }
        }

        // Routine that runs the expander subroutine in the background, to not block the main UI thread
        private void Expander_DoWork(object sender, DoWorkEventArgs e)
        {
            ParameterTreeDataGridRow obj = e.Argument as ParameterTreeDataGridRow;
            // Row flags are changed off the UI thread. The visible list is rebuilt only after
            // completion.
            ExpandTreeInternal(obj, true); // Recursive expansion on the argument (result) row
        }

        // Routine to handle the behind the background thread finishing for the expansion process
        private void Expander_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPropertyChanged("ParameterTree");
            OnUpdated(UpdateAction.Expand);
        }

        // Event handler triggered when a structure changes the length of the array of sub items
        private void Parameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Any change in array length triggers a full rebuild, which replaces every row object,
            // so all expansion state is lost.
            BuildRows();
        }

        // IList explicit routines that throw not supported except for a few, the list is read only
        int IList.Add(object value)
        {
            throw new NotSupportedException();
        }

        bool IList.Contains(object value)
        {
            // Contains always returns false and IndexOf always returns -1, whatever the list
            // holds.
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

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }

        // Class that implements an IEnumerator for the visible rows that enables a foreach or linq query
        public class Enumerator : IEnumerator
        {
            // Private members
            private ParameterTreeDataGridDataContext m_enumerable;
            private int m_position;

            public object Current
            {
                get
                {
                    return m_enumerable[m_position];
                }
            }

            public Enumerator(ParameterTreeDataGridDataContext enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public bool MoveNext()
            {
                m_position++;
                // This reads the live visible list, so a rebuild during an enumeration changes
                // what the remaining steps return.
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position = -1;
            }
        }
    }
}
