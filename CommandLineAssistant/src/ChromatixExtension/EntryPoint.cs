/*
 * GetModule hands the framework a new CommandLineAssistantModule on every call.
 */
using ChromatixFramework;

namespace ChromatixExtension
{
    public class EntryPoint
    {
        public EntryPoint()
            : base()
        { }

        public IChromatixModule GetModule()
        {
            return new CommandLineAssistantModule();
        }
    }
}
