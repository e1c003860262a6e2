/*
 * Converts a ListViewItem to the ValueStoreInfo behind its tree row for a one-way binding.
 * Anything that is not a ListViewItem with a RestorePointTreeDataGridRow context gives null. Group
 * rows, whose Object is null, also give null. ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Converts the RestorePointTreeDataGridRow to a ValueStoreInfo object for binding to the Restore Point Tree Data Grid Control.
    /// </summary>
    public class RestorePointTreeDataRowViewConverter : IValueConverter
    {
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            object obj = null;
            ListViewItem item = value as ListViewItem;
            if (item != null)
            {
                RestorePointTreeDataGridRow row = item.DataContext as RestorePointTreeDataGridRow;
                if (row != null)
                {
                    obj = (row.Object as ValueStoreInfo);

                }
            }
            return obj;
        }

        public object ConvertBack(object obj, Type type, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
