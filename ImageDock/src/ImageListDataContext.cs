/*
 * Presents one row per image host as a read-only, non-generic list that a WPF ListView can bind
 * to. Hosts enter and leave only through AddHost and RemoveHost. These edit the private row list
 * and then raise a Reset on the application dispatcher, so the view re-reads every row instead of
 * applying single edits. Every mutating IList member throws NotSupportedException, and Contains
 * and IndexOf report no match whatever the rows hold. Enumeration walks the rows by index through
 * a nested enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    class ImageListDataContext : IList, INotifyCollectionChanged
    {
        List<ImageListDataGridRow> m_rows;

        public ImageListDataContext()
        {
            m_rows = new List<ImageListDataGridRow>();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Handed to each row when it is created, so set it before calling AddHost; rows built
        /// earlier keep the value they were given.
        /// </summary>
        public ListView Parent
        {
            get;
            set;
        }

        /// <summary>
        /// Call after a row's content changes so the bound view redraws all rows.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged("ImageList");
        }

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
        /// Reads the live list, so a consumer re-reading after a Reset sees the current count.
        /// </summary>
        int ICollection.Count
        {
            get
            {
                return ImageList.Count;
            }
        }

        private int Count
        {
            get
            {
                return ImageList.Count;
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

        object IList.this[int index]
        {
            get
            {
                return ImageList[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        private ImageListDataGridRow this[int index]
        {
            get
            {
                return ImageList[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public IList<ImageListDataGridRow> ImageList
        {
            get
            {
                return m_rows;
            }
        }

        protected virtual void OnPropertyChanged(string prop)
        {
            // Invoke runs synchronously on the UI thread, so a background caller blocks until the
            // handlers finish. The prop argument is ignored and every change is sent as a Reset.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (CollectionChanged != null)
                {
                    CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }));
        }

        public ImageListDataGridRow Find(ImageHost Host)
        {
            // Returns the first row whose Host equals the given host, or null when none matches.
            return m_rows.Find(x => x.Host == Host);
        }

        public void AddHost(ImageHost host)
        {
            m_rows.Add(new ImageListDataGridRow(Parent, host));
            Refresh();
        }

        public void RemoveHost(ImageHost host)
        {
            // An unknown host is ignored and raises no notification.
            ImageListDataGridRow row = Find(host);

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
            // Reports absence for every value, whatever rows are held.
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
        /// Starts before the first row at -1. MoveNext advances and then compares against the live
        /// count: with 2 rows, positions 0 and 1 succeed, and the third call reaches 2 and returns
        /// false.
        /// </summary>
        public class Enumerator : System.Collections.IEnumerator
        {
            private ImageListDataContext m_enumerable;
            private int m_position;

            public Enumerator(ImageListDataContext enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public object Current
            {
                get
                {
                    // Reading Current before the first MoveNext uses index -1, which the
                    // underlying List rejects with ArgumentOutOfRangeException.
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
        }
    }
}
