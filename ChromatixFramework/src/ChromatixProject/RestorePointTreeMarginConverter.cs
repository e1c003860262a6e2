/*
 * Turns an int into a Thickness whose left side is 8 per unit and whose other sides are 2, both
 * taken from the constants. A value of 2 gives left 16 with top, right and bottom 2. A value that
 * is not a boxed int makes the cast throw, and ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ChromatixFramework.ChromatixProject
{
    public class RestorePointTreeMarginConverter : IValueConverter
    {
        public const int OFFSET = 8;
        public const int MARGIN = 2;
        public RestorePointTreeMarginConverter()
        {
            Offset = OFFSET;
            Margin = MARGIN;
        }

        public int Offset
        {
            get;
            set;
        }

        public int Margin
        {
            get;
            set;
        }

        public object Convert(object value, Type type, object obj, CultureInfo culture)
        {
            int val = (int)value;
            return new Thickness(OFFSET * val, MARGIN, MARGIN, MARGIN);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
