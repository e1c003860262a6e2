using ChromatixFramework;
using RalnoZa;
using System.Windows.Controls;

namespace ChromatixExtension
{
    public class AWBModule : ChromatixModule
    {
        public AWBModule()
        {
            Setup(ModuleType.Algorithm, "AWB", "AWB", null, new ViewInfo[] { new ViewInfo("AWB", "AWB", ViewType.Input, null, true, false, "AWB", true) }, null);
            // Callbacks stay off until a view is created.
            CallbackMask = 0;
        }

        public override ChromatixView OnGetView(int index)
        {
            // Each call creates a new view and turns on the session and closed-control callbacks
            // the view handles.
            AWBView view = new AWBView();
            CallbackMask = CallbackFlags.SESSION | CallbackFlags.CONTROL_CLOSED;
            return view;
        }
    }
}
