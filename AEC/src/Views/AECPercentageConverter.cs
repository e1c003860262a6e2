/*
 * Two one-way WPF value converters: PercentageConverter scales a double by an integer percentage
 * and caps the result at 20, and BoolNegationConverter inverts a bool.
 */
namespace ChromatixExtension.Views
{
    using System;
    using System.Windows.Data;

    public class PercentageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double val = 0;
            if (value != null && parameter != null)
            {
                // Only a double value with a boxed int parameter is scaled; any other pairing, a
                // string parameter included, returns 0.
                if (value is double && parameter is int)
                {
                    double realVal = (double)value;
                    // The int becomes a double before dividing, so 25 / 100 gives 0.25, not 0;
                    // value 50 with parameter 25 gives 12.5, while value 200 gives 50, which is
                    // then clamped to 20.
                    val = System.Convert.ToDouble(parameter) / 100 * realVal;

                    // this is a very specific case we are handling. 20 is the max size of the box
                    val = val > 20 ? 20 : val;
                }
            }
            return val;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is refused, so bindings using this converter must be one-way.
            throw new NotSupportedException();
        }
    }

    public class BoolNegationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-bool input yields false.
            bool val = false;
            if (value != null)
            {
                if (value is bool)
                {
                    val = !(bool)value;
                }
            }
            return val;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
