/*
 * Two one-way WPF binding converters: one returns a percentage of a double, capped at 20, and the
 * other inverts a bool. Neither converts back; both throw NotImplementedException there.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ChromatixExtension.Views
{
    // A value converter for obtaining percentage of a numerical value
    public class PercentageConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double valuePerctenage = 0;
            // Both checks need boxed types: value must be a double and parameter an int. Any other
            // combination, including a string parameter, returns 0.
            if (value != null && parameter != null && value is double && parameter is int)
            {
                double valueOriginal = (double)value;
                // The parameter is treated as a percentage of value, so a value of 100 with a
                // parameter of 10 gives 10.
                valuePerctenage = System.Convert.ToDouble(parameter) / 100 * valueOriginal;
                // The result is capped, so a value of 300 with a parameter of 10 computes 30 and
                // returns 20.
                valuePerctenage = (valuePerctenage > 20) ? 20 : valuePerctenage;
            }

            return valuePerctenage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    // A value converter to negate existing boolean value
    public class BoolNegationConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-bool input yields false instead of throwing.
            bool valueToReturn = false;
            if (value != null && value is bool)
            {
                valueToReturn = !((bool)value);
            }

            return valueToReturn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
