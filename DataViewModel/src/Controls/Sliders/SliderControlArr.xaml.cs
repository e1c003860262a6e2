/*
 * Lets the user view, type and step one element of an array-valued XML wrapper, with ListIndex
 * choosing which element. Assigning XmlData runs Init, which detaches handlers from the previous
 * wrapper, fills ListIndex with the indexes 0 to ArrLength-1, restores the chosen index and
 * subscribes to wrapper updates and text edits. Value, StepUp, StepDown and the text handlers all
 * go through m_index, so a new list selection redirects every later read and write to another
 * element. Edits are written on each keystroke; losing focus writes the text once more and
 * replaces it with the value read back.
 */
using DataModel.Xml;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DataViewModel.Controls.Sliders
{
    public partial class SliderControlArr : SliderControlBase
    {
        /// <summary>
        /// The change callback passes both the old and the new wrapper to Init, so Init can detach
        /// from the one and attach to the other.
        /// </summary>
        public static readonly DependencyProperty XmlDataProperty = DependencyProperty.Register(nameof(XmlData), typeof(XmlWrapperArr), typeof(SliderControlArr), new FrameworkPropertyMetadata(OnXmlDataPropertyChanged));

        private XmlWrapperArr m_xmlDataNew;
        /// <summary>
        /// Kept when XmlData is replaced, so the same element stays chosen if the new array is long
        /// enough.
        /// </summary>
        protected int m_index = 0;

        /// <summary>
        /// With no wrapper attached, reading gives an empty string and writing does nothing.
        /// </summary>
        protected override string Value { get => m_xmlDataNew?.GetValueFraction(m_index) ?? string.Empty; set => m_xmlDataNew?.SetValueFraction(m_index, value); }
        /// <summary>
        /// Appends the chosen index after a space, e.g. index 2 gives the wrapper's Range followed
        /// by " 2".
        /// </summary>
        protected override string Range => $"{m_xmlDataNew.Range} {m_index}";

        public SliderControlArr()
        {
            InitializeComponent();
            TextItem.Background = Brushes.Red;
            ListIndex.SelectionChanged += ListIndex_SelectionChanged;
        }

        private void ListIndex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; that case is ignored and m_index keeps
            // its last element.
            if (ListIndex.SelectedIndex >= 0)
            {
                m_index = ListIndex.SelectedIndex;
                // The handler ignores its arguments and rereads the element at the new m_index, so
                // nulls are enough here.
                XmlData_ValueUpdated(null, null, null);
            }
        }

        public override void Clear() => XmlData = null;

        protected override void StepUp() => m_xmlDataNew?.StepUp(m_index);
        protected override void StepDown() => m_xmlDataNew?.StepDown(m_index);
        protected override void PrintText() => TextItem.Text = Value;
        private static void OnXmlDataPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) => (source as SliderControlArr).Init(e.OldValue as XmlWrapperArr, e.NewValue as XmlWrapperArr);
        public XmlWrapperArr XmlData { get => (XmlWrapperArr)GetValue(XmlDataProperty); set => SetValue(XmlDataProperty, value); }
        protected virtual void Init(XmlWrapperArr xmlDataOld, XmlWrapperArr xmlDataNew)
        {
            TextItem.Background = Brushes.Red;
            m_xmlDataNew = xmlDataNew;
            // Handlers are removed before new ones are added, so a replaced wrapper no longer
            // updates this control and edits are not handled twice.
            if (xmlDataOld != null)
            {
                xmlDataOld.ValueControllsUpdated -= XmlData_ValueUpdated;
                TextItem.TextChanged -= TextBox_TextChanged;
                TextItem.LostFocus -= TextItem_LostFocus;
            }
            if (xmlDataNew == null) TextItem.Text = string.Empty;
            else
            {
                var items = new string[xmlDataNew.ArrLength];
                for (int i = 0; i < items.Length; i++) items[i] = i.ToString();
                ListIndex.ItemsSource = items;
                // This restores the previously chosen element when new data is attached. If
                // m_index is not below the new ArrLength, the first element is chosen instead.
                if (m_index >= items.Length) m_index = 0;
                ListIndex.SelectedIndex = m_index;
                Init(TextItem);
                // Handlers are attached only after the text has been set up, so that initial fill
                // is not written back to the wrapper as an edit.
                xmlDataNew.ValueControllsUpdated += XmlData_ValueUpdated;
                TextItem.TextChanged += TextBox_TextChanged;
                TextItem.LostFocus += TextItem_LostFocus;
            }
        }
        protected virtual void XmlData_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            // Dispatcher.Invoke moves the update onto the UI thread. A trailing "." that the user
            // is still typing is kept: text "3." with a stored value read back as "3" shows "3.".
            if (m_xmlDataNew != null) Dispatcher.Invoke(() => { TextItem.Text = m_xmlDataNew.GetValueFraction(m_index) + (TextItem.Text.EndsWith(".") ? "." : string.Empty); });
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_xmlDataNew != null)
            {
                Value = TextItem.Text;
                // White when the text reads back unchanged after the write, light yellow when the
                // value read back differs from what was typed.
                TextItem.Background = Value == TextItem.Text ? Brushes.White : Brushes.LightYellow;
            }
        }
        private void TextItem_LostFocus(object sender, RoutedEventArgs e)
        {
            if (m_xmlDataNew != null)
            {
                // Writes the text once more on focus loss, then replaces it with the value read
                // back and clears any yellow mark.
                m_xmlDataNew.SetValueFraction(m_index, TextItem.Text);
                TextItem.Text = m_xmlDataNew.GetValueFraction(m_index);
                TextItem.Background = Brushes.White;
            }
        }
        public override string ToString() => m_xmlDataNew?.ToString() ?? base.ToString();
    }
}
