/*
 * A dialog window that shows a message at a caller-chosen size, takes an optional title and closes
 * when its OK button is clicked.
 */
using RALNOZA.WPF.Controls;
using System.Windows;

namespace ChromatixExtension.TriggerTuning
{
    public partial class AWBMessageBox : QWindow
    {
        public AWBMessageBox(string title, int width, int height)
        {
            InitializeComponent();
            this.Width = width;
            this.Height = height;
            // A null title leaves the window's existing Title unchanged.
            if (title != null)
            {
                this.Title = title;
            }
        }

        public string Text
        {
            // The property is write-only; each assignment replaces the text block's content.
            set
            {
                this.textBlockText.Text = value;
            }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
