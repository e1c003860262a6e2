/*
 * Dialog that asks for a restore point name. The title names the type when one is given, and the
 * text box starts with the suggested name. RestorePointName follows each text change. OK and
 * Cancel close the window with DialogResult true and false.
 */
using System.Windows;
using RALNOZA.WPF.Controls;

namespace ChromatixFramework.ChromatixProject
{
    public partial class RestorePointCreate : QWindow
    {
        public RestorePointCreate(string name, string type)
        {
            InitializeComponent();
            if (type != null)
                Title = "Create " + type + " Restore Point";
            TextBoxName.Text = name;
        }

        public string RestorePointName { get; set; }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void TextBoxName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            RestorePointName = TextBoxName.Text;
        }
    }
}
