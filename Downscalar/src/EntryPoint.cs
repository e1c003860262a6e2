/*
 * Plugin entry point whose GetModule builds a new DownscalarBlock on every call, with nothing
 * cached.
 */
using RalnoZa;
using ChromatixFramework;

namespace Downscalar
{
    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public IChromatixModule GetModule()
        {
            return new DownscalarBlock();
        }
    }
}
