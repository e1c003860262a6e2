/*
 * Registers the assistant as a tool module with one view, and builds a fresh
 * CommandLineAssistantView each time the framework asks for one.
 */
using ChromatixFramework;

namespace ChromatixExtension
{
    public class CommandLineAssistantModule : ChromatixModule
    {
        public CommandLineAssistantModule()
        {
            Setup(ModuleType.Tool, "Command Line Assistant",
                "CommandLineAssistant", null,
                new ViewInfo[] { new ViewInfo("Command Line Assistant", "Command Line Assistant", ViewType.View, null, false, false, null) },
                null);
            CallbackMask = 0;
        }

        public override ChromatixView OnGetView(int index)
        {
            var view = new CommandLineAssistantView();
            // The mask starts at 0 in the constructor and becomes 1 only once a view has been
            // built.
            CallbackMask = 1;

            return view;
        }
    }
}
