namespace BLS
{
    using IChromatixService = ChromatixFramework.IChromatixService;
    using IChromatixModule = ChromatixFramework.IChromatixModule;

    /// <summary>
    /// Class the host uses to get this plug-in's module.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {

        }

        /// <summary>
        /// Creates the module provided by this plugin
        /// </summary>
        /// <returns>a new BLS block module</returns>
        public IChromatixModule GetModule()
        {
            // A new block, and with it a new model, is made on every call. Nothing is cached.
            return new BLSBlock();
        }
    }

}
