/*
 * Dialog that edits the SensorData returned by TypedClone and enables OK only while width, height
 * and BPP are positive and the pattern is known. Assigning Data unhooks the old object's
 * PropertyChanged, stores the clone, hooks it, binds it as DataContext and rechecks validity.
 * Property changes and control handlers all lead to CheckChange. Closing unhooks the handler.
 */
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for SensorDataWindow.xaml
    /// </summary>
    [Serializable]
    public partial class SensorDataWindow : QWindow
    {
        private SensorData m_data = null;

        public SensorDataWindow(SensorData data, bool showApplyAll = false)
        {
            InitializeComponent();
            ApplyAllCheckbox.IsChecked = false;
            ApplyAllCheckbox.Visibility = showApplyAll ? Visibility.Visible : Visibility.Collapsed;
            if (data == null)
            {
                // With null input a fresh SensorData is built, so Data is not left null here.
                Data = new SensorData(true, 0, 0, 0, true);
            }
            else
            {
                Data = data;
            }
        }

        public SensorData Data
        {
            get
            {
                return m_data;
            }
            set
            {
                if (m_data != null)
                {
                    m_data.PropertyChanged -= Data_PropertyChanged;
                }

                // Precondition: value must not be null, since TypedClone is read from it directly.
                m_data = value.TypedClone;

                if (m_data != null)
                {
                    m_data.PropertyChanged += Data_PropertyChanged;
                }

                // Binds the window to the same object whose changes are watched.
                DataContext = m_data;
                CheckChange();
            }
        }

        public bool ApplyAll
        {
            get
            {
                return ApplyAllCheckbox.IsChecked == true;
            }
        }

        private void Data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CheckChange(e.PropertyName);
        }

        private void CheckChange(string property = null)
        {
            // The property name is ignored and the whole rule is rechecked each time. For example,
            // Width 640, Height 480, BPP 10 and RGGB enable OK, while Unknown or any zero value
            // disables it.
            OKButton.IsEnabled = Data.Width > 0 && Data.Height > 0 && Data.BPP > 0 && Data.Pattern != BayerPattern.Unknown;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Data == null)
            {
                Data = new SensorData(true, 0, 0, 0, false);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Unhooking stops the data object's event from holding a reference to this closed
            // window.
            if (m_data != null)
            {
                m_data.PropertyChanged -= Data_PropertyChanged;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Load_Click(object sender, RoutedEventArgs e)
        {
            // Loads into the current object rather than replacing Data, so the subscription and
            // binding stay in place.
            m_data.FromFile(null, true);
        }

        private void DimensionTextbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckChange("Width");
        }

        private void MainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // For example, a grid height of 300 with a 30 caption gives a window height of 335.
            Height = MainGrid.ActualHeight + WindowChrome.GetWindowChrome(this).CaptionHeight + 5;
        }

        private void BPPComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckChange("BPP");
        }

        private void PackComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stride can be edited only with Mipi packing.
            StrideTextbox.IsEnabled = Data.Pack == PackFormat.Mipi;
            CheckChange("Pack");
        }

        private void PatternComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckChange("Pattern");
        }
    }
}
