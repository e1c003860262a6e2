/*
 * Multi-binding converter that yields true when at least one bound value is a bool true. Non-bool
 * entries such as nulls are ignored, a null array gives false, and ConvertBack returns an empty
 * array.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace AutoTune
{
    public class MultiCheckedToEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values != null)
                return values.OfType<bool>().Any(b => b == true);

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return new object[0];
        }
    }
}
