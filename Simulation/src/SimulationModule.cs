using ChromatixFramework;

namespace ChromatixExtension
{
    class SimulationModule : ChromatixModule
    {
        public SimulationModule()
        {
            // Registers one content view, which the host docks as its Simulation tab; the framework
            // asks OnGetView for it.
            this.Setup(ModuleType.Window, "Simulation", "Simulation", null,
                       new ViewInfo[] { new ViewInfo("Simulation", "Simulation", ViewType.Content, null, true, false, "Simulation", true) },
                       null);
            CallbackMask = 0;
        }

        public override ChromatixView OnGetView(int index)
        {
            ChromatixView view = new SimulationView();
            // The callback mask is zero until a view exists and is only raised once the view has
            // been created.
            this.CallbackMask = 5;
            return view;
        }
    }
}
