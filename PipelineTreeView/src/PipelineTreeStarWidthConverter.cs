/*
 * One-way binding converter that turns a ListView into its ActualWidth, so columns can size to the
 * list. ConvertBack throws, so the binding must be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace RalnoZa
{
    public class PipelineTreeStarWidthConverter: IValueConverter
    {
        public Object Convert(Object value, Type type, Object obj, CultureInfo culture)
        {
            ListView listView = value as ListView;
            GridView gridView = listView.View as GridView;
            return listView.ActualWidth;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
