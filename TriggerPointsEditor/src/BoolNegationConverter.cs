/*
 * Inverts a bool for one-way WPF bindings. A null or non-bool value converts to false, and
 * converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RalnoZa
{
    public class BoolNegationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool ret = false;

            // The type test alone already rejects null, so true gives false, false gives true, and
            // anything else keeps the initial false.
            if (null != value &&
                value is bool)
            {
                ret = !(bool)value;
            }

            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
