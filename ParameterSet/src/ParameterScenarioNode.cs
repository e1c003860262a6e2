using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// Parameter Scenario node
    /// 
    /// This parameter scenario class represents one node of the parameter tree.
    /// It can have many children and only one parent.
    /// </summary>
    public class ParameterScenarioNode : ParameterScenario
    {
        private List<ParameterSet> m_sets;
        private List<ParameterScenario> m_children;

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="config">Configuration object</param>
        /// <param name="parent">Parent of this node</param>
        /// <param name="selector">Associated parameter match conditions, needed if config is already set</param>
        /// <param name="scenarioInPath">True if the scenario should be included in the object name path</param>
        public ParameterScenarioNode(ParameterConfig config, ParameterScenario parent, uint id = uint.MaxValue, ParameterSelector selector = null, bool scenarioInPath = false) :
            base(config, parent, selector, ScenarioType.Node, scenarioInPath, id)
        {
            m_sets = new List<ParameterSet>();
            m_children = new List<ParameterScenario>();

            // A root node built with no selector starts from the default selector; any other node
            // copies only the mode and sub-mode of its selector, so its first set always has group
            // None. A non-root node with a null selector throws here.
            if ((parent == null) && (selector == null))
                m_sets.Add(new ParameterSet(ParameterSelector.GetDefault(config), this));
            else
                m_sets.Add(new ParameterSet(new ParameterSelector(config, selector.Mode, selector.SubMode), this));

            // Resolve the references immediatly if on a default scenario
            Default.ResolveLinks();
        }

        /// <summary>
        /// Clears the modified state of this node's own sets only; children are not visited.
        /// </summary>
        public override void ClearModified()
        {
            foreach (ParameterSet set in m_sets)
            {
                set.ClearModified();
            }
        }

        /// <summary>
        /// Activating a node defers loading of each set through DelayLoad rather than loading
        /// everything at once.
        /// </summary>
        public override void SetActive()
        {
            foreach (ParameterSet set in m_sets)
            {
                set.DelayLoad();
            }
        }

        /// <summary>
        /// Pushes the default set's modules into every set of this node, then recurses so the whole
        /// subtree follows the same default.
        /// </summary>
        public override void SyncAllModulesFromDefaultSet(ParameterSet defaultSet)
        {
            foreach (ParameterSet set in m_sets)
            {
                set.SyncAllModulesToSet(defaultSet);
            }

            // Any children?
            foreach (ParameterScenario sib in Children)
            {
                sib.SyncAllModulesFromDefaultSet(defaultSet);
            }
        }

        /// <summary>
        /// Load in file from binary file
        /// </summary>
        /// <param name="config">Parameter configuration</param>
        /// <param name="binaryFile">Input file name</param>
        /// <param name="progress">Interface for receiving progress updates</param>
        /// <returns></returns>
        public override bool LoadBinaryFile(ParameterConfig config, string binaryFile, IProgress progress = null)
        {
            bool status = false;

            if (File.Exists(binaryFile))
            {
                if (m_sets != null)
                {
                    var import = new ParameterBinaryFileFormat(config);
                    status = import.Read(binaryFile, this, progress);

                    if (status)
                    {
                        // On success a default scenario drops the contents of its first set, since
                        // the binary data is placed at the end of the set list.
                        if (IsDefault && m_sets[0].Selector.Mode.IsDefault)
                        {
                            // Scenario is default
                            // Nuke what is there - The binary is added at the end
                            m_sets[0].Clear();
                        }
                    }
                    else
                    {
                        // Import errors are kept on the node, so a caller can still read them
                        // after a false return.
                        m_errors.Add(import.Errors);

                        if (progress != null)
                            progress.UpdateProgress("Error: Invalid Binary file.  Binary file does not contain Parameter data for the given Parameter Set", 0);
                    }
                }
                else
                {
                    if (progress != null)
                        progress.UpdateProgress("Error: Binary file parser requires a valid input module list", 0);
                }
            }
            else
            {
                if (progress != null)
                    progress.UpdateProgress("Error: Invalid binary file", 0);
            }

            return status;
        }

        /// <summary>
        /// Return a specific set
        /// </summary>
        /// <param name="index">Parameter set index</param>
        /// <returns></returns>
        public override ParameterSet this[int index]
        {
            get { return m_sets[index]; }
        }

        /// <summary>
        /// Current number of sets that have Parameter data
        /// </summary>
        public override int Count
        {
            get { return m_sets.Count; }
        }

        /// <summary>
        /// Access this nodes default modules
        /// </summary>
        public override Parameter[] Defaults
        {
            get
            {
                Parameter[] modules = null;

                if (Parent != null)
                    modules = Parent.Defaults;
                else
                {
                    var allModules = new List<Parameter>();

                    // We are default, merge in all sets to find all modules
                    for (int i = 0; (modules == null) && i < m_sets.Count; ++i)
                        allModules.AddRange(m_sets[i].AllModules);

                    modules = allModules.ToArray();
                }

                return modules;
            }
        }

        /// <summary>
        /// Access the default parameter set
        /// </summary>
        public override ParameterSet DefaultSet
        {
            // Index 0 is the set created by the constructor, so this holds as long as Clear has
            // not emptied the list.
            get { return m_sets[0]; }
        }

        /// <summary>
        /// Return a list of all the parameters including local ones
        /// Non-local ones are duplicates
        /// </summary>
        public override Parameter[] Parameters
        {
            get
            {
                var modules = new List<Parameter>();

                foreach (ParameterSet set in m_sets)
                {
                    modules.AddRange(set.Parameters);
                }

                return modules.ToArray();
            }
        }

        public override ParameterSelector Selector
        {
            get { return DefaultSet.Selector; }
        }

        /// <summary>
        /// Return the child nodes
        /// </summary>
        public override ParameterScenario[] Children
        {
            // Returns a copy, so callers can add or remove children while iterating the result.
            get { return m_children.ToArray(); }
        }

        /// <summary>
        /// Add a new child node to this nodes child scenario container
        /// </summary>
        /// <param name="scenario">New child node</param>
        public override void AddChild(ParameterScenario scenario)
        {
            m_children.Add(scenario);
        }

        /// <summary>
        /// Remove a child node from this nodes scenario container
        /// </summary>
        /// <param name="scenario"></param>
        public override void RemoveChild(ParameterScenario scenario)
        {
            m_children.Remove(scenario);
        }

        public override ParameterScenario FindChildScenario(ParameterConfig.EntryType mode, ushort subMode)
        {
            return m_children.Find(
                delegate(ParameterScenario x)
                {
                    return ((x.Selector.Mode == mode) && (x.Selector.SubMode.Value == subMode));
                }
            );
        }

        public override ParameterScenario FindChildScenario(ushort mode, ushort subMode)
        {
            return m_children.Find(
                delegate(ParameterScenario x)
                {
                    return ((x.Selector.Mode.Value == mode) && (x.Selector.SubMode.Value == subMode));
                }
            );
        }

        public override ParameterScenario FindChildScenario(string path)
        {
            // A path is a "|" separated list of scenario names; empty segments are dropped, so
            // "a||b" resolves the same as "a|b".
            string[] split = path.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            return FindChildScenario(split);
        }

        public override ParameterScenario FindChildScenario(string[] splitPath)
        {
            ParameterScenario s = null;

            // An empty path finds nothing. The first segment may name this node or a direct child;
            // the remaining segments are resolved below that match.
            if (splitPath.Length > 0)
            {
                // Names are compared case-insensitively against either the full name or the short
                // name.
                if ((splitPath[0].ToLower() == FullName.ToLower()) || (splitPath[0].ToLower() == Name.ToLower()))
                    s = this;
                else
                {
                    s = m_children.Find(
                        delegate(ParameterScenario x)
                        {
                            return ((x.FullName.ToLower() == splitPath[0].ToLower()) || (x.Name.ToLower() == splitPath[0].ToLower()));
                        }
                    );
                }

                if ((s != null) && (splitPath.Length > 1))
                    s = s.FindChildScenario(splitPath.Skip(1).ToArray());
            }

            return s;
        }

        public override ParameterScenario FindScenario(uint id)
        {
            ParameterScenario ret = null;

            if (ID == id)
                ret = this;
            else
            {
                // Depth-first search: the loop stops at the first child subtree that contains the
                // id.
                for (int i = 0; (ret == null) && i < m_children.Count; ret = m_children[i].FindScenario(id), ++i);
            }

            return ret;
        }

        public override int AllModulesCount
        {
            get
            {
                int count = 0;

                foreach (ParameterSet set in m_sets)
                {
                    count += set.AllModules.Length;
                }

                return count;
            }
        }

        public override int LocalModulesCount
        {
            get
            {
                int count = 0;

                foreach (ParameterSet set in m_sets)
                {
                    count += set.LocalModules.Length;
                }

                return count;
            }
        }

        public override Parameter Find(string name)
        {
            Parameter module = null;
            // Sets are searched in list order and the first match wins, so an earlier set hides a
            // same-named parameter in a later set.
            for (int i = 0; (module == null) && (i < m_sets.Count); module = m_sets[i].FindAll(name), ++i) ;
            return module;
        }

        /// <summary>
        /// True if loaded from a binary file
        /// </summary>
        public override bool FromBinary { get; set; }

        /// <summary>
        /// Version of the binary scenario if from a binary file
        /// </summary>
        public override VersionStruct BinaryVersion { get; set; }

        /// <summary>
        /// Binary tool used to generate the binary if from a binary file
        /// </summary>
        public override string BinaryTool { get; set; }

        /// <summary>
        /// Arbitrary tag used to generate the binary if from a binary file
        /// </summary>
        public override string BinaryTag { get; set; }

        public override ParameterSet FindGroupSet(ParameterConfig.SelectorGroup group)
        {
            // Falls back to the default set when no set has the requested group, so this never
            // returns null while the list is non-empty.
            ParameterSet set = DefaultSet;

            foreach (ParameterSet tset in m_sets)
            {
                if (tset.Selector.Group == group)
                {
                    set = tset;
                    break;
                }
            }

            return set;
        }

        public override Parameter FindLocal(string name)
        {
            Parameter module = null;
            for (int i = 0; (module == null) && (i < m_sets.Count); module = m_sets[i].FindLocal(name, false), ++i);
            return module;
        }

        public override Parameter FindLocal(Parameter parameter)
        {
            Parameter module = null;
            for (int i = 0; (module == null) && (i < m_sets.Count); module = m_sets[i].FindLocal(parameter, false), ++i);
            return module;
        }

        public override void RemoveLocal(string name)
        {
            foreach (ParameterSet set in m_sets)
            {
                set.RemoveLocal(name);
            }
        }

        public override void RemoveLocal(Parameter parameter)
        {
            foreach (ParameterSet set in m_sets)
            {
                set.RemoveLocal(parameter);
            }
        }

        public override Parameter GetParameter(string path)
        {
            Parameter module = null;
            for (int i = 0; (module == null) && (i < m_sets.Count); module = m_sets[i].GetParameter(path), ++i);
            return module;
        }

        public override void SyncronizeWithParent()
        {
            // A root has no parent to follow, so its sets are left as they are.
            if (Parent != null)
            {
                foreach (ParameterSet set in m_sets)
                {
                    set.SyncronizeWithParent();
                }
            }
        }

        /// <summary>
        /// Notify this scenario node that a parameters structure has changed.
        /// This includes added or removed local modules
        /// Parse the scenario trees to see if it impacts them.
        /// </summary>
        /// <param name="selector">Parameter selector criteria of the changed module</param>
        /// <param name="module">Module that was modified</param>
        public override void NotifyModuleModified(ParameterSelector selector, Parameter module)
        {
            bool parentModuleModified = false;
            bool isDefault = IsDefault;
            ParameterSet selfSet = GetSet(selector.Group);

            foreach (ParameterSet set in m_sets)
            {
                // A default node offers the change to every set. Other nodes offer it only to the
                // set of the same group that actually holds the module.
                if (isDefault || ((selector.Group == set.Selector.Group) && (set.FindAll(module) != null)))
                {
                    if (set.ParentModuleModified(selector, module))
                    {
                        parentModuleModified = true;
                    }
                }
            }

            // If children are to be notified
            if ((!parentModuleModified) && (selfSet != null) && selfSet.IsLoaded)
            {
                foreach (ParameterScenario sib in Children)
                {
                    sib.NotifyModuleModified(selector, module);
                }
            }
        }

        /// <summary>
        /// Notify this scenario node that a parameters value has changed in its structure.
        /// Parse the scenario trees to see if it impacts them.
        /// </summary>
        /// <param name="selector">Parameter selector criteria of the changed module</param>
        /// <param name="module">Module that was modified</param>
        /// <param name="parameter">Parameter that changed</param>
        public override void NotifyModuleValueChanged(ParameterSelector selector, Parameter module, Parameter parameter)
        {
            bool parentModuleModified = false;
            bool isDefault = IsDefault;
            ParameterSet selfSet = GetSet(selector.Group);

            foreach (ParameterSet set in m_sets)
            {
                // The same filtering rule as structural changes: a default node checks all sets,
                // other nodes check only the matching group's set that holds the module.
                if (isDefault || ((selector.Group == set.Selector.Group) && (set.FindAll(module) != null)))
                {
                    if (set.ParentModuleValueChanged(selector, module, parameter))
                    {
                        parentModuleModified = true;
                    }
                }
            }

            // If children are to be notified
            if ((!parentModuleModified) && (selfSet != null) && selfSet.IsLoaded)
            {
                foreach (ParameterScenario sib in Children)
                {
                    sib.NotifyModuleValueChanged(selector, module, parameter);
                }
            }
        }

        public override void NotifyModuleArrayCountChanged(ParameterSelector selector, Parameter module, Parameter parameter)
        {
            bool parentModuleModified = false;
            bool isDefault = IsDefault;
            ParameterSet selfSet = GetSet(selector.Group);

            foreach (ParameterSet set in m_sets)
            {
                // The filter and propagation rules match the other Notify methods, applied to
                // array count changes.
                if (isDefault || ((selector.Group == set.Selector.Group) && (set.FindAll(module) != null)))
                {
                    if (set.ParentModuleArrayCountChanged(selector, module, parameter))
                    {
                        parentModuleModified = true;
                    }
                }
            }

            // If children are to be notified
            if ((!parentModuleModified) && (selfSet != null) && selfSet.IsLoaded)
            {
                foreach (ParameterScenario sib in Children)
                {
                    sib.NotifyModuleArrayCountChanged(selector, module, parameter);
                }
            }
        }

        public override ParameterSet GetSet(ParameterSelector selector, bool addNew = false, bool copyModules = false)
        {
            ParameterSet set = null;

            set = m_sets.Find(
                delegate(ParameterSet x)
                {
                    // A set matches only when mode, sub-mode and group are all equal. Sets that
                    // differ only by group are separate entries.
                    return ((x.Selector.Mode == selector.Mode) && (x.Selector.SubMode == selector.SubMode) && (x.Selector.Group == selector.Group));
                }
            );

            if ((set == null) && addNew)
            {
                set = new ParameterSet(selector, this);
                m_sets.Add(set);

                // A new set can be seeded with the parent's parameters. On a root there is no
                // parent, so the set starts empty.
                if (copyModules && (Parent != null))
                    set.SetParameters(Parent.Parameters, false);
            }

            return set;
        }

        public override ParameterSet FindSet(Parameter parameter)
        {
            ParameterSet set = null;

            foreach (ParameterSet tset in m_sets)
            {
                // Matching is by reference identity, not by name or equality.
                if (System.Array.Find<Parameter>(tset.AllModules, delegate(Parameter x) { return (object)x == (object)parameter; }) != null)
                {
                    set = tset;

                    // A non-default set that holds the module wins at once; a default set is
                    // remembered only until a later non-default match is found.
                    if (!tset.Selector.IsDefault)
                        break;
                }
            }

            return set;
        }

        public override ParameterSet GetSet(ParameterConfig.SelectorGroup group)
        {
            ParameterSet set = null;

            set = m_sets.Find(
                delegate(ParameterSet x)
                {
                    return (x.Selector.Group == group);
                }
            );

            return set;
        }

        /// <summary>
        /// Reset the node back to it starting point.
        /// This removes all the parameter set data.  The memory is left
        /// allocated for future use.
        /// </summary>
        public override void Clear()
        {
            // Children are cleared recursively before they are detached. Afterwards DefaultSet and
            // the indexer have no set 0 until a new set is added.
            base.Clear();

            foreach (ParameterSet set in m_sets)
            {
                set.Clear();
            }

            m_sets.Clear();

            foreach (ParameterScenario child in m_children)
            {
                child.Clear();
            }

            m_children.Clear();
        }

        public override void SavePoint(IValueStore rp, IProgress progress)
        {
            foreach (ParameterSet set in m_sets)
            {
                set.SavePoint(rp, progress);
            }
        }

        public override void RestorePoint(IValueStore rp, IProgress progress)
        {
            foreach (ParameterSet set in m_sets)
            {
                set.RestorePoint(rp, progress);
            }
        }
    }
}
