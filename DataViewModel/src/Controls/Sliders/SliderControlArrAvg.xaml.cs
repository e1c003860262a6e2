/*
 * Lets the user view, type and step all elements of an array-valued XML wrapper as one value,
 * shown through GetValueFractionAvg and written through SetValueFractionAvg. Assigning XmlData
 * runs Init, which detaches handlers from the previous wrapper and attaches them to the new one.
 * Stepping applies to every element through StepUpAll and StepDownAll. Typed text is written while
 * editing unless it parses to a value that rounds to zero steps of Fraction; losing focus always
 * writes it and shows the value read back.
 */
using DataModel.Xml;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DataViewModel.Controls.Sliders
{
    public partial class SliderControlArrAvg : SliderControlBase
    {
        public static readonly DependencyProperty XmlDataProperty = DependencyProperty.Register(nameof(XmlData), typeof(XmlWrapperArr), typeof(SliderControlArrAvg), new FrameworkPropertyMetadata(OnXmlDataPropertyChanged));

        private XmlWrapperArr m_xmlDataNew;
        protected override string Value { get => m_xmlDataNew?.GetValueFractionAvg() ?? string.Empty; set => m_xmlDataNew?.SetValueFractionAvg(value); }
        /// <summary>
        /// Unlike the per-element control, no index is appended.
        /// </summary>
        protected override string Range => m_xmlDataNew.Range;
        public SliderControlArrAvg()
        {
            InitializeComponent();
            TextItem.Background = Brushes.Red;
        }
        public override void Clear() => XmlData = null;
        protected override void StepUp() => m_xmlDataNew?.StepUpAll();
        protected override void StepDown() => m_xmlDataNew?.StepDownAll();
        protected override void PrintText() => TextItem.Text = Value;
        private static void OnXmlDataPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) => (source as SliderControlArrAvg).Init(e.OldValue as XmlWrapperArr, e.NewValue as XmlWrapperArr);
        public XmlWrapperArr XmlData { get => (XmlWrapperArr)GetValue(XmlDataProperty); set => SetValue(XmlDataProperty, value); }
        /// <summary>
        /// Same detach-then-attach order as the per-element control, minus the index list.
        /// </summary>
        private void Init(XmlWrapperArr xmlDataOld, XmlWrapperArr xmlDataNew)
        {
            TextItem.Background = Brushes.Red;
            m_xmlDataNew = xmlDataNew;
            if (xmlDataOld != null)
            {
                xmlDataOld.ValueControllsUpdated -= XmlData_ValueUpdated;
                TextItem.TextChanged -= TextBox_TextChanged;
                TextItem.LostFocus -= TextItem_LostFocus;
            }
            if (xmlDataNew == null) TextItem.Text = string.Empty;
            else
            {
                Init(TextItem);
                xmlDataNew.ValueControllsUpdated += XmlData_ValueUpdated;
                TextItem.TextChanged += TextBox_TextChanged;
                TextItem.LostFocus += TextItem_LostFocus;
            }
        }
        private void XmlData_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            // Runs on the UI thread and keeps a trailing "." the user is still typing, e.g. "2."
            // stays "2." while the average reads back as "2".
            if (m_xmlDataNew != null) Dispatcher.Invoke(() => { TextItem.Text = m_xmlDataNew.GetValueFractionAvg() + (TextItem.Text.EndsWith(".") ? "." : string.Empty); });
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_xmlDataNew != null)
            {
                double typed;
                // Text is skipped only when it parses and typed / Fraction rounds to 0. With
                // Fraction 0.1: "0.04" gives 0.4, rounded 0, not written; "0.06" gives 0.6,
                // rounded 1, written; "0.05" gives 0.5, which Math.Round takes to 0 by rounding to
                // even. Text that does not parse is always passed on.
                if (!double.TryParse(TextItem.Text, out typed) || System.Math.Round(typed / m_xmlDataNew.Fraction) != 0)
                {
                    Value = TextItem.Text;
                }
                // Skipped text usually differs from the value read back, so it shows light yellow
                // until focus is lost.
                TextItem.Background = Value == TextItem.Text ? Brushes.White : Brushes.LightYellow;
            }
        }
        private void TextItem_LostFocus(object sender, RoutedEventArgs e)
        {
            if (m_xmlDataNew != null)
            {
                // Commits unconditionally, including small values the keystroke handler skipped.
                m_xmlDataNew.SetValueFractionAvg(TextItem.Text);
                TextItem.Text = m_xmlDataNew.GetValueFractionAvg();
                TextItem.Background = Brushes.White;
            }
        }
        public override string ToString() => m_xmlDataNew?.ToString() ?? base.ToString();
    }
}
