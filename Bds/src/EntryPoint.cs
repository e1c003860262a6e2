using ChromatixFramework;

namespace Bds
{
    /// <summary>
    /// The host calls this to get the module; each GetModule call returns a new BdsBlock.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        /// <summary>
        /// Instantiates the Bds plugin module (see BdsBlock.cs)
        /// </summary>
        public IChromatixModule GetModule()
        {
            return (new BdsBlock());
        }
    }
}
