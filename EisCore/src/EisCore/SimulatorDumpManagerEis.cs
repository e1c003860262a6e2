/*
 * Subclasses SimulatorDumpManager for EIS, with only a constructor that calls the base one.
 */
using DataModel.Simulator;

namespace EisCore
{
    public class SimulatorDumpManagerEis : SimulatorDumpManager
    {
        public SimulatorDumpManagerEis()
            : base()
        {
        }
    }
}
