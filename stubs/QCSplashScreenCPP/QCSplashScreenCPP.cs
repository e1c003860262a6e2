// Stand-in for QCSplashScreenCPP, the native splash screen of the host (ChromatixHost):
// LaunchSplash shows the splash picture while the program starts, ShowNotice shows it on request.
// Here a borderless WPF window shows ChromatixSplash.png from the program's folder (the picture
// the About box shows); without that file neither call shows anything.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

public static class QCSplashScreenCPP
{
    const double SPLASH_SECONDS = 3.0;

    /// <summary>
    /// Shows the splash without blocking; it closes itself after a few seconds or on a click.
    /// </summary>
    public static void LaunchSplash()
    {
        Window splash = CreateWindow();
        if (splash != null)
        {
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(SPLASH_SECONDS) };
            timer.Tick += (s, e) => { timer.Stop(); splash.Close(); };
            splash.Closed += (s, e) => timer.Stop();
            splash.Show();
            timer.Start();
        }
    }

    /// <summary>
    /// Shows the splash as a modal window until it is clicked.
    /// </summary>
    public static void ShowNotice()
    {
        Window notice = CreateWindow();
        if (notice != null)
        {
            notice.Owner = Application.Current != null ? Application.Current.MainWindow : null;
            notice.ShowDialog();
        }
    }

    private static Window CreateWindow()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChromatixSplash.png");
        if (!File.Exists(file))
            return null;

        Image image = new Image { Source = BitmapFrame.Create(new Uri(file, UriKind.Absolute)), Stretch = System.Windows.Media.Stretch.None };
        Window window = new Window
        {
            Content = image,
            WindowStyle = WindowStyle.None,
            ResizeMode = ResizeMode.NoResize,
            SizeToContent = SizeToContent.WidthAndHeight,
            WindowStartupLocation = WindowStartupLocation.CenterScreen,
            ShowInTaskbar = false,
            Topmost = true
        };
        window.MouseLeftButtonDown += (s, e) => window.Close();
        return window;
    }
}
