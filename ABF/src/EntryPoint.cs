namespace ABF
{
    /// <summary> Ties the Chromatix plugin to handle startup. </summary>
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        /// <summary>
        /// Each call creates a new block instance.
        /// </summary>
        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new ABFBlock();
        }
    }
}
