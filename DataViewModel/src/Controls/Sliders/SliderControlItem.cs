/*
 * Array slider that shows the element at a bindable Index, with the index selector hidden.
 */
using System.Windows;

namespace DataViewModel.Controls.Sliders
{
    public class SliderControlItem : SliderControlArr
    {
        #region DependencyProperty

        /// <summary>
        /// Index of the element shown.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register(
            "Index",
            typeof(int),
            typeof(SliderControlItem),
            new FrameworkPropertyMetadata(OnIndexPropertyChanged));

        /// <summary>
        /// Passes the old and new index to Init, which applies the new one and refreshes the
        /// display.
        /// </summary>
        private static void OnIndexPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            SliderControlItem slider = source as SliderControlItem;
            slider.Init((int)e.OldValue, (int)e.NewValue);
        }

        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        #endregion

        public SliderControlItem()
        {
            ListIndex.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The update handler is called with null arguments only to redraw the text for the new
        /// index.
        /// </summary>
        private void Init(int indexOld, int indexNew)
        {
            m_index = indexNew;
            XmlData_ValueUpdated(null, null, null);
        }
    }
}
