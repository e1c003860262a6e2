using ChromatixFramework;

namespace ChromatixExtension
{
    public class EntryPoint
    {
        public EntryPoint()
        {
            //Called when the framework creates the entry point instance
        }

        /// <summary>
        /// The framework will call this when this part is being initialized.  Return instances of the modules as needed.
        /// </summary>
        /// <returns></returns>
        public IChromatixModule GetModule()
        {
            // Each call creates a new module, so the framework gets a fresh instance every time.
            return new ParameterEditorModule();
        }

    }
}
