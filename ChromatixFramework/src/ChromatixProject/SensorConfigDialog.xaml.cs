/*
 * Dialog that offers a sensor version and a pack format and exposes the user's picks as Index and
 * Pack. The version combo is filled from the given array and the pack-format combo from the
 * PackFormat enum names. Each SelectionChanged handler copies its combo's selected index into the
 * matching property.
 */
using RalnoZa;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WPFControls = System.Windows.Controls;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Interaction logic for SensorConfigDialog.xaml
    /// </summary>
    public partial class SensorConfigDialog : RALNOZA.WPF.Controls.QWindow
    {
        public SensorConfigDialog(int[] versions)
            : base()
        {
            InitializeComponent();
            foreach (int version in versions)
            {
                ComboBoxItem versionItem = new ComboBoxItem();
                versionItem.Content = version.ToString();
                SensorVersionComboBox.Items.Add(versionItem);
            }
            // Index is a position in the versions array, not the version number itself; for
            // versions {3, 5}, choosing 5 gives Index 1.
            Index = 0;
            SensorVersionComboBox.SelectedIndex = 0;
            //packformat
            foreach (var packFormat in Enum.GetNames(typeof(RalnoZa.PackFormat)))
            {
                ComboBoxItem packFormatItem = new ComboBoxItem();
                packFormatItem.Content = packFormat;
                PackFormatComboBox.Items.Add(packFormatItem);
            }
            // 10-bit packed by default; the combo item of the same index is selected.
            Pack = RalnoZa.PackFormat.Packed;
            // A plain cast between combo index and PackFormat assumes the enum members are
            // numbered 0, 1, 2, … in the order Enum.GetNames returns them.
            PackFormatComboBox.SelectedIndex = (int)Pack;
        }

        public int Index { get; set; }
        public RalnoZa.PackFormat Pack { get; set; }
        private void SensorVersionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Index = SensorVersionComboBox.SelectedIndex;
        }

        private void PackFormatComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Pack = (RalnoZa.PackFormat)PackFormatComboBox.SelectedIndex;
        }

        private void QWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Sizes the window to its content: the grid's rendered height plus the window-chrome
            // caption height.
            Height = MainGrid.ActualHeight + System.Windows.Shell.WindowChrome.GetWindowChrome(this).CaptionHeight;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
