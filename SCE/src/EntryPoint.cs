using ChromatixFramework;

namespace SCE
{
    /// <summary>
    /// Entry point the host's ModuleManager looks for to instantiate the SCE block.
    /// </summary>
    public class EntryPoint
    {
        public IChromatixModule GetModule()
        {
            return new SCEBlock();
        }
    }
}
