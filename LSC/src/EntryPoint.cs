using ChromatixFramework;

namespace LSC
{
    /// <summary>
    /// The framework creates this class and calls GetModule to load the LSC module, so it needs a
    /// parameterless constructor.
    /// </summary>
    public class EntryPoint
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EntryPoint()
        {
        }

        /// <summary>
        /// GetModule is the module entry point.  
        /// Chromatix calls this function to load dynamically all of the extended chromatix modules
        /// </summary>
        /// <returns>returns the LSC module</returns>
        public IChromatixModule GetModule()
        {
            // A new module instance is returned on each call.
            return new LSCBlock();
        }
    }
}
