namespace SkinColor
{
    using ChromatixFramework;

    /// <summary>
    /// Entry point the host's ModuleManager looks for to instantiate the skin colour block.
    /// </summary>
    public class EntryPoint
    {
        public IChromatixModule GetModule()
        {
            return new SkinColorBlock();
        }
    }
}
