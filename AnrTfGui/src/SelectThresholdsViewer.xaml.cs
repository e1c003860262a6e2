/*
 * Shows a row of buttons for choosing one of four thresholds and marks the current choice by
 * colour. Two two-way dependency properties drive it. ThresholdIndex, set from a binding or from a
 * button click, recolours the buttons. UVBind chooses whether U and V appear separately or as one
 * combined UV button. The property-change callbacks work on the button array filled in the
 * constructor.
 */
using DataModel.ISPCode;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnrTfGui
{
    public partial class SelectThresholdsViewer : UserControl
    {
        /// <summary>
        /// Buttons in the order Y, U, V, UV. ThresholdUpdate indexes this array by the Threshold
        /// value cast to int, so this order must match the enum's numbering.
        /// </summary>
        private readonly Button[] m_thresholdButtons;

        #region ThresholdBindProperty

        /// <summary>
        /// Binds two-way by default, so a button click writes the new selection back to the bound
        /// source.
        /// </summary>
        public static readonly DependencyProperty ThresholdIndexProperty =
            DependencyProperty.Register(@"ThresholdIndex", typeof(Threshold), typeof(SelectThresholdsViewer),
            new FrameworkPropertyMetadata(Threshold.Y, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnThresholdIndexPropertyChanged));

        private static void OnThresholdIndexPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var sourceType = source as SelectThresholdsViewer;
            sourceType.ThresholdUpdate((Threshold)e.NewValue);
        }

        public Threshold ThresholdIndex
        {
            get { return (Threshold)GetValue(ThresholdIndexProperty); }
            set { SetValue(ThresholdIndexProperty, value); }
        }

        #endregion

        #region UVBindProperty

        public static readonly DependencyProperty UVBindProperty =
            DependencyProperty.Register(@"UVBind", typeof(string), typeof(SelectThresholdsViewer),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnUVBindPropertyChanged));

        private static void OnUVBindPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var sourceType = source as SelectThresholdsViewer;
            sourceType.UVBindUpdate((string)e.NewValue);
        }

        public string UVBind
        {
            get { return (string)GetValue(UVBindProperty); }
            set { SetValue(UVBindProperty, value); }
        }

        #endregion

        public SelectThresholdsViewer()
        {
            InitializeComponent();

            m_thresholdButtons = new[] { ButtonY, ButtonU, ButtonV, ButtonUV };
        }

        protected void ThresholdUpdate(Threshold threshold)
        {
            foreach (var button in m_thresholdButtons)
            {
                button.Foreground = Brushes.Tomato;
            }

            // Every button is first reset to tomato, then the one at the threshold's integer index
            // turns lime, leaving exactly one highlighted.
            m_thresholdButtons[(int)threshold].Foreground = Brushes.Lime;

            Thresholds.Visibility = Visibility.Visible;
        }

        protected void UVBindUpdate(string uvBind)
        {
            // Everything is made visible first, so switching modes undoes whatever the previous
            // call collapsed.
            foreach (var button in m_thresholdButtons)
            {
                button.Visibility = Visibility.Visible;
            }

            // Only the exact string "True" selects combined mode. Any other text, including the
            // empty default, shows U and V and hides UV.
            if (uvBind == @"True")
            {
                ButtonU.Visibility = Visibility.Collapsed;
                ButtonV.Visibility = Visibility.Collapsed;
            }
            else
            {
                ButtonUV.Visibility = Visibility.Collapsed;
            }
        }

        private void ButtonY_Click(object sender, RoutedEventArgs e)
        {
            // Assigning the property rather than recolouring here runs ThresholdUpdate through the
            // change callback and updates the binding.
            ThresholdIndex = Threshold.Y;
        }

        private void ButtonU_Click(object sender, RoutedEventArgs e)
        {
            ThresholdIndex = Threshold.U;
        }

        private void ButtonV_Click(object sender, RoutedEventArgs e)
        {
            ThresholdIndex = Threshold.V;
        }

        private void ButtonUV_Click(object sender, RoutedEventArgs e)
        {
            ThresholdIndex = Threshold.UV;
        }
    }
}
