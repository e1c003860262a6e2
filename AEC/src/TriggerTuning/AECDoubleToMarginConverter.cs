/*
 * Converts a number to a WPF margin that offsets only the left edge; null gives a zero margin and
 * converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace ChromatixExtension.TriggerTuning
{
    public class AECDoubleToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            Thickness t = new Thickness(0, 0, 0, 0);

            if (value != null)
            {
                // A non-null value must be a boxed double; 12.5 gives a margin of 12.5, 0, 0, 0.
                double dblValue = (double)value;
                t.Left = dblValue;
            }
            
            return t;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
