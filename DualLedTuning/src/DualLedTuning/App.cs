namespace DualLedTuning
{
    /// <summary>
    /// Start of DualLedTuning.exe, which the AEC view starts with no arguments: the LED tuning
    /// window.
    /// </summary>
    public static class App
    {
        [System.STAThread]
        public static void Main()
        {
            new System.Windows.Application().Run(new ChromatixHost.LedTuning());
        }
    }
}
