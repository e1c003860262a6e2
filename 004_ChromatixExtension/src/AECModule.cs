using RalnoZa;
using ChromatixExtension;
using ChromatixExtension.Modules;
using ChromatixExtension.Modules.AutoTune;
using ChromatixFramework;
using ChromatixSWIGWrapper;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension
{
    /// <summary>
    /// Same signature as the delegate in ChromatixExtension.Modules, but the two are distinct types
    /// and are not interchangeable.
    /// </summary>
    public delegate void KneePointsUpdateCallback(bool bKneePointsPresent, int nKneePointsCount);
}

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// ExposureTable uses this one. It reports whether any knee points exist and how many there
    /// are.
    /// </summary>
    public delegate void KneePointsUpdateCallback(bool bKneePointsPresent, int nKneePointsCount);

    public enum AECInitialTuneImages
    {
        MCC_D65,
        /// <summary>
        /// Counts the entries before it, so it must stay last.
        /// </summary>
        MAX,
    }
}
