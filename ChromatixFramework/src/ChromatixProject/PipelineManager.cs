/*
 * Holds the ISPBlockModule objects loaded for the current project scenario, grouped into ten
 * stages that each have two slots. LoadPipelineModules first empties every stage. It then reads
 * the module list for each selector group from the configuration manager, loads each listed DLL
 * into a stage slot, opens the modules through ModuleManager, and links each module to its
 * parameter from the matching ParameterSet. Single-frame scenarios use slot 0 only, while
 * multi-frame (MFNR or MFSR) scenarios put blending modules in slot 0 and post-filtering BPS, NPS
 * and PPS modules in slot 1. The getters, list builders and scenario helpers read these slots, so
 * they expect InitializePipeline to have run since the last Unload.
 */
using System;
using System.Collections.Generic;
using static RalnoZa.ParameterConfig;
using System.Linq;
using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Owns ten stage arrays of module lists and creates, clears and destroys them together, so
    /// every stage always has the same slot count.
    /// </summary>
    public class PipelineManager
    {
        /// <summary>
        /// Number of slots per stage. Slot 0 holds single-frame or multi-frame blending modules,
        /// and slot 1 holds multi-frame post-filtering modules. The slot getters return null for
        /// any index at or above this value, and the hard-coded [1] indexing elsewhere relies on it
        /// being at least 2.
        /// </summary>
        private const int MAX_num_of_duplicated_Pipelines = 2;
        /// <summary>
        /// Each stage field is an array of slot lists. The arrays are null only between Unload and
        /// the next InitializePipeline. Otherwise every element is a non-null list, which is what
        /// lets the getters and foreach loops skip null checks on the lists.
        /// </summary>
        private List<ISPBlockModule>[] m_PipeLinePreproc;
        private List<ISPBlockModule>[] m_PipeLineIPEPreproc;
        private List<ISPBlockModule>[] m_PipeLinePostproc;
        /// <summary>
        /// Holds the modules loaded for the SW_CONTROL selector group, which the loader reads under
        /// the "SW_Control" configuration group.
        /// </summary>
        private List<ISPBlockModule>[] m_PipeLineSettings;
        private List<ISPBlockModule>[] m_PipeLineIFE;
        private List<ISPBlockModule>[] m_PipeLineBPS;
        /// <summary>
        /// NPS and PPS have no selector group of their own. Both are filled and linked from the IPE
        /// group, and modules loaded into either one get IPE as their Pipeline value.
        /// </summary>
        private List<ISPBlockModule>[] m_PipeLineNPS;
        private List<ISPBlockModule>[] m_PipeLinePPS;
        private List<ISPBlockModule>[] m_PipeLineTFE;
        private List<ISPBlockModule>[] m_PipeLineOPE;

        /// <summary>
        /// Builds empty lists for every stage and slot at construction, so reads made before any
        /// LoadPipelineModules call see empty arrays rather than null.
        /// </summary>
        public PipelineManager()
        {
            InitializePipeline();
        }

        /// <summary>
        /// Calls Destroy on every module of every slot but leaves the lists themselves in place;
        /// the caller drops the array afterwards. A null array or a null slot is skipped, so
        /// calling it again on an array already set to null does nothing.
        /// </summary>
        private void ClosePipeline(List<ISPBlockModule>[] pipeline)
        {
            if (pipeline == null)
                return;
            for (int idx = 0; idx < pipeline.Length; idx++)
            {
                if (pipeline[idx] == null)
                    continue;
                foreach (ISPBlockModule module in pipeline[idx])
                {
                    module.Destroy();
                }
            }
        }

        /// <summary>
        /// Destroys the modules of all ten stages and sets each stage array to null, so no
        /// destroyed module stays reachable through this class. Once every stage is done,
        /// ModuleManager's ClearPipelineModules is called. Until InitializePipeline runs again, the
        /// getters and GetPipelineList would dereference null arrays, so Unload must be followed by
        /// a reload before any read.
        /// </summary>
        public void Unload()
        {
            ClosePipeline(m_PipeLinePreproc);
            m_PipeLinePreproc = null;

            ClosePipeline(m_PipeLineIPEPreproc);
            m_PipeLineIPEPreproc = null;

            ClosePipeline(m_PipeLinePostproc);
            m_PipeLinePostproc = null;

            ClosePipeline(m_PipeLineSettings);
            m_PipeLineSettings = null;

            ClosePipeline(m_PipeLineIFE);
            m_PipeLineIFE = null;

            ClosePipeline(m_PipeLineBPS);
            m_PipeLineBPS = null;

            ClosePipeline(m_PipeLineNPS);
            m_PipeLineNPS = null;

            ClosePipeline(m_PipeLinePPS);
            m_PipeLinePPS = null;

            ClosePipeline(m_PipeLineTFE);
            m_PipeLineTFE = null;

            ClosePipeline(m_PipeLineOPE);
            m_PipeLineOPE = null;

            ModuleManager.Instance.ClearPipelineModules();
        }

        /// <summary>
        /// Used at the start of every load. Destroying the old modules and then recreating empty
        /// slot lists keeps modules from an earlier target, mode or scenario from mixing with new
        /// ones, because LoadPipelineDLLs only appends.
        /// </summary>
        private void ClearPipeline()
        {
            Unload();
            InitializePipeline();
        }

        /// <summary>
        /// Allocates a fresh two-slot array per stage and then fills each slot with an empty list.
        /// Both passes are needed because a new array of lists holds nulls until InitPipelines
        /// replaces them.
        /// </summary>
        private void InitializePipeline()
        {
            m_PipeLinePreproc = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineIPEPreproc = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLinePostproc = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineSettings = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineIFE = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineBPS = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineNPS = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLinePPS = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineTFE = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];
            m_PipeLineOPE = new List<ISPBlockModule>[MAX_num_of_duplicated_Pipelines];

            InitPipelines(m_PipeLinePreproc);
            InitPipelines(m_PipeLineIPEPreproc);
            InitPipelines(m_PipeLinePostproc);
            InitPipelines(m_PipeLineSettings);
            InitPipelines(m_PipeLineIFE);
            InitPipelines(m_PipeLineBPS);
            InitPipelines(m_PipeLineNPS);
            InitPipelines(m_PipeLinePPS);
            InitPipelines(m_PipeLineTFE);
            InitPipelines(m_PipeLineOPE);
        }

        /// <summary>
        /// Replaces every element with a new empty list. Any list already there is dropped without
        /// destroying its modules, so callers with loaded modules go through Unload first, as
        /// ClearPipeline does.
        /// </summary>
        private void InitPipelines(List<ISPBlockModule>[] pipeline)
        {
            for (int idx = 0; idx < pipeline.Length; idx++)
            {
                pipeline[idx] = new List<ISPBlockModule>();
            }
        }

        /// <summary>
        /// Rebuilds every stage for the given target and mode. The old modules are always destroyed
        /// first, even when there is no current scenario or parameter scenario; in that case the
        /// pipeline is left empty and neither OpenModules nor linking runs. A parameter scenario
        /// with one set or none loads nothing, yet still reaches OpenModules and
        /// LinkTuningModulesToParameter.
        /// </summary>
        public void LoadPipelineModules(string TargetName, string strModeName)
        {
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            ConfigManager configManager = ChromatixMain.Instance.ConfigMgr;

            ClearPipeline();

            if (scenario != null && scenario.ParameterScenario != null)
            {
                ParameterScenario parameterScenario = scenario.ParameterScenario;
                if (parameterScenario.Count > 1)
                {
                    // Each ParameterSet is dispatched by its selector group. If a group appears in
                    // two sets it is loaded twice, and the second load appends to the same slot
                    // list, doubling that stage's modules.
                    foreach (ParameterSet set in parameterScenario)
                    {
                        // The enum name doubles as the configuration group key for most stages.
                        // SW_CONTROL is the exception and uses "SW_Control".
                        string group = set.Selector.Group.ToString();
                        SelectorGroup sel = set.Selector.Group;
                        PipelineConfig.Pipeline.Module[] modules = null;

                        // Single-frame path: each selector group fills slot 0 of exactly one
                        // stage, except IPE, which fills both NPS and PPS.
                        if (!IsMFNRMode() && !IsMFSRMode())
                        {
                            // The mode is rechecked through IsMFNRMode and IsMFSRMode for every
                            // set, reading the current scenario each time. A group with no case in
                            // this switch loads nothing.
                            switch (sel)
                            {
                                case SelectorGroup.Preproc:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePreproc[0], sel);
                                    break;
                                case SelectorGroup.IFE:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineIFE[0], sel);
                                    break;

                                case SelectorGroup.BPS:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineBPS[0], sel);
                                    break;
                                case SelectorGroup.IPEPreproc:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineIPEPreproc[0], sel);
                                    break;
                                case SelectorGroup.IPE:
                                    // When the current scenario's full name contains "Video" or
                                    // "Preview", the NPS and PPS lists come from the "Video" mode
                                    // whatever strModeName says. Otherwise they come from
                                    // strModeName's "NPS" and "PPS" groups. Both cases fill slot
                                    // 0. For example, a full name containing "Preview" with any
                                    // other mode name passed in still loads the "Video" NPS list.
                                    if (Utilities.StringContains(ChromatixMain.Instance.Project.CurrentProjectScenario.FullName, "Video") ||
                                        Utilities.StringContains(ChromatixMain.Instance.Project.CurrentProjectScenario.FullName, "Preview"))
                                    {
                                        modules = configManager.GetModules(TargetName, "Video", "NPS");
                                        LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineNPS[0], sel);

                                        modules = configManager.GetModules(TargetName, "Video", "PPS");
                                        LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePPS[0], sel);
                                    }
                                    else
                                    {
                                        modules = configManager.GetModules(TargetName, strModeName, "NPS");
                                        LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineNPS[0], sel);

                                        modules = configManager.GetModules(TargetName, strModeName, "PPS");
                                        LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePPS[0], sel);
                                    }
                                    break;
                                case SelectorGroup.Postproc:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePostproc[0], sel);
                                    break;

                                case SelectorGroup.SW_CONTROL:
                                    modules = configManager.GetModules(TargetName, strModeName, "SW_Control");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineSettings[0], sel);
                                    break;

                                case SelectorGroup.TFE:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineTFE[0], sel);
                                    break;

                                case SelectorGroup.OPE:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineOPE[0], sel);
                                    break;
                            }
                        }
                        else
                        {
                            // Multi-frame path. ModeName is "MFNR" unless IsMFSRMode is true, so a
                            // scenario carrying both flags uses "MFSR". BPS and IPE read
                            // mode-prefixed groups; for example, "MFNR_Blend_BPS" goes into BPS
                            // slot 0 and "MFNR_PostFilter_BPS" into slot 1. Every other group
                            // reads its plain group name into slot 0, as on the single-frame path.
                            string ModeName = "MFNR";
                            if (IsMFSRMode()) ModeName = "MFSR";
                            switch (sel)
                            {
                                case SelectorGroup.Preproc:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePreproc[0], sel);
                                    break;

                                case SelectorGroup.IFE:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineIFE[0], sel);
                                    break;

                                case SelectorGroup.BPS:
                                    modules = configManager.GetModules(TargetName, strModeName, ModeName + "_Blend_BPS");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineBPS[0], sel);
                                    //Post Filtering BPS
                                    modules = configManager.GetModules(TargetName, strModeName, ModeName + "_PostFilter_BPS");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineBPS[1], sel);
                                    break;

                                case SelectorGroup.IPEPreproc:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineIPEPreproc[0], sel);
                                    break;

                                // IPE fills three lists here: blending NPS into NPS slot 0, and
                                // post-filtering NPS and PPS into slot 1. PPS slot 0 is not filled
                                // on this path, so the multi-frame blending view shows only NPS,
                                // and GetPipelineList checks NPS slot 0 alone for it.
                                case SelectorGroup.IPE:
                                    //Blending NPS
                                    modules = configManager.GetModules(TargetName, strModeName, ModeName + "_Blend_NPS");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineNPS[0], sel);
                                    //Post Filtering NPS
                                    modules = configManager.GetModules(TargetName, strModeName, ModeName + "_PostFilter_NPS");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineNPS[1], sel);
                                    //Post Filtering PPS
                                    modules = configManager.GetModules(TargetName, strModeName, ModeName + "_PostFilter_PPS");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePPS[1], sel);
                                    break;

                                case SelectorGroup.Postproc:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLinePostproc[0], sel);
                                    break;

                                case SelectorGroup.SW_CONTROL:
                                    modules = configManager.GetModules(TargetName, strModeName, "SW_Control");
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineSettings[0], sel);
                                    break;

                                case SelectorGroup.TFE:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineTFE[0], sel);
                                    break;

                                case SelectorGroup.OPE:
                                    modules = configManager.GetModules(TargetName, strModeName, group);
                                    LoadPipelineDLLs(modules, ModuleType.PipelineExtension, m_PipeLineOPE[0], sel);
                                    break;
                            }
                        }
                    }
                }

                // Opening happens once, after every set has been loaded. Linking comes last and
                // reads the same stage slots filled above.
                ModuleManager.Instance.OpenModules();
                LinkTuningModulesToParameter();

            }
        }

        /// <summary>
        /// For a multi-frame scenario, the blending scenario's sets are linked to slot 0 and the
        /// post-filtering scenario's sets to slot 1. Each scenario is either the current one or a
        /// sibling of it. If either lookup gives null, the overload returns without linking that
        /// slot. A single-frame scenario links its own sets to slot 0.
        /// </summary>
        public void LinkTuningModulesToParameter()
        {
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();

            if (scenario != null && scenario.ParameterScenario != null)
            {
                if (scenario.IsMf)
                {
                    // The two passes write to different slots, so neither overwrites the links
                    // made by the other.
                    LinkTuningModulesToParameter(GetBlendingScenario(), 0);
                    LinkTuningModulesToParameter(GetPostFilteringScenario(), 1);
                }
                else
                {
                    LinkTuningModulesToParameter(scenario);
                }
            }
        }
        /// <summary>
        /// Walks the scenario's sets, fetches the modules of each set's group at pipelineIdx, and
        /// gives each module the scenario and the parameter found in that set. When several sets
        /// share a group, later ones overwrite Scenario and ModuleParameter, even with null if the
        /// later set has no matching parameter. With pipelineIdx 1, the Preproc, IFE, IPEPreproc,
        /// Postproc, SW_CONTROL, TFE and OPE slot-1 lists are left empty by the loader and link
        /// nothing; only BPS and IPE reach modules.
        /// </summary>
        public void LinkTuningModulesToParameter(ProjectScenario projectScenario, int pipelineIdx = 0)
        {
            ISPBlockModule[] modules = null;

            if (projectScenario == null)
                return;
            ParameterScenario parameterScenario = projectScenario.ParameterScenario;
            // As elsewhere in this class, a parameter scenario needs more than one set. With
            // exactly one set, nothing is linked.
            if (parameterScenario.Count > 1)
            {
                foreach (ParameterSet set in parameterScenario)
                {
                    SelectorGroup isp = set.Selector.Group;
                    switch (isp)
                    {
                        case SelectorGroup.Preproc:
                            modules = GetPipelinePreprocModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                        case SelectorGroup.IFE:
                            modules = GetPipelineIFEModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                        case SelectorGroup.BPS:
                            modules = GetPipelineBPSModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                        case SelectorGroup.IPEPreproc:
                            modules = GetPipelineIPEPreprocModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                        // NPS and PPS modules both receive the same IPE parameter set.
                        case SelectorGroup.IPE:
                            modules = GetPipelineNPSModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            modules = GetPipelinePPSModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                        case SelectorGroup.Postproc:
                            modules = GetPipelinePostprocModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;

                        case SelectorGroup.SW_CONTROL:
                            // GetPipelineSettingModules indexes its array without a range check,
                            // so pipelineIdx must be 0 or 1 when an SW_CONTROL set is present.
                            modules = GetPipelineSettingModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;

                        case SelectorGroup.TFE:
                            modules = GetPipelineTFEModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                        case SelectorGroup.OPE:
                            modules = GetPipelineOPEModules(pipelineIdx);
                            if (modules != null)
                            {
                                foreach (ISPBlockModule module in modules)
                                {
                                    module.Scenario = projectScenario;
                                    SetParameterToTuningBlock(module, set);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the module's ModuleParameter with the lookup result, so a failed lookup clears
        /// any parameter linked before. A null module or set logs one error per null argument (two
        /// when both are null) and leaves the module untouched. A successful lookup posts a status
        /// message naming the scenario and parameter; a failed one logs a warning naming the
        /// module.
        /// </summary>
        public void SetParameterToTuningBlock(ISPBlockModule blockModule, ParameterSet set)
        {
            if (blockModule == null || set == null)
            {
                if (blockModule == null)
                    ChromatixMain.Log("Error:  SetParameterToTuningBlock, blockModule is null");
                if (set == null)
                    ChromatixMain.Log("Error:  SetParameterToTuningBlock, set is null");
                return;
            }
            blockModule.ModuleParameter = FindBlockParameter(blockModule, set);
            if (blockModule.ModuleParameter != null)
            {
                string msg = string.Format("Set param to Scenario: {0}, module: {1}", blockModule.ScenarioName, blockModule.ModuleParameter.Name);
                ChromatixMain.Instance.UpdateMessage(msg, 0);
            }
            else
            {
                ChromatixMain.Log("Warning: failed to find ModuleParameter for block, " + blockModule.ModuleName);
            }
        }

        /// <summary>
        /// Form for callers that hold only a selector group: it takes the first set of that group
        /// from the current scenario. If there is none, or the current parameter scenario has fewer
        /// than two sets, the set is null and the result is null, with the warning from the other
        /// overload still logged.
        /// </summary>
        public Parameter FindBlockParameter(RalnoZa.ParameterConfig.SelectorGroup isp, ISPBlockModule blockModule)
        {
            ParameterSet set = GetSetforISP(isp);
            return FindBlockParameter(blockModule, set);
        }

        /// <summary>
        /// Looks up the module's parameter by name in the set. When ModuleNameList has entries they
        /// are tried in order and the first match wins. For instance, a list of "X" then "Y"
        /// against a set holding only "Y" returns Y's parameter and rewrites ModuleName to "Y".
        /// With no match, ModuleName is left as it was. A null or empty list falls back to
        /// ModuleName itself, and with neither name the result is null.
        /// </summary>
        public Parameter FindBlockParameter(ISPBlockModule blockModule, ParameterSet set)
        {
            Parameter param = null;
            if (blockModule != null && set != null)
            {
                if (blockModule.ModuleNameList != null && blockModule.ModuleNameList.Length > 0)
                {
                    foreach (string moduleName in blockModule.ModuleNameList)
                    {
                        param = set.FindByModuleName(moduleName);
                        if (param != null)
                        {
                            // The rename persists on the module. Later warnings, status messages
                            // and FindModule see the matched name, not the name the module had
                            // before.
                            blockModule.ModuleName = moduleName; //reset module name to matching one
                            break;
                        }
                    }
                }
                else if (blockModule.ModuleName != null)
                {
                    param = set.FindByModuleName(blockModule.ModuleName);
                }
            }
            // A warning is logged for every null result, including one caused by a null module or
            // set. The module name in that message is null when the module is.
            if (param == null)
            {
                RalnoZa.Logging.Debug(RalnoZa.Logging.Level.WARNING, "Sync param to module", "Set Param to Module failed on module: " + (blockModule != null ? blockModule.ModuleName : null));
            }
            return param;
        }


        /// <summary>
        /// Returns the first set in the current scenario whose selector group equals isp, or null.
        /// It uses the same gate as loading: a parameter scenario with a single set returns null
        /// even if that set matches.
        /// </summary>
        public ParameterSet GetSetforISP(RalnoZa.ParameterConfig.SelectorGroup isp)
        {
            ParameterSet set = null;
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();

            if (scenario != null && scenario.ParameterScenario != null)
            {
                ParameterScenario parameterScenario = scenario.ParameterScenario;
                if (parameterScenario.Count > 1)
                {
                    foreach (ParameterSet item in parameterScenario)
                    {
                        if (item.Selector.Group == isp)
                        {
                            set = item;
                            break;
                        }
                    }
                }
            }
            return set;
        }

        /// <summary>
        /// Loads each configured DLL from the application directory joined with a backslash; for
        /// example, an entry named "Foo.dll" becomes appPath\Foo.dll. Results that are null or not
        /// an ISPBlockModule are dropped without a log. Each kept module gets the entry's Hidden
        /// flag and the selector group as its Pipeline, then is appended. The list is never cleared
        /// here, which is why the load empties it through ClearPipeline first. A null or empty
        /// module array adds nothing.
        /// </summary>
        private void LoadPipelineDLLs(PipelineConfig.Pipeline.Module[] modules, ModuleType ModuleTypetoLoad, List<ISPBlockModule> blockModuleList, SelectorGroup pipelineType)
        {
            string appPath = ChromatixMain.GetAppPath();
            ModuleManager mgr = ModuleManager.Instance;

            if (modules != null && modules.Length > 0)
            {
                foreach (PipelineConfig.Pipeline.Module dll in modules)
                {
                    ISPBlockModule newModule = mgr.LoadDll(appPath + "\\" + dll.Name, ModuleTypetoLoad) as ISPBlockModule;
                    if (newModule != null)
                    {
                        newModule.Hidden = dll.Hidden;
                        newModule.Pipeline = pipelineType;
                        blockModuleList.Add(newModule);
                    }
                }
            }
        }

        #region API
        /// <summary>
        /// Builds a flat list for a scenario chosen by name. A name containing "MFNR" or "MFSR"
        /// plus "Blend" gives the blending chain: Preproc, BPS and NPS from slot 0. A multi-frame
        /// name without "Blend" gives the post-filtering chain: IPEPreproc[0], BPS[1], NPS[1],
        /// PPS[1] and Postproc[0]. Any other name, null included, gives slot 0 of nine stages in
        /// pipeline order, leaving out the SW_CONTROL settings list. For example, "MFSR_PostFilter"
        /// matches "MFSR" but not "Blend" and so takes the post-filtering chain.
        /// </summary>
        public ISPBlockModule[] GetPipelineModules(string ScenarioName)
        {
            List<ISPBlockModule> list = new List<ISPBlockModule>();
            if (ScenarioName != null &&
                (Utilities.StringContains(ScenarioName, "MFNR") ||
                 Utilities.StringContains(ScenarioName, "MFSR")))
            {
                if (Utilities.StringContains(ScenarioName, "Blend"))
                {
                    foreach (ISPBlockModule module in m_PipeLinePreproc[0])
                    {
                        list.Add(module);
                    }
                    foreach (ISPBlockModule module in m_PipeLineBPS[0])
                    {
                        list.Add(module);
                    }

                    foreach (ISPBlockModule module in m_PipeLineNPS[0])
                    {
                        list.Add(module);
                    }
                }
                else
                {
                    foreach (ISPBlockModule module in m_PipeLineIPEPreproc[0])
                    {
                        list.Add(module);
                    }
                    foreach (ISPBlockModule module in m_PipeLineBPS[1])
                    {
                        list.Add(module);
                    }

                    foreach (ISPBlockModule module in m_PipeLineNPS[1])
                    {
                        list.Add(module);
                    }
                    foreach (ISPBlockModule module in m_PipeLinePPS[1])
                    {
                        list.Add(module);
                    }

                    foreach (ISPBlockModule module in m_PipeLinePostproc[0])
                    {
                        list.Add(module);
                    }
                }
            }
            else
            {
                foreach (ISPBlockModule module in m_PipeLinePreproc[0])
                {
                    list.Add(module);
                }
                foreach (ISPBlockModule module in m_PipeLineIFE[0])
                {
                    list.Add(module);
                }
                foreach (ISPBlockModule module in m_PipeLineBPS[0])
                {
                    list.Add(module);
                }

                foreach (ISPBlockModule module in m_PipeLineIPEPreproc[0])
                {
                    list.Add(module);
                }

                foreach (ISPBlockModule module in m_PipeLineNPS[0])
                {
                    list.Add(module);
                }
                foreach (ISPBlockModule module in m_PipeLinePPS[0])
                {
                    list.Add(module);
                }

                foreach (ISPBlockModule module in m_PipeLinePostproc[0])
                {
                    list.Add(module);
                }

                foreach (ISPBlockModule module in m_PipeLineTFE[0])
                {
                    list.Add(module);
                }
                foreach (ISPBlockModule module in m_PipeLineOPE[0])
                {
                    list.Add(module);
                }
            }

            // ToArray makes a new array holding the same module references, so callers can reorder
            // or drop entries without touching the stage lists.
            ISPBlockModule[] modules = list.ToArray();
            list = null;
            return modules;
        }

        /// <summary>
        /// Returns every module from both slots of all ten stages, SW_CONTROL settings included.
        /// The order is stage first, then slot: for example BPS slot 0, then BPS slot 1, then
        /// IPEPreproc slot 0.
        /// </summary>
        public ISPBlockModule[] GetAllModules()
        {
            List<ISPBlockModule> list = new List<ISPBlockModule>();
            //Listed by order of pipeline
            for (int idx = 0; idx < m_PipeLinePreproc.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLinePreproc[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineIFE.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineIFE[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineBPS.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineBPS[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineIPEPreproc.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineIPEPreproc[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineNPS.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineNPS[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLinePPS.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLinePPS[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLinePostproc.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLinePostproc[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineSettings.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineSettings[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineTFE.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineTFE[idx])
                {
                    list.Add(module);
                }
            }
            for (int idx = 0; idx < m_PipeLineOPE.Length; idx++)
            {
                foreach (ISPBlockModule module in m_PipeLineOPE[idx])
                {
                    list.Add(module);
                }
            }
            ISPBlockModule[] modules = list.ToArray();
            list = null;
            return modules;
        }
        /// <summary>
        /// Returns the same five lists as the post-filtering branch of GetPipelineModules(string),
        /// but chooses them from the current scenario's IsMf flag rather than a name, so MFSR
        /// scenarios are covered as well as MFNR. For a single-frame current scenario the result is
        /// an empty array. A current scenario must exist, since IsMf is read without a null check.
        /// </summary>
        public ISPBlockModule[] GetMFNRPostFilteringPipelineModules()
        {
            ChromatixMain main = ChromatixMain.Instance;
            List<ISPBlockModule> list = new List<ISPBlockModule>();
            if (main.GetCurrentProjectScenario().IsMf)
            {
                foreach (ISPBlockModule module in m_PipeLineIPEPreproc[0])
                {
                    list.Add(module);
                }
                foreach (ISPBlockModule module in m_PipeLineBPS[1])
                {
                    list.Add(module);
                }

                foreach (ISPBlockModule module in m_PipeLineNPS[1])
                {
                    list.Add(module);
                }
                foreach (ISPBlockModule module in m_PipeLinePPS[1])
                {
                    list.Add(module);
                }

                foreach (ISPBlockModule module in m_PipeLinePostproc[0])
                {
                    list.Add(module);
                }
            }
            ISPBlockModule[] modules = list.ToArray();
            list = null;
            return modules;
        }
        /// <summary>
        /// The slot getters share one contract: they return a new array copy of the slot's list,
        /// null for an idx of 2 or more, and an IndexOutOfRangeException for a negative idx.
        /// LinkTuningModulesToParameter relies on the null result to skip slots that do not exist.
        /// </summary>
        public ISPBlockModule[] GetPipelinePreprocModules(int idx = 0)
        {
            if (idx < m_PipeLinePreproc.Length)
                return m_PipeLinePreproc[idx].ToArray();
            return null;
        }

        public ISPBlockModule[] GetPipelineIFEModules(int idx = 0)
        {
            if (idx < m_PipeLineIFE.Length)
                return m_PipeLineIFE[idx].ToArray();
            return null;
        }

        public ISPBlockModule[] GetPipelineBPSModules(int idx = 0)
        {
            if (idx < m_PipeLineBPS.Length)
                return m_PipeLineBPS[idx].ToArray();
            return null;
        }

        public ISPBlockModule[] GetPipelineIPEPreprocModules(int idx = 0)
        {
            if (idx < m_PipeLineIPEPreproc.Length)
                return m_PipeLineIPEPreproc[idx].ToArray();
            return null;
        }
        /// <summary>
        /// This getter indexes the array directly, so idx must be 0 or 1. Any other value throws
        /// instead of giving null.
        /// </summary>
        public ISPBlockModule[] GetPipelineSettingModules(int idx = 0)
        {
            return m_PipeLineSettings[idx].ToArray();
        }

        public ISPBlockModule[] GetPipelineNPSModules(int idx = 0)
        {
            if (idx < m_PipeLineNPS.Length)
                return m_PipeLineNPS[idx].ToArray();
            return null;
        }

        public ISPBlockModule[] GetPipelinePPSModules(int idx = 0)
        {
            if (idx < m_PipeLinePPS.Length)
                return m_PipeLinePPS[idx].ToArray();
            return null;
        }

        public ISPBlockModule[] GetPipelinePostprocModules(int idx = 0)
        {
            if (idx < m_PipeLinePostproc.Length)
                return m_PipeLinePostproc[idx].ToArray();
            return null;
        }
        /// <summary>
        /// Returns the SW_CONTROL list of slot 0, which is the only slot the loader fills for that
        /// group.
        /// </summary>
        public ISPBlockModule[] GetSWControlModules()
        {
            return m_PipeLineSettings[0].ToArray();
        }

        public ISPBlockModule[] GetPipelineTFEModules(int idx = 0)
        {
            if (idx < m_PipeLineTFE.Length)
                return m_PipeLineTFE[idx].ToArray();
            return null;
        }

        public ISPBlockModule[] GetPipelineOPEModules(int idx = 0)
        {
            if (idx < m_PipeLineOPE.Length)
                return m_PipeLineOPE[idx].ToArray();
            return null;
        }

        #endregion
        /// <summary>
        /// Returns only slot 0 for the given group. In multi-frame mode that is the blending
        /// pipeline. Other groups give an empty array.
        /// </summary>
        public ISPBlockModule[] GetPipelineModules(SelectorGroup pipeline)
        {
            // For IPE the result is the NPS modules followed by the PPS modules. In multi-frame
            // mode PPS slot 0 stays empty, so IPE then yields only the blending NPS modules. The
            // array is newly built on each call.
            List<ISPBlockModule> list = new List<ISPBlockModule>();
            switch (pipeline)
            {
                case SelectorGroup.Preproc:
                    foreach (ISPBlockModule module in m_PipeLinePreproc[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.IFE:
                    foreach (ISPBlockModule module in m_PipeLineIFE[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.BPS:
                    foreach (ISPBlockModule module in m_PipeLineBPS[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.IPEPreproc:
                    foreach (ISPBlockModule module in m_PipeLineIPEPreproc[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.IPE:
                    foreach (ISPBlockModule module in m_PipeLineNPS[0])
                    {
                        list.Add(module);
                    }
                    foreach (ISPBlockModule module in m_PipeLinePPS[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.Postproc:
                    foreach (ISPBlockModule module in m_PipeLinePostproc[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.SW_CONTROL:
                    foreach (ISPBlockModule module in m_PipeLineSettings[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.TFE:
                    foreach (ISPBlockModule module in m_PipeLineTFE[0])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.OPE:
                    foreach (ISPBlockModule module in m_PipeLineOPE[0])
                    {
                        list.Add(module);
                    }
                    break;
                default:
                    break;
            }
            return list.ToArray();
        }
        /// <summary>
        /// Slot-1 counterpart of GetPipelineModules(SelectorGroup), covering only IFE, BPS, IPE,
        /// SW_CONTROL, TFE and OPE. Preproc, IPEPreproc and Postproc fall to the default and give
        /// an empty array. Since the loader fills slot 1 only for BPS and the IPE lists, BPS and
        /// IPE are the cases that can return modules; IPE gives post-filtering NPS then PPS.
        /// </summary>
        public ISPBlockModule[] GetPipeline1Modules(SelectorGroup pipeline)
        {
            List<ISPBlockModule> list = new List<ISPBlockModule>();
            switch (pipeline)
            {
                case SelectorGroup.IFE:
                    foreach (ISPBlockModule module in m_PipeLineIFE[1])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.BPS:
                    foreach (ISPBlockModule module in m_PipeLineBPS[1])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.IPE:
                    foreach (ISPBlockModule module in m_PipeLineNPS[1])
                    {
                        list.Add(module);
                    }
                    foreach (ISPBlockModule module in m_PipeLinePPS[1])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.SW_CONTROL:
                    foreach (ISPBlockModule module in m_PipeLineSettings[1])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.TFE:
                    foreach (ISPBlockModule module in m_PipeLineTFE[1])
                    {
                        list.Add(module);
                    }
                    break;

                case SelectorGroup.OPE:
                    foreach (ISPBlockModule module in m_PipeLineOPE[1])
                    {
                        list.Add(module);
                    }
                    break;
                default:
                    break;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns the first module in the list whose ModuleName occurs inside name, after
        /// lower-casing both with the current culture. The test runs from the module name into the
        /// given name: "ABC_Ext" matches a module named "ABC", so a module with a short name
        /// earlier in the list can shadow a later one with a longer name. Returns null if nothing
        /// matches.
        /// </summary>
        private IChromatixModule FindModule(string name, List<ISPBlockModule> ispBlocks)
        {
            foreach (ISPBlockModule module in ispBlocks)
            {
                if (name.ToLower().Contains(module.ModuleName.ToLower()))
                {
                    return module;
                }
            }
            return null;
        }

        /// <summary>
        /// True only when a current scenario exists, has a parameter scenario, and carries the MFNR
        /// flag. A missing scenario therefore counts as single-frame for LoadPipelineModules.
        /// </summary>
        public bool IsMFNRMode()
        {
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            if (scenario != null && scenario.ParameterScenario != null && scenario.MFNR)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the same checks with the MFSR flag. In LoadPipelineModules it both selects the
        /// multi-frame path and, when true, switches the group prefix from "MFNR" to "MFSR".
        /// </summary>
        public bool IsMFSRMode()
        {
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            if (scenario != null && scenario.ParameterScenario != null && scenario.MFSR)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Decides by whether the scenario's short Name contains "Blend", not by the MFNRBlend or
        /// MFSRBlend flags that GetBlendingScenario reads. With no argument the current scenario is
        /// checked. A scenario without a parameter scenario is never treated as blending.
        /// </summary>
        public bool IsCurrentBlendingScenario(ProjectScenario scenario = null)
        {
            if (scenario == null)
                scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            if (scenario != null && scenario.ParameterScenario != null && Utilities.StringContains(scenario.Name, "Blend"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the same rule with the substring "Filter", so any name containing it counts, such
        /// as one containing "PostFilter".
        /// </summary>
        public bool IsCurrentPostFilteringScenario(ProjectScenario scenario = null)
        {
            if (scenario == null)
                scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            if (scenario != null && scenario.ParameterScenario != null && Utilities.StringContains(scenario.Name, "Filter"))
            {
                return true;
            }
            return false;
        }
        //Return null if none.
        public ProjectScenario GetBlendingScenario()
        {
            // Finds the blending scenario paired with the current multi-frame scenario. If the
            // current one carries a blend flag itself, it is returned. Otherwise its parent's
            // children are scanned and the first non-null child with the blend flag of the same
            // kind wins, with MFNR checked before MFSR. For example, when the current scenario is
            // an MFNR post-filter, its first sibling with MFNRBlend is returned and MFSR blend
            // siblings are ignored. A single-frame current scenario, or a multi-frame one with
            // neither MFNR nor MFSR set, yields null.
            ChromatixMain main = ChromatixMain.Instance;
            ProjectScenario blendScenario = null;
            ProjectScenario currentScenario = main.GetCurrentProjectScenario();
            if (currentScenario != null && currentScenario.ParameterScenario != null && currentScenario.IsMf)
            {
                if (currentScenario.MFNRBlend || currentScenario.MFSRBlend)
                    blendScenario = currentScenario;
                else
                {
                    // Parent is dereferenced directly, so a multi-frame scenario that reaches this
                    // loop must have a parent.
                    foreach (ProjectScenario child in currentScenario.Parent.Children)
                    {
                        if (currentScenario.MFNR)
                        {
                            if (child != null && child.MFNRBlend)
                            {
                                blendScenario = child;
                                break;
                            }
                        }
                        else if (currentScenario.MFSR)
                        {
                            if (child != null && child.MFSRBlend)
                            {
                                blendScenario = child;
                                break;
                            }
                        }
                    }
                }
            }
            return blendScenario;
        }
        //Return null if none.
        public ProjectScenario GetPostFilteringScenario()
        {
            // Mirrors GetBlendingScenario with the post-filter flags. It returns the current
            // scenario if that is itself a post-filter, else the first sibling with MFNRPostFilter
            // (for MFNR) or MFSRPostFilter (for MFSR). LinkTuningModulesToParameter binds the sets
            // of the returned scenario to slot 1.
            ChromatixMain main = ChromatixMain.Instance;
            ProjectScenario postFilterScenario = null;
            ProjectScenario currentScenario = main.GetCurrentProjectScenario();
            if (currentScenario != null && currentScenario.ParameterScenario != null && currentScenario.IsMf)
            {
                if (currentScenario.MFNRPostFilter || currentScenario.MFSRPostFilter)
                    postFilterScenario = currentScenario;
                else
                {
                    foreach (ProjectScenario child in currentScenario.Parent.Children)
                    {
                        if (currentScenario.MFNR)
                        {
                            if (child != null && child.MFNRPostFilter)
                            {
                                postFilterScenario = child;
                                break;
                            }
                        }
                        else if (currentScenario.MFSR)
                        {
                            if (child != null && child.MFSRPostFilter)
                            {
                                postFilterScenario = child;
                                break;
                            }
                        }
                    }
                }
            }
            return postFilterScenario;
        }

        /// <summary>
        /// Lists the selector groups whose stage slots currently hold modules, in pipeline order,
        /// and expects a current scenario to exist. A multi-frame blend reports Preproc, BPS,
        /// IPEPreproc and IPE from slot 0, with IPE decided by NPS alone. Single-frame checks slot
        /// 0 of eight groups and never reports SW_CONTROL. For example, a single-frame load with
        /// NPS modules but no PPS modules still lists IPE.
        /// </summary>
        public SelectorGroup[] GetPipelineList()
        {
            List<SelectorGroup> list = new List<SelectorGroup>();
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            if (scenario.IsMf)
            {
                if (scenario.MFNRBlend || scenario.MFSRBlend)
                {
                    if (m_PipeLinePreproc[0].Count > 0)
                        list.Add(SelectorGroup.Preproc);
                    if (m_PipeLineBPS[0].Count > 0)
                        list.Add(SelectorGroup.BPS);
                    if (m_PipeLineIPEPreproc[0].Count > 0)
                        list.Add(SelectorGroup.IPEPreproc);
                    if (m_PipeLineNPS[0].Count > 0)
                        list.Add(SelectorGroup.IPE);
                }
                else
                {
                    // Any multi-frame scenario without a blend flag lands here, including one
                    // flagged as neither blend nor post-filter. BPS and IPE are read from slot 1,
                    // and IPEPreproc and Postproc from slot 0.
                    if (m_PipeLineBPS[1].Count > 0)
                        list.Add(SelectorGroup.BPS);
                    if (m_PipeLineIPEPreproc[0].Count > 0)
                        list.Add(SelectorGroup.IPEPreproc);
                    if (m_PipeLineNPS[1].Count > 0 || m_PipeLinePPS[1].Count > 0)
                        list.Add(SelectorGroup.IPE);
                    if (m_PipeLinePostproc[0].Count > 0)
                        list.Add(SelectorGroup.Postproc);
                }
            }
            else
            {
                if (m_PipeLinePreproc[0].Count > 0)
                    list.Add(SelectorGroup.Preproc);
                if (m_PipeLineIFE[0].Count > 0)
                    list.Add(SelectorGroup.IFE);
                if (m_PipeLineBPS[0].Count > 0)
                    list.Add(SelectorGroup.BPS);
                if (m_PipeLineIPEPreproc[0].Count > 0)
                    list.Add(SelectorGroup.IPEPreproc);
                if (m_PipeLineNPS[0].Count > 0 || m_PipeLinePPS[0].Count > 0)
                    list.Add(SelectorGroup.IPE);
                if (m_PipeLinePostproc[0].Count > 0)
                    list.Add(SelectorGroup.Postproc);
                if (m_PipeLineTFE[0].Count > 0)
                    list.Add(SelectorGroup.TFE);
                if (m_PipeLineOPE[0].Count > 0)
                    list.Add(SelectorGroup.OPE);
            }
            return list.ToArray();
        }

    }
}
