/*
 * Gives the framework a way to create the Pedestal block, and names the four Bayer channel
 * indices.
 */
using ChromatixFramework;

namespace Pedestal
{
    public class EntryPoint
    {
        public EntryPoint()
        {
        }
        public IChromatixModule GetModule()
        {
            return new PedestalBlock();
        }
    }
    public enum COLORS
    {
        R  = 0,
        GR = 1,
        GB = 2,
        B  = 3,
    }
}
