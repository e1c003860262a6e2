namespace CAFScan
{
    using System.Windows;

    /// <summary>
    /// The main application.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The startup window is set in the XAML, so nothing is needed here.
        /// </summary>
        public App()
        {
        }
    }
}
