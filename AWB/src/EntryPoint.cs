namespace ChromatixExtension
{
    /// <summary>
    /// Represents the main class of this module.
    /// All modules start from this class.
    /// </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        /// <summary>
        /// Returns a new AWBModule on every call.
        /// </summary>
        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new AWBModule();
        }
    }
}
