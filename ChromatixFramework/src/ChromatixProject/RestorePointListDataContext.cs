/*
 * Keeps a list of restore-point rows and exposes it to a WPF ListView as a read-only, non-generic
 * IList that raises CollectionChanged. Rows are added and removed only through AddRestorePoint and
 * RemoveRestorePoint, and each of these calls Refresh. Refresh raises a single Reset notification
 * on the application dispatcher, so bound views re-read the whole list. Enumeration goes through
 * the nested Enumerator, which walks the rows by index using the private Count and indexer. Parent
 * should be set before rows are added, since each new row is built with it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using WPFControls = System.Windows.Controls;
using System.Windows;
using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Implements INotifyCollectionChanged directly, and every change is reported as a Reset rather
    /// than as a per-item add or remove.
    /// </summary>
    class RestorePointListDataContext : IList, INotifyCollectionChanged
    {
        List<RestorePointListDataGridRow> m_rows;
        public RestorePointListDataContext()
        {
            m_rows = new List<RestorePointListDataGridRow>();
        }
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public WPFControls.ListView Parent { get; set; }
        /// <summary>
        /// Public so callers can force the same full re-read without adding or removing a row.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged("RestorePointList");
        }
        /// <summary>
        /// Reports read-only to binding consumers, which matches the setter and mutators below that
        /// throw NotSupportedException.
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
        int ICollection.Count
        {
            get
            {
                return RestorePointList.Count;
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
        /// The private Count and indexer let the nested Enumerator read rows without going through
        /// the explicit interface members.
        /// </summary>
        private int Count
        {
            get
            {
                return RestorePointList.Count;
            }
        }
        object IList.this[int index]
        {
            get
            {
                return RestorePointList[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        private RestorePointListDataGridRow this[int index]
        {
            get
            {
                return RestorePointList[index];
            }
        }
        /// <summary>
        /// Returns the backing list itself, so a caller that changes it directly bypasses Refresh
        /// and no notification is raised.
        /// </summary>
        public IList<RestorePointListDataGridRow> RestorePointList
        {
            get
            {
                return m_rows;
            }
        }

        /// <summary>
        /// The event is always a Reset, whatever prop holds. Dispatcher.Invoke runs the handlers
        /// synchronously on the UI thread, so a caller on a worker thread blocks until the views
        /// have handled the change.
        /// </summary>
        protected virtual void OnPropertyChanged(string prop)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (CollectionChanged != null)
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }));
        }

        /// <summary>
        /// Compares each row's Info with == and returns null when nothing matches; that null can go
        /// straight to RemoveRestorePoint, which ignores it.
        /// </summary>
        public RestorePointListDataGridRow Find(ValueStoreInfo info)
        {
            return m_rows.Find(x => x.Info == info);
        }
        public void AddRestorePoint(ValueStoreInfo info)
        {
            // Rows are appended, so the list keeps insertion order.
            m_rows.Add(new RestorePointListDataGridRow(Parent, info));
            Refresh();
        }
        public void RemoveRestorePoint(RestorePointListDataGridRow row)
        {
            if (row != null)
            {
                m_rows.Remove(row);
                Refresh();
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
        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }
        /// <summary>
        /// Position starts at -1, so the first MoveNext moves to index 0. For three rows, MoveNext
        /// returns true at 0, 1 and 2 and false at 3. Count is re-read on every call, and reading
        /// Current before the first MoveNext or past the end throws from the list indexer.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            RestorePointListDataContext m_enumerable;
            int m_position;
            public Enumerator(RestorePointListDataContext enumerable)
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
                return m_position < m_enumerable.Count;
            }
            public void Reset()
            {
                m_position = -1;
            }
        }
    }
}
