/*
 * Hands the framework a new LinearizationBlock each time GetModule is called.
 */
using ChromatixFramework;

namespace Linearization
{
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public IChromatixModule GetModule()
        {
            return new LinearizationBlock();
        }
    }
}
