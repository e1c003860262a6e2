/*
 * Result item registered under the key "anr"; everything else comes from SimulatorResultItemTf.
 */
namespace TF
{
    public class SimulatorResultItemAnr : SimulatorResultItemTf
    {
        public SimulatorResultItemAnr() : base("anr") { }
    }
}
