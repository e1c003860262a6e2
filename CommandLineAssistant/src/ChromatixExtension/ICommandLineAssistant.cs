/*
 * Contract for a panel that builds a command line and announces it.
 */
using System;

namespace ChromatixExtension
{
    public interface ICommandLineAssistant
    {
        event EventHandler CommandLineArgsGenerated;

        string CommandLineArgs
        {
            get;
        }
    }
}
