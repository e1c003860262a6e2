/*
 * Result item keyed "final", passing true for both boolean flags of the base constructor.
 */
namespace TF
{
    public class SimulatorResultItemFinal : SimulatorResultItemTf
    {
        public SimulatorResultItemFinal() : base("final", true, true) { }
    }
}
