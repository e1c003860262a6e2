/*
 * Loads target, spectra-target and pipeline descriptions from XML files and answers lookups
 * against them. PipelineConfig holds a tree of pipelines and modules, and each level may carry its
 * own SimulatorConfig. ConfigManager is a process-wide instance built by Initialize, which reads
 * the config file and then the options file. Each file load first rebuilds the name table and then
 * appends spectra targets and pipeline configs to shared lists. The accessors translate target
 * names to spectra names through that table, then scan the lists in load order and take the first
 * match.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using RalnoZa;

namespace ChromatixFramework
{
    /// <summary>
    /// Pipeline configuration
    /// </summary>
    public class PipelineConfig
    {
        #region Construction
        /// <summary>
        /// Starts with an empty pipeline list so Add and the lookups never see null; the simulator
        /// field keeps its default of null until the loader assigns it.
        /// </summary>
        public PipelineConfig()
        {
            m_pipelines = new List<Pipeline>();
            m_name = null;
            m_sensortype = null;
            m_version = null;

        }

        #endregion

        #region Pipeline modules

        /// <summary>
        /// Appends without checking for an existing name; because GetModules and GetPipeline stop
        /// at the first match, an earlier pipeline with the same name hides a later one.
        /// </summary>
        public void Add(Pipeline config)
        {
            m_pipelines.Add(config);
        }
        #endregion

        #region attributes

        /// <summary>
        /// Returns the live list rather than a copy, so the loader adds pipelines through this
        /// property and later lookups see them.
        /// </summary>
        public List<Pipeline> Pipelines
        {
            get { return m_pipelines; }
        }

        public string TargetName
        {
            set { m_name = value; }
            get { return m_name; }
        }

        public string SensorType
        {
            set { m_sensortype = value; }
            get { return m_sensortype; }
        }

        public string Version
        {
            set { m_version = value; }
            get { return m_version; }
        }

        public SimulatorConfig Simulator
        {
            set { m_simulator = value; }
            get { return m_simulator; }
        }

        /// <summary>
        /// Scans pipelines in insertion order and returns the first one whose name passes
        /// Utilities.StringCompare, handing back its live module list. With no match it returns a
        /// new empty list instead of null, so callers can iterate directly, but anything they add
        /// to it is discarded.
        /// </summary>
        public List<Pipeline.Module> GetModules(string PipelineName)
        {
            foreach (Pipeline pipeline in m_pipelines)
            {
                if (Utilities.StringCompare(pipeline.Name, PipelineName) )
                    return pipeline.Modules;
            }

            return new List<Pipeline.Module>(); 
        }

        /// <summary>
        /// Unlike GetModules, this matches with Utilities.StringContains rather than StringCompare,
        /// and the first pipeline in list order that passes wins. It returns null when none passes,
        /// and ConfigManager.GetSimulator relies on that null to keep the config-level simulator.
        /// </summary>
        public Pipeline GetPipeline(string pipelineName)
        {
            foreach (Pipeline pipeline in m_pipelines)
            {
                if (Utilities.StringContains(pipeline.Name, pipelineName))
                    return pipeline;
            }

            return null;
        }

        /// <summary>
        /// One named pipeline holding an ordered module list; its optional simulator overrides the
        /// one set on the enclosing PipelineConfig.
        /// </summary>
        public class Pipeline
        {
            #region construction
            public Pipeline()
            {
                m_nName = null;
                m_version = null;
                m_modules = new List<Pipeline.Module>();
                m_simulator = null;
            }
            #endregion

            #region attributes

            public string Name
            {
                set { m_nName = value; }
                get { return m_nName; }
            }

            public string Version
            {
                set { m_version = value; }
                get { return m_version; }
            }

            /// <summary>
            /// Live list; the loader adds modules through this property in document order.
            /// </summary>
            public List<PipelineConfig.Pipeline.Module> Modules
            {
                get { return m_modules; }
            }

            public SimulatorConfig Simulator
            {
                set { m_simulator = value; }
                get { return m_simulator; }
            }

            /// <summary>
            /// Linear scan that returns the first module whose name passes Utilities.StringCompare,
            /// or null when none does.
            /// </summary>
            public PipelineConfig.Pipeline.Module GetModule(string ModuleName)
            {
                foreach (PipelineConfig.Pipeline.Module module in m_modules)
                {
                    if (Utilities.StringCompare(module.Name, ModuleName))
                        return module;
                }

                return null;
            }
            #endregion   
    
            /// <summary>
            /// A module defaults to enabled, not hidden and without its own simulator. The loader
            /// drops modules whose Disabled attribute is true before they are built, so Enable
            /// stays true on loaded modules unless some caller changes it.
            /// </summary>
            public class Module
            {
                #region construction
                public Module()
                {
                    m_name = null;
                    m_version = null;
                    m_enable = true;
                    m_hidde = false;
                    m_simulator = null;
                }
                #endregion

                #region attributes

                public string Name
                {
                    set { m_name = value; }
                    get { return m_name; }
                }

                public string Version
                {
                    set { m_version = value; }
                    get { return m_version; }
                }

                public bool Enable
                {
                    set { m_enable = value; }
                    get { return m_enable; }
                }

                public bool Hidden
                {
                    set { m_hidde = value; }
                    get { return m_hidde; }
                }

                public SimulatorConfig Simulator
                {
                    set { m_simulator = value; }
                    get { return m_simulator; }
                }
                #endregion

                private string m_name;
                private string m_version;
                private bool m_enable;
                private bool m_hidde;
                private SimulatorConfig m_simulator;
            }

            private string m_nName;
            private string m_version;
            private SimulatorConfig m_simulator;
            private List<PipelineConfig.Pipeline.Module> m_modules;
        }

        private string m_name;
        private string m_version;
        private string m_sensortype;
        private SimulatorConfig m_simulator;
        private List<Pipeline> m_pipelines;
    }
     #endregion


    /// <summary>
    /// ConfigManager
    /// </summary>
    public class ConfigManager
    {
        #region Externel config constructor
        /// <summary>
        /// The lists are created before either load because every load appends to them. The version
        /// starts as "Unknown" and is overwritten by the root Version attribute of each file read.
        /// Because the options file is read second, its non-empty target table replaces the first
        /// one, while its spectra targets and pipeline configs are placed after the first file's
        /// entries in the lists. A file that fails to load shows a message instead of throwing, so
        /// construction still completes.
        /// </summary>
        private ConfigManager(string configFile, string optionsFile)
        {
            m_Targets = new  TargetTable();
            m_SpectraTargets = new List<SpectraTargetConfig>();
            m_pipelineConfigs = new List<PipelineConfig>();

            m_version = "Unknown";
            LoadXmlFile(configFile);
            LoadXmlFile(optionsFile); // may override default config file, which is loaded first above.
        }

        /// <summary>
        /// Replaces any earlier instance on every call; Instance returns null until this has run
        /// once.
        /// </summary>
        public static void Initialize(string configFile, string optionsFile)
        {
            m_instance = new ConfigManager(configFile, optionsFile);
        }

        /// <summary>
        /// Instance of config manager
        /// </summary>
        public static ConfigManager Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Remove any multiple configs for a Spectra target, selecting the first one as default.
        /// </summary>
        public SpectraTargetConfig [] SpectraTargets
        {
            // Builds a new array on each read and keeps the first config for each name in load
            // order, comparing names after ToLower. Sensor type and version are ignored. For
            // example, configs loaded as X/sensorA, x/sensorB and Y give [X/sensorA, Y].
            get
            {
                // select first config only
                List<SpectraTargetConfig> targets = new List<SpectraTargetConfig>();

                foreach (SpectraTargetConfig config in m_SpectraTargets)
                {
                    if (FindUniqeTargetConfig(targets, config.Name) == null)
                    {
                        targets.Add(config);
                    }
                }

                return targets.ToArray();
            }

        }

        /// <summary>
        /// Linear case-lowered comparison of names. Both the item names and spectraName must be
        /// non-null, or ToLower throws; a null list gives null.
        /// </summary>
        private SpectraTargetConfig FindUniqeTargetConfig(List<SpectraTargetConfig> targetList, string spectraName)
        {
            if (targetList != null)
            {
                foreach (SpectraTargetConfig item in targetList)
                {
                    if (item.Name.ToLower() == spectraName.ToLower())
                        return item;
                }
            }

            return null;
        }
        #endregion

        #region  Loading and writing

        /// <summary>
        /// Load target table
        /// </summary>
        /// <param name="ChromatixConfigFile"></param>
        public void LoadTargetTable(string ChromatixConfigFile)
        {
            // The old table is replaced only when the first entry of a TargetTable node is
            // reached. A file with no such entries, such as an options file without a table,
            // therefore keeps the table from the previous load.
            bool fClear = true;

            /// we need target table first to load "targets"
            try
            {
                // Ignoring whitespace and comments keeps those out of ChildNodes, so the loops
                // below see mainly elements; no schema validation is done.
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                settings.CheckCharacters = true;
                settings.CloseInput = true;
                settings.IgnoreProcessingInstructions = false;
                settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.None;
                settings.ValidationType = System.Xml.ValidationType.None;

                System.Xml.XmlReader xmlRead = System.Xml.XmlReader.Create(ChromatixConfigFile, settings);
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(xmlRead);

                /// Chromatix config
                foreach (System.Xml.XmlNode subNode in xmlDoc.ChildNodes)
                {
                    if (subNode.Name.ToLower() == NodeTypes.ChromatixConfig.ToString().ToLower())
                    {
                        // The version is set here and set again from the same root node by
                        // LoadConfig during the same LoadXmlFile call.
                        m_version = Utilities.GetAttribute<Attributes>(Attributes.Version, subNode);

                        /// Spectra targets
                        foreach (System.Xml.XmlNode xTarget in subNode.ChildNodes)
                        {
                            if (xTarget.Name.ToLower() == NodeTypes.TargetTable.ToString().ToLower())
                            {
                                // Every child of the TargetTable node adds a pair built from its
                                // Name and SpectraName attributes, whatever that child's element
                                // name is.
                                foreach (System.Xml.XmlNode xs in xTarget.ChildNodes)
                                {
                                    if (fClear)
                                    {
                                        m_Targets = new TargetTable();
                                        fClear = false;
                                    }
                                    m_Targets.Add(Utilities.GetAttribute<Attributes>(Attributes.Name, xs), Utilities.GetAttribute<Attributes>(Attributes.SpectraName, xs));
                                }
                                // Only the first TargetTable node under the root is read; later
                                // ones are ignored.
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed. If the failure comes after the table was
                // cleared, a partly filled table remains in use.
                Message.Show("Bad Chromatix Config file: " + ChromatixConfigFile + "; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Load XML description file
        /// </summary>
        /// <param name="ChromatixConfigFile"></param>
        public void LoadXmlFile(string ChromatixConfigFile)
        {
            // The file is opened and parsed twice, once inside LoadTargetTable and once below, so
            // an unreadable file produces two messages.
            LoadTargetTable(ChromatixConfigFile); // must be loaded first

            try
            {
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                settings.CheckCharacters = true;
                settings.CloseInput = true;
                settings.IgnoreProcessingInstructions = false;
                settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.None;
                settings.ValidationType = System.Xml.ValidationType.None;

                System.Xml.XmlReader xmlRead = System.Xml.XmlReader.Create(ChromatixConfigFile, settings);
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(xmlRead);

                /// Chromatix config
                foreach (System.Xml.XmlNode subNode in xmlDoc.ChildNodes)
                {
                    // Only the first ChromatixConfig root node is processed.
                    if (subNode.Name.ToLower() == NodeTypes.ChromatixConfig.ToString().ToLower())
                    {
                        LoadConfig(subNode);
                        break;
                    }
                }
           
            }
            catch (Exception ex)
            {
                Message.Show("Bad Chromatix Config file: " + ChromatixConfigFile + "; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Each SpectraTargets child adds its targets, and each pipelines child produces its own
        /// PipelineConfig, so one file may contribute several of each. Any other child, including
        /// TargetTable, is skipped here.
        /// </summary>
        private void LoadConfig(System.Xml.XmlNode configNode)
        {
            m_version = Utilities.GetAttribute<Attributes>(Attributes.Version, configNode);

            foreach (System.Xml.XmlNode subNode in configNode.ChildNodes)
            {
                if (subNode.Name.ToLower() == NodeTypes.SpectraTargets.ToString().ToLower())
                {
                    LoadTargets(subNode);
                }
                else if (subNode.Name.ToLower() == NodeTypes.pipelines.ToString().ToLower())
                {
                    LoadPipelines(subNode);
                }
            }
        }

        /// <summary>
        /// Each SpectraTarget element becomes one config, appended only after its ISP modes and XSD
        /// file set are complete. Elements with other names are skipped.
        /// </summary>
        private void LoadTargets(System.Xml.XmlNode targetsNode)
        {
            SpectraTargetConfig spectraTarget = null;

            foreach (System.Xml.XmlNode xTarget in targetsNode.ChildNodes)
            {
                if (xTarget.Name.ToLower() == NodeTypes.SpectraTarget.ToString().ToLower())
                {
                    spectraTarget = new SpectraTargetConfig();
                    spectraTarget.Name =Utilities.GetAttribute<Attributes>(Attributes.Name, xTarget);
                    spectraTarget.SensorType = Utilities.GetAttribute<Attributes>(Attributes.SenorType, xTarget);
                    spectraTarget.Version = Utilities.GetAttribute<Attributes>(Attributes.Version, xTarget);
                    
                    foreach (System.Xml.XmlNode xChild in xTarget.ChildNodes)
                    {
                        if (xChild.Name.ToLower() == NodeTypes.ISP_modes.ToString().ToLower())
                        {
                            foreach (System.Xml.XmlNode xISP in xChild.ChildNodes)
                            {
                                if (xISP.Name.ToLower() == NodeTypes.ISP_mode.ToString().ToLower())
                                {
                                    SpectraTargetConfig.ModeType ispMode = new SpectraTargetConfig.ModeType();
                                    
                                    ispMode.Name = Utilities.GetAttribute<Attributes>(Attributes.Name, xISP);
                                    ispMode.TuningMode = Utilities.GetAttribute<Attributes>(Attributes.TuningMode, xISP);
                                    ispMode.ModuleListName = Utilities.GetAttribute<Attributes>(Attributes.ModuleList, xISP);

                                    // Each Pipeline child links the mode to a pipeline by its
                                    // PipelineName attribute; GetModules later uses that name to
                                    // find the module list in the pipeline configs.
                                    foreach (System.Xml.XmlNode xpipeline in xISP.ChildNodes)
                                    {
                                        if (xpipeline.Name.ToLower() == NodeTypes.Pipeline.ToString().ToLower())
                                        {
                                            SpectraTargetConfig.PipelineType pipeline = new SpectraTargetConfig.PipelineType();

                                            // Adding before the fields are set is harmless because
                                            // the list holds a reference to the same object.
                                            ispMode.Pipelines.Add(pipeline);

                                            pipeline.Name = Utilities.GetAttribute<Attributes>(Attributes.Name, xpipeline);
                                            pipeline.Pipeline = Utilities.GetAttribute<Attributes>(Attributes.PipelineName, xpipeline);
                                        }
                                    }
                                    spectraTarget.ISPModes.Add(ispMode);
                                }
                            }
                        }
                        else if (xChild.Name.ToLower() == NodeTypes.TopLevelXSDFiles.ToString().ToLower())
                        {
                            // XSD entries are keyed by the child's element name in lower case,
                            // with its Name attribute as the value; children without a Name
                            // attribute are skipped.
                            foreach (System.Xml.XmlNode xFile in xChild.ChildNodes)
                            {
                                string basename = Utilities.GetAttribute<Attributes>(Attributes.Name, xFile);
                                if (null != basename)
                                    spectraTarget.XSDFileSet.Add(xFile.Name.ToLower(), basename);
                            }
                        }
                    }
                    m_SpectraTargets.Add(spectraTarget);
                }
            }
        }


        /// <summary>
        /// One PipelineConfig per pipelines node. It is added to the shared list before it is
        /// filled, so a failure part way through leaves a partial entry in the list.
        /// </summary>
        private void LoadPipelines(System.Xml.XmlNode pipelinesNode)
        {
            bool fEnabled = true;
            string strval = null;

            PipelineConfig pipelineConfig = new PipelineConfig();
            m_pipelineConfigs.Add(pipelineConfig);
            pipelineConfig.TargetName = Utilities.GetAttribute<Attributes>(Attributes.TargetName, pipelinesNode);
            pipelineConfig.SensorType = Utilities.GetAttribute<Attributes>(Attributes.SenorType, pipelinesNode);
            pipelineConfig.Version = Utilities.GetAttribute<Attributes>(Attributes.Version, pipelinesNode);
            pipelineConfig.Simulator = GetSimulator(pipelinesNode);

            foreach (System.Xml.XmlNode xPipeline in pipelinesNode.ChildNodes)
            {
                if (xPipeline.Name.ToLower() == NodeTypes.Pipeline.ToString().ToLower())
                {
                    PipelineConfig.Pipeline pipeline = new PipelineConfig.Pipeline();
                    pipelineConfig.Pipelines.Add(pipeline);

                    pipeline.Name = Utilities.GetAttribute<Attributes>(Attributes.Name, xPipeline);
                    pipeline.Simulator = GetSimulator(xPipeline);

                    foreach (System.Xml.XmlNode xModule in xPipeline.ChildNodes)
                    {
                        if (xModule.Name.ToLower() == NodeTypes.Module.ToString().ToLower())
                        {
                            // The flag is reset for each module so that a disabled module does not
                            // affect the next one. A missing or empty Disabled attribute means
                            // enabled; otherwise the value goes through ConvertToBool, and a true
                            // result leaves the module out of the pipeline entirely.
                            fEnabled = true;
                            strval = Utilities.GetAttribute<Attributes>(Attributes.Disabled, xModule);
                            if (!string.IsNullOrEmpty(strval))
                            {
                                fEnabled = !Utilities.ConvertToBool(strval);
                            }

                            if (fEnabled)
                            {
                                PipelineConfig.Pipeline.Module module = new PipelineConfig.Pipeline.Module();
                                module.Name = Utilities.GetAttribute<Attributes>(Attributes.Name, xModule);
                                // Hidden is optional; when it is absent, the module keeps the
                                // constructor default of false.
                                strval = Utilities.GetAttribute<Attributes>(Attributes.Hidden, xModule);
                                if (!string.IsNullOrEmpty(strval))
                                {
                                    module.Hidden = Utilities.ConvertToBool(strval);
                                }
                                module.Simulator = GetSimulator(xModule);

                                pipeline.Modules.Add(module);
                            }
                            else
                            {
                                strval = Utilities.GetAttribute<Attributes>(Attributes.Name, xModule);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a simulator only when both SimulatorFile and SimulatorPath are non-empty, with
        /// the path combined under the application path; for example, path "sim" and file "a.exe"
        /// give &lt;app&gt;\sim\a.exe. ConfigPath and ConfigFile are applied only when a simulator
        /// exists and ConfigPath is non-empty, and ConfigFile may still be null. Enable is set only
        /// when its attribute is present. Otherwise the method returns null, which lets outer
        /// levels supply the simulator.
        /// </summary>
        private SimulatorConfig GetSimulator(System.Xml.XmlNode node)
        {
            SimulatorConfig simulator = null;

            string strval = Utilities.GetAttribute<Attributes>(Attributes.SimulatorFile, node);
            string simpath = Utilities.GetAttribute<Attributes>(Attributes.SimulatorPath, node);

            string configPath = Utilities.GetAttribute<Attributes>(Attributes.ConfigPath, node);
            string configFile = Utilities.GetAttribute<Attributes>(Attributes.ConfigFile, node);

            if (!string.IsNullOrEmpty(strval) && !string.IsNullOrEmpty(simpath))
            {
                simulator = new SimulatorConfig();
                simulator.PathName = Path.Combine(ChromatixMain.GetAppPath(), simpath, strval);
            }


            if (null != simulator && !string.IsNullOrEmpty(configPath))
            {
                simulator.ConfigPath = Path.Combine(ChromatixMain.GetAppPath(), configPath);
                simulator.ConfigFile = configFile;
            }

            strval = Utilities.GetAttribute<Attributes>(Attributes.SimulatorEnable, node);
            if (null != simulator && !string.IsNullOrEmpty(strval))
            {
                simulator.Enable = Utilities.ConvertToBool(strval);
            }

            return simulator;
        }
        #endregion

        #region accessing
        /// <summary>
        /// The name is always passed through the table's SpectraName, unlike the other accessors,
        /// which translate only when IsTargetNameString says so. Names and sensor types are
        /// compared after ToLower, and the first match in load order wins. When a version is given,
        /// the stored version must equal version.ToLower() exactly. Returns null when nothing
        /// matches.
        /// </summary>
        public SpectraTargetConfig GetTargetCfg(string TargetName, string SensorType, string version = null)
        {
            SpectraTargetConfig Target = null;
            string strName = GetSpectraName(TargetName);

            foreach (SpectraTargetConfig target in m_SpectraTargets)
            {
                if (null == version)
                {
                    if ( target.Name.ToLower() == strName.ToLower() && target.SensorType.ToLower() == SensorType.ToLower())
                    {
                        Target = target;
                        break;
                    }
                }
                else
                {
                    if (target.Name.ToLower() == strName.ToLower()
                        && target.SensorType.ToLower() == SensorType.ToLower()
                        && target.Version == version.ToLower())
                    {
                        Target = target;
                        break;
                    }
                }
            }
            return Target;
        }

        /// <summary>
        /// A target-style name shows a message and is then translated to its spectra name. The
        /// target name and sensor type are compared after ToLower, but a given version is compared
        /// exactly as passed. The first match in load order is returned, or null when there is
        /// none.
        /// </summary>
        public PipelineConfig GetPipelineCfg( string spectraName, string SensorType, string version = null)
        {
            PipelineConfig Target = null;

            string targetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                Message.Show("GetPipelineCfg expects spectra target name");
                targetName = m_Targets.SpectraName(spectraName);
            }

            foreach (PipelineConfig target in m_pipelineConfigs)
            {
                if (null == version)
                {
                    if (target.TargetName.ToLower() == targetName.ToLower() && target.SensorType.ToLower() == SensorType.ToLower())
                    {
                        Target = target;
                        break;
                    }
                }
                else
                {
                    if (target.TargetName.ToLower() == targetName.ToLower()
                        && target.SensorType.ToLower() == SensorType.ToLower()
                        && target.Version == version)
                    {
                        Target = target;
                        break;
                    }
                }
            }
            return Target;
        }

        /// <summary>
        /// The sensor type comes from the current project, not from a parameter, so
        /// ChromatixMain.Instance.Project must already be set. The first spectra target matching
        /// both sensor and name decides the result, even when it has no mode called ISPModeName.
        /// </summary>
        public SpectraTargetConfig.ModeType GetTargetISPMode(string spectraName, string ISPModeName)
        {
            /// this could be Spectra name or target name, needs to support both
            string spectraTagetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                Message.Show("GetTargetISPMode expects spectra target name");

                spectraTagetName = m_Targets.SpectraName(spectraName);
            }

            foreach (SpectraTargetConfig target in m_SpectraTargets)
            {
                if (ChromatixMain.Instance.Project.SensorType.ToLower() == target.SensorType.ToLower() && Utilities.StringCompare(target.Name, spectraTagetName))
                {
                    return target.GetISPMode(ISPModeName);
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on the project's sensor type and the first pipeline config whose target name
        /// passes StringCompare, then returns that config's modules for the pipeline named ISPName.
        /// Unlike its siblings, it translates a target name without showing a message. With no
        /// match it returns a new empty list.
        /// </summary>
        public List<PipelineConfig.Pipeline.Module> GetModules(string spectraName, string ISPName)
        {
            /// this could be spectra name or target name, needs to support both
            string spectraTagetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                spectraTagetName = m_Targets.SpectraName(spectraName);
            }

            foreach (PipelineConfig target in m_pipelineConfigs)
            {
                if (ChromatixMain.Instance.Project.SensorType.ToLower() == target.SensorType.ToLower() && Utilities.StringCompare(target.TargetName, spectraTagetName))
                {
                    return target.GetModules(ISPName);
                }
            }
  
            return new List<PipelineConfig.Pipeline.Module>();
        }

        /// <summary>
        /// Merges the module lists of every pipeline that the ISP mode lists for this ISP, keeping
        /// mode order and then module order, without removing duplicates. Disabled modules are
        /// logged and skipped, while hidden ones are still included. For example, pipelines P1(A,B)
        /// and P2(C) give [A,B,C]. No mode found gives an empty array.
        /// </summary>
        public PipelineConfig.Pipeline.Module[] GetModules(string spectraName, string ModeName, string ISP)
        {
            /// spectra name or target name, needs to support both
            string spectraTagetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                spectraTagetName = m_Targets.SpectraName(spectraName);
            }
            
            List<PipelineConfig.Pipeline.Module> modulelist = new List<PipelineConfig.Pipeline.Module>(); // Simplify the Module access, because multiple pipelines are merged to one module list internally

            // The translated name is passed on, so GetTargetISPMode does not translate it again.
            SpectraTargetConfig.ModeType ispmode = GetTargetISPMode(spectraTagetName, ModeName);
            if (null != ispmode)
            {
                foreach (SpectraTargetConfig.PipelineType pipeline in ispmode.GetPipleine(ISP))
                {
                    foreach (PipelineConfig.Pipeline.Module module in GetModules(spectraTagetName, pipeline.Pipeline))
                    {
                        if (!module.Enable)
                        {
                            ChromatixMain.Log (module.Name + " is disbaled, not load." );;
                        }
                        else if (module.Hidden)
                        {
                            ChromatixMain.Log("add hidden module to pipeline, " + module.Name);
                            modulelist.Add(module);
                        }
                        else
                        {
                            ChromatixMain.Log("add to pipeline, " + module.Name);
                            modulelist.Add(module);
                        }
                    }
                }
            }

            return modulelist.ToArray();
        }

        /// <summary>
        /// Resolves the simulator from the most specific level that has one: the module overrides
        /// the pipeline, which overrides the pipeline config. For example, a config with S0, a
        /// pipeline with S1 and a module with none give S1. ModeName is matched against module
        /// names, and PipelineName is matched through the StringContains-based GetPipeline.
        /// </summary>
        public SimulatorConfig GetSimulator(string spectraName, string SensorType, string PipelineName = null, string ModeName = null)
        {
            /// this may be a spectra name or its target name, needs to support both
            string spectraTagetName = spectraName; 
            if (TargetTable.IsTargetNameString(spectraName))
            {
                Message.Show("GetSimulator expects spectra target name");
                spectraTagetName = m_Targets.SpectraName(spectraName);
            }

            SimulatorConfig simulator = null;

            // With no version, the first pipeline config matching the target and sensor is used.
            PipelineConfig pipelineConfig = GetPipelineCfg(spectraTagetName, SensorType, null);
            if (null != pipelineConfig)
            {
                simulator = pipelineConfig.Simulator;

                PipelineConfig.Pipeline pipeline = pipelineConfig.GetPipeline(PipelineName);
                if (null != pipeline)
                {
                    if (null != pipeline.Simulator)
                        simulator = pipeline.Simulator;

                    PipelineConfig.Pipeline.Module module = pipeline.GetModule(ModeName);
                    if (null != module)
                    {
                        if (null != module.Simulator)
                            simulator = module.Simulator;
                    }
                }
            }
            return simulator;
        }

        /// <summary>
        /// Thin wrapper that returns the resolved simulator's PathName, or null when no level
        /// defines a simulator.
        /// </summary>
        public string GetSimulatorName(string spectraName, string SensorType, string PipelineName = null, string ModeName = null)
        {
             /// this may be a spectra name or its target name, needs to support both
            string spectraTagetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                Message.Show("GetSimulatorName expects spectra target name");
                spectraTagetName = m_Targets.SpectraName(spectraName);
            }

            string simulatorname = null;

            SimulatorConfig simulator = GetSimulator(spectraTagetName, SensorType, PipelineName, ModeName);
            if (null != simulator)
            {
                simulatorname = simulator.PathName;
            }
           
            return simulatorname;
        }

        /// <summary>
        /// Unlike its siblings, a null or empty spectra name falls back to the current project's
        /// ISP name before the lookup.
        /// </summary>
        public string GetSimultorConfigPath(string spectraName, string SensorType, string PipelineName = null, string ModeName = null)
        {
            if (String.IsNullOrEmpty(spectraName))
            {
               spectraName = ChromatixMain.Instance.Project.ISPName;
            }

            /// this may be a spectra name or its target name, needs to support both
            string spectraTagetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                Message.Show("GetSimultorConfigPath expects spectra target name");
                spectraTagetName = m_Targets.SpectraName(spectraName);
            }

            string config_path = null;

            SimulatorConfig simulator = GetSimulator(spectraTagetName, SensorType, PipelineName, ModeName);
            if (null != simulator)
            {
                config_path = simulator.ConfigPath;
            }
 
            return config_path;
        }

        /// <summary>
        /// Returns the resolved simulator's ConfigFile, which is null when no simulator is found
        /// and may also be null when the XML did not give one.
        /// </summary>
        public string GetSimultorConfigFile(string spectraName, string SensorType, string PipelineName = null, string ModeName = null)
        {
            /// spectra name or its target name, needs to support both
            string spectraTagetName = spectraName;
            if (TargetTable.IsTargetNameString(spectraName))
            {
                Message.Show("GetSimultorConfigFile expects spectra target name");
                spectraTagetName = m_Targets.SpectraName(spectraName);
            }

            string config_file = null;

            SimulatorConfig simulator =  GetSimulator(spectraTagetName, SensorType, PipelineName, ModeName);
            if (null != simulator)
            {
                config_file = simulator.ConfigFile;
            }

            return config_file;
        }

        /// <summary>
        /// Reads from whichever target table the most recent load left in place.
        /// </summary>
        public TargetTable.Target[] GetTargets()
        {
            return m_Targets.GetTargets();
        }

        public string GetTargetName(string SpectraName)
        {
            return m_Targets.TargetName(SpectraName);
        }

        public string GetSpectraName(string TargetName)
        {
            return m_Targets.SpectraName(TargetName);
        }

        /// <summary>
        /// determine if Name is target name string (otherwise, it is spectra target name string)
        /// </summary>
        /// <param name="TargetName"></param>
        /// <returns></returns>
        public bool IsTargetNameString(string TargetName)
        {
            // Any name that passes StringContains with "Spectra" is treated as a spectra name;
            // every other name is treated as a target name.
            if (Utilities.StringContains(TargetName, "Spectra") )
               return false;

            return true;

        }
        #endregion

        #region XML node map
        /// <summary>
        /// This enumerations must reflect the current XML description document
        /// </summary>
        private enum Attributes
        {
            Name = 0,
            DisplayName,
            SpectraName,
            SenorType,
            TargetName,
            PipelineName,
            SimulatorFile,
            SimulatorEnable,
            SimulatorPath,
            ConfigPath,
            ConfigFile,
            Version,
            Target,
            TuningMode,
            ModuleList,
            Hidden,
            Disabled
        };

        /// <summary>
        /// This enumerations must reflect the current XML description document
        /// </summary>
        private enum NodeTypes
        {
            /// <summary>
            /// Element names are matched by lowercasing both sides against these member names, so
            /// renaming a member changes which XML element is read.
            /// </summary>
            ChromatixConfig,
            TargetTable,
            targets,
            Target,
            SpectraTargets,
            SpectraTarget,
            pipelines,
            Simulators,
            Simulator,
            ISP_modes,
            ISP_mode,
            TopLevelXSDFiles,
            Pipeline,
            Module
        };
        #endregion

        #region preivate data
        /// <summary>
        /// The table is replaced per loaded file, the two lists accumulate across files, and the
        /// version holds the last root Version read.
        /// </summary>
        private TargetTable m_Targets;
        private List<SpectraTargetConfig> m_SpectraTargets;
        private List<PipelineConfig> m_pipelineConfigs;
        private string m_version;

        /// <summary>
        /// Set only by Initialize.
        /// </summary>
        private static ConfigManager m_instance;
        #endregion
    }
}
