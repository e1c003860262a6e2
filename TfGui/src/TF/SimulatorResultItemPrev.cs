/*
 * Result item keyed "prev"; everything else is inherited from SimulatorResultItemTf.
 */
namespace TF
{
    public class SimulatorResultItemPrev : SimulatorResultItemTf
    {
        //Reference Image
        public SimulatorResultItemPrev() : base("prev") { }
    }
}
