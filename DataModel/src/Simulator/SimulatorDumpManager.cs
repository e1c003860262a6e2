using System.Collections.Generic;

namespace DataModel.Simulator
{
    /// <summary>
    /// Chooses what the simulator dumps for a module's model (ISPBaseModel.Dumper); modules
    /// derive their own to add their dump items.
    /// </summary>
    public class SimulatorDumpManager
    {
        /// <summary>
        /// The dump item for a dump type; modules override it to return their own item with the
        /// module's intermediate switches.
        /// </summary>
        public virtual SimulatorDumpItem GetSimulatorDumpItem(DumpType type) => new SimulatorDumpItem(type);

        /// <summary>
        /// The simulator dump switches for type, by name (the tags of dump_config.xml), as
        /// SimulationDumpConfig.SetDump takes them.
        /// </summary>
        public Dictionary<string, bool> GetDump(DumpType type) => GetSimulatorDumpItem(type).GetDump();
    }
}
