/*
 * Result item keyed "cur"; all other behavior is inherited from SimulatorResultItemTf.
 */
namespace TF
{
    public class SimulatorResultItemCur : SimulatorResultItemTf
    {
        //Current Image
        public SimulatorResultItemCur() : base("cur") { }
    }
}
