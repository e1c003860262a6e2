/*
 * Edits a fixed-size numeric array parameter in a WPF window, working on a clone so the project's
 * parameter changes only when Save copies the clone back. The user types values into a rich text
 * box, separated by commas, semicolons, colons or spaces. Validate splits that text, and
 * CopyArrayElements checks each entry with TryParse against the element's type and min/max,
 * writing accepted values into the clone and redrawing the text with bad entries highlighted. Any
 * text edit disables Save and the list view until validation passes again. The list view shows the
 * same clone in a data grid, and Window_Closing cancels every close the Close button did not
 * request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace RalnoZa
{
    public partial class ParameterArrayEditor
    {
        /// <summary>
        /// The width and height default to 640 by 360 pixels. Any failure here, including an
        /// unsupported parameter, is reported in a message box instead of being thrown to the
        /// caller.
        /// </summary>
        public ParameterArrayEditor(Parameter parameter, int width = 640, int height = 360)
        {
            InitializeComponent();

            try
            {
                if (ParameterArrayEditorSupportedTypes.IsParameterSupported(parameter) == false)
                {
                    throw new Exception("The item specified is not a supported fixed-size array type");
                }

                this.Parameter = parameter;
                // All edits, parsing and grid changes go to this clone; the original is only
                // touched in buttonSave_Click.
                this.ClonedParameter = this.Parameter.Clone();

                this.Width  = width;
                this.Height = height;

                radioButtonNormalView.IsChecked = true;
                this.DisplayArray();

                // The grid is bound to the clone, so values validated from the text box and values
                // edited in the grid share one object.
                parameterDataGrid.Parameter = this.ClonedParameter;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                this.Close();
            }
        }

        private Parameter Parameter      { get; set; }
        private Parameter ClonedParameter { get; set; }
        /// <summary>
        /// Holds the trimmed, non-empty entries from the last Validate call; CopyArrayElements
        /// reads them by index.
        /// </summary>
        private string[] Array           { get; set; }

        bool CloseButtonPressed { get; set; }

        /// <summary>
        /// A close from the title bar or from code is cancelled unless buttonClose_Click set
        /// CloseButtonPressed first.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (CloseButtonPressed == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Typing makes the last validation stale, so Save and the list view stay off until
        /// Validate succeeds again.
        /// </summary>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The null check skips the update if this runs before buttonSave is assigned.
            if (this.buttonSave != null)
            {
                this.buttonSave.IsEnabled    = false;
                this.radioButtonListView.IsEnabled = false;
                this.labelStatus.Content = "Click the 'Validate' button to validate the array values";
            }
        }

        private void buttonValidate_Click(object sender, RoutedEventArgs e)
        {
            if (this.Validate())
            {
                this.buttonSave.IsEnabled    = true;
                this.radioButtonListView.IsEnabled = true;
                this.labelStatus.Content = "Array data was successfully validated";
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // Copies the validated clone back into the project's parameter.
            this.Parameter.CopyFrom(this.ClonedParameter, true, true);
            this.labelStatus.Content = "Array data in the project was successfully updated";
            MessageBox.Show("Array data in the project was successfully updated", 
                            "Info");
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.CloseButtonPressed = true;
            this.Close();
        }

        private void radioButtonNormalView_Checked(object sender, RoutedEventArgs e)
        {
            this.textBox.Visibility        = Visibility.Visible;
            this.parameterDataGrid.Visibility = Visibility.Hidden;
            this.buttonValidate.IsEnabled  = true;
            this.DisplayArray();
        }

        /// <summary>
        /// Validate re-reads the text box and pushes its values into the clone before the grid is
        /// viewed. Its result is not used, and Save is enabled either way.
        /// </summary>
        private void radioButtonListView_Checked(object sender, RoutedEventArgs e)
        {
            this.parameterDataGrid.Visibility = Visibility.Visible;
            this.textBox.Visibility        = Visibility.Hidden;
            this.buttonValidate.IsEnabled  = false;
            this.buttonSave.IsEnabled      = true;
            this.Validate();
        }

        /// <summary>
        /// Rebuilds the text box from the clone's FloatValue entries, e.g. values 1.5, 2 and 3 give
        /// "1.5, 2, 3". Element 0 is read unconditionally, so the array must have at least one
        /// element.
        /// </summary>
        private void DisplayArray()
        {
            string display = string.Empty;
            display = this.ClonedParameter[0].FloatValue.ToString();

            for (int i = 1; i < this.ClonedParameter.Count; ++i)
            {
                display = display + ", " + this.ClonedParameter[i].FloatValue.ToString();
            }

            // The handler is detached while the paragraph is rewritten, so this programmatic
            // change does not disable Save as a user edit would.
            this.textBox.TextChanged -= new TextChangedEventHandler(this.textBox_TextChanged);            

            this.paragraph.Inlines.Clear();
            Run run = new Run(display);
            this.paragraph.Inlines.Add(run);

            this.textBox.TextChanged += new TextChangedEventHandler(this.textBox_TextChanged);
        }

        /// <summary>
        /// Returns true only when the text holds at least as many entries as the array and every
        /// checked entry parses and is in range. Failures are shown in labelStatus and a warning
        /// box rather than thrown.
        /// </summary>
        private bool Validate()
        {
            bool valid = true;

            try
            {
                // read user-inputted text
                var range = new TextRange(this.textBox.Document.ContentStart, this.textBox.Document.ContentEnd);

                string rawArray = range.Text;

                if (true == String.IsNullOrWhiteSpace(rawArray))
                {
                    throw new Exception("No valid array entries were detected");
                }

                char[] delimiters = new char[] { ',', ';', ':', ' ' };
            
                // Empty pieces from repeated delimiters are dropped, e.g. "1,, 2;3" gives the
                // entries "1", "2" and "3".
                Array = ((IEnumerable<string>) rawArray.Split(delimiters))
                    .Select(x => x.Trim())
                    .Where(x => !String.IsNullOrEmpty(x))
                    .ToArray();


                // With too few entries, the given ones are still checked and written into the
                // clone, and then this branch always fails. For a 4-element array and the input
                // "1, 2", two entries are copied and ", min" is appended for elements 2 and 3.
                if (Array.Length < this.ClonedParameter.Count)
                {
                    valid = this.CopyArrayElements(Array.Length);

                    // can't pad array
                    for (int i = Array.Length; i < this.ClonedParameter.Count; ++i)
                    {
                        var run = new Run(", " + this.ClonedParameter[i].MinValue.ToString());
                        this.paragraph.Inlines.Add(run);
                    }

                    // Thrown after the copy, so the result is false no matter what
                    // CopyArrayElements returned.
                    throw new Exception(string.Format("Destination array has {0} elements ({1} detected in the user-specified array)",
                                                                         this.Parameter.Count, Array.Length));
                }
                else
                {
                    // Only the first Count entries are used; extra entries are left out of the
                    // redrawn text.
                    valid = this.CopyArrayElements(this.ClonedParameter.Count);
                }
            }
            catch (Exception ex)
            {
                this.labelStatus.Content = ex.Message;
                System.Windows.MessageBox.Show(ex.Message, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                valid = false;
            }

            return valid;
        }

        // returns true on success
        private bool CopyArrayElements(int length)
        {
            bool success = true;

            try
            {
                bool problemFound = false;

                string display = string.Empty;
                // Detached here and re-attached in the finally block, so the rebuild does not
                // count as a user edit even when an exception is thrown.
                this.textBox.TextChanged -= new TextChangedEventHandler(this.textBox_TextChanged);            

                this.paragraph.Inlines.Clear();

                for (int i = 0; i < length; ++i)
                {
                    if (i > 0)
                    {
                        this.paragraph.Inlines.Add(", ");
                    }

                    // TryParse writes each accepted value into the clone's element immediately, so
                    // earlier elements keep their new values even if a later entry fails.
                    if (false == TryParse(Array[i], this.ClonedParameter[i], out display))
                    {
                        // highlight the bad entry
                        TextRange tr = new TextRange(this.textBox.Document.ContentEnd, this.textBox.Document.ContentEnd);
                        // The rejected entry's original text is inserted at the document end and
                        // styled bold, 15 pt and light red, so it stands out from the accepted
                        // values.
                        tr.Text = Array[i].ToString();
                        Color color = Color.FromRgb(255, 127, 127);
                        var highlightBrush = new SolidColorBrush(color);
                        tr.ApplyPropertyValue(TextElement.ForegroundProperty, highlightBrush);
                        tr.ApplyPropertyValue(TextElement.FontWeightProperty, FontWeights.Bold);
                        tr.ApplyPropertyValue(TextElement.FontSizeProperty, 15.0);

                        problemFound = true;
                    }
                    else
                    {
                        // non-highlighted
                        Run run = new Run(display);
                        this.paragraph.Inlines.Add(run);
                    }
                }

                if (problemFound)
                {
                    // All entries are processed before this is thrown, so every bad entry is
                    // highlighted rather than only the first.
                    throw new Exception(string.Format("Invalid values were detected in the array"));
                }
            }
            catch (Exception ex)
            {
                this.labelStatus.Content = ex.Message;
                System.Windows.MessageBox.Show(ex.Message, "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                success = false;
            }
            finally
            {
                this.textBox.TextChanged += new TextChangedEventHandler(this.textBox_TextChanged);
            }

            return success;
        }
        
        /// <summary>
        /// Parses one entry according to the element's type and accepts it only within the
        /// inclusive MinValue..MaxValue range. On success it sets the element's Value and returns
        /// the parsed number's text in display. Otherwise display stays "Error".
        /// </summary>
        private bool TryParse(string input, Parameter parameter, out string display)
        {
            bool success = false;
            display = "Error";

            switch (parameter.Type)
            {
                case ParameterData.ObjectType.Float:
                case ParameterData.ObjectType.Double:
                {
                    double d = 0.0;
                    // For example, with min 0 and max 100, "42.5" is accepted and "150" parses but
                    // is rejected by the range check.
                    if (double.TryParse(input, out d))
                    {
                        double min = Utilities.ConvertToDouble(parameter.MinValue);
                        double max = Utilities.ConvertToDouble(parameter.MaxValue);
                        if (d >= min && d <= max)
                        {
                            success = true;
                            display = d.ToString();
                            parameter.Value = d;
                        }
                    }
                    break;
                }
                case ParameterData.ObjectType.Short:
                case ParameterData.ObjectType.UShort:
                case ParameterData.ObjectType.Int:
                case ParameterData.ObjectType.UInt:
                case ParameterData.ObjectType.Hex16:
                case ParameterData.ObjectType.Hex32:
                {
                    long l = 0;
                    // Hex16 and Hex32 entries go through long.TryParse too, so they are read as
                    // decimal digits like the other integer types.
                    if (long.TryParse(input, out l))
                    {
                        long min = Utilities.ConvertToLong(parameter.MinValue);
                        long max= Utilities.ConvertToLong(parameter.MaxValue);
                        if (l >= min && l <= max)
                        {
                            success = true;
                            display = l.ToString();
                            parameter.Value = l;
                        }
                    }
                    break;
                }
                default:
                    // This exception is caught by CopyArrayElements and reported as a validation
                    // failure.
                    throw new Exception("Unsupported type encountered while paring the user-specified array");
            }

            return success;
        }
    }

    public static class ParameterArrayEditorSupportedTypes
    {
        /// <summary>
        /// A parameter qualifies only when it is a fixed array and its Type is listed in Types. A
        /// null parameter gives false.
        /// </summary>
        public static bool IsParameterSupported(Parameter parameter)
        {
            bool isSupported = false;

            // Array here is System.Array; the editor's Array property belongs to the other class.
            if (parameter?.IsFixedArray == true &&
                Array.Exists(Types, x => x == parameter?.Type) == true)
            {
                isSupported = true;
            }

            return isSupported;
        }

        public static ParameterData.ObjectType[] Types =
        {
            ParameterData.ObjectType.Short,
            ParameterData.ObjectType.UShort,
            ParameterData.ObjectType.Int,
            ParameterData.ObjectType.UInt,
            ParameterData.ObjectType.Hex16,
            ParameterData.ObjectType.Hex32,
            ParameterData.ObjectType.Float,
            ParameterData.ObjectType.Double,
        };
    }
}
