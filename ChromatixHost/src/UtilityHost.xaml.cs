/*
 * Shows a view from the ViewInfo in its own window and gives it back when the window unloads. The
 * view from GetView must be released through the same ViewInfo, and the passed menu item is then
 * unchecked.
 */
using RALNOZA.WPF.Controls;
using System.Windows;

namespace ChromatixHost
{
    /// <summary>
    /// Interaction logic for UtilityHost.xaml
    /// </summary>
    public partial class UtilityHost : QWindow
    {
        System.Windows.Controls.MenuItem MenuItem;
        ChromatixFramework.ViewInfo        Info;
        ChromatixFramework.ChromatixView     View;
        public UtilityHost(ChromatixFramework.ViewInfo   vi,
                      System.Windows.Controls.MenuItem menu)
        {
            InitializeComponent();
            MenuItem = menu;
            Info = vi;
            View= vi.GetView();
            if (vi.IconSource != null)
                Icon = vi.IconSource;
            Title = vi.Title;
            Content = View;
            if (Info.Resizable)
                ResizeMode = ResizeMode.CanResize;
            else
                ResizeMode = ResizeMode.CanMinimize;
        }
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // Content is cleared before ReleaseView so the view is detached from this window when
            // handed back.
            Content = null;
            Info.Parent = null;
            Info.ReleaseView(View);
            // A null menu item leaves no menu state to update.
            if (MenuItem != null)
                MenuItem.IsChecked = false;
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Info.Resizable)
            {
                // Manual keeps the current size, and NaN means auto, so the view then fills the
                // window as it resizes.
                SizeToContent = System.Windows.SizeToContent.Manual;
                View.Height = double.NaN;
                View.Width = double.NaN;
            }
        }
    }
}
