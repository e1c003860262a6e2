using RalnoZa;
using System.Windows;

namespace _2DLut
{
    /// <summary>
    /// Entry object the host framework uses to reach this module.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        /// <summary>
        /// Return the main instance of the module controller,
        /// from which all other modules are launched
        /// </summary>
        public ChromatixFramework.IChromatixModule GetModule()
        {
            // Each call creates a new block, so callers should keep the instance they get.
            return new _2DLutBlock();
        }
    }
}
