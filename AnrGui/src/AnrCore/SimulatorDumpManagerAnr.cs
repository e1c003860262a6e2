/*
 * Supplies SimulatorDumpItemAnr instances, so every dump type is read with the ANR flags.
 */
using DataModel.Simulator;

namespace AnrCore
{
    public class SimulatorDumpManagerAnr : SimulatorDumpManager
    {
        public override SimulatorDumpItem GetSimulatorDumpItem(DumpType type)
        {
            return new SimulatorDumpItemAnr(type);
        }
    }
}
