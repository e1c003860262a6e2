/*
 * An exception type of its own whose three constructors pass their arguments straight to
 * Exception.
 */
using System;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Having no access modifier, it is internal to its assembly.
    /// </summary>
    class ConfigDataFileValidationException : Exception
    { 
        public ConfigDataFileValidationException() { }
        public ConfigDataFileValidationException(string message) : base(message) { }
        public ConfigDataFileValidationException(string message, Exception inner) : base(message, inner) { }
    }
}
