using System;
using System.Collections.Generic;
using RalnoZa;

namespace ChromatixFramework
{
    /// <summary>
    /// Hold all the modules loaded
    /// </summary>
    public class ModuleCollection
    {
        public List<IChromatixModule>[] AllModules;
        /// <summary>
        /// Pipeline modules
        /// </summary>
        public List<IChromatixModule> PipelineModules;
        /// <summary>
        /// Tuning modules which come only after the pipeline modules have been loaded
        /// </summary>
        public List<IChromatixModule> TuningModules;
        /// <summary>
        /// additional tabs (static only not created by pipeline)
        /// </summary>
        public List<IChromatixModule> TabModules;
        /// <summary>
        /// Modules that dock for additional control
        /// </summary>
        public List<IChromatixModule> UtilityModules;

        /// <summary>
        /// Constructor Initializes all Member lists
        /// </summary>
        public ModuleCollection(ConfigManager config)
        {
            PipelineModules = new List<IChromatixModule>();
            TuningModules = new List<IChromatixModule>();
            TabModules = new List<IChromatixModule>();
            UtilityModules = new List<IChromatixModule>();
            // Holds references to the member lists, so reassigning any list field would leave
            // AllModules stale.
            AllModules = new List<IChromatixModule>[] { PipelineModules, TuningModules, TabModules, UtilityModules };
            m_config = config;
        }

        /// <summary>
        /// The null check has no effect, since Clear runs regardless and would throw on null.
        /// </summary>
        public void ClearPipelineModules()
        {
            // Call destroy on all modules
            if (PipelineModules != null)
            {
                foreach (IChromatixModule p_Module in PipelineModules)
                {
                    p_Module.Destroy();
                }
            }
            PipelineModules.Clear();
        }

        private ConfigManager m_config;
        /// <summary>
        /// Called to add a new module to the collection
        /// </summary>
        public bool Add(IChromatixModule module, ModuleType ModuleTypetoLoad)
        {
            bool retVal = false;
            try
            {
                if (module.Type == ModuleTypetoLoad)
                {
                    if (module.Type == ModuleType.PipelineExtension) //pipeline?
                    {
                        PipelineModules.Add(module);
                        retVal = true;
                    }
                    else if (module.Type == ModuleType.TuningExtension) //tuning module?
                    {
                        TuningModules.Add(module);
                        retVal = true;
                    }
                    else if (module.Type == ModuleType.TabExtension) // Tab extension
                    {
                        if (TabModules.Find(x => x.ModuleName == module.ModuleName) == null)
                        {
                            TabModules.Add(module);
                            retVal = true;
                        }
                    }
                    else if (module.Type == ModuleType.UtilityExtension) // Utility extension
                    {
                        if (UtilityModules.Find(x => x.ModuleName == module.ModuleName) == null)
                        {
                            UtilityModules.Add(module);
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Message.Show(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Find module by name
        /// </summary>
        public IChromatixModule Find(string sModuleName, ModuleType type)
        {
            List<IChromatixModule> lstFindFrom = null;
            IChromatixModule foundModule = null;
            switch (type) // we don't want to have to search every module list in the system so define one.
            {
                case ModuleType.PipelineExtension:
                    lstFindFrom = PipelineModules;
                    break;
                case ModuleType.TuningExtension:
                    lstFindFrom = TuningModules;
                    break;
                case ModuleType.TabExtension:
                    lstFindFrom = TabModules;
                    break;
                case ModuleType.UtilityExtension:
                    lstFindFrom = UtilityModules;
                    break;
            }
            if (lstFindFrom != null)
            {
                foreach (IChromatixModule Module in lstFindFrom)
                {
                    if (Module.ModuleName.ToLower() == sModuleName.ToLower())
                    {
                        foundModule = Module;
                        break;
                    }
                }
            }
            return foundModule;
        }

        /// <summary>
        /// Find a module by name, in any of the pipelines
        /// </summary>
        public IChromatixModule Find(string sModuleName, ParameterConfig.SelectorGroup pipeline)
        {
            IChromatixModule foundModule = null;
            foreach (List<IChromatixModule> p_Modules in AllModules)
            {
                foreach (IChromatixModule Module in p_Modules)
                {
                    if (Module.ModuleName.ToLower() == sModuleName.ToLower())
                    {
                        if (pipeline == ParameterConfig.SelectorGroup.None || !(Module is IISPBlockModule) || (Module as IISPBlockModule).Pipeline == pipeline)
                        {
                            foundModule = Module;
                            break;
                        }
                    }
                }
                if (foundModule != null)
                    break;
            }
            return foundModule;
        }

        /// <summary>
        /// Find a module by name, in a specific pipeline
        /// </summary>
        public IChromatixModule Find(string sModuleName, ParameterConfig.SelectorGroup pipeline, string scenarioFullName)
        {
            IChromatixModule foundModule = null;
            foreach (List<IChromatixModule> p_Modules in AllModules)
            {
                foreach (IChromatixModule p_Module in p_Modules)
                {
                    if (p_Module.ModuleName.ToLower() == sModuleName.ToLower())
                    {
                        // If not one of our pipeline modules
                        if ((pipeline == ParameterConfig.SelectorGroup.None || !(p_Module is IISPBlockModule) ||
                        (p_Module as IISPBlockModule).Pipeline == pipeline))
                        {
                            if (p_Module.ScenarioFullName == scenarioFullName)
                            {
                                foundModule = p_Module;
                                break;
                            }
                        }
                    }
                }
                if (foundModule != null)
                    break;
            }

            return foundModule;
        }

        /// <summary>
        /// Called to notify all plugin modules of the CSDK open event
        /// </summary>
        public void Open()
        {
        }

        /// <summary>
        /// Called to notify all plugin modules of the CSDKClose event
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Called to notify all plugin modules that they may have to exit
        /// </summary>
        public void Terminate()
        {
            foreach (List<IChromatixModule> p_Modules in AllModules)
            {
                foreach (IChromatixModule p_Module in p_Modules)
                {
                    p_Module.Destroy();
                }
            }
        }
    }
}
