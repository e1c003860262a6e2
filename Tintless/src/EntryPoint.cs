/*
 * Hands the host framework a new Tintless module instance on each GetModule call.
 */
using ChromatixFramework;

namespace Tintless
{
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public IChromatixModule GetModule()
        {
            return new TintlessBlock();
        }
    }
}
