using ChromatixFrameworkIPE.SimulatorResults;

namespace TF
{
    /// <summary>
    /// Simulator results TF.
    /// </summary>
    public class SimulatorResultsTf : SimulatorResultsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TF.SimulatorResultsTf"/> class.
        /// </summary>
        public SimulatorResultsTf()
            : base(new SimulatorResultItem[] 
        {
            new SimulatorResultItemFinal(), 
            new SimulatorResultItemAnr(), 
            new SimulatorResultItemCur(), 
            new SimulatorResultItemPrev(), 
            new SimulatorResultItemSad(), 
            new SimulatorResultItemFs(), 
        })
        { }
    }
}
