/*
 * Shows a parameter's tune state as an icon with a tooltip. A value bound to the Parameter
 * dependency property is forwarded by its change callback to the CLR Parameter setter. That setter
 * moves the Modified subscription to the new parameter and redraws, and each later Modified event
 * redraws again. Redrawing picks an embedded image by the Tuned state.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ParameterTuneState.xaml
    /// Displays the tune state of the parameter that is passed into this control via the parameter property
    /// </summary>
    public partial class ParameterTuneState
    {
        public ParameterTuneState()
        {
            InitializeComponent();
            // Must follow InitializeComponent because UpdateImage writes to the image element.
            // With no parameter, the untuned image is shown.
            Parameter = null;
        }

        public static readonly DependencyProperty ParameterObjectProperty = DependencyProperty.Register(
            "Parameter", typeof(Parameter), typeof(ParameterTuneState),
            new PropertyMetadata(null, new PropertyChangedCallback(Modified))
        );

        private Parameter m_parameter;

        public Parameter Parameter
        {
            set
            {
                // Detaches from the old parameter first, so a replaced parameter no longer redraws
                // this control.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= Parameter_Modified;
                }
                m_parameter = value;
                UpdateImage();

                if (m_parameter != null)
                {
                    m_parameter.Modified += Parameter_Modified;
                }
            }

            get
            {
                return m_parameter;
            }
        }

        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ParameterTuneState ptv = d as ParameterTuneState;
            if (ptv != null)
            {
                ptv.Parameter = e.NewValue as Parameter;
            }
        }

        private void Parameter_Modified(object sender, EventArgs e)
        {
            UpdateImage();
        }

        private void UpdateImage()
        {
            // Invoke runs the update on the application's UI thread and waits for it, so a
            // Modified event raised from another thread can still touch the image.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // A null parameter counts as untuned. A state matching none of the branches leaves
                // the previous image in place.
                if (m_parameter == null || m_parameter.Tuned == ParameterData.TunedState.Untuned)
                {
                    image.Source = GetImage("UnTuned.png").Source;
                    image.ToolTip = "Untuned";
                }
                else if (m_parameter.Tuned == ParameterData.TunedState.Partial)
                {
                    image.Source = GetImage("PartialTuned.png").Source;
                    image.ToolTip = "Partially Tuned";
                }
                else if (m_parameter.Tuned == ParameterData.TunedState.Tuned)
                {
                    image.Source = GetImage("Tuned.png").Source;
                    image.ToolTip = "Tuned";
                }
            });
        }

        private System.Windows.Controls.Image GetImage(string name)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();

            bitmap.BeginInit();
            // For example, "Tuned.png" is read from "RalnoZa.Resources.Tuned.png". A new bitmap is
            // decoded on every call.
            bitmap.StreamSource = assembly.GetManifestResourceStream("RalnoZa.Resources." + name);
            bitmap.EndInit();

            image.Source = bitmap;
            return image;
        }
    }
}
