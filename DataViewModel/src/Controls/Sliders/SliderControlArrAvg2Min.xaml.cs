/*
 * Shows and edits the smaller of the averages of two fixed-length arrays as one text value. Each
 * of the two dependency properties moves the update subscription from the old wrapper to the new
 * one, stores the wrapper in a field and reruns Init, which wires the text box only once both
 * wrappers are set. The shown value is the minimum average times Fraction. A typed value is
 * divided by Fraction and rounded, then either added to every element of both arrays or used to
 * scale them all. Change notifications from either wrapper rewrite the text through the
 * dispatcher.
 */
using DataModel.Xml;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DataViewModel.Controls.Sliders
{
    /// <summary>
    /// Логика взаимодействия для SliderControlArrAvg2Min.xaml
    /// </summary>
    public partial class SliderControlArrAvg2Min : SliderControlBase
    {
        /// <summary>
        /// Mirrors of the two dependency properties, so the editing code reads the wrappers without
        /// calling GetValue on the property.
        /// </summary>
        private XmlWrapperArrFix m_xmlData1;

        private XmlWrapperArrFix m_xmlData2;

        #region DependencyProperty

        public static readonly DependencyProperty XmlData1Property = DependencyProperty.Register(
            "XmlData1",
            typeof(XmlWrapperArrFix),
            typeof(SliderControlArrAvg2Min),
            new FrameworkPropertyMetadata(OnXmlData1PropertyChanged));

        /// <summary>
        /// The subscription is moved before the field is replaced, and Init runs last so it sees
        /// the new wrapper.
        /// </summary>
        private static void OnXmlData1PropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            SliderControlArrAvg2Min slider = source as SliderControlArrAvg2Min;
            slider.UpdateData(e.OldValue as XmlWrapperArrFix, e.NewValue as XmlWrapperArrFix);
            slider.m_xmlData1 = e.NewValue as XmlWrapperArrFix;
            slider.Init();
        }

        public XmlWrapperArrFix XmlData1
        {
            get { return (XmlWrapperArrFix)GetValue(XmlData1Property); }
            set { SetValue(XmlData1Property, value); }
        }

        public static readonly DependencyProperty XmlData2Property = DependencyProperty.Register(
            "XmlData2",
            typeof(XmlWrapperArrFix),
            typeof(SliderControlArrAvg2Min),
            new FrameworkPropertyMetadata(OnXmlData2PropertyChanged));

        /// <summary>
        /// Same sequence as for XmlData1, applied to the second wrapper.
        /// </summary>
        private static void OnXmlData2PropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            SliderControlArrAvg2Min slider = source as SliderControlArrAvg2Min;
            slider.UpdateData(e.OldValue as XmlWrapperArrFix, e.NewValue as XmlWrapperArrFix);
            slider.m_xmlData2 = e.NewValue as XmlWrapperArrFix;
            slider.Init();
        }

        public XmlWrapperArrFix XmlData2
        {
            get { return (XmlWrapperArrFix)GetValue(XmlData2Property); }
            set { SetValue(XmlData2Property, value); }
        }

        #endregion

        /// <summary>
        /// Red marks the control as not yet bound; base Init turns it white once both wrappers are
        /// present.
        /// </summary>
        public SliderControlArrAvg2Min()
        {
            InitializeComponent();
            TextItem.Background = Brushes.Red;
        }

        /// <summary>
        /// Returns 0 unless both wrappers are set; for averages 40 and 25 the result is 25.
        /// </summary>
        private long GetValue()
        {
            long result = 0;
            if (m_xmlData1 != null && m_xmlData2 != null)
            {
                long value1 = m_xmlData1.GetValueAvg();
                long value2 = m_xmlData2.GetValueAvg();
                result = Math.Min(value1, value2);
            }
            return result;
        }

        /// <summary>
        /// Text that does not parse, or a missing wrapper, leaves both arrays untouched.
        /// </summary>
        private void SetValue(string valueText)
        {
            double value;
            if (m_xmlData1 != null && m_xmlData2 != null && double.TryParse(valueText, out value))
            {
                // Converts display units to raw units and rounds half up: with Fraction 0.5, "10"
                // gives 20.5, which truncates to 20.
                value = value / m_xmlData1.Fraction;
                value += 0.5;

                long newValue = (long)value;
                long currentMin = GetValue();

                // A zero minimum cannot be a divisor, so the new value is added to every element
                // instead of scaling.
                if (currentMin == 0)
                {
                    for (int i = 0; i < m_xmlData1.ArrLength; i++)
                    {
                        m_xmlData1.SetValue(i, m_xmlData1.GetValue(i) + newValue);
                    }
                    for (int i = 0; i < m_xmlData2.ArrLength; i++)
                    {
                        m_xmlData2.SetValue(i, m_xmlData2.GetValue(i) + newValue);
                    }
                }
                else
                {
                    // Ratio of target to current minimum; with target 20 and minimum 25, d is 0.8
                    // and an element of 40 becomes ceil(32.0) = 32.
                    double d = (double)newValue / (double)currentMin;
                    // A negative target gives a negative ratio, and then nothing is written.
                    if (d < 0)
                    {
                        return;
                    }
                    for (int i = 0; i < m_xmlData1.ArrLength; i++)
                    {
                        long element = m_xmlData1.GetValue(i);
                        // Zero elements count as 1 so they grow with the rest; Convert.ToUInt32
                        // throws OverflowException if the scaled value exceeds the uint range.
                        m_xmlData1.SetValue(i, Convert.ToUInt32(Math.Ceiling(Math.Max(element, 1) * d)));
                    }
                    for (int i = 0; i < m_xmlData2.ArrLength; i++)
                    {
                        long element = m_xmlData2.GetValue(i);
                        m_xmlData2.SetValue(i, Convert.ToUInt32(Math.Ceiling(Math.Max(element, 1) * d)));
                    }
                }
            }
        }

        private void UpdateData(XmlWrapperArrFix xmlDataOld, XmlWrapperArrFix xmlDataNew)
        {
            if (xmlDataOld != null)
            {
                xmlDataOld.ValueControllsUpdated -= XmlData_ValueUpdated;
            }

            if (xmlDataNew != null)
            {
                xmlDataNew.ValueControllsUpdated += XmlData_ValueUpdated;
            }
        }

        /// <summary>
        /// Handlers are detached first, so the text written by base Init does not fire TextChanged
        /// and write back, and repeated calls never attach twice.
        /// </summary>
        private void Init()
        {
            TextItem.Background = Brushes.Red;
            TextItem.TextChanged -= TextBox_TextChanged;
            TextItem.LostFocus -= TextItem_LostFocus;

            // With either wrapper missing, the box is blank and stays unwired.
            if (m_xmlData1 == null || m_xmlData2 == null)
            {
                TextItem.Text = string.Empty;
            }
            else
            {
                Init(TextItem);

                TextItem.TextChanged += TextBox_TextChanged;
                TextItem.LostFocus += TextItem_LostFocus;
            }
        }

        protected override string Value
        {
            get
            {
                string result = string.Empty;
                if (m_xmlData1 != null && m_xmlData2 != null)
                {
                    // With a minimum of 25 and Fraction 0.5, this yields "12.5".
                    result = (GetValue() * m_xmlData1.Fraction).ToString();
                }
                return result;
            }

            set
            {
                SetValue(value);
            }
        }

        protected override string Range
        {
            get
            {
                // Base Init reads this property, and this class reaches base Init only when both
                // wrappers are set.
                return string.Format("{0}  {1}", m_xmlData1.Range, m_xmlData2.Range);
            }
        }

        /// <summary>
        /// Going through the dependency properties runs the change callbacks, which unsubscribe and
        /// blank the text.
        /// </summary>
        public override void Clear()
        {
            XmlData1 = null;
            XmlData2 = null;
        }

        protected override void StepUp()
        {
            m_xmlData1?.StepUpAll();
            m_xmlData2?.StepUpAll();
        }

        protected override void StepDown()
        {
            m_xmlData1?.StepDownAll();
            m_xmlData2?.StepDownAll();
        }

        private void XmlData_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            if (m_xmlData1 != null && m_xmlData2 != null)
            {
                // Dispatcher.Invoke runs the update on the control's thread. A trailing "." is
                // kept so a decimal point the user has just typed survives the rewrite.
                Dispatcher.Invoke(
                    () =>
                    TextItem.Text = Value + (TextItem.Text.EndsWith(".") ? "." : string.Empty));
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_xmlData1 != null && m_xmlData2 != null)
            {
                double typed;
                // A parsed value that rounds to 0 raw units is not applied, so a zero while
                // typing, such as "0.2" with Fraction 1, is not written. Unparsable text goes to
                // the setter, which ignores it.
                if (!double.TryParse(TextItem.Text, out typed) || (long)(typed / m_xmlData1.Fraction + 0.5) != 0)
                {
                    Value = TextItem.Text;
                }
                // Light yellow means the text differs from the stored value.
                TextItem.Background = Value == TextItem.Text ? Brushes.White : Brushes.LightYellow;
            }
        }

        /// <summary>
        /// Commits whatever was typed and replaces it with the normalised value.
        /// </summary>
        private void TextItem_LostFocus(object sender, RoutedEventArgs e)
        {
            if (m_xmlData1 != null && m_xmlData2 != null)
            {
                SetValue(TextItem.Text);
                TextItem.Text = Value;
                TextItem.Background = Brushes.White;
            }
        }

        protected override void PrintText()
        {
            TextItem.Text = Value;
        }

        public override string ToString()
        {
            return string.Format("{0},{1}", m_xmlData1, m_xmlData2);
        }
    }
}
