namespace AEScanTest
{
    /// <summary>
    /// Start of AEScanTest.exe (the host's Tools menu starts it by name): one window showing the
    /// AE scan control.
    /// </summary>
    public static class App
    {
        [System.STAThread]
        public static void Main()
        {
            new System.Windows.Application().Run(new System.Windows.Window { Title = "AE Scan Test", SizeToContent = System.Windows.SizeToContent.WidthAndHeight, Content = new AEScanTestConfig() });
        }
    }
}
