/*
 * Two-button selector bound to a Filter value. A click sets FilterIndex, and the dependency
 * property's change callback recolours the buttons, turning the selected one lime and the other
 * tomato, and makes Filters visible. The property binds two-way by default, so a click also
 * updates the bound source. The callback runs only when the value changes, so the default LUMA
 * colours nothing until the first change.
 */
using System.Windows;
using System.Windows.Controls; //UserControl
using DataModel.ISPCode; //includes Filter

namespace AnrTfGui
{
    /// <summary>
    /// Interaction logic for SelectFiltersViewer.xaml
    /// </summary>
    public partial class SelectFiltersViewer : UserControl
    {
        readonly Button[] m_filterButtons;

        public SelectFiltersViewer() {
            InitializeComponent();

            // FilterUpdate indexes this array by the Filter's integer value, so the button order
            // must match the order of the enum values.
            m_filterButtons = new Button[] { ButtonLUMA, ButtonCHROMA };
        }



        //Properties

        // Using a DependencyProperty as the backing store for FilterIndex.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FilterIndexProperty =
            DependencyProperty.Register(nameof(FilterIndex), typeof(Filter), typeof(SelectFiltersViewer), new FrameworkPropertyMetadata(Filter.LUMA, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFilterIndexPropertyChanged));

        private static void OnFilterIndexPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            //The 'sender' is really the 'source for the DP'
            SelectFiltersViewer sender = source as SelectFiltersViewer;
            // The callback is static, so the control instance comes from the DependencyObject
            // passed to it.
            sender.FilterUpdate((Filter)e.NewValue);
        }

        public Filter FilterIndex
        {
            get { return (Filter)GetValue(FilterIndexProperty); }
            set { SetValue(FilterIndexProperty, value); }
        }

        protected void FilterUpdate(Filter filter)
        {
            foreach (var button in m_filterButtons)
                button.Foreground = System.Windows.Media.Brushes.Tomato;
            // All buttons are reset first, so exactly one is lime after each change.
            m_filterButtons[(int)filter].Foreground = System.Windows.Media.Brushes.Lime;
            Filters.Visibility = Visibility.Visible;
        }

        private void ButtonLUMA_Click(object sender, RoutedEventArgs e)
        {
            FilterIndex = Filter.LUMA;
        }

        private void ButtonCHROMA_Click(object sender, RoutedEventArgs e)
        {
            FilterIndex = Filter.CHROMA;
        }
    }
}
