/*
 * Builds a flat list of tree rows from an IMetadata source and exposes only the visible rows as a
 * read-only, observable list for a WPF tree view. Setting Metadata groups the top-level entries by
 * name prefix and walks them depth-first into m_rows, so each parent row comes before its
 * children. Expand and collapse calls change the row flags, and then OnPropertyChanged rebuilds
 * MetadataTree from the visible rows and raises a Reset on the UI dispatcher. Recursive expands
 * run on a BackgroundWorker. The Updating and Updated events bracket each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Media;

namespace RalnoZa
{
    internal class MetadataTreeViewDataContext : IList, INotifyPropertyChanged, INotifyCollectionChanged
    {
        /// <summary>
        /// The source last assigned through Metadata. BuildRows reads it, and it may be null, which
        /// leaves the row list empty.
        /// </summary>
        private IMetadata m_metadata;

        /// <summary>
        /// Every row built from m_metadata, hidden or not, kept in depth-first order with each
        /// parent before its children. FindString and Find search this list.
        /// </summary>
        private List<MetadataTreeViewRow> m_rows;
        private BackgroundWorker m_expander;
        /// <summary>
        /// The visible subset of m_rows, in the same order. The IList members and the enumerator
        /// read this list, and OnPropertyChanged refills it.
        /// </summary>
        private List<MetadataTreeViewRow> m_metadataTree;

        private const int PAGE_SIZE = 100;
        private const int TIMEOUT = 30;

        public MetadataTreeViewDataContext()
        {
            m_rows = new List<MetadataTreeViewRow>();
            m_metadataTree = new List<MetadataTreeViewRow>();

            m_expander = new BackgroundWorker();
            m_expander.DoWork += Expander_DoWork;
            m_expander.RunWorkerCompleted += Expander_RunWorkerCompleted;
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        public event UpdateEventHandler Updating;
        public event UpdateEventHandler Updated;

        public enum UpdateAction
        {
            Expand,
            Collapse,
            Update
        }

        public delegate void UpdateEventHandler(object sender, UpdateAction action);

        # endregion INotifyPropertyChanged implementation

        #region Public methods

        /// <summary>
        /// Searches the rows case-insensitively, matching either the row name or the name of its
        /// MetadataObject, and wraps at both ends. The search starts at the row after startingRow,
        /// or the row before it when going up, and checks startingRow itself last. With 3 rows,
        /// start 1 and down, the order checked is 2, 0, 1. Hidden rows are searched too. It returns
        /// null and plays the asterisk sound when nothing matches or the list is empty. str must
        /// not be null.
        /// </summary>
        public MetadataTreeViewRow FindString(MetadataTreeViewRow startingRow, string str, bool down)
        {
            MetadataTreeViewRow foundMetadatum = null;
            // When startingRow is null or not in the list, FindIndex gives -1 or the search starts
            // at 0, so it begins from row 0.
            int startingIndex = startingRow != null ? Math.Max(0, m_rows.FindIndex(x => x == startingRow)) : 0;

            if (m_rows.Count > 0)
            {
                int pos = startingIndex;
                string lowerString = str.ToLower();

                do
                {
                    if (down)
                    {
                        pos++;

                        if (pos >= m_rows.Count)
                        {
                            pos = 0;
                        }
                    }
                    else
                    {
                        pos--;

                        if (pos < 0)
                        {
                            pos = m_rows.Count - 1;
                        }
                    }

                    MetadataObject obj = m_rows[pos].Object as MetadataObject;

                    if (m_rows[pos].Name.ToLower().Contains(lowerString) ||
                        obj != null && obj.Name.ToLower().Contains(lowerString))
                    {
                        foundMetadatum = m_rows[pos];
                    }
                } while (startingIndex != pos && foundMetadatum == null);
            }

            if (foundMetadatum == null)
            {
                SystemSounds.Asterisk.Play();
            }

            return foundMetadatum;
        }

        # endregion Public methods

        #region IList implementation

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
        /// The count covers only visible rows, as do the indexers below.
        /// </summary>
        int ICollection.Count
        {
            get
            {
                return MetadataTree.Count;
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

        /// <summary>
        /// This is a private member that the nested Enumerator uses to bound its walk.
        /// </summary>
        int Count
        {
            get
            {
                return MetadataTree.Count;
            }
        }

        object IList.this[int index]
        {
            get
            {
                return MetadataTree[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        MetadataTreeViewRow this[int index]
        {
            get
            {
                return MetadataTree[index];
            }
        }

        public IList<MetadataTreeViewRow> MetadataTree { get { return m_metadataTree; } }

        # endregion IList implementation

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Rebuilds m_metadataTree on the calling thread, keeping each row of m_rows whose
        /// IsVisible is set, in m_rows order. The prop argument only names the property in
        /// PropertyChanged. Callers must set the row flags first, because the flags are read here.
        /// </summary>
        protected virtual void OnPropertyChanged(string prop)
        {
            m_metadataTree.Clear();

            if (m_rows != null)
            {
                foreach (MetadataTreeViewRow row in m_rows)
                {
                    if (row.IsVisible)
                    {
                        m_metadataTree.Add(row);
                    }
                }
            }

            // Invoke runs the handlers synchronously on the application's UI thread. Bound views
            // therefore get the Reset even when the caller runs elsewhere. It needs a live
            // System.Windows.Application.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (CollectionChanged != null)
                {
                    // The list is replaced wholesale, so a Reset is raised instead of per-item
                    // changes.
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
            );
        }

        protected virtual void OnUpdating(UpdateAction action)
        {
            if (Updating != null)
            {
                Updating(this, action);
            }
        }

        protected virtual void OnUpdated(UpdateAction action)
        {
            if (Updated != null)
            {
                Updated(this, action);
            }
        }

        #endregion INotifyPropertyChanged implementation

        #region Public properties

        public IMetadata Metadata
        {
            get
            {
                return m_metadata;
            }
            // The order is Updating, then the new source, then all rows rebuilt, then the visible
            // list refreshed, then Updated. A null value clears every row.
            set
            {
                OnUpdating(UpdateAction.Update);

                m_metadata = value;
                BuildRows();

                OnPropertyChanged("MetadataTree");
                OnUpdated(UpdateAction.Update);
            }
        }

        #endregion Public properties

        #region Public methods

        public void ExpandTree(MetadataTreeViewRow row, bool recursive = false)
        {
            // A row whose IsChecked is null is never expanded by this method.
            if (row.IsChecked != null)
            {
                // A recursive expand runs on the background worker, and Updated is raised from its
                // completion handler. One asked for while the worker is busy opens its rows here,
                // and the running expand's completion lists them.
                if (recursive)
                {
                    OnUpdating(UpdateAction.Expand);
                    if (m_expander.IsBusy)
                        ExpandTreeInternal(row, recursive);
                    else
                        m_expander.RunWorkerAsync(row);
                }
                else if (!row.IsExpanded)
                {
                    OnUpdating(UpdateAction.Expand);
                    ExpandTreeInternal(row, recursive);

                    OnPropertyChanged("MetadataTree");
                    OnUpdated(UpdateAction.Expand);
                }
            }
        }

        /// <summary>
        /// Opens a collapsed row by marking it expanded and checked and by showing its direct
        /// children. With recursive set, it also descends into every child, including children that
        /// were already expanded. It only changes flags, so the visible list stays stale until
        /// OnPropertyChanged runs.
        /// </summary>
        private void ExpandTreeInternal(MetadataTreeViewRow row, bool recursive = false)
        {
            if (!row.IsExpanded)
            {
                row.IsExpanded = true;
                row.IsChecked = true;

                foreach (MetadataTreeViewRow child in row.Children)
                {
                    child.IsVisible = true;
                }
            }

            if (recursive)
            {
                foreach (MetadataTreeViewRow child in row.Children)
                {
                    ExpandTreeInternal(child, recursive);
                }
            }
        }

        /// <summary>
        /// Only a row that is expanded and whose IsChecked is not null is collapsed. The visible
        /// list is refreshed and Updated is raised only in that case.
        /// </summary>
        public void CollapseTree(MetadataTreeViewRow obj)
        {
            if (obj.IsExpanded)
            {
                if (obj.IsChecked != null)
                {
                    OnUpdating(UpdateAction.Collapse);
                    CollapseTreeInternal(obj);

                    OnPropertyChanged("MetadataTree");
                    OnUpdated(UpdateAction.Collapse);
                }
            }
        }

        /// <summary>
        /// Hides every descendant depth-first. Expanded children are collapsed first, so that their
        /// own children are hidden too. Children of collapsed rows are not visited, because their
        /// rows are left hidden. Each collapsed row ends with IsExpanded and IsChecked set to
        /// false.
        /// </summary>
        private void CollapseTreeInternal(MetadataTreeViewRow obj)
        {
            if (obj.IsExpanded)
            {
                foreach (MetadataTreeViewRow child in obj.Children)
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

        /// <summary>
        /// Shows a hidden row by first making its parent visible, recursively up the ancestor
        /// chain, and then expanding the parent by one level. The list is refreshed once at each
        /// level of the recursion, besides the refresh inside ExpandTree.
        /// </summary>
        public void MakeVisible(MetadataTreeViewRow obj)
        {
            if (obj != null && !obj.IsVisible)
            {
                MakeVisible(obj.Parent);
                // This is the non-recursive ExpandTree. It does nothing if the parent is already
                // expanded or its IsChecked is null.
                ExpandTree(obj.Parent);

                OnPropertyChanged("MetadataTree");
            }
        }

        /// <summary>
        /// Returns the first row whose Object is the same reference as obj, or null. The == here
        /// compares object references.
        /// </summary>
        public MetadataTreeViewRow Find(object obj)
        {
            return m_rows.Find(x => x.Object == obj);
        }

        # endregion Public methods

        #region Private methods

        /// <summary>
        /// Rebuilds m_rows from the current source. Each top-level entry goes to the first group
        /// whose name its own name starts with, in the order AWB, AEC, AF, Tuning, EVNEZO,
        /// Talvavan. Anything else goes to Other. For example, a name beginning "AWBGain" goes to
        /// the AWB group even if it would also match a later prefix. The comparison is
        /// case-sensitive.
        /// </summary>
        private void BuildRows()
        {
            // The old rows are dropped before m_metadata is checked, so a null source leaves no
            // rows.
            m_rows.Clear();

            if (m_metadata != null)
            {
                MetadataObject evnezoObject = new MetadataObject(m_metadata, 0, "EVNEZO");
                MetadataObject talvavan = new MetadataObject(m_metadata, 0, "Talvavan");
                MetadataObject awbObject = new MetadataObject(m_metadata, 0, "AWB");
                MetadataObject aecObject = new MetadataObject(m_metadata, 0, "AEC");
                MetadataObject afObject = new MetadataObject(m_metadata, 0, "AF");
                MetadataObject tuningObject = new MetadataObject(m_metadata, 0, "Tuning");

                MetadataObject other = new MetadataObject(m_metadata, 0, "Other");

                // group metadata by domain name
                foreach (MetadataObject metadatum in m_metadata)
                {
                    if (metadatum.Name.StartsWith(awbObject.Name))
                    {
                        awbObject.Add(metadatum);
                    }
                    else if (metadatum.Name.StartsWith(aecObject.Name))
                    {
                        aecObject.Add(metadatum);
                    }
                    else if (metadatum.Name.StartsWith(afObject.Name))
                    {
                        afObject.Add(metadatum);
                    }
                    else if (metadatum.Name.StartsWith(tuningObject.Name))
                    {
                        tuningObject.Add(metadatum);
                    }
                    else if (metadatum.Name.StartsWith(evnezoObject.Name))
                    {
                        evnezoObject.Add(metadatum);
                    }
                    else if (metadatum.Name.StartsWith(talvavan.Name))
                    {
                        talvavan.Add(metadatum);
                    }
                    else
                    {
                        other.Add(metadatum);
                    }
                }

                // EVNEZO, Talvavan and ungrouped entries are added at top level one by one. AWB,
                // AEC, AF and Tuning are each passed as a single group object. Together these
                // calls fix the top-level display order.
                if (evnezoObject.Count > 0)
                {
                    foreach (MetadataObject metadatum in evnezoObject)
                    {
                        AddMetadata(ref m_rows, metadatum, null);
                    }
                }

                if (talvavan.Count > 0)
                {
                    foreach (MetadataObject metadatum in talvavan)
                    {
                        AddMetadata(ref m_rows, metadatum, null);
                    }
                }

                if (awbObject.Count > 0)
                {
                    AddMetadata(ref m_rows, awbObject, null);
                }

                if (aecObject.Count > 0)
                {
                    AddMetadata(ref m_rows, aecObject, null);
                }

                if (afObject.Count > 0)
                {
                    AddMetadata(ref m_rows, afObject, null);
                }

                if (tuningObject.Count > 0)
                {
                    AddMetadata(ref m_rows, tuningObject, null);
                }

                if (other.Count > 0)
                {
                    foreach (MetadataObject metadatum in other)
                    {
                        AddMetadata(ref m_rows, metadatum, null);
                    }
                }
            }
        }

        /// <summary>
        /// Adds every MetadataObject in an IMetadata container as a top-level call to the
        /// MetadataObject overload below.
        /// </summary>
        private void AddMetadata(ref List<MetadataTreeViewRow> rows, IMetadata metadata, MetadataTreeViewRow parentRow)
        {
            foreach (MetadataObject metadatum in metadata)
            {
                AddMetadata(ref rows, metadatum, parentRow);
            }
        }

        /// <summary>
        /// Adds a row only for an entry that is a structure, has no Parent, or is two-dimensional.
        /// Any other entry is skipped along with everything beneath it. A row is appended to rows
        /// before its children are visited. This gives the parent-first order that the visible list
        /// depends on. Each new row is also linked into parentRow.Children, which expand and
        /// collapse walk.
        /// </summary>
        private void AddMetadata(ref List<MetadataTreeViewRow> rows, MetadataObject metadata, MetadataTreeViewRow parentRow)
        {
            if (metadata.IsStructure || metadata.Parent == null || metadata.IsTwoDimensional)
            {
                MetadataTreeViewRow row = new MetadataTreeViewRow(metadata, parentRow);
                rows.Add(row);

                if (parentRow != null)
                {
                    parentRow.Children.Add(row);
                }
                
                foreach (MetadataObject metadatum in metadata)
                {
                    AddMetadata(ref rows, metadatum, row);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and changes only row flags. The visible list is rebuilt after
        /// this, in the completion handler.
        /// </summary>
        private void Expander_DoWork(object sender, DoWorkEventArgs e)
        {
            MetadataTreeViewRow row = e.Argument as MetadataTreeViewRow;

            ExpandTreeInternal(row, true);
        }

        /// <summary>
        /// The list is refreshed and Updated is raised once per worker run. OnPropertyChanged sends
        /// the notifications to the UI dispatcher.
        /// </summary>
        private void Expander_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPropertyChanged("MetadataTree");
            OnUpdated(UpdateAction.Expand);
        }

        # endregion Private methods

        #region IList implementation

        /// <summary>
        /// The list is read-only to callers. Members that would change it throw
        /// NotSupportedException.
        /// </summary>
        int IList.Add(object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Contains always returns false and IndexOf always returns -1, whatever the argument.
        /// </summary>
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

        # endregion IList implementation

        #region IEnumerator implementation

        /// <summary>
        /// Walks the visible rows by index through the private Count and indexer. It reads the live
        /// list, so a refresh during a walk changes what later steps return.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            MetadataTreeViewDataContext m_enumerable;
            int m_position;

            public Enumerator(MetadataTreeViewDataContext enumerable)
            {
                m_enumerable = enumerable;
                // Reset sets the position to -1, so the first MoveNext moves to index 0.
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
                ++m_position;
                // This returns false once the position reaches the visible count. An empty list
                // ends at the first call.
                return m_position < m_enumerable.Count;
            }

            public void Reset()
            {
                m_position = -1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }
        # endregion IEnumerator implementation

        #region INotifyCollectionChanged implementation

        /// <summary>
        /// Raised only with Reset, from OnPropertyChanged, on the UI dispatcher.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        # endregion INotifyCollectionChanged implementation
    }

}
