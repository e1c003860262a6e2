using ChromatixFramework;

namespace ChromatixExtension
{
    /// <summary>
    /// Entry point to load the module.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {

        }

        /// <summary>
        /// Each call returns a new module instance.
        /// </summary>
        public IChromatixModule GetModule()
        {
            return new SimulationModule();
        }
    }
}
