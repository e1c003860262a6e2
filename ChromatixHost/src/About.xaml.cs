/*
 * Shows an about dialog that, once loaded, fills two labels with fixed version text and shows a
 * splash image from the application's base directory when that file exists. The same text is
 * exposed through static properties, so other code can read it without opening the window. Closing
 * is sent through the application dispatcher.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using RALNOZA.WPF.Controls;

namespace ChromatixHost
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : QWindow
    {
        private static String ChromatixVersionText = "Chromatix Version: 7.3.0.0";
        private static String SimulatorVersionText = "QC SpectraSimulator Version:\n  SpectraCamSim230.ALPHA.WIN.1.0-00007\n  SpectraCamSim280.WIN.1.0-00020\n  SpectraCamSim380.WIN.1.0-00006\n SpectraCamSim480.WIN.1.0-00001_a_08082019\n";

        public About()
        {
            InitializeComponent();
        }

        public void Close()
        {
            // Invoke runs the close on the UI thread. The cast calls the base Window.Close rather
            // than this method, which hides it, so there is no recursion.
            Application.Current.Dispatcher.Invoke(new Action(()=>
            {
                ((Window)this).Close();
            }));
        }
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string splashfile = AppDomain.CurrentDomain.BaseDirectory + "ChromatixSplash.png";
            ChromatixVersion.Content = ChromatixVersionText;
            SimulatorVersion.Content = SimulatorVersionText;
            // If the image file is missing, the image stays unset instead of throwing.
            if (File.Exists(splashfile))
            {
                Uri splashUri = new Uri(splashfile, UriKind.RelativeOrAbsolute);
                SplashImage.Source = BitmapFrame.Create(splashUri);
            }
        }

        public static string C7Version
        {
            get
            {
                return ChromatixVersionText;
            }
        }
        public static string C7SimulatorVersion
        {
            get
            {
                return SimulatorVersionText;
            }
        }
    }
}
