/*
 * Host-facing entry point whose GetModule returns a new ParameterSyncModule on each call.
 */
namespace ChromatixExtension
{
    public class EntryPoint
    {
        public EntryPoint()
        {

        }

        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new ParameterSyncModule();
        }
    }
}
