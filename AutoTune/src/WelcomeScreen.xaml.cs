/*
 * Start window where the user picks a database folder and an XML file, which fill two text boxes.
 * Button_Click only raises CloseButtonClicked, and the window does not close itself here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

using System.Diagnostics;

namespace AutoTune
{
    /// <summary>
    /// Interaction logic for WelcomeScreen.xaml
    /// </summary>
    public partial class WelcomeScreen : Window
    {
        public WelcomeScreen()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OnCloseButtonClicked(e);
        }


        public event EventHandler CloseButtonClicked;
        protected virtual void OnCloseButtonClicked(EventArgs e)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // delegate, even if a subscriber detaches in between.
            EventHandler handler = CloseButtonClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnClickBrowseData(object sender, RoutedEventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The text box changes only on OK, so cancelling keeps the previous path.
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DataBaseTxtBox.Text = fbd.SelectedPath;
                    Debug.WriteLine("Path: " + DataBaseTxtBox.Text);
                }
            }
        }

        private void OnClickBrowseXml(object sender, RoutedEventArgs e)
        {
            using (var fileDialog = new System.Windows.Forms.OpenFileDialog())
            {

                // The filter offers XML files first, with an all-files fallback.
                fileDialog.Filter = "Text files (*.xml)|*.xml|All files (*.*)|*.*";
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    XmlPathTxtBox.Text = fileDialog.FileName;
                    Debug.WriteLine("xml path: " + XmlPathTxtBox.Text);
                }
            }

        }

    }
}
