using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RalnoZa
{
    // Value template selector for the parameter tree data grid
    public class ParameterTreeGridValueTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        /// <summary>
        /// Every row falls back to EmptyTemplate, so arrays, structures, rows that are not
        /// parameters and parameter types not matched below get no value editor.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ParameterTreeDataGridRow rowItem = item as ParameterTreeDataGridRow;
            FrameworkElement element = container as FrameworkElement;
            // FindResource throws if the key cannot be found from the container, so every template
            // key used here must be defined in the grid's resources.
            DataTemplate template = element.FindResource("EmptyTemplate") as DataTemplate;

            if (rowItem != null)
            {
                Parameter parameter = rowItem.Object as Parameter;
                if (parameter != null)
                {
                    if (!parameter.IsArray && parameter.Type != ParameterData.ObjectType.Structure)
                    {
                        if (parameter.Type == ParameterData.ObjectType.Enum)
                        {
                            template = element.FindResource("EnumTemplate") as DataTemplate;
                        }
                        else if (parameter.Type == ParameterData.ObjectType.String)
                        {
                            template = element.FindResource("StringTemplate") as DataTemplate;
                        }
                        else if (parameter.Type == ParameterData.ObjectType.Boolean)
                        {
                            template = element.FindResource("BooleanTemplate") as DataTemplate;
                        }
                        else if (parameter.IsNumeric)
                        {
                            // Numeric types are tested after enum, string and boolean, so those
                            // three keep their own editors.
                            template = element.FindResource("NumericTemplateNoSpinnerOrSlider") as DataTemplate;
                        }
                    }
                }
            }
            return template;
        }
    }

    // Converter for the tree indentation, it uses the parent level property stored in the row
    // to determine the indentation of the row, indentation is applied to the margin of the
    // tune state 
    public class ParameterTreeMarginConverter : IValueConverter
    {
        public const int OFFSET = 8;
        public const int MARGIN = 2;

        public ParameterTreeMarginConverter()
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

        /// <summary>
        /// The value must be a boxed int level, otherwise the cast throws. With OFFSET 8 a row at
        /// level 3 gets a left margin of 24 and 2 on the other sides.
        /// </summary>
        public object Convert(object value, Type type, object obj, CultureInfo culture)
        {
            // This uses the constants, not the Offset and Margin properties, so setting those
            // properties has no effect on the result.
            return new Thickness(OFFSET * (int) value, MARGIN, MARGIN, MARGIN);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    // This converter is used by the behavior to convert from the rowview object to the data backing
    // the item, the behavior relates to the ENTER key being pressed while in the value template
    // it attempts to find the row being edited to make the next lower row the preview row
    public class ParameterTreeDataRowViewConverter : IValueConverter
    {
        /// <summary>
        /// The result is null when the value is not a ListViewItem or its row does not hold a
        /// Parameter, such as scenario rows and group rows.
        /// </summary>
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            object theItem = null;
            System.Windows.Controls.ListViewItem obj = value as System.Windows.Controls.ListViewItem;

            if (obj != null)
            {
                ParameterTreeDataGridRow DataItem = obj.DataContext as ParameterTreeDataGridRow;
                if (DataItem != null)
                {
                    theItem = DataItem.Object as Parameter;
                }
            }
            return theItem;
        }

        public object ConvertBack(object obj, Type type, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
