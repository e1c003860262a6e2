namespace DataModel.Simulator
{
    /// <summary>
    /// Chooses what the simulator dumps for a module's model (ISPBaseModel.Dumper); modules
    /// derive their own to add their dump items.
    /// </summary>
    public class SimulatorDumpManager
    {
    }
}
