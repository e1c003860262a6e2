/*
 * Supplies the module entry point, which returns a new TFBlock.
 */
namespace TF
{
    public class EntryPoint
    {
        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new TFBlock();
        }
    }
}
