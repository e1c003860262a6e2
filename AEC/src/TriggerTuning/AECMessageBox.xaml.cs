using System.Windows;
using System.Windows.Controls;
using RALNOZA.WPF.Controls;

namespace ChromatixExtension.TriggerTuning
{
    #region AECMessageBox
    /// <summary>
    /// Purpose         : Class to create a message box.
    /// </summary>
    public partial class AECMessageBox : QWindow
    {
        #region Constructor

        /// <summary>
        /// Constructor which take title, height and width for the message box.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public AECMessageBox(string title, int width, int height)
        {
            // InitializeComponent must run first, since the named XAML elements such as
            // textBlockText only exist after it.
            InitializeComponent();
            Width = width;
            Height = height;
            // A null title leaves the window's existing Title in place.
            if (title != null)
            {
                this.Title = title;
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Property to set the text for message box.
        /// </summary>
        public string Text
        {
            // The property is write-only; the message text is held only by the TextBlock, so it
            // cannot be read back.
            set
            {
                textBlockText.Text = value;
            }
        }

        /// <summary>
        /// Event handler for OK button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Closing is the dialog's only result; nothing sets DialogResult, so callers cannot
            // tell how it was dismissed.
            this.Close();
        }

        #endregion
    }
    #endregion
}
