using RalnoZa;
using ChromatixFramework;

namespace ColorCorrection
{
    /// <summary> EntryPoint class
    /// Entry point class to instantiate the ColorCorrection block
    /// </summary>
    public class EntryPoint
    {
        /// <summary> Constructor
        /// </summary>
        public EntryPoint()
        {
        }

        /// <summary> Get module method
        /// This method has to be there to instantiate the ColorCorrection block
        /// </summary>
        /// <returns>Instance of ColorCorrectionBlock</returns>
        public IChromatixModule GetModule()
        {
            // A new block is created on every call, so each caller gets its own model and state.
            return new ColorCorrectionBlock();
        }
    }
}
