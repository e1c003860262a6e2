/*
 * Keeps the parameters of one selector within a scenario. It holds a full set of modules, loaded
 * from files or cloned from the default scenario, and a subset of "local" modules that this set
 * has tuned and so overrides. A module that is not local stays synchronized with the scenario
 * parent's copy, and its Modified handler promotes it to local on its first edit. A local module
 * has its value and array-count events forwarded to the scenario instead. XML data can be queued
 * for later reading, and DelayLoad applies it before local state is read. ModuleCollection indexes
 * modules by a key taken from their parameter file name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections.ObjectModel;
using System.IO;

namespace RalnoZa
{
    public class ParameterSet
    {
        #region Members
        /// <summary>
        /// Owning scenario: supplies FullName for save and restore, Parent for cloning the default
        /// set, and the parent modules used for synchronization and change notifications.
        /// </summary>
        private ParameterScenario m_scenario;
        private ParameterSelector m_selector;
        /// <summary>
        /// Top-level parameters; the flat module list (AllModules) is built from each entry's
        /// Modules on every read.
        /// </summary>
        private List<Parameter> m_set;
        /// <summary>
        /// Indexed by file-name prefix (see GetKeyForItem); AddRange skips duplicate keys, so the
        /// first module with a given key wins.
        /// </summary>
        private ModuleCollection m_modules;
        /// <summary>
        /// Modules tuned in this set. While a module is in here it carries the ValueChanged and
        /// ArrayCountChanged handlers instead of Modified.
        /// </summary>
        private ParameterCollection m_local;
        private ParameterFileCollection m_files;
        /// <summary>
        /// While true, UpdateLocal does nothing, so modules copied from the parent during
        /// synchronization are not promoted to local.
        /// </summary>
        private bool m_ignoreUpdates;
        /// <summary>
        /// XML paths queued by LoadXMLData with delayLoad; a non-empty list means the set is not
        /// yet loaded.
        /// </summary>
        private List<string> m_delayLoadPaths;
        #endregion

        #region Construction
        /// <summary>
        /// Starts empty with no queued data, so IsLoaded is true until a path is queued.
        /// </summary>
        public ParameterSet(ParameterSelector selector, ParameterScenario scenario)
        {
            m_set = new List<Parameter>();
            m_local = new ParameterCollection();
            m_files = new ParameterFileCollection();
            m_modules = new ModuleCollection();
            m_selector = selector;
            m_scenario = scenario;
            m_ignoreUpdates = false;
            m_delayLoadPaths = new List<string>();
        }

        /// <summary>
        /// Returns the first set of a newly built scenario node for the config.
        /// </summary>
        static public ParameterSet GetDefault(ParameterConfig config)
        {
            return new ParameterScenarioNode(config, null, uint.MaxValue, null, false)[0];
        }

        /// <summary>
        /// The ParentModule* handlers and the parameterless SyncronizeWithParent skip all work
        /// while this is false.
        /// </summary>
        public bool IsLoaded { get { return m_delayLoadPaths.Count == 0; } }
        #endregion

        #region Save/Restore
        /// <summary>
        /// Applies queued XML first so that its data is included. Only local modules are saved,
        /// each under the scenario's full name, the "Local Modules" category and its own name;
        /// non-local modules come from the parent and are not stored.
        /// </summary>
        public void SavePoint(IValueStore rp, IProgress progress)
        {
            DelayLoad();
            foreach (var l in m_local)
            {
                progress.UpdateProgress("Saving parameters: " + l.Name);
                l.SavePoint(rp, Scenario.FullName, null, "Local Modules", l.Name);
            }
        }

        public void RestorePoint(IValueStore rp, IProgress progress)
        {
            DelayLoad();
            var cat = "Local Modules";
            // Remove all look ups that aren't in this restore
            string[] locals = rp.GetCategories(Scenario.FullName, null, cat);
            // Indexed loop with --i after RemoveAt because removal shifts later items down. For
            // example, removing index 2 of 5 moves the old item 3 to index 2, and the decrement
            // makes the loop check it.
            for (var i = 0; i < m_local.Count; ++i)
            {
                // Array.Find returns null on a string array when no saved category matches this
                // module's name, which marks it as not restored.
                if (Array.Find(locals, x => x == m_local[i].Name) == null)
                {
                    progress.UpdateProgress("Removing parameters: " + m_local[i].Name);
                    var p = m_local[i];
                    // IsRestoring follows the store's IsGlobal flag only while the module is
                    // untuned and resynchronized, and it is reset at the end.
                    p.IsRestoring = rp.IsGlobal;
                    p.ValueChanged -= Local_ValueChanged;
                    p.ArrayCountChanged -= Local_ArrayCountChanged;
                    m_local.RemoveAt(i);
                    --i;
                    p.SetTunedState(ParameterData.TunedState.Untuned);
                    // The parent values are copied before Modified is re-attached, so the handler
                    // that promotes modules to local is not attached during the copy.
                    SyncronizeWithParent(p);
                    p.Modified += AllModule_Modified;
                    p.IsRestoring = false;
                }
            }

            // Second pass: each saved module name is matched exactly (case-sensitive) against all
            // modules, and the match restores itself from the store.
            foreach (var t in locals)
            {
                var categories = rp.GetValues(Scenario.FullName, null, cat, t);
                var lp = FindAll(t);
                if (lp != null)
                {
                    progress.UpdateProgress("Restoring parameters: " + lp.Name);
                    lp.RestorePoint(rp, Scenario.FullName, null, cat, t);
                }
            }
        }
        #endregion

        #region Load
        /// <summary>
        /// In the default scenario the files are loaded directly. In any other scenario the file
        /// list is copied from the default scenario's set for the same group, and each default
        /// parameter is cloned from its Base, with no modules local. Exceptions are swallowed.
        /// </summary>
        public bool LoadSetXSDFiles(string[] files, bool validate = false, IProgress progress = null, bool reportErrors = false)
        {
            bool ret = false;
            if (Scenario.IsDefault == true)
            {
                try
                {
                    var result = ParameterScenario.LoadFiles(files, this, false, null, validate, progress, reportErrors, 4u);
                    if (result != null)
                    {
                        // The file list is rebuilt from the loaded parameters, and each
                        // ParameterFile is recorded once even when several parameters share it.
                        m_files.Clear();
                        foreach (var parameter in result)
                        {
                            if (m_files.Contains(parameter.ParameterFile) == false)
                            {
                                m_files.Add(parameter.ParameterFile);
                            }
                            m_set.Add(parameter);
                            m_modules.AddRange(parameter.Modules);

                        }
                        // Each module goes through UpdateLocal, which normally finds the module
                        // itself by name and version and makes it local and tuned.
                        foreach (var lm in AllModules)
                        {
                            UpdateLocal(lm);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // If not the default, copy the default group
                var defaultSet = Scenario.Parent.GetSet(Selector.Group);
                if (defaultSet != null)
                {
                    m_files.AddRange(defaultSet.m_files);
                    foreach (var p in defaultSet.m_set)
                    {
                        var clone = Parameter.Build(p.Base);
                        m_set.Add(clone);
                        m_modules.AddRange(clone.Modules);
                    }
                    foreach (var m in AllModules)
                    {
                        // Clones start as non-local, so their first edit reaches
                        // AllModule_Modified and becomes a local override.
                        m.Modified += AllModule_Modified;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads parameter files from the search paths, filtered by the type mask. Modules become
        /// local only for the default selector when not loading a binary or project; otherwise
        /// Modified is hooked so that the first edit promotes them. Returns true when at least one
        /// parameter was produced; any exception gives false.
        /// </summary>
        public bool Load(string[] searchPaths, bool subDirs = false, string includePath = null, bool loadingBinaryOrProject = false, bool validate = false, IProgress progress = null, bool reportErrors = false, uint types = (uint)(ParameterFile.FileType.Basic | ParameterFile.FileType.Combined | ParameterFile.FileType.Set | ParameterFile.FileType.Binary))
        {
            bool ret = false;
            try
            {
                var result = ParameterScenario.LoadFiles(searchPaths, this, subDirs, includePath, validate, progress, reportErrors, types);
                if (result != null)
                {
                    m_files.Clear();
                    foreach (var parameter in result)
                    {
                        if (m_files.Contains(parameter.ParameterFile) == false)
                        {
                            m_files.Add(parameter.ParameterFile);
                        }
                        m_set.Add(parameter);
                        m_modules.AddRange(parameter.Modules);

                    }
                    foreach (var lm in AllModules)
                    {
                        if (loadingBinaryOrProject == false && m_selector.IsDefault == true)
                        {
                            UpdateLocal(lm);
                        } 
                        else
                        {
                            lm.Modified += AllModule_Modified;
                        }
                    }
                }
                ret = result.Length > 0;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Works only on an empty set; otherwise it returns false and changes nothing. Each given
        /// parameter is cloned from its Base, so later edits here do not touch the caller's
        /// objects.
        /// </summary>
        public bool SetParameters(Parameter[] modules, bool loadingBinary = false)
        {
            bool ret = m_set.Count == 0;
            if (ret == true)
            {
                foreach (var p in modules)
                {
                    var clone = Parameter.Build(p.Base);
                    m_set.Add(clone);
                    m_modules.AddRange(clone.Modules);
                }
                foreach (var lm in AllModules)
                {
                    if (loadingBinary == false && m_selector.Mode.IsDefault == true)
                    {
                        UpdateLocal(lm);
                    }
                    else
                    {
                        lm.Modified += AllModule_Modified;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// With delayLoad the path is only queued and true is returned without reading. Otherwise
        /// the path may be a file or a directory, in which case only its top-level *.xml files are
        /// read. Every module that takes data from a document is made local. An exception stops the
        /// remaining files and is recorded against the path.
        /// </summary>
        public bool LoadXMLData(string path, ErrorList errors = null, bool delayLoad = false)
        {
            bool ret = delayLoad;
            if (delayLoad == true)
            {
                m_delayLoadPaths.Add(path);
            }
            else
            {
                // Data still queued for this set is read first, so its sync with the parent
                // cannot later overwrite what is read here.
                DelayLoad();
                try
                {
                    IEnumerable<string> searchXMLData = null;
                    if (File.Exists(path) == true)
                    {
                        searchXMLData = new string[] { path };
                    }
                    else if (Directory.Exists(path) == true)
                    {
                        searchXMLData = Directory.EnumerateFiles(path, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
                    }
                    if (searchXMLData != null)
                    {
                        foreach (var file in searchXMLData)
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.Load(file);
                            foreach (var m in AllModules)
                            {
                                // UpdateLocal receives the module itself, so it becomes local with
                                // the values it has just read.
                                if (m.ReadXML(doc, errors) == true)
                                {
                                    ret = true;
                                    UpdateLocal(m);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (errors != null)
                    {
                        errors.Add(path, ErrorEntry.ErrorType.ERROR, "ParameterSet.LoadXMLData", e.Message);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Only local modules have their modified state cleared.
        /// </summary>
        public void ClearModified()
        {
            foreach (Parameter l in m_local)
            {
                l.ClearModified();
            }
        }
        #endregion

        #region Query
        public ParameterSelector Selector { get { return m_selector; } }
        /// <summary>
        /// Reading local modules applies queued XML first; AllModules does not, so it can be read
        /// before queued data is applied.
        /// </summary>
        public Parameter[] LocalModules
        {
            get
            {
                DelayLoad();
                return m_local.ToArray();
            }
        }
        /// <summary>
        /// Returns a new array on each call, so callers can change m_set while iterating the
        /// result.
        /// </summary>
        public Parameter[] AllModules
        {
            get
            {
                var ret = new List<Parameter>();
                foreach (var p in m_set)
                {
                    ret.AddRange(p.Modules);
                }
                return ret.ToArray();
            }
        }
        public Parameter[] Parameters
        {
            get
            {
                DelayLoad();
                return m_set.ToArray();
            }
        }

        /// <summary>
        /// Looks up an exact, case-sensitive name across all modules and throws, naming the group,
        /// when nothing matches.
        /// </summary>
        public Parameter this[string name]
        {
            get
            {
                var ret = FindAll(name);
                if (ret == null)
                {
                    throw new Exception(this.ToString() + ": unable to find " + name);
                }
                return ret;
            }
        }

        /// <summary>
        /// First module in AllModules order whose TypeName matches exactly, or null.
        /// </summary>
        public Parameter FindByType(string type)
        {
            Parameter ret = null;
            var all = AllModules;
            for (int m = 0; ret == null && m < all.Length; ++m)
            {
                var p = all[m];
                if (p.TypeName == type)
                {
                    ret = p;
                }
            }
            return ret;
        }

        /// <summary>
        /// Prefix match against the lowercased module names in the keyed index.
        /// </summary>
        public Parameter FindByModuleName(string name)
        {
            return m_modules.FindStartsWith(name);
        }

        public ParameterFile FindParameterFile(string path)
        {
            ParameterFile ret = null;
            if (m_files.Contains(path) == true)
            {
                ret = m_files[path];
            }
            return ret;
        }

        /// <summary>
        /// Local lookup by lowercased name. When nothing is found and searchParentSets is set, it
        /// falls back to the scenario parent, passing the original name.
        /// </summary>
        public Parameter FindLocal(string name, bool searchParentSets = false)
        {
            DelayLoad();
            Parameter ret = null;
            var key = name.ToLower();
            if (m_local.Contains(key) == true)
            {
                ret = m_local[key];
            }
            if (ret == null & searchParentSets == true)
            {
                ret = m_scenario.GetScenarioParent(name);
            }
            return ret;
        }
        public Parameter FindLocal(Parameter module, bool searchParentSets = false)
        {
            return FindLocal(module.Name, searchParentSets);
        }
        /// <summary>
        /// First module with this exact name, or null; versions are ignored here, unlike the
        /// overload below.
        /// </summary>
        public Parameter FindAll(string name)
        {
            return Array.Find(AllModules, x => x.Name == name);
        }
        public Parameter FindAll(Parameter module)
        {
            return Array.Find(AllModules, x => x.Name == module.Name && x.Version == module.Version);
        }
        /// <summary>
        /// Comma-separated path. For example, "A,B,C" resolves "A" through the indexer, then passes
        /// ["B","C"] to that module's FromPath.
        /// </summary>
        public Parameter GetParameter(string path)
        {
            return GetParameter(path.Split(new char[] { ',' }));
        }
        public ParameterScenario Scenario { get { return m_scenario; } }
        public ParameterFile[] ParametersFiles { get { return m_files.ToArray(); } }

        /// <summary>
        /// Copies the parent scenario's module into this one. m_ignoreUpdates stops UpdateLocal
        /// from promoting the module during the copy, and the module's BlockACCEvent is set for the
        /// same span. When there is no parent module, nothing happens.
        /// </summary>
        public void SyncronizeWithParent(Parameter module)
        {
            var parent = m_scenario.GetScenarioParent(module);
            if (parent != null)
            {
                m_ignoreUpdates = true;
                module.BlockACCEvent = true;
                module.CopyFrom(parent, true, true);
                module.BlockACCEvent = false;
                m_ignoreUpdates = false;
            }
        }

        /// <summary>
        /// Only non-local modules are resynchronized, so local overrides keep their tuned values.
        /// </summary>
        public void SyncronizeWithParent()
        {
            if (this.IsLoaded && m_scenario != null && m_scenario.Parent != null)
            {
                foreach (var a in AllModules)
                {
                    if (FindLocal(a) == null)
                    {
                        SyncronizeWithParent(a);
                    }
                }
            }
        }
        #endregion

        #region Modification
        /// <summary>
        /// An existing local module gets the data of the given module and stays tuned. Otherwise a
        /// module with the same name and version is found, or, with addToAll, the given module
        /// itself is added to the set. That module then swaps Modified for the local event
        /// handlers, takes the data, joins m_local and is marked tuned. Returns true when a module
        /// was updated or made local.
        /// </summary>
        public bool UpdateLocal(Parameter module, bool addToAll = false)
        {
            bool ret = false;
            if (m_ignoreUpdates == false)
            {
                var l = FindLocal(module);
                if (l != null)
                {
                    l.CopyFrom(l.Parent, module, true, true);
                    ret = true;
                    l.SetTunedState(ParameterData.TunedState.Tuned);
                }
                else
                {
                    var a = FindAll(module);
                    if (a == null & addToAll == true)
                    {
                        a = module;
                        m_set.Add(module);
                        m_modules.AddRange(module.Modules);
                    }

                    if (a != null)
                    {
                        a.Modified -= AllModule_Modified;
                        a.ValueChanged += Local_ValueChanged;
                        a.ArrayCountChanged += Local_ArrayCountChanged;
                        a.CopyFrom(a.Parent, module, true, true);
                        m_local.Add(a);
                        ret = true;
                        a.SetTunedState(ParameterData.TunedState.Tuned);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Every module is processed, and the result is true if any of them was updated.
        /// </summary>
        public bool UpdateLocal(Parameter[] modules)
        {
            bool ret = false;
            foreach (var p in modules)
            {
                if (UpdateLocal(p) == true)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Reverses a local promotion. The local lookup uses the lowercased name, the search of all
        /// modules uses the name as given, and the module is resynchronized with the parent before
        /// it is marked untuned and Modified is re-attached.
        /// </summary>
        public void RemoveLocal(string moduleName)
        {
            var key = moduleName.ToLower();
            var l = FindLocal(key);
            if (l != null)
            {
                l.ValueChanged -= Local_ValueChanged;
                l.ArrayCountChanged -= Local_ArrayCountChanged;
                m_local.Remove(l);
                var a = FindAll(moduleName);
                if (a != null)
                {
                    SyncronizeWithParent(a);
                    a.SetTunedState(ParameterData.TunedState.Untuned);
                    a.Modified += AllModule_Modified;
                }
            }
        }
        public void RemoveLocal(Parameter module)
        {
            RemoveLocal(module.Name);
        }
        /// <summary>
        /// Drops top-level parameters that the other set has neither among all its modules (name
        /// and version) nor as a local one. The index only advances when an item is kept.
        /// </summary>
        public void SyncAllModulesToSet(ParameterSet rhs)
        {
            for (int i = 0; i < m_set.Count;)
            {
                if (rhs.FindAll(m_set[i]) == null &&
                    rhs.FindLocal(m_set[i]) == null)
                {
                    m_set[i].Modified -= AllModule_Modified;
                    m_set.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
            // The keyed index is rebuilt only when the selector has a group.
            if (m_selector.Group != ParameterConfig.SelectorGroup.None)
            {
                m_modules.Clear();
                foreach (var set in m_set)
                {
                    m_modules.AddRange(set.Modules);
                }
            }
        }
        /// <summary>
        /// Keeps only the top-level parameters that are local in this set, then rebuilds the index
        /// when the selector has a group.
        /// </summary>
        public void SyncAllModulesToLocal()
        {
            for (int i = 0; i < m_set.Count;)
            {
                if (FindLocal(m_set[i]) == null)
                {
                    m_set[i].Modified -= AllModule_Modified;
                    m_set.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
            if(m_selector.Group != ParameterConfig.SelectorGroup.None)
            {
                m_modules.Clear();
                foreach (var set in m_set)
                {
                    m_modules.AddRange(set.Modules);
                }
            }
        }
        /// <summary>
        /// Takes either the local or all modules of the source. Reading the source's local modules
        /// applies its queued XML. Only modules with a name and version match here are applied,
        /// through UpdateLocal with the source module as the data. Returns true if any were
        /// applied.
        /// </summary>
        public bool CopyFrom(ParameterSet set, bool fromLocal)
        {
            var ret = false;
            Parameter[] copyModules;
            if (fromLocal == true)
            {
                copyModules = set.LocalModules;
            }
            else
            {
                copyModules = set.AllModules;
            }
            foreach (var m in copyModules)
            {
                var l = FindAll(m);
                if (l != null)
                {
                    if (UpdateLocal(m) == true)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Handles a change in a parent scenario's module. It acts only when this set is loaded and
        /// the notifying selector is in default mode or shares this group. Returns true when this
        /// set overrides the module locally, and then nothing is copied. Otherwise the non-local
        /// copy is refreshed with Modified detached, so the refresh is not taken as a local edit.
        /// </summary>
        public bool ParentModuleModified(ParameterSelector selector, Parameter module)
        {
            bool ret = false;
            if (IsLoaded == true)
            {
                if (selector.Mode.IsDefault == true || Selector.Group == selector.Group)
                {
                    ret = FindLocal(module) != null;
                    if (ret == false)
                    {
                        var p = FindAll(module);
                        if (p != null)
                        {
                            p.Modified -= AllModule_Modified;
                            p.CopyFrom(p.Parent, module, true, false);
                            p.Modified += AllModule_Modified;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same filtering and return value as ParentModuleModified, but only the one changed value
        /// is pushed into the non-local copy.
        /// </summary>
        public bool ParentModuleValueChanged(ParameterSelector selector, Parameter module, Parameter parameter)
        {
            bool ret = false;
            if (IsLoaded == true)
            {
                if (selector.Mode.IsDefault == true || Selector.Group == selector.Group)
                {
                    ret = FindLocal(module) != null;
                    if (ret == false)
                    {
                        var l = FindAll(module);
                        if (l != null)
                        {
                            l.Modified -= AllModule_Modified;
                            Parameter.UpdateValue(l.Parent, parameter);
                            l.Modified += AllModule_Modified;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same filtering and return value as ParentModuleModified, but only the one changed array
        /// count is pushed into the non-local copy.
        /// </summary>
        public bool ParentModuleArrayCountChanged(ParameterSelector selector, Parameter module, Parameter parameter)
        {
            bool ret = false;
            if (IsLoaded == true)
            {
                if (selector.Mode.IsDefault == true || Selector.Group == selector.Group)
                {
                    ret = FindLocal(module) != null;
                    if (ret == false)
                    {
                        var l = FindAll(module);
                        if (l != null)
                        {
                            l.Modified -= AllModule_Modified;
                            Parameter.UpdateArrayCount(l.Parent, parameter);
                            l.Modified += AllModule_Modified;
                        }
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Clear
        /// <summary>
        /// Empties the modules, local modules and files; queued XML paths are kept, so IsLoaded
        /// does not change.
        /// </summary>
        public void Clear()
        {
            m_set.Clear();
            m_modules.Clear();
            m_local.Clear();
            m_files.Clear();
        }
        #endregion

        #region Override
        /// <summary>
        /// The group name, which also appears in the indexer's exception message.
        /// </summary>
        public override string ToString()
        {
            return m_selector.Group.ToString();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// A null or empty path gives null. A missing first segment throws from the indexer.
        /// </summary>
        private Parameter GetParameter(string[] path)
        {
            Parameter parameter = null;
            if (path != null && path.Length > 0)
            {
                parameter = this[path[0]];
                if (parameter != null)
                {
                    if (path.Length > 1)
                    {
                        var newPath = new string[path.Length - 1];
                        Array.Copy(path, 1, newPath, 0, newPath.Length);
                        parameter = parameter.FromPath(newPath);
                    }
                }
            }
            return parameter;
        }

        /// <summary>
        /// Copies and clears the queue before loading. LoadXMLData calls DelayLoad again, and the
        /// empty queue makes that nested call return at once. Errors go to a fresh list for each
        /// path and are then dropped. The parent sync runs after the queue is empty, when IsLoaded
        /// is already true.
        /// </summary>
        public void DelayLoad()
        {
            if (m_delayLoadPaths.Count > 0)
            {
                var path = m_delayLoadPaths.ToArray();
                m_delayLoadPaths.Clear();
                foreach (var l in path)
                {
                    var errors = new ErrorList();
                    LoadXMLData(l, errors, false);
                }
                SyncronizeWithParent();
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// An edit to a non-local module promotes it to local first, and then the scenario is told
        /// that this selector's module changed.
        /// </summary>
        void AllModule_Modified(object sender, EventArgs e)
        {
            var p = sender as Parameter;
            if (p != null)
            {
                UpdateLocal(p);
                Scenario.LocalModuleModified(Selector, p);
            }
        }

        /// <summary>
        /// Forwards a local module's array-count change to the scenario, tagged with this set's
        /// selector.
        /// </summary>
        void Local_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            var p = sender as Parameter;
            if (p != null)
            {
                Scenario.LocalModuleArrayCountChanged(Selector, p, parameter);
            }
        }
        
        /// <summary>
        /// Forwards a local module's value change to the scenario, tagged with this set's selector.
        /// </summary>
        void Local_ValueChanged(object sender, Parameter parameter)
        {
            var p = sender as Parameter;
            if (p != null)
            {
                Scenario.LocalModuleValueChanged(Selector, p, parameter);
            }
        }

        /// <summary>
        /// Forwards a Modified event to the scenario, tagged with this set's selector.
        /// </summary>
        void Local_Modified(object sender, EventArgs e)
        {
            var p = sender as Parameter;
            if (p != null)
            {
                Scenario.LocalModuleModified(Selector, p);
            }
        }
        #endregion
    }

    /// <summary>
    /// Captures clones of the set's local modules and its group. Reading LocalModules applies any
    /// queued XML first.
    /// </summary>
    public class ParameterSetSnapshot
    {
        public ParameterCollection LocalModules;
        public ParameterConfig.SelectorGroup Group;

        public ParameterSetSnapshot(ParameterSet set)
        {
            LocalModules = new ParameterCollection();
            foreach (var l in set.LocalModules)
            {
                LocalModules.Add(l.Clone());
            }
            Group = set.Selector.Group;
        }
    }

    /// <summary>
    /// Keyed by a file-name prefix rather than by module name, so modules from one parameter file
    /// share one key.
    /// </summary>
    public class ModuleCollection : KeyedCollection<string, Parameter>
    {
        public ModuleCollection()
        {
        }

        /// <summary>
        /// Items whose key already exists are skipped, because KeyedCollection.Add throws on a
        /// duplicate key.
        /// </summary>
        public void AddRange(ModuleCollection collection)
        {
            // Check if key exists in a param set collection.
            foreach (var param in collection)
            {
                if (this.Contains(GetKeyForItem(param)) == false)
                {
                    this.Add(param);
                }                
            }                
        }

        public void AddRange(Parameter[] parameters)
        {
            // Check if key exists in a param set collection.
            foreach (var param in parameters)
            {
                if (this.Contains(GetKeyForItem(param)) == false)
                {
                    this.Add(param);
                }
            }
        }

        /// <summary>
        /// Lowercased key lookup that returns null instead of throwing when the key is absent.
        /// </summary>
        public Parameter Find(string name)
        {
            Parameter p = null;
            var key = name.ToLower();
            if (this.Contains(key) == true)
            {
                p = this[key];
            }
            return p;
        }

        /// <summary>
        /// First item in insertion order whose lowercased name starts with the lowercased argument.
        /// An empty argument matches the first item.
        /// </summary>
        public Parameter FindStartsWith(string name)
        {
            Parameter match = null;
            var lcName = name.ToLower();
            foreach (var p in this.Items)
            {
                if (p.LCName.StartsWith(lcName))
                {
                    match = p;
                    break;
                }
            }
            return match;
        }

        public Parameter[] ToArray()
        {
            var array = new Parameter[this.Count];
            CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Directories are dropped and the name is cut at the first underscore. For example,
        /// "dir/Engine_Main.xml" gives "engine", while "Fuel.xml" has no underscore and gives
        /// "fuel.xml".
        /// </summary>
        protected override string GetKeyForItem(Parameter parameter)
        {
            return Path.GetFileName(parameter.TypeParameterFile.File).Split(new char[] { '_' })[0].ToLower();
        }
    }
}
