using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AutoTune
{
    /// <summary>
    /// Interaction logic for ModuleHelpTip.xaml
    /// </summary>
    public partial class ModuleHelpTip : System.Windows.Window
    {
        /// <summary>
        /// Until setCloseWindow(true), closing only hides the window, so the same instance can be
        /// shown again.
        /// </summary>
        bool killHelpWindow = false;
        public ModuleHelpTip()
        {
            InitializeComponent();
        }

        //Event handler for the close button in the help tip window
        public void ModuleHelpTip_onClose(object sender, RoutedEventArgs e)
        {
            this.Close();  
        }
        //Event handler for the close button in the help tip window
        private void ModuleHelpTip_onClose(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }
        //Event handler to drag the help tip window
        private void ModuleHelpTip_onLeftMouseButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is pressed, which this MouseLeftButtonDown
            // handler guarantees.
            this.DragMove();
        }
        //Event handler when the mouse hover over the close button on help tip window
        private void ModuleHelpTip_onMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var but = (Button)sender;
        }
        //Event handler when the mouse leaves the close button on help tip window
        private void ModuleHelpTip_onMouseLeve(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var but = (Button)sender;
            but.Background = Brushes.LightYellow;
        }
        //Method to set the titles in the tip window dynamically
        public void ModuleHelpTip_setHelpTip(string title, string data)
        {
            HelpTipTitle.Content = (object)title;
            HelpTipData.Text = data;
        }

        /// <summary>
        /// Cancelling and hiding keeps the window object alive for reuse.
        /// </summary>
        private void onClosing(object sender, CancelEventArgs e)
        {
            if (!killHelpWindow)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        public void setCloseWindow(bool _closeWindow)
        {
            killHelpWindow = _closeWindow;
        }
    }
}
