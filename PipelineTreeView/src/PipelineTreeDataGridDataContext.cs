/*
 * Holds named pipelines of ISPBlockModule arrays and turns them into a flat tree of rows for a WPF
 * list. BuildRows rebuilds m_rows in depth-first order (each pipeline header row followed by its
 * module rows). OnPropertyChanged then copies the rows marked visible into m_pipelineTree, which
 * the read-only IList implementation exposes, and raises a Reset on the UI dispatcher. Expanding
 * and collapsing only flip IsExpanded, IsChecked and IsVisible on rows and then re-filter. Public
 * changes are bracketed by Updating and Updated events so a view can save its selection and block
 * input while the list is rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace RalnoZa
{
    /// <summary>
    /// Implements the non-generic IList and INotifyCollectionChanged so an ItemsControl can bind to
    /// it directly; every index refers to a position among the currently visible rows, not among
    /// all rows.
    /// </summary>
    class PipelineTreeDataGridDataContext : IList, INotifyCollectionChanged
    {
        public PipelineTreeDataGridDataContext()
        {
            m_pipelines = new NameValuePairCollection<ChromatixFramework.ISPBlockModule[]>( null );
            m_rows = new List<PipelineTreeDataGridRow>();
            m_pipelineTree = new List<PipelineTreeDataGridRow>();
        }

        /// <summary>
        /// Tells Updating and Updated handlers why the list is changing; Update covers any rebuild
        /// of the pipelines.
        /// </summary>
        public enum UpdateAction
        {
            Expand,
            Collapse,
            Update
        };

        public delegate void UpdateEventHandler(object sender, UpdateAction action);
        public event UpdateEventHandler Updating;
        public event UpdateEventHandler Updated;

    #region INotifyCollectionChanged Implementation
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// The prop argument is not read: every call re-filters the whole m_rows list. Because
        /// m_rows is kept depth-first, the filtered list keeps each visible module directly under
        /// its pipeline header. Reset is raised rather than item-level changes since the visible
        /// subset can change arbitrarily.
        /// </summary>
        protected virtual void OnPropertyChanged(string prop)
        {
            m_pipelineTree.Clear();

            if( m_rows != null )
            {
                foreach( PipelineTreeDataGridRow row in m_rows )
                {
                    if( row.IsVisible )
                    {
                        m_pipelineTree.Add(row);
                    }
                }
            }

            // Invoke blocks until the UI thread has raised the event, so bound controls observe
            // m_pipelineTree only after the filter above is complete.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if( CollectionChanged != null )
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }));
        }

        protected virtual void OnUpdating( UpdateAction action )
        {
            if( Updating != null )
            {
                Updating( this, action );
            }
        }

        protected virtual void OnUpdated( UpdateAction action )
        {
            if( Updated != null )
            {
                Updated( this, action );
            }
        }

        public NameValuePairCollection<ChromatixFramework.ISPBlockModule[]> Pipelines
        {
            get
            {
                return m_pipelines;
            }
            set
            {
                // Clear() rebuilds an empty row set and raises Updated on its own before the new
                // pipelines are added, so handlers see Updated twice for one assignment here.
                OnUpdating(UpdateAction.Update);
                Clear();

                // Update Pipelines
                m_pipelines.Clear();
                m_pipelines.Add(value);

                BuildRows();
                OnPropertyChanged("PipelineTree");
                OnUpdated(UpdateAction.Update);
            }
        }

        /// <summary>
        /// Adding a pipeline rebuilds every row, so all rows are recreated collapsed and hidden
        /// state is whatever new rows start with; no Updating event is raised on this path.
        /// </summary>
        public void Add(string name, ChromatixFramework.ISPBlockModule[] pipeline)
        {
            m_pipelines.Add(name, pipeline);
            BuildRows();
            OnPropertyChanged("PipelineTree");
            OnUpdated(UpdateAction.Update);
        }

        public void Clear()
        {

            // Clear Pipelines
            m_pipelines.Clear();
            BuildRows();
            OnPropertyChanged("PipelineTree");
            OnUpdated(UpdateAction.Update);
        }

        /// <summary>
        /// A row whose IsChecked is null is ignored. With recursive set, every descendant is
        /// expanded as well, not only direct children.
        /// </summary>
        public void ExpandTree(PipelineTreeDataGridRow row, bool recursive = false)
        {
            if( row.IsChecked.HasValue )
            {
                OnUpdating(UpdateAction.Expand);
                ExpandTreeInternal(row, recursive);
                OnPropertyChanged("PipelineTree");
                OnUpdated(UpdateAction.Expand);
            }
        }

        private void ExpandTreeInternal(PipelineTreeDataGridRow row, bool recursive = false)
        {
            // An already expanded row is left as is, but the recursive pass below still descends
            // into its children.
            if( row.IsExpanded == false )
            {
                row.IsExpanded = true;
                row.IsChecked = true;

                foreach( PipelineTreeDataGridRow child in row.Children )
                {
                    child.IsVisible = true;
                }
            }

            // BuildRows only attaches module rows to pipeline headers, so with rows it builds the
            // recursion reaches at most one level below a header.
            if( recursive )
            {
                foreach( PipelineTreeDataGridRow child in row.Children )
                {
                    ExpandTreeInternal(child, recursive);
                }
            }
        }

        /// <summary>
        /// Only an expanded row whose IsChecked is not null is collapsed; otherwise no events are
        /// raised.
        /// </summary>
        public void CollapseTree(PipelineTreeDataGridRow obj)
        {
            if( obj.IsExpanded )
            {
                if( obj.IsChecked.HasValue )
                {
                    OnUpdating(UpdateAction.Collapse);
                    CollapseTreeInternal(obj);
                    OnPropertyChanged("PipelineTree");
                    OnUpdated(UpdateAction.Collapse);
                }
            }
        }

        /// <summary>
        /// Descendants are collapsed before being hidden, which keeps the rule that a row's
        /// children are visible only while it is expanded. A child that is not expanded is hidden
        /// without recursion since its own children are already hidden under that rule.
        /// </summary>
        private void CollapseTreeInternal(PipelineTreeDataGridRow obj)
        {
            if( obj.IsExpanded )
            {
                foreach( PipelineTreeDataGridRow child in obj.Children )
                {
                    if( child.IsExpanded )
                    {
                        CollapseTreeInternal(child);
                    }

                    child.IsVisible = false;
                }

                obj.IsExpanded = false;
                obj.IsChecked = false;
            }
        }

        /// <summary>
        /// Makes ancestors visible from the root down: the parent is made visible first, then
        /// expanded, which shows obj along with its siblings. Unlike ExpandTree, this path raises
        /// no Updating or Updated events and calls OnPropertyChanged once per level.
        /// </summary>
        public void MakeVisible(PipelineTreeDataGridRow obj)
        {
            if( obj != null && obj.IsVisible == false )
            {
                MakeVisible(obj.Parent);
                ExpandTreeInternal(obj.Parent);
                OnPropertyChanged("PipelineTree");
            }
        }

        /// <summary>
        /// Matches with reference equality on Object and returns the first match in depth-first
        /// order, or null when nothing matches; it searches all rows, not only visible ones.
        /// </summary>
        public PipelineTreeDataGridRow Find( object obj )
        {
            return m_rows.Find(x => x.Object == obj);
        }
        #endregion

        #region Building Rows
        /// <summary>
        /// Old rows are detached (Parameter set to null and cleared) before the list is dropped, so
        /// rows are recreated from scratch on every rebuild.
        /// </summary>
        private void BuildRows()
        {
            foreach( PipelineTreeDataGridRow view in m_rows )
            {
                view.Parameter = null;
                view.Clear();
            }

            m_rows.Clear();

            foreach( NameValuePair<ChromatixFramework.ISPBlockModule[]> pipeline in m_pipelines )
            {
                // A pipeline gets a header row only if at least one module is not hidden and has
                // Views; otherwise it is skipped entirely, with no empty header.
                bool foundViews = false;

                foreach( ChromatixFramework.ISPBlockModule module in ((KeyValuePair<string, ChromatixFramework.ISPBlockModule[]>)pipeline).Value )
                {
                    if( module.Hidden == false && ((ChromatixFramework.ChromatixModule)module).Views != null )
                    {
                        foundViews = true;
                        break;
                    }
                }

                if( foundViews )
                {
                    string name = pipeline.Name;

                    // Known short names are matched case-insensitively; for example "IPE" lowers
                    // to "ipe" and is shown as "Image Processing Engine". Any other name is shown
                    // unchanged. The unmapped name is still passed as the first argument.
                    if( pipeline.Name.ToLower() == "sw control" )
                    {
                        name = "Software Control";
                    }
                    else if( pipeline.Name.ToLower() == "ife" )
                    {
                        name = "Image Front Engine";
                    }
                    else if( pipeline.Name.ToLower() == "ipe" )
                    {
                        name = "Image Processing Engine";
                    }
                    else if( pipeline.Name.ToLower() == "bps" )
                    {
                        name = "Bayer Processing Segment";
                    }

                    PipelineTreeDataGridRow newPipelineRow = new PipelineTreeDataGridRow(pipeline.Name, name, null);
                    m_rows.Add(newPipelineRow);
                    // Module rows are appended right after their header, which produces the
                    // depth-first order that the visibility filter relies on.
                    AddParameters(ref m_rows, ((KeyValuePair<string, ChromatixFramework.ISPBlockModule[]>)pipeline).Value, newPipelineRow);
                }
            }
        }

        private void AddParameters(ref List<PipelineTreeDataGridRow> rows, ChromatixFramework.ISPBlockModule[] modules, PipelineTreeDataGridRow parentRow)
        {
            foreach( ChromatixFramework.ISPBlockModule module in modules )
            {
                AddParameter(ref rows, module, parentRow);
            }
        }

        private void AddParameter(ref List<PipelineTreeDataGridRow> rows, ChromatixFramework.ISPBlockModule module, PipelineTreeDataGridRow parentRow)
        {
            // Uses the same filter as BuildRows, so exactly the modules that justified the header
            // are listed under it.
            if( module.Hidden == false && ((ChromatixFramework.ChromatixModule)module).Views != null )
            {
                PipelineTreeDataGridRow newParameterRow = new PipelineTreeDataGridRow(module, parentRow);
                rows.Add(newParameterRow);

                if( parentRow != null )
                {
                    parentRow.Children.Add(newParameterRow);
                }
            }
        }
        #endregion

        #region Event Handlers
        private void Expander_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            OnPropertyChanged("PipelineTree");
            OnUpdated(UpdateAction.Expand);
        }
        #endregion

        #region IList Implementation
        /// <summary>
        /// The list rejects every mutation through IList: writes throw NotSupportedException, and
        /// the contents change only through the Pipelines, Add, Clear and expand or collapse
        /// methods.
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

        /// <summary>
        /// Counts only the visible rows, matching the indexer below.
        /// </summary>
        int ICollection.Count
        {
            get
            {
                return PipelineTree.Count;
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

        object IList.this[int index]
        {
            get
            {
                return PipelineTree[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        private PipelineTreeDataGridRow this[int index]
        {
            get
            {
                return PipelineTree[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        private int Count
        {
            get
            {
                return PipelineTree.Count;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }

        public IList<PipelineTreeDataGridRow> PipelineTree
        {
            get
            {
                return m_pipelineTree;
            }
        }

        /// <summary>
        /// Walks the visible list by index, starting before the first item. It reads the live list,
        /// so a re-filter between MoveNext calls changes what it returns. Reading Current before
        /// MoveNext, or after it returns false, throws from the underlying list's indexer.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            public Enumerator(PipelineTreeDataGridDataContext enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public object Current
            {
                get
                {
                    return m_enumerable[m_position];
                }
            }

            public bool MoveNext()
            {
                m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position = -1;
            }

            private PipelineTreeDataGridDataContext m_enumerable;
            private int m_position;
        }
        #endregion

        #region Member variables
        private NameValuePairCollection<ChromatixFramework.ISPBlockModule[]> m_pipelines;
        /// <summary>
        /// All rows in depth-first order, including hidden ones; m_pipelineTree below is the
        /// visible subset rebuilt from it.
        /// </summary>
        private List<PipelineTreeDataGridRow> m_rows;
        private List<PipelineTreeDataGridRow> m_pipelineTree;

        private const int PAGE_SIZE = 100;
        private const int TIMEOUT = 30;
        #endregion
    }
}
