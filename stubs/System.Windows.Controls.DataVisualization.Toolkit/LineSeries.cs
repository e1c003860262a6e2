// Stand-in for the WPF Toolkit's LineSeries (System.Windows.Controls.DataVisualization.Charting.LineSeries):
// holds the items and the names of their x and y properties; the owning Chart draws them.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class LineSeries
    {
        private IEnumerable m_ItemsSource;

        /// <summary>
        /// Stored but never drawn, as this stub has no legend.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Names of the item properties that give each point's x and y.
        /// </summary>
        public string IndependentValuePath { get; set; }
        public string DependentValuePath { get; set; }

        public IEnumerable ItemsSource
        {
            get { return m_ItemsSource; }
            set
            {
                if (m_ItemsSource is INotifyCollectionChanged)
                {
                    ((INotifyCollectionChanged)m_ItemsSource).CollectionChanged -= ItemsSource_CollectionChanged;
                }
                m_ItemsSource = value;
                if (m_ItemsSource is INotifyCollectionChanged)
                {
                    ((INotifyCollectionChanged)m_ItemsSource).CollectionChanged += ItemsSource_CollectionChanged;
                }
                Owner?.InvalidateVisual();
            }
        }

        internal Chart Owner { get; set; }

        /// <summary>
        /// Items whose two values are not numbers are skipped.
        /// </summary>
        internal IEnumerable<Point> GetPoints()
        {
            if (m_ItemsSource == null)
            {
                yield break;
            }
            foreach (object item in m_ItemsSource)
            {
                double x, y;
                if (TryGetValue(item, IndependentValuePath, out x) && TryGetValue(item, DependentValuePath, out y))
                {
                    yield return new Point(x, y);
                }
            }
        }

        /// <summary>
        /// The path is looked up as one public property name by reflection, so a nested path such
        /// as A.B gives no points here, unlike the Toolkit, which binds to the path.
        /// </summary>
        private static bool TryGetValue(object item, string path, out double value)
        {
            value = 0;
            Reflection.PropertyInfo property = path != null ? item.GetType().GetProperty(path) : null;
            object raw = property != null ? property.GetValue(item, null) : null;
            if (raw == null)
            {
                return false;
            }
            try
            {
                value = Convert.ToDouble(raw, Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Owner?.InvalidateVisual();
        }
    }
}
