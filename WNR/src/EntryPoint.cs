using ChromatixFramework;

namespace WNR
{
    /// <summary>
    /// The entry point is referenced by the object factory as the
    /// module instantiator.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint() {}

    /// <summary>
    /// An entry point for creation of the module object.
    /// </summary>
    /// <returns>An IModule interface handle to the main module object.</returns>
        public IChromatixModule GetModule()
        {
            // Create the module.
            return new WNRBlock();
        }
    }
}
