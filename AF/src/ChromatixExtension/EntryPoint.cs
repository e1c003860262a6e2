/*
 * Hands the caller a new AFModule on each GetModule call.
 */
using ChromatixFramework;

namespace ChromatixExtension
{
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public IChromatixModule GetModule()
        {
            return new AFModule();
        }
    }
}
