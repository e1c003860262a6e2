using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Data;

namespace RalnoZa
{
    /// <summary>
    /// Parameter Control consisting of a Slider and Text Box for input
    /// as well as a Thumb Wheel 
    /// Input can come from sliding the slider,
    /// entering values in the text box, and using the thumbwheel buttons
    /// </summary>
    public partial class ParameterUpDownSlider : UserControl
    {
        /// <summary>
        /// Header Object (parameter) property
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
            DependencyProperty.Register("Parameter", typeof(Parameter), typeof(ParameterUpDownSlider),
                new PropertyMetadata(null, Modified));


        /// <summary>
        /// Value (double) Dependency property of the control
        /// </summary>
        public static readonly DependencyProperty CurrentValueProperty =
            DependencyProperty.Register("CurrentValue",
                                        typeof(double),
                                        typeof(ParameterUpDownSlider),
                                        new FrameworkPropertyMetadata(0.0,
                                                                       new PropertyChangedCallback(OnValueChanged),
                                                                       new CoerceValueCallback(OnCoerceValueProperty)));


        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ParameterUpDownSlider),new PropertyMetadata(false, OnIsReadOnlyPropertyChanged));


        /// <summary>
        /// These indexes must match the column order in the XAML grid.
        /// </summary>
        public const int SLIDER_IDX = 0;
        public const int TEXTBOX_IDX = 1;
        public const int SPINNER_IDX = 2;
        /// <summary>
        /// The intervals are in milliseconds.
        /// </summary>
        public const int START_INTERVAL = 200;
        public const int CONTINUE_INTERVAL = 100;

        private bool m_updateHeaderObject;
        private bool m_ignoreChanges;
        private Parameter m_parameter;

        private double m_textBoxWidth;
        private double m_value;

        private bool m_userTyping;

        private System.Windows.Threading.DispatcherTimer m_thumbWheelTimer;
        private bool m_wheelUp;
        private int m_wheelCount;

        private int m_decimalPlaces;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterUpDownSlider()
        {
            InitializeComponent();

            m_userTyping = false;
            m_ignoreChanges = false;
            m_updateHeaderObject = true;

            m_parameter = null;

            DecimalPlaces = 0;
            HexDigits = 0;

            // This captures the XAML text box width so ShowSlider can restore it when the slider
            // is shown again.
            m_textBoxWidth = MainGrid.ColumnDefinitions[TEXTBOX_IDX].Width.Value;

            ShowSlider = true;
            ShowSpinner = true;

            m_thumbWheelTimer = new System.Windows.Threading.DispatcherTimer();
            m_thumbWheelTimer.Tick += new EventHandler(thumbWheelTimer_Tick);
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, START_INTERVAL);
            m_wheelUp = true;
            m_wheelCount = 0;

            SetValue(0.0);
        }

        /// <summary>
        /// decimalPlaces of -1 keeps the precision derived from the parameter. Any value of zero or
        /// more overrides it after the parameter is applied.
        /// </summary>
        public ParameterUpDownSlider(Parameter parameter, int decimalPlaces = -1)
        {
            InitializeComponent();

            m_ignoreChanges = false;
            m_updateHeaderObject = true;

            if (parameter != null)
            {
                Parameter = parameter;
            }

            if (decimalPlaces >= 0)
            {
                DecimalPlaces = decimalPlaces;
            }

            m_textBoxWidth = MainGrid.ColumnDefinitions[TEXTBOX_IDX].Width.Value;

            ShowSlider = true;
            ShowSpinner = true;

            m_thumbWheelTimer = new System.Windows.Threading.DispatcherTimer();
            m_thumbWheelTimer.Tick += new EventHandler(thumbWheelTimer_Tick);
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, START_INTERVAL);
            m_wheelUp = true;
            m_wheelCount = 0;
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set
            {
                // Detaching from the old parameter stops its events from driving this control.
                if (m_parameter != null)
                {
                    m_parameter.ValueChanged -= Parameter_ValueChanged;
                    m_parameter.RangeChanged -= Parameter_RangeChanged;
                }

                // m_parameter stays null until setup ends, so SetValue below does not write the
                // current value into the new parameter, and the events are only attached
                // afterwards.
                m_parameter = null;
                HexDigits = 0;
                // The range is applied before SetValue so the incoming value is clamped to the new
                // limits. A null parameter resets to 0..100 with value 0.
                UpdateRange(value);
                if (value != null)
                {
                     //Check that the object can be numeric
                    if (value.IsNumeric == true)
                    {
                        if (value != null)
                        {
                            //Determine if object is an integer and if its value can be represented in hex
                            if (value.IsInteger == true)
                            {
                                DecimalPlaces = 0;
                                SmallChange = 1;
                                if (value.IsHex == true)
                                {
                                    // A large step of 16 moves one whole hex digit.
                                    LargeChange = 16;
                                    if (value.Type == ParameterData.ObjectType.Hex8)
                                    {
                                        HexDigits = 2;
                                    }
                                    else if (value.Type == ParameterData.ObjectType.Hex16)
                                    {
                                        HexDigits = 4;
                                    }
                                    else if (value.Type == ParameterData.ObjectType.Hex32)
                                    {
                                        HexDigits = 8;
                                    }
                                }
                                else
                                {
                                    LargeChange = 10;
                                }
                            }
                            else
                            {
                                // Non-integer parameters show six decimals and step by 1e-4, or
                                // 1e-3 for a large step.
                                DecimalPlaces = 6;
                                SmallChange = 1.0e-4;
                                LargeChange = 1.0e-3;
                            }

                            SetValue(Utilities.ConvertToDouble(value.Value));
                            ToolTip = value.TooltipText;

                            m_parameter = value;
                            m_parameter.ValueChanged += Parameter_ValueChanged;
                            m_parameter.RangeChanged += Parameter_RangeChanged;
                        }
                    }
                    else
                    {
                        // Only numeric parameters can be shown. Anything else throws before
                        // m_parameter is set.
                        throw new ArgumentException("Header Object must be a Numeric type");
                    }
                }

                // Read-only state follows the parameter. With no parameter it is false.
                IsReadOnly = m_parameter != null? m_parameter.IsReadOnly : false;
            }
        }

        public IValueConverter Converter { get; set; }

        private void Parameter_RangeChanged(object sender, Parameter parameter)
        {
            UpdateRange(m_parameter);
        }

        /// <summary>
        /// Fires when the dependency property of the control (CurrentValue) has been changed
        /// </summary>
        static void OnValueChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as ParameterUpDownSlider)?.SetValue((double)e.NewValue);
        }

        /// <summary>
        ///  Ensures that the new value of the control is in between the max and min values of the control
        /// </summary>
        static object OnCoerceValueProperty(DependencyObject sender, object data)
        {
            // This clamps CurrentValue into [Minimum, Maximum] before it is stored.
            ParameterUpDownSlider source = sender as ParameterUpDownSlider;

            double val = (double)data;
            if (source != null)
            {
                if (val < source.Minimum)
                {
                    val = source.Minimum;
                }
                if (val > source.Maximum)
                {
                    val = source.Maximum;
                }
            }

            return val;
        }

        /// <summary>
        /// Returns true if the data is a double
        /// </summary>
        static bool OnValidateValueProperty(object data)
        {
            return data is Double;
        }

        /// <summary>
        /// Binding property of Value
        /// </summary>
        public double CurrentValue
        {
            get { return (double)GetValue(CurrentValueProperty); }
            set { SetValue(value); }
        }

        [Browsable(true)]
        public double Value
        {
            get { return m_value; }
            set
            {
                // Value is clamped into [Minimum, Maximum], then applied through SetValue, which
                // also updates the text, the slider and the parameter.
                if (value < Minimum)
                {
                    value = Minimum;
                }
                if (value > Maximum)
                {
                    value = Maximum;
                }
                
                SetValue(value);
            }
        }

        /// <summary>
        /// Sets the value of the slider, spinner, and textbox
        /// </summary>
        /// <param name="value">Value to set</param>
        private void SetValue(double value)
        {
            //Make sure that the value inputted is between the max and minimum values of the slider
            if (value < Minimum)
            {
                value = Minimum;
            }
            else if (value > Maximum)
            {
                value = Maximum;
            }

            //Only update if value has changed
            if (m_value != value)
            {
                m_value = value;

                // Suppresses slider_ValueChanged and textBox_TextChanged while the slider and text
                // are pushed from here. Without it, the slider assignment would re-enter SetValue
                // with a rounded value, and the text change would re-parse the text just written.
                m_ignoreChanges = true;

                slider.Value = m_value;

                SetText(value);

                // Cleared only while a value comes from the parameter itself, so that value is not
                // written back into the parameter.
                if (m_updateHeaderObject)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Value = m_value;
                    }
                }

                m_ignoreChanges = false;

                // This runs after m_value is stored, so the OnValueChanged callback it triggers
                // finds the same value and does nothing.
                base.SetValue(CurrentValueProperty, value);

                ValueChanged?.Invoke(this, new EventArgs());
            }
        }

        private void SetText(double value)
        {
            //Only update the text if the user is not typing
            if (m_userTyping == false)
            {
                if (Converter != null)
                {
                    // Converter maps the stored value to its display form. Text input goes through
                    // ConvertBack in the other direction.
                    value = (double)Converter.Convert(value, typeof(double), null, null);
                }

                //Set the text to be in hex or decimal depending on whether or not the object represents hex
                if (HexDigits > 0)
                {
                    // The value is cast to uint, which drops any fraction, and zero-padded to
                    // HexDigits. For example, 255 with HexDigits 4 shows "0x00ff".
                    textBox.Text = "0x" + ((uint)value).ToString("x" + HexDigits);
                }
                else
                {
                    // A fixed-point format, e.g. 2.5 with DecimalPlaces 3 shows "2.500".
                    textBox.Text = value.ToString("F" + DecimalPlaces);
                }
            }
        }

        /// <summary>
        /// Binding property of Minimum
        /// </summary>
        [Browsable(true)]
        public double Minimum
        {
            get { return slider.Minimum; }
            set { slider.Minimum = value; }
        }

        /// <summary>
        /// Binding property of Maximum
        /// </summary>
        [Browsable(true)]
        public double Maximum
        {
            get { return slider.Maximum; }
            set { slider.Maximum = value; }
        }

        /// <summary>
        /// Binding property of SmallChange
        /// </summary>
        [Browsable(true)]
        public double SmallChange
        {
            get { return slider.SmallChange; }
            // The slider tick spacing follows the small step. Zero or negative steps leave the
            // tick spacing unchanged.
            set { slider.SmallChange = value; if (value > 0) { slider.TickFrequency = value; } }
        }

        /// <summary>
        /// Binding property of LargeChange
        /// </summary>
        [Browsable(true)]
        public double LargeChange
        {
            get { return slider.LargeChange; }
            set { slider.LargeChange = value; }
        }

        /// <summary>
        /// Binding property of DisplayHex.
        /// </summary>
        [Browsable(true)]
        public bool DisplayHex { get; set; }

        /// <summary>
        /// Binding property, number of display digits, 0 = decimal
        /// </summary>
        [Browsable(true)]
        public int HexDigits { get; set; }

        /// <summary>
        /// Binding property to control the number of displayed decimal places
        /// </summary>
        [Browsable(true)]
        public int DecimalPlaces
        {
            get { return m_decimalPlaces; }
            set
            {
                if (value != m_decimalPlaces)
                {
                    m_decimalPlaces = value;
                    SetText(Value);
                }
            }
        }

        /// <summary>
        /// Binding property, sets the visibility of the slider
        /// </summary>
        [Browsable(true)]
        public bool ShowSlider
        {
            // The slider counts as shown when its column is star-sized. A hidden slider has an
            // absolute width of 0.
            get { return !MainGrid.ColumnDefinitions[SLIDER_IDX].Width.IsAbsolute; }
            set
            {
                if (value)
                {
                    MainGrid.ColumnDefinitions[SLIDER_IDX].Width = new GridLength(1, GridUnitType.Star);
                    MainGrid.ColumnDefinitions[TEXTBOX_IDX].Width = new GridLength(m_textBoxWidth);
                }
                else
                {
                    MainGrid.ColumnDefinitions[SLIDER_IDX].Width = new GridLength(0);
                    // With the slider hidden, the text box takes the freed width.
                    MainGrid.ColumnDefinitions[TEXTBOX_IDX].Width = new GridLength(1, GridUnitType.Star);

                }
            }
        }

        /// <summary>
        /// Binding property, controls the visibility of the thumb wheel spinner
        /// </summary>
        [Browsable(true)]
        public bool ShowSpinner
        {
            get { return !MainGrid.ColumnDefinitions[SPINNER_IDX].Width.IsAbsolute; }
            set
            {
                if (value)
                {
                    MainGrid.ColumnDefinitions[SPINNER_IDX].Width = new GridLength(0, GridUnitType.Auto);
                }
                else
                {
                    MainGrid.ColumnDefinitions[SPINNER_IDX].Width = new GridLength(0);
                }
            }
        }

        [Browsable(true)]
        public double TextBoxWidth
        {
            get { return m_textBoxWidth; }
            set
            {
                m_textBoxWidth = value;

                // NaN lets the text box fill the remaining width instead of using a fixed size.
                if (Double.IsNaN(value))
                {
                    MainGrid.ColumnDefinitions[TEXTBOX_IDX].Width = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    MainGrid.ColumnDefinitions[TEXTBOX_IDX].Width = new GridLength(value);
                }
            }
        }

        [Browsable(true)]
        public TextAlignment TextAlignment
        {
            get { return textBox.TextAlignment; }
            set { textBox.TextAlignment = value; }
        }

        /// <summary>
        /// Binding property to enable the user control
        /// </summary>
        [Browsable(true)]
        new public bool IsEnabled
        {
            get { return base.IsEnabled; }
            set
            {
                // Invoke lets this setter be called from any thread. It requires
                // Application.Current to exist.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    base.IsEnabled = value;
                    // Read-only disables the slider and the buttons but keeps the text box
                    // enabled, so its read-only text can still be selected.
                    slider.IsEnabled = !IsReadOnly && value;
                    textBox.IsEnabled = value;
                    ScrollUp.IsEnabled = !IsReadOnly && value;
                    ScrollDown.IsEnabled = !IsReadOnly && value;
                    if (!IsReadOnly && value)
                    {
                        thumbWheelBorder.BorderBrush = (FindResource("Brush.Button.Dark.Normal.Border") as SolidColorBrush);
                        thumbWheelBorder.Background = (FindResource("Brush.Button.Dark.Normal.Background") as SolidColorBrush);
                        ScrollUpImage.Opacity = 1.0;
                        ScrollDownImage.Opacity = 1.0;
                    }
                    else
                    {
                        thumbWheelBorder.BorderBrush = (FindResource("Brush.Button.Dark.Disabled.Border") as SolidColorBrush);
                        thumbWheelBorder.Background = (FindResource("Brush.Button.Dark.Disabled.Background") as SolidColorBrush);
                        ScrollUpImage.Opacity = 0.2;
                        ScrollDownImage.Opacity = 0.2;
                    }
                }
                ));
            }
        }

        [Browsable(true)]
        public bool IsReadOnly
        {
            get { return textBox.IsReadOnly; }
            set
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    slider.IsEnabled = IsEnabled && !value;
                    textBox.IsReadOnly = value;                    
                    thumbWheel.IsEnabled = IsEnabled && !value;
                }));
            }
        }

        private static void OnIsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ParameterUpDownSlider ctrl = d as ParameterUpDownSlider;

            if (ctrl != null)
            {
                bool isReadOnly = (bool)e.NewValue;

                // The value is only assigned when it differs, to avoid a redundant dispatcher
                // round trip.
                if (ctrl.IsReadOnly != isReadOnly)
                {
                    ctrl.IsReadOnly = isReadOnly;
                }
            }
        }

        [Browsable(true)]
        public string ToolTip {
            get
            {
                string text = null;   
                
                if (MainGrid.ToolTip is string)
                {
                    text = (string)MainGrid.ToolTip;
                }
                else if (MainGrid.ToolTip is TextBlock)
                {
                    text = ((TextBlock)MainGrid.ToolTip).Text;
                }

                return text;
            }
            set
            {
                // A monospaced font keeps column-aligned tooltip text lined up.
                TextBlock tt = new TextBlock();
                tt.FontFamily = new FontFamily("Courier New");
                tt.Text = value;
                MainGrid.ToolTip = tt;
            }
        }

        [Browsable(true)]
        public event EventHandler ValueChanged;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

        /// <summary>
        /// Fires when the Header Object property has been changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ParameterUpDownSlider ctrl = d as ParameterUpDownSlider;
            
            if (ctrl != null)
            {
                // convert new value into a Parameter object
                Parameter newVal = e.NewValue as Parameter;

                // The same parameter is not reassigned, since that would reattach its events and
                // reset the value and display settings.
                if (ctrl.Parameter != newVal)
                {
                    ctrl.Parameter = newVal;
                }
            }
        }

        /// <summary>
        /// Checks whether the user inputted text corresponds to a valid double
        /// </summary>
        /// <param name="text">The text to evaluate</param>
        /// <param name="final">Indicates whether or not this is the final text that will be entered i.e. has the enter key been pressed?</param>
        /// <returns>Boolean; true indicates valid, false indicates invalid</returns>
        private bool IsValidText(string text, bool final)
        {
            double temp = 0;
            bool result = true;

            if (HexDigits > 0)
            {
                //Check if the text is in Hex format
                if (String.Compare("0x", 0, text, 0, 2, true) == 0)
                {
                    // Hex text may hold at most HexDigits digits after "0x". With HexDigits 2,
                    // "0xff" passes and "0x1ff" fails.
                    if (text.Length > (2 + HexDigits))
                    {
                        result = false;
                    }
                    else if (text.Length > 2)
                    {
                        ulong temp2;
                        result = UInt64.TryParse(text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out temp2);
                    }
                }
                else
                {
                    // Check for decimal
                    if (HexDigits <= 2)
                    {
                        byte val = 0;
                        result = byte.TryParse(text, out val);
                    }
                    else if (HexDigits <= 4)
                    {
                        UInt16 val = 0;
                        result = UInt16.TryParse(text, out val);
                    }
                    else if (HexDigits <= 8)
                    {
                        UInt32 val = 0;
                        result = UInt32.TryParse(text, out val);
                    }
                    else
                    {
                        UInt64 val = 0;
                        result = UInt64.TryParse(text, out val);
                    }
                }
            }
            else
            {
                //Check that the input can be changed into a double. If a double can be made and a conversion exists, convert the value
                result = (text == "." || text == "," || Double.TryParse(text, out temp));

                if (result == true && Converter != null)
                {
                    temp = (double)this.Converter.ConvertBack(temp, typeof(double), null, null);
                }

                //If the event is the 'enter' key being pressed, check that the value is within range
                if (final == true)
                {
                    // The minimum is enforced only on final text, so partial entries pass while
                    // typing. With Minimum 10, "1" is allowed on the way to "15".
                    result = (result && temp >= Minimum);
                }

                // The maximum is always enforced, since appending digits to an over-range positive
                // number cannot bring it back down.
                result = (result && temp <= Maximum);

                //Check to make sure the user doesn't have more decimal places than is allowed
                if (result == true)
                {
                    string[] temparray = text.Split(new Char[] { '.', ',' });
                    // This rejects more fractional digits than are displayed. With DecimalPlaces
                    // 2, "1.234" fails and "1.23" passes.
                    result = (temparray.Length == 1 || (temparray.Length == 2 && (temparray[1].Length <= DecimalPlaces)));
                }
            }

            return result;
        }

        private void UpdateRange(Parameter parameter)
        {
            if (parameter != null)
            {
                Minimum = Utilities.ConvertToDouble(parameter.MinValue);
                Maximum = Utilities.ConvertToDouble(parameter.MaxValue);
            }
            else
            {
                Minimum = 0.0;
                Maximum = 100.0;
                SetValue(0.0);
                SmallChange = 1.0;
                LargeChange = 10.0;
            }
        }

        private void RangeParameter_ValueChanged(object sender, Parameter parameter)
        {
            UpdateRange(m_parameter);
        }

        /// <summary>
        /// Fires when the Header Object value has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="parameter"></param>
        private void Parameter_ValueChanged(object sender, Parameter parameter)
        {
            // Parameter events may be raised off the UI thread. Invoke runs the update on the
            // dispatcher and blocks the caller until it is done.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Assigning slider.Value goes through slider_ValueChanged, then SetValue. This
                // flag keeps that path from writing the value back into m_parameter.
                m_updateHeaderObject = false;
                slider.Value = Utilities.ConvertToDouble(m_parameter.Value);
                m_updateHeaderObject = true;
            }
            ));
        }

        private void textBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            m_userTyping = true;
        }

        private void textBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (m_ignoreChanges == false)
            {
                //Construct a preview of what the text box would look like
                //if the new input were added; then validate everything else
                //happens after OK has been determined
                string str = textBox.Text;

                // This builds the text as it would look after the keystroke replaces the current
                // selection, so the whole result is validated rather than just the typed
                // characters.
                if (textBox.SelectionStart >= 0)
                {
                    str = textBox.Text.Substring(0, textBox.SelectionStart);
                    str += e.Text;
                    if (textBox.SelectionStart + textBox.SelectionLength < textBox.Text.Length)
                    {
                        str += textBox.Text.Substring(textBox.SelectionStart + textBox.SelectionLength, (textBox.Text.Length - (textBox.SelectionStart + textBox.SelectionLength)));
                    }
                }
                else
                {
                    str += e.Text;
                }

                // Setting Handled drops the keystroke, so invalid text never reaches the box.
                e.Handled = !IsValidText(str, false);
            }
        }

        private void textBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            //Check that pasting in the textbox is valid
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                // The pasted text alone is checked as final, not merged with the existing text.
                if (!IsValidText(text, true))
                {
                    e.CancelCommand();
                    return;
                }
            }
            else
            {
                // Non-text clipboard data is always refused.
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Fires when the text in the box is changed.  If a valid double or hex value is entered,
        /// set it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            //Convert the text to a double and attempt to change the value of the slider
            if (m_ignoreChanges == false)
            {
                //Ensures that the user can still edit while typing
                if (IsValidText(textBox.Text, true))
                {
                    double val = 0;

                    if (HexDigits > 0)
                    {
                        ulong val2 = 0;
                        if (String.Compare("0x", 0, textBox.Text, 0, 2, true) == 0)
                        {
                            UInt64.TryParse(textBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out val2);
                        }
                        else
                        {
                            UInt64.TryParse(textBox.Text, out val2);
                        }

                        SetValue(val2);
                    }
                    else
                    {
                        if (double.TryParse(textBox.Text, out val))
                        {
                            if (Converter != null)
                            {
                                val = (double)Converter.ConvertBack(val, typeof(double), null, null);
                            }

                            SetValue(val);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires on losing focus of the text box. Double checks that the input is valid i.e. that a value has
        /// been filled into the text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            //Check that a double can be made and in an OK range
            bool valid = IsValidText(textBox.Text, true);
            // Typing is cleared before SetValue so the committed value is reformatted in the box.
            m_userTyping = false;

            if (valid == true)
            {
                //Try to convert the text to the value and set it
                double val = 0;

                if (HexDigits > 0)
                {
                    ulong val2 = 0;
                    if (String.Compare("0x", 0, textBox.Text, 0, 2, true) == 0)
                    {
                        UInt64.TryParse(textBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out val2);
                    }
                    else
                    {
                        // A hex control can also accept plain decimal text, which is converted and
                        // applied only if it differs from the current value.
                        if (m_value != Utilities.ConvertToDouble(textBox.Text))
                        {
                            SetValue(Utilities.ConvertToDouble(textBox.Text));
                        }
                    }
                }
                else
                {
                    if (double.TryParse(textBox.Text, out val))
                    {
                        if (Converter != null)
                        {
                            val = (double)Converter.ConvertBack(val, typeof(double), null, null);
                        }

                        SetValue(val);
                    }
                }
            }
            else
            {
                //Concept: e.g. a user types a number outside the range or text that cannot be converted,
                //going to the next field sets the in-range value closest to zero

                if (Minimum > 0)
                {
                    SetValue(Minimum);
                }
                else if (Maximum < 0)
                {
                    SetValue(Maximum);
                }
                else
                {
                    SetValue(0);
                }
            }
        }

        /// <summary>
        /// Fires when the slider receives new input. If the value change does not come from
        /// the user typing in the text box,  change the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            //Change the value based on the state of the slider
            if (m_ignoreChanges == false)
            {
                // Typing is cleared so SetText refreshes the box during a drag. The old state is
                // restored afterwards so an edit in progress is kept.
                bool oldUserTyping = m_userTyping;
                m_userTyping = false;
                // Slider positions are rounded to the display precision. With DecimalPlaces 2, a
                // drag to 3.14159 stores 3.14.
                SetValue(Math.Round(slider.Value, DecimalPlaces));
                m_userTyping = oldUserTyping;
            }
        }

        /// <summary>
        /// Fires after a certain amount of time after the thumb wheel button is clicked;
        /// increments/decrements the value for as long as the button is clicked, with a fast and slow increment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void thumbWheelTimer_Tick(object sender, EventArgs e)
        {
            //If the button has been clicked over 10 times, increment by large change rather than small
            if (m_wheelCount < 10)
            {
                if (m_wheelUp == true)
                {
                    SetValue(Value + SmallChange);
                }
                else
                {
                    SetValue(Value - SmallChange);
                }
            }
            else
            {
                if (m_wheelUp == true)
                {
                    SetValue(Value + LargeChange);
                }
                else
                {
                    SetValue(Value - LargeChange);
                }
            }                
            
            //Increment the counter
            m_wheelCount = m_wheelCount + 1;

            //After a certain amount of time with the click being initially held down, put the incrementing
            //on a faster loop with a lower interval between 'ticks'
            if (m_thumbWheelTimer.Interval.Milliseconds == START_INTERVAL)
            {
                m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, CONTINUE_INTERVAL);
            }
        }

        /// <summary>
        /// Fires when the higher side of the thumb wheel is clicked and held
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollUp_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            //Set the scrolling direction to increment
            m_wheelUp = true;
            // This counts the immediate step taken below toward the switch to LargeChange.
            m_wheelCount = 1;

            //Scroll once without the timer.  Holding the button for a certain amount of time will activate the
            //timer and start subsequent buttons.  This way holding down the button does not skip an increment
            SetValue(Value + SmallChange);
            m_thumbWheelTimer.Start();
        }

        /// <summary>
        /// Fires when the lower side of the thumb wheel is clicked and held
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollDown_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            //Set the scrolling direction to decrement
            m_wheelUp = false;
            m_wheelCount = 1;

            //Scroll once without the timer.  Holding the button for a certain amount of time will activate the
            //timer and start subsequent buttons.  This way holding down the button does not skip an increment
            SetValue(Value - SmallChange);
            m_thumbWheelTimer.Start();
        }

        /// <summary>
        /// Fires when the thumb wheel button is let go
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Scroll_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            m_thumbWheelTimer.Stop();
            // The interval is reset so the next press again waits START_INTERVAL before repeating.
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, START_INTERVAL);
        }

        /// <summary>
        /// Fires when the mouse leaves the thumb wheel button; wheel will stop incrementing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Scroll_MouseLeave(object sender, MouseEventArgs e)
        {
            // A release outside the button would not raise PreviewMouseUp on it, so the timer also
            // stops when the mouse leaves.
            m_thumbWheelTimer.Stop();
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, START_INTERVAL);
        }

        private void Control_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A zero delta counts as downward.
            if (e.Delta > 0)
            {
                SetValue(Value + SmallChange);
            }
            else
            {
                SetValue(Value - SmallChange);
            }

            // Marking the event handled keeps an enclosing scroll viewer from also scrolling.
            e.Handled = true;
        }
    }
}
