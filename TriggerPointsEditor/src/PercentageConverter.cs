/*
 * Scales a double, such as a height, by a percentage passed as a boxed int converter parameter and
 * caps the result at 20. Any other input yields 0, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RalnoZa
{
    public class PercentageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double x = 0;
            if (null != value &&
                null != parameter &&
                value is double &&
                parameter is int)
            {
                double height = (double)value;

                // For example, height 50 with parameter 30 gives 0.30 × 50 = 15, and height 100
                // with parameter 30 gives 30, which is then capped to 20.
                x = ((System.Convert.ToDouble(parameter)) / 100) * height;
                x = (x > 20) ? 20 : x;
            }

            return x;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
