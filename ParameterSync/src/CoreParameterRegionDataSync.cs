/*
 * Applies preset trigger-region data to triggers newly added in the current project scenario.
 * Assigning a scenario rebuilds all state. The ISP's preset configuration file lists the preset
 * files for that scenario. Each preset module that has a core parameter is matched by name to a
 * scenario module, whose TriggerCountChanged event is then hooked, and the preset core parameter
 * is stored by type name. When a trigger is added to a hooked module, the preset's trigger region
 * data is copied into the new element's trigger region data. Clear unhooks the modules.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ChromatixExtension
{
    class CoreParameterRegionDataSync
    {
        private ChromatixFramework.ChromatixProject.ProjectScenario m_ProjectScenario;

        #region Constructors

        /// <summary>
        /// A null scenario leaves the object unset, so no modules are hooked and Clear has nothing
        /// to release.
        /// </summary>
        public CoreParameterRegionDataSync(ChromatixFramework.ChromatixProject.ProjectScenario scenario)
        {
            if (scenario != null)
            {
                ProjectScenario = scenario;
            }
        }

        #endregion

        #region Private Properties

        private ChromatixFramework.ChromatixProject.ProjectScenario ProjectScenario
        {
            get
            {
                return m_ProjectScenario;
            }
            set
            {
                m_ProjectScenario = value;
                // The setter rebuilds everything, so reassigning even the same scenario reloads
                // the presets and rehooks the modules.
                Initialize();
            }
        }

        /// <summary>
        /// Keyed by core parameter TypeName; looked up with the TypeName of the core parameter of
        /// each newly added trigger element.
        /// </summary>
        private Dictionary<string, RalnoZa.Parameter> PresetCoreParameterTable { get; set; }
        private List<RalnoZa.Parameter> ModulesWithPresetValues { get; set; }
        /// <summary>
        /// Scratch result shared by FindTriggerRegionData calls; each caller reads it right after a
        /// search.
        /// </summary>
        private RalnoZa.Parameter TriggerRegionData {get; set;}

        #endregion

        #region Events

        /// <summary>
        /// Removals are ignored; on an add, parameter[index] is the element just inserted, and only
        /// that element receives preset data.
        /// </summary>
        private void CoreParameter_TriggerCountChanged(object sender, RalnoZa.Parameter parameter, int index, bool add)
        {
            if(add)
            {
                UpdateRegionDataWithPresetValue(parameter[index]);
            }
        }

        #endregion

        #region Private methods

        private void Initialize()
        {
            if (ProjectScenario != null)
            {
                // Unhooks modules left from a previous scenario before the lists are replaced, so
                // those modules stop triggering preset copies.
                Clear();
                ModulesWithPresetValues = new List<RalnoZa.Parameter>();
                PresetCoreParameterTable = new Dictionary<string, RalnoZa.Parameter>();
                string presetFolder = ChromatixFramework.ChromatixMain.Instance.Project.PresetsDirectory;
                string isp = ChromatixFramework.ChromatixMain.Instance.Project.ISPName;
                string presetConfigFileName = GetPresetConfigurationFileName();
                // The configuration file is looked for directly inside the presets directory; if
                // it is absent, nothing is hooked and the table stays empty.
                string path = presetFolder + @"\" + presetConfigFileName;
                if (File.Exists(path))
                {
                    ChromatixFramework.ChromatixProject.PresetConfigurationFileParser presetConfigParser = new ChromatixFramework.ChromatixProject.PresetConfigurationFileParser(path, isp);
                    List<string> presetFilesForScenario = presetConfigParser?.GetPresetFiles(ProjectScenario);
                    if (presetFilesForScenario != null)
                    {
                        foreach (string presetFile in presetFilesForScenario)
                        {
                            string presetFilePath = presetFolder + presetFile;
                            RalnoZa.Parameter[] presetFileData = RalnoZa.ParameterFile.LoadXML(RalnoZa.ParameterSet.GetDefault(ProjectScenario.ParameterScenario.Config), presetFilePath, ChromatixFramework.ChromatixMain.Instance.Project.XSDDirectory, (RalnoZa.ErrorList)null, (List<RalnoZa.ParameterFile>)null);
                            if (presetFileData != null && presetFileData.Count() > 0)
                            {
                                // Only top-level module entries of a preset file are considered,
                                // and within each module only the first child marked as core
                                // parameter.
                                RalnoZa.Parameter[] modulesInPresetFile = Array.FindAll(presetFileData, x => x.IsModule);
                                if (modulesInPresetFile.Count() > 0)
                                {
                                    foreach (RalnoZa.Parameter module in modulesInPresetFile)
                                    {
                                        RalnoZa.Parameter coreParameterInModule = Array.Find(module.Children, x => x.IsCoreParameter);
                                        if (coreParameterInModule != null)
                                        {
                                            RalnoZa.Parameter sameModuleInCurrentScenario = null;
                                            // Stops at the first top-level scenario parameter
                                            // whose Find locates a parameter with the preset
                                            // module's name.
                                            for (int i = 0; i < ProjectScenario.ParameterScenario.Parameters.Count() && sameModuleInCurrentScenario == null; i++)
                                            {
                                                sameModuleInCurrentScenario = ProjectScenario.ParameterScenario.Parameters[i].Find(module.Name);
                                            }

                                            if (sameModuleInCurrentScenario != null)
                                            {
                                                // Removing before adding keeps a single subscription
                                                // when the same module turns up in several preset
                                                // files.
                                                sameModuleInCurrentScenario.TriggerCountChanged -= new RalnoZa.Parameter.ArrayCountChangedEventHandler(CoreParameter_TriggerCountChanged);
                                                sameModuleInCurrentScenario.TriggerCountChanged += new RalnoZa.Parameter.ArrayCountChangedEventHandler(CoreParameter_TriggerCountChanged);
                                                ModulesWithPresetValues.Add(sameModuleInCurrentScenario);
                                            }
                                            // If two preset modules share a core parameter type
                                            // name, the later one is kept.
                                            PresetCoreParameterTable[coreParameterInModule.TypeName] = coreParameterInModule;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            if(ModulesWithPresetValues != null)
            {
                foreach(RalnoZa.Parameter parameter in ModulesWithPresetValues)
                {
                    parameter.TriggerCountChanged -= CoreParameter_TriggerCountChanged;
                }
            }
        }

        /// <summary>
        /// Does nothing for a null element or when no preset exists for its core parameter type.
        /// </summary>
        private void UpdateRegionDataWithPresetValue(RalnoZa.Parameter parameter)
        {
            if(parameter != null && PresetCoreParameterTable.ContainsKey(parameter.CoreParameter.TypeName))
            {
                RalnoZa.Parameter presetCoreParameter = PresetCoreParameterTable[parameter.CoreParameter.TypeName];

                FindTriggerRegionData(presetCoreParameter);
                // Captured in a local because the next search overwrites the shared
                // TriggerRegionData with the target's region data.
                RalnoZa.Parameter presetRegionData = TriggerRegionData;

                FindTriggerRegionData(parameter);
                // The preset region data is copied into the new element's region data with the two
                // flags shown.
                TriggerRegionData.CopyFrom(presetRegionData, true, false);
            }
        }

        /// <summary>
        /// Starts from the file name in the project settings. The first .xml file in the presets
        /// directory whose full path contains the ISP name, compared case-insensitively, overrides
        /// it.
        /// </summary>
        private string GetPresetConfigurationFileName()
        {
            string presetConfigFileName = ChromatixFramework.ChromatixMain.Instance.Project.Settings.PresetsConfigurationFileName;
            string isp = ChromatixFramework.ChromatixMain.Instance.Project.ISPName;
            //Determine whether naming style is (MSMxxxx_PresetParameterConfiguration.xml) OR (MSMxxxxPresetParameterConfiguration.xml)
            if (Directory.Exists(ChromatixFramework.ChromatixMain.Instance.Project.PresetsDirectory))
            {
                foreach (string file in Directory.GetFiles(ChromatixFramework.ChromatixMain.Instance.Project.PresetsDirectory))
                {
                    // The test runs on the full path, directory included, and the first match in
                    // Directory.GetFiles order wins.
                    if (file.ToLower().EndsWith(".xml") && file.ToLower().Contains(isp.ToLower()))
                    {
                        presetConfigFileName = Path.GetFileName(file);
                        break;
                    }
                }
            }
            return presetConfigFileName;
        }

        /// <summary>
        /// Depth-first search that stops descending at a node that is both trigger data and trigger
        /// region but still visits its siblings. The last match in traversal order therefore wins;
        /// with no match, TriggerRegionData keeps its previous value.
        /// </summary>
        private void FindTriggerRegionData(RalnoZa.Parameter parameter)
        {
            if(parameter.IsTriggerData && parameter.IsTriggerRegion)
            {
                TriggerRegionData = parameter;
                return;
            }
            foreach(RalnoZa.Parameter child in parameter)
            {
                FindTriggerRegionData(child);
            }
        }
        #endregion
    }
}
