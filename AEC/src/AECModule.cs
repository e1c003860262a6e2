using RalnoZa;
using ChromatixExtension;
using ChromatixExtension.Modules;
using ChromatixExtension.Modules.AutoTune;
using ChromatixFramework;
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

namespace ChromatixExtension
{
    /// <summary>
    /// The AEC module: a 3A algorithm module whose one view, AECView, is the host's "AEC" tab.
    /// </summary>
    public class AECModule : ChromatixModule
    {
        public AECModule()
        {
            Setup(ModuleType.Algorithm, "AEC", "AEC", null, new ViewInfo[] { new ViewInfo("AEC", "AEC", ViewType.Input, null, true, false, "AEC", true) }, null);
            // Callbacks stay off until a view is created.
            CallbackMask = 0;
        }

        public override ChromatixView OnGetView(int index)
        {
            // Each call creates a new view and turns on the session and closed-control callbacks
            // the view handles.
            AECView view = new AECView();
            CallbackMask = CallbackFlags.SESSION | CallbackFlags.CONTROL_CLOSED;
            return view;
        }
    }
}
