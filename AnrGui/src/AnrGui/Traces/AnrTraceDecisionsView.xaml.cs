/*
 * Shows a topmost dialog that lists one radio button per DC rectangle, or point of interest, taken
 * from the model's DCImageViewModel. Next to each button sits a swatch filled with the image pixel
 * color at that rectangle. Checking a button sets the view model's PoiId and refreshes its trace
 * data tabs. Mouse clicks on the panel are forwarded to the view model together with the panel's
 * actual size. The view model lives in the base class's m_passesVM field and is reached through
 * the m_viewModel property.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Input;
using AnrTfGui;
using Rainbow;
using DataModel.ISPCode;

namespace AnrGui.Traces
{
    public partial class AnrKernelDecisionsView : PassesDialog
    {
        #region Constructors

        public AnrKernelDecisionsView(ANR.ANRModel model)
            : base()
        {
            InitializeComponent();
            Topmost = true;

            m_viewModel = new AnrKernelDecisionsVM(model, null);
            DataContext = m_viewModel;
            var image = model.ProcessImage;
            // When DCImageViewModel is null the count is 0, so no buttons are created and none is
            // preselected.
            int nRects = model.DCImageViewModel?.DCRectsLength ?? 0;
            POIsRadioButtons = new RadioButton[nRects];
            for (int i = 0; i < nRects; i++)
            {
                var rect = model.DCImageViewModel?.GetDCRect(i, image.YuvInfo);
                StackPanel p = new StackPanel() { Orientation = Orientation.Horizontal };
                Rectangle r = new Rectangle()
                {
                    Fill = new SolidColorBrush(image.First.Bitmap.PixelAt(rect)),
                    Margin = new Thickness(5),
                    VerticalAlignment = VerticalAlignment.Center,
                    Width = 20,
                    Height = 20
                };
                RadioButton b = new RadioButton()
                {
                    Margin = new Thickness(5),
                    VerticalAlignment = VerticalAlignment.Center,
                    Content = $"POI {i+1}: {rect}",
                    Name = $"POI{i}",
                    IsChecked = false
                };
                POIsRadioButtons[i] = b;
                // Removing the handler before adding it keeps it attached at most once per event.
                b.Checked -= RadioButtonChanged;
                b.Checked += RadioButtonChanged;
                b.Unchecked -= RadioButtonChanged;
                b.Unchecked += RadioButtonChanged;
                p.Children.Add(r);
                p.Children.Add(b);
                StackPanelPOIs.Children.Add(p);
            }
            if (POIsRadioButtons.Length > 0)
            {
                // Checking the first button raises Checked, which runs RadioButtonChanged and
                // selects POI 0 as long as ActualFrame is already set.
                POIsRadioButtons[0].IsChecked = true;
            }
        }

        private AnrKernelDecisionsVM m_viewModel
        {
            // The cast gives null if the base field holds some other view model type.
            get { return m_passesVM as AnrKernelDecisionsVM; }
            set { m_passesVM = value; }
        }
        #endregion // Constructors
        #region EventHandler
        private void PanelClick(object sender, MouseButtonEventArgs e)
        {
            var panel = sender as FrameworkElement;
            if (panel != null)
            {
                var pos = e.GetPosition(panel);
                // The view model receives both the click position and the panel's actual size, so
                // it can relate the point to the drawn area.
                m_viewModel.PanelClick(pos.X, pos.Y, panel.ActualWidth, panel.ActualHeight);
            }
        }
        #endregion // EventHandler

        private void RadioButtonChanged(object sender, RoutedEventArgs e)
        {
            var radio = sender as RadioButton;
            // Unchecked events and events arriving while no frame is loaded are ignored, so only a
            // button becoming checked changes the selection.
            if (m_viewModel.ActualFrame != null && radio?.IsChecked == true)
            {
                int ind = Convert.ToInt32(radio.Name.Substring(3));
                m_viewModel.PoiId = ind;
                m_viewModel.UpdateTraceDataTabs();
                if (ind >= 0 && ind < POIsRadioButtons.Length)
                {
                    // Each button sits in its own StackPanel, and WPF only groups radio buttons
                    // that share a parent or GroupName. For that reason exclusive selection is
                    // enforced here by hand. Only buttons whose state differs are touched, and the
                    // resulting Unchecked events return at the guard above.
                    for (int i = 0; i < POIsRadioButtons.Length; i++)
                    {
                        if (POIsRadioButtons[i].IsChecked != (i == ind))
                        {
                            POIsRadioButtons[i].IsChecked = i == ind;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The array is filled once in the constructor, and its index matches the number in each
        /// button's name.
        /// </summary>
        private RadioButton[] POIsRadioButtons { get; }
    }
}
