using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Simulator;

namespace TfCore
{
    /// <summary>
    /// Makes the dump manager build module dump items in place of the base type.
    /// </summary>
    public class SimulatorDumpManagerTf : SimulatorDumpManager
    {
        /// <summary>
        /// Gets a specific Chromatix version dump item
        /// </summary>
        /// <param name="type">according to DumpType enum</param>
        public override SimulatorDumpItem GetSimulatorDumpItem(DumpType type) => new SimulatorDumpItemTf(type);
    }
}
