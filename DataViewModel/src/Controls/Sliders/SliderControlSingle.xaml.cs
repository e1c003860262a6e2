/*
 * Binds one XmlWrapperSingle to a text box through the XmlData dependency property. Setting
 * XmlData calls Init, which moves the wrapper's update handler and the box's TextChanged and
 * LostFocus handlers from the old wrapper to the new one, or blanks the text when the new one is
 * null. Typing writes the text to ValueFraction at once and colours the box by whether the value
 * read back matches it. Leaving the box writes it again and shows the stored form. Updates from
 * the wrapper are copied into the box on the UI dispatcher.
 */
using DataModel.Xml;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DataViewModel.Controls.Sliders
{
    /// <summary>
    /// Edits one single value: the text shows its value in display units and stepping moves it by
    /// one raw step.
    /// </summary>
    public partial class SliderControlSingle : SliderControlBase
    {
        public static readonly DependencyProperty XmlDataProperty = DependencyProperty.Register(nameof(XmlData), typeof(XmlWrapperSingle), typeof(SliderControlSingle), new FrameworkPropertyMetadata(OnXmlDataPropertyChanged));

        private XmlWrapperSingle m_xmlDataNew;
        protected override string Value { get => m_xmlDataNew?.ValueFraction ?? string.Empty; set { if (m_xmlDataNew != null) m_xmlDataNew.ValueFraction = value; } }
        protected override string Range => m_xmlDataNew.Range;
        public SliderControlSingle()
        {
            InitializeComponent();
            // Red marks a box with no value bound yet; Init paints it red again before any text
            // arrives.
            TextItem.Background = Brushes.Red;
        }
        public override void Clear() => XmlData = null;
        protected override void StepUp() => m_xmlDataNew?.StepUp();
        protected override void StepDown() => m_xmlDataNew?.StepDown();
        protected override void PrintText() => TextItem.Text = Value;
        /// <summary>
        /// Runs when XmlData changes, including Clear, and receives the previous value so its
        /// handlers can be removed.
        /// </summary>
        private static void OnXmlDataPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) => (source as SliderControlSingle).Init(e.OldValue as XmlWrapperSingle, e.NewValue as XmlWrapperSingle);
        public XmlWrapperSingle XmlData { get => (XmlWrapperSingle)GetValue(XmlDataProperty); set => SetValue(XmlDataProperty, value); }
        private void Init(XmlWrapperSingle xmlDataOld, XmlWrapperSingle xmlDataNew)
        {
            TextItem.Background = Brushes.Red;
            m_xmlDataNew = xmlDataNew;
            // Handlers come off the old wrapper and the box first, so a rebind does not leave the
            // box attached twice.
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
            // A typed trailing "." is kept so a half-typed decimal survives the refresh.
            if (m_xmlDataNew != null) Dispatcher.Invoke(() => { TextItem.Text = m_xmlDataNew.ValueFraction + (TextItem.Text.EndsWith(".") ? "." : string.Empty); });
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_xmlDataNew != null)
            {
                // Value is written and then read back from the wrapper, so the comparison sees
                // whatever form the wrapper stored.
                Value = TextItem.Text;
                // Yellow means the value read back differs from what was typed.
                TextItem.Background = Value == TextItem.Text ? Brushes.White : Brushes.LightYellow;
            }
        }
        private void TextItem_LostFocus(object sender, RoutedEventArgs e)
        {
            if (m_xmlDataNew != null)
            {
                // Focus loss writes the text once more, replaces it with the stored form and
                // clears any yellow mark.
                m_xmlDataNew.ValueFraction = TextItem.Text;
                TextItem.Text = m_xmlDataNew.ValueFraction;
                TextItem.Background = Brushes.White;
            }
        }
        public override string ToString() => m_xmlDataNew?.ToString() ?? base.ToString();
    }
}
