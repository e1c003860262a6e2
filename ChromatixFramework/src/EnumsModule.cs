#region Using Directives


#endregion

namespace ChromatixFramework
{
    /// <summary>
    /// Kind of plug-in module, reported through IChromatixModule.Type.
    /// </summary>
    public enum ModuleType
    {
        PipelineExtension = 0,
        TuningExtension = 1,
        UtilityExtension = 2,
        TabExtension = 3,
        // The host's names for the four module lists
        Module = PipelineExtension,
        Device = TuningExtension,
        Utility = UtilityExtension,
        Window = TabExtension,
        // Tool modules open from the Utility menu; a hidden module has no view and only listens
        Tool = UtilityExtension,
        Hidden = UtilityExtension,
        // The OEM parameter editor is docked as a tab when a project loads
        OEMParameterEditor = TabExtension,
        // The 3A algorithm modules (AWB, AEC) are pinned tabs of the host
        Algorithm = TabExtension,
        // The AF module, a 3A module too
        Other = TabExtension
    }

    /// <summary>
    /// Tuning progress of a processing block, held in IISPBlockModule.State; zero means the block
    /// still needs tuning.
    /// </summary>
    public enum TuningState
    {
        NeedsTuning = 0,
        PartiallyTuned = 1,
        Tuned = 2
    }

    /// <summary>
    /// Outcome codes; zero is Success, so a default-initialized value reads as success.
    /// </summary>
    public enum ResultType
    {
        Success = 0,
        Failure = 1,
        PartialSuccess = 2,
        BadArguments = 3,
        NotImplemented = 4,
        InvalidMode = 5,
        Timeout = 6
    }
    
    public enum ViewType
    {
        Main = 0,
        Utility = 1,
        Settings = 2,
        // The host's names: a module's main view is docked, a utility view opens as a window
        Dock = Main,
        Window = Utility,
        // A parameter editor is docked like a main view
        ParameterEditor = Main,
        // The input (tuning) view of a 3A algorithm module is docked too
        Input = Main,
        // A tool's content view is docked like a main view
        Content = Main,
        View = Main,
        Normal = Main
    }
}
