/*
 * Models a tree of parameter scenarios and loads parameter files into their sets. Each scenario
 * has a parent, children, a selector that names it, and parameter sets that it reaches by index or
 * selector. Setting Parent keeps the parent's child collection in step through AddChild and
 * RemoveChild. The static LoadFiles reads files or directories into a flat parameter array, which
 * Load hands to the default set. ParameterScenarioLink is a node that stands in for another
 * scenario: once ResolveLink finds its target by path or ID, it forwards most members to that
 * target, and it returns empty, null or false values until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoZa
{
    /// <summary>
    /// Abstract scenario node that can be enumerated over its parameter sets through Count and
    /// this[int]; derived classes supply storage, lookup and child management.
    /// </summary>
    public abstract class ParameterScenario : System.Collections.IEnumerable
    {
        /// <summary>
        /// Joins scenario names in SelectorPath and SimplePath, and joins a link's node path to its
        /// name when the link resolves its target.
        /// </summary>
        public const string PathSeparator = "|";
        /// <summary>
        /// GetFilePath appends this as an extension to a link's folder name.
        /// </summary>
        public const string LinkExtension = "csl";

        /// <summary>
        /// Errors gathered by AddCombinedSet and AddParameterSet; AllErrors merges this list with
        /// the lists of all descendants.
        /// </summary>
        protected ErrorList m_errors;
        /// <summary>
        /// Set through the Parent setter so that both parents' child lists stay in step; Clear is
        /// the one place that nulls it directly.
        /// </summary>
        private ParameterScenario m_parent;
        private ParameterConfig m_config;

        /// <summary>
        /// Called by the Parent setter whenever this node is attached to or detached from a parent.
        /// </summary>
        public abstract void AddChild(ParameterScenario scenario);
        public abstract void RemoveChild(ParameterScenario scenario);
        /// <summary>
        /// Node is an ordinary scenario; Link forwards to another scenario, as in
        /// ParameterScenarioLink.
        /// </summary>
        public enum ScenarioType
        {
            Node, Link
        }

        /// <summary>
        /// The selector argument is not stored here, because derived classes supply Selector.
        /// Assigning Parent calls parent.AddChild(this) while the base constructor is still
        /// running, so the derived constructor's field assignments have not run yet when the parent
        /// sees the new child.
        /// </summary>
        public ParameterScenario(ParameterConfig config, ParameterScenario parent, ParameterSelector selector, ScenarioType type, bool scenarioInPath, uint id)
        {
            m_errors = new ErrorList();
            m_config = config;
            Type = type;
            // Set after config and type so that the parent's AddChild sees a node whose Type is
            // already filled in.
            Parent = parent;
            ScenarioInPath = scenarioInPath;
            ID = id;
        }

        /// <summary>
        /// Returns every parameter loaded from the given files and directories, and never returns
        /// null: null or empty paths give an empty array, and a path that is neither a file nor a
        /// directory is skipped silently. The same files list goes to every load call in one
        /// invocation. Errors are collected into pipeline.Scenario.Errors only when validate is
        /// true, and are written to progress only when progress is given and reportErrors is true.
        /// </summary>
        public static Parameter[] LoadFiles(string[] paths, ParameterSet pipeline, bool subDirs = false, string includePath = null, bool validate = false, IProgress progress = null, bool reportErrors = true, uint types = (uint)ParameterFile.FileType.Basic)
        {
            List<ParameterFile> files = new List<ParameterFile>();
            List<Parameter> parameters = new List<Parameter>();
            if (paths != null && paths.Length > 0)
            {
                int count = 0;
                foreach (string path in paths)
                {
                    if (System.IO.File.Exists(path))
                    {
                        // With exactly one path that is an existing file, the type filter widens
                        // to Basic, Combined, Set and Binary, whatever the caller passed. A single
                        // directory path keeps the caller's filter.
                        if (paths.Length == 1)
                            types = (uint)(ParameterFile.FileType.Basic | ParameterFile.FileType.Combined | ParameterFile.FileType.Set | ParameterFile.FileType.Binary);
                        count++;
                        if (progress != null)
                            progress.UpdateProgress("Reading " + System.IO.Path.GetFileName(path), (count * 100) / paths.Length);
                        // Only a lowercased ".xml" extension takes the XML branch; any other file
                        // extension goes through LoadXSD.
                        if (System.IO.Path.GetExtension(path).ToLower() == ".xml")
                        {
                            // XML files are read only when the Binary flag is in types; otherwise
                            // the file is ignored without a message.
                            if ((types & (uint)ParameterFile.FileType.Binary) > 0)
                            {
                                Parameter[] pars = ParameterFile.LoadXML(pipeline, path, includePath, validate ? pipeline.Scenario.Errors : null, files);

                                if (pars != null)
                                {
                                    parameters.AddRange(pars);
                                    // In this single-file XML case, errors are reported only when
                                    // validate is also true.
                                    if (progress != null && reportErrors && validate)
                                    {
                                        // Prints every entry in the scenario's error list, which
                                        // accumulates over all paths in this call, and then the
                                        // errors of each parameter's file and its includes.
                                        foreach (var error in pipeline.Scenario.Errors)
                                            progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);

                                        foreach (var par in pars)
                                        {
                                            foreach (var error in par.ParameterFile.Errors)
                                                progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                            foreach (var include in par.ParameterFile.Includes)
                                                foreach (var error in include.Errors)
                                                    progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                        }
                                    }
                                }
                                else if (progress != null && reportErrors)
                                {
                                    foreach (var error in pipeline.Scenario.Errors)
                                        progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                }
                            }
                        }
                        else
                        {
                            // The loaded file contributes only if its Type shares at least one bit
                            // with the types filter; a mismatched or null result is dropped
                            // without a message here.
                            ParameterFile f = ParameterFile.LoadXSD(pipeline, path, includePath, validate ? pipeline.Scenario.Errors : null, files);
                            if (f != null && (f.Type & (ParameterFile.FileType)types) > 0)
                            {
                                parameters.AddRange(f.Parameters);
                                if (progress != null && reportErrors && f.Errors.Count > 0)
                                {
                                    foreach (var error in f.Errors)
                                        progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message, error.Type == ErrorEntry.ErrorType.ERROR ? IProgressMessageType.Error : IProgressMessageType.Warning);

                                    foreach (var include in f.Includes)
                                        foreach (var error in include.Errors)
                                            progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                    // An empty message marks the end of the error block for this
                                    // file.
                                    progress.UpdateProgress("");
                                }
                            }
                        }
                    }
                    else if (System.IO.Directory.Exists(path))
                    {
                        // count2 runs over the XSD files and then the XML files, so progress is
                        // out of their combined total. With 2 XSD and 2 XML files, the third file
                        // reads 300/4 = 75.
                        int count2 = 0;
                        string[] xsdFiles = new string[0];
                        string[] xmlFiles = new string[0];
                        // The directory is searched for *.xsd only if types has Basic, Combined or
                        // Set; Include is not in this mask.
                        uint XSDTypes = (uint)(ParameterFile.FileType.Basic | ParameterFile.FileType.Combined | ParameterFile.FileType.Set);
                        if ((types & XSDTypes) > 0)
                            xsdFiles = System.IO.Directory.GetFiles(path, "*.xsd", subDirs ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly);

                        if ((types & (uint)ParameterFile.FileType.Binary) > 0)
                            xmlFiles = System.IO.Directory.GetFiles(path, "*.xml", subDirs ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly);

                        foreach (string file in xsdFiles)
                        {
                            count2++;
                            if (progress != null)
                                progress.UpdateProgress("Reading " + System.IO.Path.GetFileName(file), (count2 * 100) / (xsdFiles.Length + xmlFiles.Length));
                            // The full path is passed so that files found by a relative directory
                            // search load with an absolute path.
                            ParameterFile f = ParameterFile.LoadXSD(pipeline, System.IO.Path.GetFullPath(file), includePath, validate ? pipeline.Scenario.Errors : null, files);

                            // Files that fail to load or whose Type is outside the filter are
                            // skipped. The message names Include and Combined files specifically
                            // and otherwise says "File Skipped".
                            if (f == null || ((f.Type & (ParameterFile.FileType)types) == 0))
                            {
                                if (progress != null && reportErrors)
                                {
                                    if (f != null && f.Type == ParameterFile.FileType.Include)
                                        progress.UpdateProgress("    Include File Skipped.");
                                    else if (f != null && f.Type  == ParameterFile.FileType.Combined)
                                        progress.UpdateProgress("    Combined File Skipped.");
                                    else
                                        progress.UpdateProgress("    File Skipped.");
                                }
                                continue;
                            }
                            parameters.AddRange(f.Parameters);

                            // Both inner blocks sit under this check, so the scenario-level errors
                            // are printed only when this file itself reported errors.
                            if (progress != null && reportErrors && f.Errors.Count > 0)
                            {
                                if (f.Errors.Count > 0)
                                {
                                    foreach (var error in f.Errors)
                                        progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);

                                    foreach (var include in f.Includes)
                                        foreach (var error in include.Errors)
                                            progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                    progress.UpdateProgress("");
                                }

                                if (pipeline.Scenario.Errors.Count > 0)
                                {
                                    foreach (var error in pipeline.Scenario.Errors)
                                        progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);

                                    foreach (var include in f.Includes)
                                        foreach (var error in include.Errors)
                                            progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                    progress.UpdateProgress("");
                                }
                            }
                        }

                        // XML files are read after all XSD files from the same directory, and
                        // progress continues from count2.
                        foreach (string file in xmlFiles)
                        {
                            count2++;
                            if (progress != null)
                                progress.UpdateProgress("Reading " + System.IO.Path.GetFileName(file), (count2 * 100) / (xsdFiles.Length + xmlFiles.Length));
                            Parameter[] pars = ParameterFile.LoadXML(pipeline, System.IO.Path.GetFullPath(file), includePath, validate ? pipeline.Scenario.Errors : null, files);

                            if (pars != null)
                            {
                                parameters.AddRange(pars);
                                // Unlike the single-file XML case, errors are reported here
                                // whether or not validate is set.
                                if (progress != null && reportErrors)
                                {
                                    foreach (var par in pars)
                                    {
                                        foreach (var error in par.ParameterFile.Errors)
                                            progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                        foreach (var include in par.ParameterFile.Includes)
                                            foreach (var error in include.Errors)
                                                progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                                    }
                                }
                            }
                            else if (progress != null && reportErrors)
                            {
                                foreach (var error in pipeline.Scenario.Errors)
                                    progress.UpdateProgress(error.Type.ToString() + ": " + error.Name + ", " + error.Message);
                            }

                        }
                    }
                }
                // Resets the progress value to 0 once every path has been handled.
                if (progress != null)
                    progress.UpdateProgress(0);
            }
            return parameters.ToArray();
        }

        public ScenarioType Type { get; private set; }
        public bool IsLink { get { return Type == ScenarioType.Link;  } }
        /// <summary>
        /// Name and FullName come from the selector, so a link reports its own selector and not its
        /// target's.
        /// </summary>
        public string Name { get { return Selector.Name; } }
        public string FullName { get { return Selector.FullName; } }
        /// <summary>
        /// Joins FullName from the root down. A root "A" with child "B" and grandchild "C" gives
        /// "A|B|C" for the grandchild.
        /// </summary>
        public string SelectorPath { get
            {
                string name;
                if (Parent != null)
                    name = Parent.SelectorPath + PathSeparator + FullName;
                else
                    name = FullName;
                return name;
            }
        }
        /// <summary>
        /// Leaves out the root's name, uses FullName at the first level and Name below it. For root
        /// R, child C and grandchild G, G gives C.FullName + "|" + G.Name, and C gives its own
        /// FullName.
        /// </summary>
        public string SimplePath { get
            {
                string name;
                if (Parent != null && Parent.Parent != null)
                    name = Parent.SimplePath + PathSeparator + Name;
                else
                    name = FullName;
                return name;
            }
        }
        /// <summary>
        /// The path of the containing node, or empty at the root; a link overrides it to return the
        /// node path it was built with.
        /// </summary>
        public virtual string NodePath { get { if (Parent == null) return ""; return Parent.SelectorPath; } }
        public virtual string SimpleNodePath { get { if (Parent == null) return ""; return Parent.SimplePath; } }
        /// <summary>
        /// Detaches from the old parent before attaching to the new one. Assigning null only
        /// detaches, and assigning the same parent removes the node and then adds it again.
        /// </summary>
        public ParameterScenario Parent { get { return m_parent; } set { if (m_parent != null) { m_parent.RemoveChild(this); } m_parent = value; if (m_parent != null) { m_parent.AddChild(this); } } }

        /// <summary>
        /// Matched by FindScenario; a link built with a node ID finds its target through this
        /// value.
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Throws when Find returns null; call Find directly to get null for a missing name.
        /// </summary>
        public Parameter this[string name]
        {
            get
            {
                Parameter param = Find(name);
                if (param == null)
                    throw new Exception("Parameter \"" + name + "\" not found in ParameterScenario");
                return param;
            }
        }

        /// <summary>
        /// Depends on the selector's mode, not on position in the tree; GetFilePath and Links
        /// branch on it.
        /// </summary>
        public bool IsDefault { get { return (Selector.Mode.IsDefault); } }

        /// <summary>
        /// When true, GetFilePath prefixes this node's folder with "Scenario.".
        /// </summary>
        public bool ScenarioInPath { get; set; }

        public abstract int AllModulesCount { get; }
        public abstract int LocalModulesCount { get; }
        public abstract ParameterSelector Selector { get; }

        public abstract int Count { get; }
        public abstract ParameterSet this[int index] { get;}

        /// <summary>
        /// Walks Parent up to the topmost ancestor and returns it, or this node when it has no
        /// parent.
        /// </summary>
        public ParameterScenario Default { get { ParameterScenario scenario = this; if (Parent != null) scenario = Parent.Default; return scenario; } }
        public ParameterConfig Config { get { return m_config; } }

        public ErrorList Errors { get { return m_errors; } }
        /// <summary>
        /// Builds a new list on each call, depth first: this node's errors, then each child's.
        /// Through a resolved link the walk also enters the target's children, because a link's
        /// Children are the target's.
        /// </summary>
        public ErrorList AllErrors { get { ErrorList errors = new ErrorList(); GetAllErrors(errors); return errors; } }
        private void GetAllErrors(ErrorList errors)
        {
            errors.Add(Errors);
            foreach (var scenario in Children)
                scenario.GetAllErrors(errors);
        }

        public abstract ParameterSet DefaultSet {get;}

        public abstract Parameter Find(string name);
        public abstract Parameter FindLocal(string name);
        public abstract Parameter FindLocal(Parameter parameter);
        public abstract void RemoveLocal(string name);
        public abstract void RemoveLocal(Parameter parameter);
        /// <summary>
        /// Looks the parameter's path up in the root scenario returned by Default.
        /// </summary>
        public Parameter GetDefault(Parameter param) { return Default.GetParameter(param.Path); }
        public abstract Parameter GetParameter(string path);
        /// <summary>
        /// Searches the ancestors' local parameters, nearest parent first, and stops at the first
        /// match; null at the root or when no ancestor has the name.
        /// </summary>
        public Parameter GetScenarioParent(string name)
        {
            Parameter parameter = null;
            if (Parent != null)
            {
                parameter = Parent.FindLocal(name);
                if (parameter == null)
                    parameter = Parent.GetScenarioParent(name);
            }
            return parameter;
        }
        /// <summary>
        /// Same nearest-ancestor search as the name overload, matching with FindLocal(Parameter).
        /// </summary>
        public Parameter GetScenarioParent(Parameter parameter)
        {
            Parameter scenarioParameter = null;
            if (Parent != null)
            {
                scenarioParameter = Parent.FindLocal(parameter);
                if (scenarioParameter == null)
                    scenarioParameter = Parent.GetScenarioParent(parameter);
            }
            return scenarioParameter;
        }

        public abstract ParameterScenario[] Children { get; }
        public abstract Parameter[] Parameters { get; }
        /// <summary>
        /// Notifies direct children only; whether a change travels further depends on each child's
        /// NotifyModuleModified, and a link forwards it to its target.
        /// </summary>
        public void LocalModuleModified(ParameterSelector selector, Parameter module)
        {
            foreach (ParameterScenario scenario in Children)
                scenario.NotifyModuleModified(selector, module);
        }
        public void LocalModuleValueChanged(ParameterSelector selector, Parameter module, Parameter parameter)
        {
            foreach (ParameterScenario scenario in Children)
                scenario.NotifyModuleValueChanged(selector, module, parameter);
        }
        public void LocalModuleArrayCountChanged(ParameterSelector selector, Parameter module, Parameter parameter)
        {
            foreach (ParameterScenario scenario in Children)
                scenario.NotifyModuleArrayCountChanged(selector, module, parameter);
        }

        /// <summary>
        /// Returns this node's selector mode if it matches modeName, otherwise asks each ancestor
        /// in turn; null if none matches.
        /// </summary>
        public ParameterConfig.EntryType GetMode(string modeName)
        {
            ParameterConfig.EntryType mode = null;
            if (Selector.Mode.Is(modeName))
                mode = Selector.Mode;
            else if (Parent != null)
                mode = Parent.GetMode(modeName);

            return mode;
        }

        /// <summary>
        /// Gets or creates the set for the selector (addNew true), loads the XSD files into it, and
        /// returns true only if the set then has modules. Each module's file errors are copied into
        /// m_errors. Any exception is swallowed and gives false, even if the set was already
        /// created.
        /// </summary>
        public bool AddCombinedSet(ParameterSelector selector, string[] XSDFiles, bool validate = false, IProgress progress = null, bool reportErrors = false)
        {
            bool ret = false;
            try
            {
                ParameterSet set = GetSet(selector, true, false);
                set.LoadSetXSDFiles(XSDFiles, validate, progress, reportErrors);
                ret = (set.AllModules.Length > 0);
                if (ret)
                {
                    foreach (var module in set.AllModules)
                    {
                        if (module.ParameterFile != null && module.ParameterFile.Errors.Count > 0)
                            m_errors.Add(module.ParameterFile.Errors);
                    }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Wraps a single file in an array for the array overload.
        /// </summary>
        public bool AddCombinedSet(ParameterSelector selector, string XSDFile, bool validate = false, IProgress progress = null, bool reportErrors = false)
        {
            return AddCombinedSet(selector, new string[] { XSDFile }, validate, progress, reportErrors);
        }

        /// <summary>
        /// Gets or creates the set and loads the given files or directories into it. When modules
        /// were loaded, errors from each file and its includes are copied into m_errors; when none
        /// were, only the files' own errors are copied. Exceptions are swallowed and give false.
        /// </summary>
        public bool AddParameterSet(ParameterSelector selector, string[] fileObjects, bool subDirs = false, string includePath = null, bool loadingBinaryOrProject = false, bool validate = false, IProgress progress = null, bool reportErrors = false, uint types = (uint)(ParameterFile.FileType.Basic | ParameterFile.FileType.Combined | ParameterFile.FileType.Set | ParameterFile.FileType.Binary))
        {
            bool ret = false;
            try
            {
                ParameterSet set = GetSet(selector, true, false);
                set.Load(fileObjects, subDirs, includePath, loadingBinaryOrProject, validate, progress, reportErrors, types);
                ret = (set.AllModules.Length > 0);
                if (ret)
                {
                    foreach (var file in set.ParametersFiles)
                    {
                        if (file.Errors.Count > 0)
                            m_errors.Add(file.Errors);
                        foreach (var inc in file.Includes)
                        {
                            if (inc.Errors.Count > 0)
                                m_errors.Add(inc.Errors);
                        }
                    }
                }
                else if (set.ParametersFiles.Length > 0)
                {
                    foreach (var file in set.ParametersFiles)
                    {
                        if (file.Errors.Count > 0)
                            m_errors.Add(file.Errors);
                    }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// All links in the whole tree whose target is this node, found from the root; the default
        /// scenario and a parentless node get an empty array.
        /// </summary>
        public ParameterScenario[] Links 
        { 
            get 
            { 
                if (IsDefault || Parent == null)
                    return new ParameterScenario[0]; 
                return Default.FindLinks(this); 
            } 
        }
        /// <summary>
        /// Depth first from this node: a matching link is added and its subtree is not entered,
        /// otherwise each child is searched. Entering a resolved link that does not match searches
        /// its target's children.
        /// </summary>
        private ParameterScenario[] FindLinks(ParameterScenario scenario)
        {
            List<ParameterScenario> links = new List<ParameterScenario>();
            if (LinkedNode == scenario)
                links.Add(this);
            else
            {
                foreach (var child in Children)
                    links.AddRange(child.FindLinks(scenario));
            }
            return links.ToArray();
        }

        /// <summary>
        /// True only if this node is not a link or has a target, and every child also reports
        /// true. A link whose LinkedNode is null reports false.
        /// </summary>
        public bool LinksResolved 
        { 
            get 
            { 
                bool found = (!IsLink || LinkedNode != null);
                if (found)
                {
                    foreach (var child in Children)
                    {
                        // Stops at the first child whose subtree has an unresolved link.
                        if (!child.LinksResolved)
                        {
                            found = false;
                            break;
                        }
                    }
                }
                return found;
            } 
        }
        /// <summary>
        /// Resolves this node and then its descendants in tree order, so a link whose target is
        /// created later can be resolved by calling this again. After a link resolves, the walk
        /// goes on into its target's children.
        /// </summary>
        public void ResolveLinks() 
        { 
            ResolveLink();
            foreach (var child in Children)
                child.ResolveLinks();
        }
        /// <summary>
        /// An unresolved link has no children, since Children is empty without a target, so the
        /// walk ends there.
        /// </summary>
        public ParameterScenario[] GetUnresolvedLinks() 
        { 
            List<ParameterScenario> links = new List<ParameterScenario>();
            if (IsLink && LinkedNode == null)
                links.Add(this);
            foreach (var child in Children)
                links.AddRange(child.GetUnresolvedLinks());
            return links.ToArray();
        }
        /// <summary>
        /// Ordinary nodes have nothing to resolve and no linked node; ParameterScenarioLink
        /// overrides both.
        /// </summary>
        public virtual void ResolveLink() { }
        public virtual ParameterScenario LinkedNode { get { return null; } }

        public abstract ParameterSet FindGroupSet(ParameterConfig.SelectorGroup group);
        public abstract void SyncronizeWithParent();

        public abstract void NotifyModuleModified(ParameterSelector selector, Parameter module);
        public abstract void NotifyModuleValueChanged(ParameterSelector selector, Parameter module, Parameter parameter);
        public abstract void NotifyModuleArrayCountChanged(ParameterSelector selector, Parameter module, Parameter parameter);

        /// <summary>
        /// Does not create a set (addNew false), so it returns false when no set matches the
        /// selector or when an unresolved link has no target.
        /// </summary>
        public bool LoadXMLData(ParameterSelector selector, string path, ErrorList errors = null, bool delayload = false)
        {
            bool ret = false;
            ParameterSet set = GetSet(selector, false, false);
            if (set != null)
                ret = set.LoadXMLData(path, errors, delayload);

            return ret;
        }

        public abstract ParameterSet GetSet(ParameterSelector selector, bool addNew = false, bool copyModules = false);
        public abstract ParameterSet GetSet(ParameterConfig.SelectorGroup group);
        public abstract ParameterSet FindSet(Parameter parameter);
       
        public abstract void SavePoint(IValueStore rp, IProgress progress);
        public abstract void RestorePoint(IValueStore rp, IProgress progress);

        public abstract void ClearModified();
        public abstract void SetActive();
        public abstract void SyncAllModulesFromDefaultSet(ParameterSet defaultSet);


        /// <summary>
        /// Uses the default selector of the config argument, not the stored config, to get or
        /// create the set, and loads the files with that set as the pipeline. SetParameters is
        /// called even when nothing loaded. Returns true only if at least one parameter loaded;
        /// exceptions give false.
        /// </summary>
        public bool Load(ParameterConfig config, string[] searchPaths, bool subDirs = false, string includePath = null, bool loadingBinary = false, bool validate = false, IProgress progress = null, bool reportErrors = false, uint types = (uint)(ParameterFile.FileType.Basic | ParameterFile.FileType.Combined | ParameterFile.FileType.Set | ParameterFile.FileType.Binary))
        {
            bool ret = false;
            try
            {
                ParameterSelector selector = ParameterSelector.GetDefault(config);
                ParameterSet set = GetSet(selector, true, false);
                Parameter[] parameters = LoadFiles(searchPaths, set, subDirs, includePath, validate, progress, reportErrors, types);
                set.SetParameters(parameters, loadingBinary);
                ret = (parameters != null && parameters.Length > 0);
             }
            catch (Exception)
            {
            }
            return ret;

        }

        public abstract bool LoadBinaryFile(ParameterConfig config, string binaryFile, IProgress progress = null);

        public abstract bool FromBinary { get; set; }
        public abstract VersionStruct BinaryVersion { get; set; }
        public abstract string BinaryTool { get; set; }
        public abstract string BinaryTag { get; set; }
        public abstract Parameter[] Defaults { get; }
        public abstract ParameterScenario FindChildScenario(ParameterConfig.EntryType mode, ushort subMode);
        public abstract ParameterScenario FindChildScenario(ushort mode, ushort subMode);
        public abstract ParameterScenario FindChildScenario(string path);
        public abstract ParameterScenario FindChildScenario(string[] splitPath);
        public abstract ParameterScenario FindScenario(uint nodeID);


        /// <summary>
        /// The default node sits directly under rootFolder and every other node under its parent's
        /// path. For example, a default "Base" with ScenarioInPath true and a child "X" without it
        /// gives rootFolder/Scenario.Base/X. A link gets its own name plus ".csl" and ignores
        /// ScenarioInPath. Non-default nodes need a parent.
        /// </summary>
        public string GetFilePath(string rootFolder)
        {
            if (IsDefault)
            {
                if (ScenarioInPath)
                    return System.IO.Path.Combine(rootFolder, "Scenario." + Selector.FullName);
                else
                    return System.IO.Path.Combine(rootFolder, Selector.FullName);
            }
            else if (IsLink)
                return System.IO.Path.Combine(Parent.GetFilePath(rootFolder), Selector.FullName + "." + ParameterScenario.LinkExtension );
            else
            {
                if (ScenarioInPath)
                    return System.IO.Path.Combine(Parent.GetFilePath(rootFolder), "Scenario." + Selector.FullName);
                else
                    return System.IO.Path.Combine(Parent.GetFilePath(rootFolder), Selector.FullName);
            }
        }


        /// <summary>
        /// Nulls the parent link directly without calling RemoveChild, so the former parent's
        /// children are not changed by this method.
        /// </summary>
        public virtual void Clear()
        {
            m_parent = null;
        }

        /// <summary>
        /// Index-based enumerator over this[int]. Count is read on every MoveNext, so changes in
        /// Count during enumeration are seen; reading Current before MoveNext would index -1.
        /// </summary>
        public class Enumerator : System.Collections.IEnumerator
        {
            ParameterScenario m_enumerable = null;
            int m_position = -1;

            public Enumerator(ParameterScenario enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public object Current
            {
                get
                {
                    return (m_enumerable[m_position]);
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
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }



        /// <summary>
        /// An object that callers attach to the scenario; nothing in this class reads it.
        /// </summary>
        public object ProjectData { get; set; }
    }



    /// <summary>
    /// Stands in for another scenario, found by path or by ID. Most members forward to the target
    /// and return 0, null, false or empty arrays while it is unresolved; the selector, ID and
    /// parent stay the link's own.
    /// </summary>
    public class ParameterScenarioLink : ParameterScenario
    {
        /// <summary>
        /// Path of the target's parent; the target is expected under it with the same FullName as
        /// this link. Empty when the link is built by ID.
        /// </summary>
        private string m_nodePath;
        /// <summary>
        /// uint.MaxValue when built by path, because then the path is used instead.
        /// </summary>
        private uint m_nodeID;
        private ParameterScenario m_node;
        private ParameterSelector m_selector;

        public ParameterScenarioLink(ParameterConfig config, ParameterScenario parent, uint id, ParameterSelector selector, string node)
            : base(config, parent, selector, ScenarioType.Link, false, id)
        {
            // The base constructor has already set Parent and called the parent's AddChild before
            // these fields are assigned.
            m_nodeID = uint.MaxValue;
            m_nodePath = node;
            m_selector = selector;
            m_node = null;
            // Resolution can fail here if the target does not exist yet; ResolveLinks on the tree
            // retries later.
            ResolveLink();
        }

        public ParameterScenarioLink(ParameterConfig config, ParameterScenario parent, uint id, ParameterSelector selector, uint nodeID)
            : base(config, parent, selector, ScenarioType.Link, false, id)
        {
            m_nodeID = nodeID;
            m_nodePath = "";
            m_selector = selector;
            m_node = null;
            ResolveLink();
        }

        public override string NodePath { get { return m_nodePath; } }
        /// <summary>
        /// Uses the target's value when resolved, otherwise the stored node path.
        /// </summary>
        public override string SimpleNodePath { get { if (m_node != null) return m_node.SimpleNodePath; return m_nodePath; } }

        public override int Count { get {  if (m_node == null) return 0; return m_node.Count;} }
        /// <summary>
        /// Only valid once resolved. Count is 0 while unresolved, so the Enumerator never calls
        /// this in that state.
        /// </summary>
        public override ParameterSet this[int index] { get { return m_node[index]; } }
        public override Parameter Find(string name) { if (m_node == null) return null; return m_node.Find(name); }
        public override ParameterSet GetSet(ParameterSelector selector, bool addNew = false, bool copyModules = false) { if (m_node == null) return null; return m_node.GetSet(selector, addNew, copyModules); }
        public override ParameterSet GetSet(ParameterConfig.SelectorGroup group) { if (m_node == null) return null; return m_node.GetSet(group); }
        public override ParameterSet FindSet(Parameter parameter) { if (m_node == null) return null; return m_node.FindSet(parameter); }
        /// <summary>
        /// The link's own selector, so Name, FullName and the path properties describe where the
        /// link sits, not the target.
        /// </summary>
        public override ParameterSelector Selector { get { return m_selector; } }
        public override int LocalModulesCount { get { if (m_node == null) return 0; return m_node.LocalModulesCount; } }
        public override int AllModulesCount { get { if (m_node == null) return 0; return m_node.AllModulesCount; } }
        public override bool FromBinary { get { if (m_node == null) return false; return m_node.FromBinary; } set { if (m_node != null) m_node.FromBinary = value; } }
        public override VersionStruct BinaryVersion { get { if (m_node == null) return new VersionStruct(0, 0, 0); return m_node.BinaryVersion; } set { if (m_node != null) m_node.BinaryVersion = value; } }
        public override string BinaryTool { get { if (m_node == null) return null; return m_node.BinaryTool; } set { if (m_node != null) m_node.BinaryTool = value; } }
        public override string BinaryTag { get { if (m_node == null) return null; return m_node.BinaryTag; } set { if (m_node != null) m_node.BinaryTag = value; } }
        public override Parameter[] Defaults { get { if (m_node == null) return new Parameter[0]; return m_node.Defaults; } }
        public override ParameterSet DefaultSet { get { if (m_node == null) return null; return m_node.DefaultSet; } }
        public override ParameterSet FindGroupSet(ParameterConfig.SelectorGroup group) { if (m_node == null) return null; return m_node.FindGroupSet(group); }
        public override Parameter FindLocal(Parameter parameter) { if (m_node == null) return null; return m_node.FindLocal(parameter); }
        public override Parameter FindLocal(string name) { if (m_node == null) return null; return m_node.FindLocal(name); }
        public override void RemoveLocal(Parameter parameter) { if (m_node != null) m_node.RemoveLocal(parameter); }
        public override void RemoveLocal(string name) { if (m_node != null) m_node.RemoveLocal(name); }
        public override Parameter GetParameter(string path) { if (m_node == null) return null; return m_node.GetParameter(path); }
        public override bool LoadBinaryFile(ParameterConfig config, string binaryFile, IProgress progress = null) { if (m_node == null) return false; return m_node.LoadBinaryFile(config, binaryFile, progress); }
        public override ParameterScenario[] Children { get { if (m_node != null) return m_node.Children; return new ParameterScenario[0]; } }
        /// <summary>
        /// Children attached under a link are added to its target, and are dropped while it is
        /// unresolved.
        /// </summary>
        public override void AddChild(ParameterScenario scenario) { if (m_node != null) m_node.AddChild(scenario); }
        public override void RemoveChild(ParameterScenario scenario) { if (m_node != null) m_node.RemoveChild(scenario); }
        public override ParameterScenario FindChildScenario(ParameterConfig.EntryType mode, ushort subMode) { if (m_node == null) return null; return m_node.FindChildScenario(mode, subMode); }
        public override ParameterScenario FindChildScenario(ushort mode, ushort subMode) { if (m_node == null) return null; return m_node.FindChildScenario(mode, subMode); }
        public override ParameterScenario FindChildScenario(string path) { if (m_node == null) return null; return m_node.FindChildScenario(path); }
        public override ParameterScenario FindChildScenario(string[] splitPath) { if (m_node == null) return null; return m_node.FindChildScenario(splitPath); }
        /// <summary>
        /// Matches only the link's own ID and does not search the target's subtree.
        /// </summary>
        public override ParameterScenario FindScenario(uint id) { if (ID != id) return null; return this; }
        public override Parameter[] Parameters { get { if (m_node == null) return new Parameter[0]; return m_node.Parameters; } }
        public override void NotifyModuleModified(ParameterSelector selector, Parameter module) { if (m_node != null) m_node.NotifyModuleModified(selector, module); }
        public override void NotifyModuleValueChanged(ParameterSelector selector, Parameter module, Parameter parameter) { if (m_node != null) m_node.NotifyModuleValueChanged(selector, module, parameter); }
        public override void NotifyModuleArrayCountChanged(ParameterSelector selector, Parameter module, Parameter parameter) { if (m_node != null) m_node.NotifyModuleArrayCountChanged(selector, module, parameter); }
        /// <summary>
        /// Does nothing, even when resolved; the target's modified state is not cleared through the
        /// link.
        /// </summary>
        public override void ClearModified() { }
        public override void SetActive() { if (m_node != null) m_node.SetActive(); }
        public override void SyncAllModulesFromDefaultSet(ParameterSet defaultSet) { if (m_node != null) m_node.SyncAllModulesFromDefaultSet(defaultSet); }
        public override void SyncronizeWithParent() { if (m_node != null) m_node.SyncronizeWithParent(); }

        public override ParameterScenario LinkedNode { get { return m_node; } }
        /// <summary>
        /// Looks up only while no target is set. With a node path, it searches the root for
        /// nodePath + "|" + FullName; for example "A|B" and a link named "C" give "A|B|C".
        /// Otherwise it asks the root for the node ID. If the result is the link itself, it is
        /// discarded, which can happen through FindScenario's own ID match.
        /// </summary>
        public override void ResolveLink()
        {
            if (m_node == null)
            {
                if (!string.IsNullOrWhiteSpace(m_nodePath))
                    m_node = Default.FindChildScenario(m_nodePath + PathSeparator + FullName);
                else
                    m_node = Default.FindScenario(m_nodeID);

                if (m_node == this)
                    m_node = null;
            }
        }
        /// <summary>
        /// After the base drops the parent, the target and selector are dropped, so the link is
        /// unresolved afterwards.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            m_node = null; 
            m_selector = null;
        }
        /// <summary>
        /// Save and restore points go through the target only; an unresolved link does nothing.
        /// </summary>
        public override void SavePoint(IValueStore rp, IProgress progress) { if (m_node != null) m_node.SavePoint(rp, progress); }
        public override void RestorePoint(IValueStore rp, IProgress progress) { if (m_node != null) m_node.RestorePoint(rp, progress); }
    }
}
