/*
 * A dialog that offers two packing choices, the one passed in and Unpacked, and keeps Format equal
 * to the chosen item. The OK and Cancel buttons set DialogResult to true or false, which the
 * caller checks before reading Format.
 */
using RALNOZA.WPF.Controls;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for SaveRawFormat.xaml.
    /// </summary>
    public partial class SaveRawFormat : QWindow
    {
        public SaveRawFormat(PackFormat pack)
        {
            InitializeComponent();
            // Each item carries its PackFormat in Tag, which the selection handler casts back into
            // Format.
            ComboBoxItem itempack = new ComboBoxItem();
            itempack.Tag = pack;
            itempack.Content = pack.ToString();
            PackComboBox.Items.Add(itempack);
            itempack = new ComboBoxItem();
            itempack.Tag = PackFormat.Unpacked;
            itempack.Content = PackFormat.Unpacked.ToString();
            PackComboBox.Items.Add(itempack);

            // Selecting the first item makes the passed packing the starting choice through the
            // selection handler.
            PackComboBox.SelectedIndex = 0;
        }

        public PackFormat Format { get; set; }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void PackComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem item = PackComboBox.SelectedItem as ComboBoxItem;
            if (item != null)
            {
                this.Format = (PackFormat)item.Tag;
            }
        }
    }
}
