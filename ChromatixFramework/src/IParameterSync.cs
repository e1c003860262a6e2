#region Using Directives


using RalnoZa;

#endregion

namespace ChromatixFramework
{
    //interface for module specific handling to check whether core and non-core parameters are in sync
    public interface IParameterSync
    {
        /// <summary>
        /// Returns true when the given parameter's core and non-core values agree, using
        /// module-specific rules.
        /// </summary>
        bool IsCoreParameterInSync(Parameter parameter);
    }
}
