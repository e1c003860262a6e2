/*
 * Holds one node of a tree of project scenarios, each wrapping a ParameterScenario together with
 * its pipeline name, sensor index, white balance, simulator and pipeline manager. The constructor
 * links a new node under its parent, inherits the parent's pipeline and subscribes to parameter
 * edits so the node can report itself as modified. AddProjectScenario then fills the parameter
 * scenario: for each selector group it locates an XSD, adds a combined set, loads the XML files
 * from the matching data folder and finally synchronises with the parent. The rest walks the tree
 * by name, pipe-joined full name or selector, and UnloadScenario tears a subtree down recursively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using RalnoZa;
using ChromatixFramework.WhiteBalanceGain;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// A Project Scenario is a specific configuration of the parameters of a Project.
    /// 
    /// A Project may contain multiple Scenarios.
    /// 
    /// A Project's content is derived from a ParameterScenario which is selected at the start of the project itself.
    /// </summary>
    public class ProjectScenario : IEnumerable
    {
        /// <summary>
        /// Owning project; supplies ISP name, sensor type and the ParameterConfig, and receives
        /// node updates and removals keyed by Mode.
        /// </summary>
        private Project m_Project;
        /// <summary>
        /// Created per scenario and unloaded in UnloadScenario.
        /// </summary>
        private PipelineManager m_PipelineManager;
        /// <summary>
        /// Source of Name, selector, Mode and SubMode; most properties read through it, so they
        /// depend on it being set.
        /// </summary>
        private ParameterScenario m_ParameterScenario;
        /// <summary>
        /// One of the PipelineType strings: a root gets Snapshot, a child copies its parent's, and
        /// AddProjectScenario may replace it with a pipeline name found in Name.
        /// </summary>
        private string m_pipeline;

        /// <summary>
        /// m_parent and the parent's m_children are kept in step by the constructor and the Parent
        /// setter, so a node is listed in its parent's children exactly while m_parent points at
        /// that parent.
        /// </summary>
        private ProjectScenario m_parent;
        private List<ProjectScenario> m_children;

        /// <summary>
        /// Set by AddProjectScenario or FSPath; used to derive the XML data directory.
        /// </summary>
        private string m_path;

        private WhiteBalance m_WB;

        /// <summary>
        /// Own dirty flag only; the Modified getter also folds in every descendant.
        /// </summary>
        private bool m_modified;

        private Simulator m_Simulator;
        /// <summary>
        /// Create a new Project Scenario
        /// </summary>
        /// <param name="parent">Parent scenario</param>
        /// <param name="scenario">Parameter Config modes to use to gather parameters</param>
        public ProjectScenario(Project project, ProjectScenario parent, ParameterScenario scenario) 
        {
            m_Project = project;
            // Sensor data is attached later through the SensorData property.
            SensorData = null;

            m_PipelineManager = new PipelineManager();

            m_ParameterScenario = scenario;

            // Pipeline is inherited before any loading so a child with no pipeline name of its own
            // keeps its parent's.
            if(parent != null)
            {
                m_pipeline = parent.m_pipeline;
            }
            else
            {
                m_pipeline = PipelineType.Snapshot;
            }

            m_children = new List<ProjectScenario>();

            m_parent = parent;

            if(m_parent != null)
            {
                // Registers directly in the parent's list rather than through the Parent setter,
                // which would first try to remove this node from a parent it does not yet have.
                m_parent.m_children.Add(this);

                // Deeper nodes copy the sensor index of their parent; a direct child of the root
                // parses the second dot-separated part of its name, for example "Sensor.2" gives
                // 2. If that part is absent or not a number, SensorIndex keeps its default of 0,
                // while the root itself gets -1.
                if (parent.Parent != null)
                {
                    SensorIndex = parent.SensorIndex;
                }
                else
                {
                    string[] subvalues = Name.Split('.');

                    int sensorIndex;

                    if (subvalues.Length > 1 && int.TryParse(subvalues[1], out sensorIndex))
                    {
                        SensorIndex = sensorIndex;
                    }
                }

            }
            else
            {
                SensorIndex = -1;
            }

            m_WB = new WhiteBalance();

            m_path = null;

            m_modified = false;

            // Hooks every parameter of every set so any edit sets m_modified through
            // Module_Modified.
            if (m_ParameterScenario != null && m_ParameterScenario.AllModulesCount > 0)
            {
                foreach (ParameterSet parameterSet in m_ParameterScenario)
                {
                    foreach (Parameter parameter in parameterSet.AllModules)
                    {
                        parameter.Modified += Module_Modified;
                    }
                }
            }

            // Needs a non-null project, since its ParameterConfig is read here.
            this.Simulator = new Simulator(project.ParameterConfig);
        }

        /// <summary>
        /// Drops all references and recurses into children, so after the call the instance and its
        /// whole subtree are empty shells whose name-based properties can no longer be read.
        /// </summary>
        public void UnloadScenario()
        {
            SensorData = null;

            m_Project = null;

            if (m_PipelineManager != null)
            {
                m_PipelineManager.Unload();
            }

            m_PipelineManager = null;

            if (m_ParameterScenario != null)
            {
                m_ParameterScenario.Clear();
            }

            m_ParameterScenario = null;

            m_parent = null;

            if (m_children != null)
            {
                // Children are unloaded before the list is dropped, depth-first down the subtree.
                foreach (ProjectScenario child in m_children)
                {
                    child.UnloadScenario();
                }
            }

            m_children = null;

            m_WB = null;
        }

        /// <summary>
        /// Only ever sets the flag; it is cleared through the Modified setter.
        /// </summary>
        private void Module_Modified(object sender, EventArgs e)
        {
            m_modified = true;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null path; otherwise stores it and resolves the XSD
        /// directory and the per-path XML directory from the project before delegating to the other
        /// overload.
        /// </summary>
        public bool AddProjectScenario(Project project, ProjectScenario parent, ParameterScenario scenario, string path, bool validate, IProgress progress)
        {
            if (path != null)
            {
                m_path = path;
            }
            else
            {
                throw new ArgumentNullException();
            }

            return AddProjectScenario(project.XSDDirectory, project.GetXMLDirectory(m_path), progress, parent, scenario, m_path, validate);
        }

        /// <summary>
        /// A root is forced to the Snapshot pipeline and loads with the default selector for the
        /// config; a non-link child takes its pipeline from Name and loads with its scenario's
        /// selector; a link loads nothing and returns true. For example, name "X.Video" gives
        /// parts[1] "Video" and pipeline Video; name "Preview" gives parts[0] and pipeline Preview;
        /// "X.Y.Video" gives "Y", which matches nothing, so the inherited pipeline stays.
        /// </summary>
        public bool AddProjectScenario(string XSDPath, string XMLPath, IProgress progress, ProjectScenario parent, ParameterScenario scenario, string path, bool validate)
        {
            bool result = true;
            m_path = path;

            if (parent == null)
            {
                m_pipeline = PipelineType.Snapshot;

                result = CreateParameterSet(m_pipeline,
                    ParameterSelector.GetDefault(scenario.Config),
                    XSDPath, XMLPath,validate,progress);
            }
            else if (scenario.IsLink == false)
            {
                string[] parts = Name != null ? Name.Split('.') : null;

                string profileId = null;
                if (parts != null)
                {
                    if (parts.Length > 1)
                    {
                        profileId = parts[1];    // Chromatix8-6.1
                    }
                    else
                    {
                        profileId = parts[0];    // Chromatix7-5
                    }
                }

                // Comparison is exact and case-sensitive, so "video" would not change the
                // pipeline.
                if (profileId == PipelineType.Snapshot ||
                    profileId == PipelineType.Video ||
                    profileId == PipelineType.Preview)
                {
                    m_pipeline = profileId;
                }

                result = CreateParameterSet(m_pipeline, scenario.Selector, XSDPath, XMLPath, validate, progress);
            }

            // Runs for every branch, links included, after loading has finished.
            m_Project.UpdateNode(Mode);

            return result;
        }

        /// <summary>
        /// String constants compared against name parts with ordinal equality.
        /// </summary>
        public class PipelineType
        {
            public const string None = "None";
            public const string Snapshot = "Snapshot";
            public const string Video = "Video";
            public const string Preview = "Preview";
            public const string MFNR = "MFNR";
        }

        /// <summary>
        /// Getter returns true if this node or any descendant is dirty, stopping at the first dirty
        /// child. Setter pushes the value to every descendant; only when clearing does it also
        /// clear the parameter scenario's own modified marks.
        /// </summary>
        public bool Modified
        {
            get
            {
                bool modified = m_modified;

                if (modified == false)
                {
                    foreach (ProjectScenario child in Children)
                    {
                        if (child.Modified == true)
                        {
                            modified = true;
                            break;
                        }
                    }
                }

                return modified;
            }
            set
            {
                m_modified = value;

                foreach (ProjectScenario child in Children)
                {
                    child.Modified = value;
                }

                if (value == false)
                {
                    m_ParameterScenario.ClearModified();
                }
            }
        }

        private static void AddToPipeline(List<ParameterConfig.SelectorGroup> pipeline, ParameterConfig.SelectorGroup group)
        {
            pipeline.Add(group);
        }

        /// <summary>
        /// Returns the same ten groups in the same order whatever pipelineName is;
        /// CreateParameterSet loads them in this order.
        /// </summary>
        private List<ParameterConfig.SelectorGroup> GetParameterSelectorDataUseCase(string pipelineName)
        {
            List<ParameterConfig.SelectorGroup> pipeline = new List<ParameterConfig.SelectorGroup>();

            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.Preproc);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.BPS);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.IFE);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.IPEPreproc);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.IPE);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.Postproc);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.SW_CONTROL);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.TFE);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.OPE);
            AddToPipeline(pipeline, ParameterConfig.SelectorGroup.STATS);

            return pipeline;
        }
        /// <summary>
        /// First looks recursively for a name ending in the group name, for example "*ife.xml" for
        /// IFE, or exactly "3a.xml" for _3A. If at least one exists, that search is returned;
        /// otherwise it widens to names merely containing the group, such as "*ife*.xml".
        /// </summary>
        private static IEnumerable<string> FindCombineXMLs(ParameterConfig.SelectorGroup group, string dir)
        {
            string group_string;
            if(group == ParameterConfig.SelectorGroup._3A)
            {
                group_string = "3a";
            }
            else
            {
                group_string = "*" + group.ToString().ToLower();

            }
            string combine_xml_search_string = group_string + "*.xml";

            group_string = group_string + ".xml";

            // EnumerateFiles is lazy; the loop below only tests whether one match exists, and
            // callers enumerate the search again.
            IEnumerable<string> allfiles = Directory.EnumerateFiles(dir, group_string, SearchOption.AllDirectories);

            string toplevel_xml = null;
            foreach (string file in allfiles)
            {
                toplevel_xml = file;
                break;
            }

            if (toplevel_xml == null)
            {
                allfiles = Directory.EnumerateFiles(dir, combine_xml_search_string, SearchOption.AllDirectories);
            }
            return allfiles;
        }


        /// <summary>
        /// Keeps the last match of the enumeration, or null when nothing matches; which file is
        /// last follows the file system's enumeration order.
        /// </summary>
        public static string FindCombineXML(ParameterConfig.SelectorGroup group, string dir)
        {
            string res = null;
            foreach (string combine_xml in FindCombineXMLs(group, dir))
                res = combine_xml;
            return res;
        }


        /// <summary>
        /// The pattern has no leading wildcard, so file names must start with the group, for
        /// example "ife*.xsd", searched in all subdirectories.
        /// </summary>
        private static IEnumerable<string> FindCombineXSDs(ParameterConfig.SelectorGroup group, string dir)
        {
            string group_string;
            if (group == ParameterConfig.SelectorGroup._3A)
            {
                group_string = "3a";
            }
            else
            {
                group_string = group.ToString().ToLower();
            }
            string combine_xsd_search_string = group_string + "*.xsd";

            IEnumerable<string> allfiles = Directory.EnumerateFiles(dir, combine_xsd_search_string, SearchOption.AllDirectories);

            return allfiles;
        }


        /// <summary>
        /// Prefers the file named for the lowercased group in the target config for this ISP and
        /// sensor type. A mapped name whose file is missing is logged and yields null with no
        /// fallback search. Without a mapping it scans the XSD search results and takes the first
        /// whose path contains the target config name, or the first at all for _3A; with no target
        /// config, only _3A can find a file.
        /// </summary>
        public static string FindCombineXSD(string ispName, string sensorType, ParameterConfig.SelectorGroup group, string dir)
        {
            string res = null;

            SpectraTargetConfig target_config = ChromatixMain.Instance.ConfigMgr.GetTargetCfg(ispName, sensorType, null);
            if (target_config != null)
            {
                if (target_config.XSDFileSet.TryGetValue(group.ToString().ToLower(), out res))
                {
                    if (res != null)
                    {
                        // SpectraTargetConfig contains hard-coded file names, make sure the file exists
                        string res_fullpath = Path.Combine(dir, res);
                        if (File.Exists(res_fullpath) == false)
                        {
                            ChromatixMain.Log("Not able to find toplevel XSD file, " + res_fullpath);
                            return null;
                        }
                        return Path.Combine(dir, res);
                    }
                }
            }

            // if cannot find in target_config, search the list of XSD file names known to ChromatixLA
            IEnumerable<string> list_XSDs = FindCombineXSDs(group, dir);
            foreach (string combine_xsd in list_XSDs)
            {
                // 3a.xsd is the only one that doesn't have the sensor name in it's file name
                if (group == ParameterConfig.SelectorGroup._3A || (target_config != null && Utilities.StringContains(combine_xsd, target_config.Name)))
                {
                    res = combine_xsd;
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// For each group it builds a group-specific selector from the base selector's config, mode
        /// and submode, finds the XSD and adds a combined set, then loads every XML in
        /// XMLPath/&lt;group name&gt;. result holds only the latest step, while success turns false
        /// on any failure, yet loading carries on through all groups and files.
        /// </summary>
        private bool CreateParameterSet(string pipelineName, ParameterSelector selector, string XSDPath, string XMLPath, bool validate, IProgress progress)
        {
            List<ParameterConfig.SelectorGroup> pipeline = GetParameterSelectorDataUseCase(pipelineName);
            bool result = false;
            bool success = true;
            ErrorList errorList = new ErrorList();
            // For each group set of a use case, create a combine set, load data  from the relative XML dir
            foreach (ParameterConfig.SelectorGroup set in pipeline)
            {
                ParameterSelector setSelector = new ParameterSelector(selector.Config, selector.Mode, selector.SubMode, set);

                string XSDFile = FindCombineXSD(m_Project.ISPName, m_Project.SensorType, set, XSDPath);

                // result holds the outcome of the latest load; success records whether all of them
                // succeeded.
                result = m_ParameterScenario.AddCombinedSet(setSelector, XSDFile, validate, progress, validate);
                success &= result;

                // load data from files
                string xmlFile = Path.Combine(XMLPath, set.ToString());
                // Data files sit in a subfolder named after the group enum, for example "IFE" or
                // "STATS".
                if (Directory.Exists(xmlFile))
                {
                    // Only files directly in the group folder are loaded; subfolders are ignored.
                    foreach (string fileName in Directory.GetFiles(xmlFile, "*.xml", SearchOption.TopDirectoryOnly))
                    {
                        // Cleared per file so the warnings reported below belong to that file
                        // alone.
                        errorList.Clear();
                        result = m_ParameterScenario.LoadXMLData(setSelector, fileName, errorList, false);
                        success &= result;

                        foreach (ErrorEntry error in errorList)
                        {
                            progress?.UpdateProgress(error.File + ": " + error.Type + ": " + error.Name + ": " + error.Message, IProgressMessageType.WarningMessage);
                        }

                        if (result == false && progress != null)
                        {
                            progress.UpdateProgress("Error: Fail to load " + fileName, IProgressMessageType.WarningMessage);
                        }
                    }
                }

                // For the _3A group the STATS folder is also loaded, using the base selector.
                if(set.ToString() == "_3A")
                {
                    xmlFile = Path.Combine(XMLPath, "STATS");
                    if (Directory.Exists(xmlFile))
                    {
                        foreach (string fileName in Directory.GetFiles(xmlFile, "*.xml", SearchOption.TopDirectoryOnly))
                        {
                            errorList.Clear();
                            result = m_ParameterScenario.LoadXMLData(selector, fileName, errorList, false);
                            success &= result;

                            foreach (ErrorEntry error in errorList)
                            {
                                progress?.UpdateProgress(error.File + ": " + error.Type + ": " + error.Name + ": " + error.Message, IProgressMessageType.WarningMessage);
                            }

                            if (result == false && progress != null)
                            {
                                progress.UpdateProgress("Error: Fail to load " + fileName, IProgressMessageType.WarningMessage);
                            }
                        }
                    }
                }
            }

            // Runs once, after every group and file has been loaded.
            m_ParameterScenario.SyncronizeWithParent();

            return success;
        }

        /// <summary>
        /// Unlinks the parameter scenario first, then the Parent setter removes this node from its
        /// parent's children, and finally the project drops the node for this Mode.
        /// </summary>
        public void RemoveProjectScenario()
        {
            m_ParameterScenario.Parent = null;
            Parent = null;

            m_Project.RemoveNode(Mode);
        }

        /// <summary>
        /// Starts from candidate IDs 0 to 127 and removes those already used as submodes by direct
        /// children in Sensor mode; children on 0 and 3 leave 126 IDs. Always returns true.
        /// </summary>
        public bool GetAvailableModeSelectorSensor(out List<uint> sensorId)
        {
            bool result = true;
            sensorId = new List<uint>();
            for (uint x = 0; x < 128; x++)
            {
                sensorId.Add(x);
            }

            foreach (ProjectScenario child in Children)
            {
                if (child.Mode.Is("Sensor"))
                {
                    int index = sensorId.FindIndex((x) => x == child.SubMode.Value);
                    if (index >= 0)
                    {
                        sensorId.RemoveAt(index);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists every submode of the given mode, returning true if the config had at least one,
        /// even when all are removed afterwards. For this node's own mode it removes the submodes
        /// along the ancestor chain; for another mode it removes those used by direct children of
        /// that mode.
        /// </summary>
        public bool GetAvailableModeSubModes(ParameterConfig config, ParameterConfig.EntryType mode, out List<ParameterConfig.EntryType> subModes)
        {
            bool result = false;
            subModes = new List<ParameterConfig.EntryType>();
            ParameterConfig.SubModeType subModesValues = config.GetSubModes(mode);
            if (subModesValues != null)
            {
                foreach (ParameterConfig.EntryType type in subModesValues.Values)
                {
                    subModes.Add(type);
                    result = true;
                }

                // Remove all the parent tree last submodes
                if (mode.Name == Mode.Name)
                {
                    // Remove parent tree
                    ProjectScenario scenario = this;
                    // Climbs only while ancestors share the mode name, so the walk stops at the
                    // first ancestor with a different mode.
                    while (scenario != null && scenario.Mode.Name == mode.Name)
                    {
                        int index = subModes.FindIndex((x) => x.Value == scenario.SubMode.Value);
                        if (index >= 0)
                        {
                            subModes.RemoveAt(index);
                        }

                        scenario = scenario.Parent;
                    }
                }
                else // Remove only one turn
                {
                    // Remove child tree
                    foreach (ProjectScenario child in Children)
                    {
                        if (child.Mode.Is(mode.Name))
                        {
                            int index = subModes.FindIndex((x) => x.Value == child.SubMode.Value);
                            if (index >= 0)
                            {
                                subModes.RemoveAt(index);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// Returns every directory under the root, the root included, that holds at least one .xsd
        /// file directly, in pre-order.
        /// </summary>
        private string[] FindXSDDirectorys(string XSDDirectory)
        {
            List<string> dirs = new List<string>();
            dirs = FindXSDDirectory(XSDDirectory, dirs, true);
            return dirs.ToArray();
        }

        /// <summary>
        /// Throws DirectoryNotFoundException when a visited directory is missing; appends to and
        /// returns the same list it was given.
        /// </summary>
        private List<string> FindXSDDirectory(string XSDRoot, List<string> XSDDirs, bool searchSubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(XSDRoot);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + XSDRoot);
            }

            DirectoryInfo[] dirs = dir.GetDirectories();

            FileInfo[] files = dir.GetFiles("*.xsd", SearchOption.TopDirectoryOnly);
            if (files.Length > 0)
            {
                XSDDirs.Add(dir.FullName);
            }

            if (searchSubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    FindXSDDirectory(subdir.FullName, XSDDirs, true);
                }
            }
            return XSDDirs;
        }

        /// <summary>
        /// Case-insensitive match among direct children only; returns the first hit, or null for a
        /// null or unknown name.
        /// </summary>
        public ProjectScenario Find(string name)
        {
            ProjectScenario result = null;

            if (name != null)
            {
                foreach (ProjectScenario scenario in m_children)
                {
                    if (scenario.Name != null && scenario.Name.ToLower() == name.ToLower())
                    {
                        result = scenario;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same matching rule as Find, giving the child's position or -1.
        /// </summary>
        public int IndexOf(string name)
        {
            int result = -1;

            if (name != null)
            {
                for (int x = 0; x < m_children.Count; x++)
                {
                    if (m_children[x].Name != null && m_children[x].Name.ToLower() == name.ToLower())
                    {
                        result = x;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Depth-first, case-sensitive search of this subtree by pipe-joined full name such as
        /// "Root|A|B"; returns the first node found or null.
        /// </summary>
        public ProjectScenario GetScenario(string fullName)
        {
            ProjectScenario result = null;

            if (fullName == FullName)
            {
                result = this;
            }
            else
            {
                foreach (ProjectScenario child in m_children)
                {
                    result = child.GetScenario(fullName);
                    if (result != null)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Indexes direct children; an index outside 0 to Count-1 throws from the list.
        /// </summary>
        public ProjectScenario this[int index]
        {
            get
            {
                return m_children[index];
            }
        }

        public int Count
        {
            get
            {
                return m_children.Count;
            }
        }

        /// <summary>
        /// Case-insensitive substring test for "|" plus name, so it matches any non-root segment of
        /// the full name that starts with name. With full name "Root|Sensor.1|Video", Is("sensor")
        /// is true, while Is("root") is false because the root has no leading pipe.
        /// </summary>
        public bool Is(string name)
        {
            return name != null ? FullName.ToLower().Contains("|" + name.ToLower()) : false;
        }

        /// <summary>
        /// Enumerates direct children only, in list order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// Setting moves this node from the old parent's children to the new one's; null detaches
        /// it. SensorIndex, pipeline and the parameter scenario's parent are left unchanged.
        /// </summary>
        public ProjectScenario Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                if (m_parent != null)
                {
                    m_parent.m_children.Remove(this);
                }

                m_parent = value;

                if (m_parent != null)
                {
                    m_parent.m_children.Add(this);
                }
            }
        }

        /// <summary>
        /// Fixed at construction; reparenting does not recompute it.
        /// </summary>
        public int SensorIndex { get; }

        public ProjectScenario RootScenario
        {
            get
            {
                if (m_parent == null)
                {
                    return this;
                }
                else
                {
                    return m_parent.RootScenario;
                }
            }
        }

        /// <summary>
        /// Returns a copy, so the recursive walks that loop over it are not disturbed if the tree
        /// changes meanwhile.
        /// </summary>
        public ProjectScenario[] Children
        {
            get
            {
                return m_children.ToArray();
            }
        }

        public string Name
        {
            get
            {
                return m_ParameterScenario.Name;
            }
        }

        /// <summary>
        /// These MF flags are exact, case-sensitive comparisons with the parameter scenario name;
        /// IsMf is true for any of the four names.
        /// </summary>
        public bool MFNRBlend
        {
            get
            {
                return m_ParameterScenario.Name == "MFNRBlend";
            }
        }

        public bool MFNRPostFilter
        {
            get
            {
                return m_ParameterScenario.Name == "MFNRPostFilter";
            }
        }

        public bool MFNR
        {
            get
            {
                return MFNRBlend || MFNRPostFilter;
            }
        }

        public bool MFSRBlend
        {
            get
            {
                return m_ParameterScenario.Name == "MFSRBlend";
            }
        }

        public bool MFSRPostFilter
        {
            get
            {
                return m_ParameterScenario.Name == "MFSRPostFilter";
            }
        }

        public bool MFSR
        {
            get
            {
                return MFSRBlend || MFSRPostFilter;
            }
        }

        public bool IsMf
        {
            get
            {
                return MFNR || MFSR;
            }
        }

        /// <summary>
        /// Walks up to the root and joins names with "|". If the root's name is null, the first
        /// level below it starts the path, so that child's full name is its own name alone.
        /// </summary>
        private static string GetFullName(ProjectScenario scenario)
        {
            string path = null;

            if (scenario.Parent != null)
            {
                path = GetFullName(scenario.Parent);
            }

            if (path == null)
            {
                return scenario.Name;
            }

            return path + "|" + scenario.Name;
        }

        /// <summary>
        /// Comes from the parameter scenario's own full name, which need not equal FullName.
        /// </summary>
        public string FullParameterScenarioName
        {
            get
            {
                return ParameterScenario.FullName;
            }
        }

        public string FullName
        {
            get
            {
                return GetFullName(this);
            }
        }

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Null when there is no parameter scenario, in which case Mode and SubMode report Invalid
        /// and Group reports None.
        /// </summary>
        public ParameterSelector ParameterSelector
        {
            get
            {
                return m_ParameterScenario != null ? m_ParameterScenario.Selector : null;
            }
        }

        public ParameterConfig.EntryType Mode
        {
            get
            {
                return ParameterSelector != null ? ParameterSelector.Mode : ParameterConfig.EntryType.Invalid;
            }
        }

        public ParameterConfig.EntryType SubMode
        {
            get
            {
                return ParameterSelector != null ? ParameterSelector.SubMode : ParameterConfig.EntryType.Invalid;
            }
            // Writes only the entry's Value, cast to ushort; does nothing without a selector.
            set
            {
                if (ParameterSelector != null)
                {
                    ParameterSelector.SetSubMode((ushort)value.Value);
                }
            }
        }

        public string Pipeline
        {
            get
            {
                return m_pipeline;
            }
            set
            {
                m_pipeline = value;
            }
        }

        public ushort SubModeValue
        {
            get
            {
                // Gives 0 when there is no selector.
                return ParameterSelector != null ? (ushort)ParameterSelector.SubMode.Value : (ushort)0;
            }
        }

        public ParameterConfig.SelectorGroup Group
        {
            get
            {
                return ParameterSelector != null ? ParameterSelector.Group : ParameterConfig.SelectorGroup.None;
            }
        }

        public PipelineManager PipelineManager
        {
            get
            {
                return m_PipelineManager;
            }
        }

        public SensorData SensorData { get; set; }

        public ParameterScenario ParameterScenario
        {
            get
            {
                return m_ParameterScenario;
            }
        }

        public string FSPath
        {
            get
            {
                return m_path;
            }
            set
            {
                m_path = value;
            }
        }

        public WhiteBalance WB
        {
            get
            {
                return m_WB;
            }
        }

        public Simulator Simulator 
        { 
            get
            {
                return m_Simulator;
            }
            set
            {
                m_Simulator = value;
            }
        }

        /// <summary>
        /// Skips link scenarios together with their whole subtree and compares only Mode and
        /// SubMode values. Descent stops at a match, so descendants of a matched node are never
        /// returned.
        /// </summary>
        public ProjectScenario[] GetScenarios(ParameterSelector selector)
        {
            List<ProjectScenario> scenarios = new List<ProjectScenario>();

            if (ParameterScenario.IsLink == false)
            {
                if (ParameterSelector.Mode.Value == selector.Mode.Value && ParameterSelector.SubMode.Value == selector.SubMode.Value)
                {
                    scenarios.Add(this);
                }
                else
                {
                    foreach (ProjectScenario child in Children)
                    {
                        scenarios.AddRange(child.GetScenarios(selector));
                    }
                }
            }

            return scenarios.ToArray();
        }

        /// <summary>
        /// Like the selector overload but matches on Mode alone, and link scenarios are searched
        /// too.
        /// </summary>
        public ProjectScenario[] GetScenarios(ParameterConfig.EntryType mode)
        {
            List<ProjectScenario> scenarios = new List<ProjectScenario>();

            if (ParameterSelector.Mode.Value == mode.Value)
            {
                scenarios.Add(this);
            }
            else
            {
                foreach (ProjectScenario child in Children)
                {
                    scenarios.AddRange(child.GetScenarios(mode));
                }
            }

            return scenarios.ToArray();
        }

        /// <summary>
        /// Walks the live child list by index rather than a copy: the position starts at -1,
        /// MoveNext increments before comparing with Count, and reading Current before the first
        /// MoveNext throws.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private ProjectScenario m_enumerable;
            private int m_position;

            public Enumerator(ProjectScenario enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public object Current
            {
                get
                {
                    return m_enumerable[m_position];
                }
            }

            public bool MoveNext()
            {
                m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position = -1;
            }
        }
    }
}
