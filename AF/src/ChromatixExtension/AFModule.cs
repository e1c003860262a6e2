/*
 * Declares a module with one normal view; each view request builds a new AFView and sets the
 * callback mask.
 */
using ChromatixFramework;

namespace ChromatixExtension
{
    public class AFModule : ChromatixModule
    {
        public AFModule()
        {
            Setup(ModuleType.Other, "AF", "AF", null, new ViewInfo[] { new ViewInfo("AF", "AF", ViewType.Normal, null, true, false, "AF", true) }, null);
            CallbackMask = 0u;
        }

        public override ChromatixFramework.ChromatixView OnGetView(int index)
        {
            ChromatixView view = new AFView();
            // The mask is set only here, so it stays zero until a view is first requested.
            CallbackMask = 5u;
            return view;
        }
    }
}
