using ChromatixFramework;

namespace ChromatixExtension
{
    class SimulationModule : ChromatixModule
    {
        public SimulationModule()
        {
            // Registers one content view for the tool; the framework asks OnGetView for it.
            this.Setup(ModuleType.Tool, "Simulation", "Simulation", null,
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
