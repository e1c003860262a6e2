/*
 * Keeps the core parameters of related modules in step within each pipeline of one parameter
 * scenario. CoreParameterSync finds the pipelines and, for each name group in Constants, compares
 * the listed modules' core parameters. If they match, it wraps each module's core parameter in a
 * CoreParameterObject and its control_method parameter in a ControlMethodObject, linking every
 * wrapper of a group within a pipeline to the others. The wrappers then listen to parameter events
 * and replay trigger value changes, trigger array inserts and removals, and trigger copies onto
 * each linked peer, muting themselves while receiving so edits do not bounce back. Groups found
 * out of sync are reported once, in a warning box and in the log.
 */
using System;
using System.Collections.Generic;

namespace ChromatixExtension
{
    class CoreParameterSync
    {
        #region Constructors

        /// <summary>
        /// Setup runs only when both arguments are non-null; otherwise every list stays null and
        /// IsCoreParameterInSync returns false. Pipelines must be collected before the
        /// synchronization pass, which walks them.
        /// </summary>
        public CoreParameterSync(RalnoZa.ParameterScenario parameterScenario, ChromatixFramework.ChromatixProject.ProjectScenario projectScenario)
        {
            if (parameterScenario != null && projectScenario != null)
            {
                Scenario = parameterScenario;
                ProjectScenario = projectScenario;
                CoreParameters = new List<CoreParameterObject>();
                ControlMethodParameters = new List<ControlMethodObject>();
                Pipelines = new List<RalnoZa.Parameter>();
                FinalListOfOutOfSyncModules = new List<string>();
                // Created here so that preset trigger-region data is applied for the same project
                // scenario; it is released by Clear below.
                CoreParameterRegionDataSync = new CoreParameterRegionDataSync(ProjectScenario);
                SetupPipelines();
                SetupCoreParameterSynchronization();
            }
        }

        #endregion

        #region Properties

        private RalnoZa.ParameterScenario Scenario { get; set; }
        private ChromatixFramework.ChromatixProject.ProjectScenario ProjectScenario { get; set; }
        private List<CoreParameterObject> CoreParameters { get; set; }
        private List<ControlMethodObject> ControlMethodParameters { get; set; }
        private CoreParameterRegionDataSync CoreParameterRegionDataSync { get; set; }
        private List<RalnoZa.Parameter> Pipelines { get; set; }
        /// <summary>
        /// Shared result flag: AreCoreParametersInSync sets it true, and Compare clears it on the
        /// first difference found.
        /// </summary>
        private bool CoreParametersAreInSync { get; set; }
        private List<string> FinalListOfOutOfSyncModules { get; set; }
        /// <summary>
        /// Replaced on every AreCoreParametersInSync call and read by the caller right afterwards,
        /// so it only describes the last pipeline checked.
        /// </summary>
        private List<string> EnabledModulesThatAreOutOfSync { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Unhooks every wrapper's event handlers and the region data sync, then drops both wrapper
        /// lists; afterwards IsCoreParameterInSync returns false.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < CoreParameters.Count; i++)
            {
                CoreParameters[i].Clear();
            }
            for (int i = 0; i < ControlMethodParameters.Count; i++)
            {
                ControlMethodParameters[i].Clear();
            }
            CoreParameterRegionDataSync.Clear();
            CoreParameters.Clear();
            ControlMethodParameters.Clear();
            CoreParameters = null;
            ControlMethodParameters = null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For each name in Constants.Pipelines, takes the first top-level scenario parameter whose
        /// DisplayName contains that name. Names with no match are skipped, so Pipelines may hold
        /// fewer entries, in Constants order.
        /// </summary>
        private void SetupPipelines()
        {
            if (Scenario != null)
            {
                foreach (string pipelineName in Constants.Pipelines)
                {
                    RalnoZa.Parameter pipeline = Array.Find(Scenario.Parameters, x => x.DisplayName.Contains(pipelineName));
                    if (pipeline != null)
                    {
                        Pipelines.Add(pipeline);
                    }
                }
            }
        }

        /// <summary>
        /// Each group of module names is processed unless it is excluded for this scenario.
        /// Out-of-sync results from all groups accumulate first so the user sees a single warning.
        /// Example: group 0 is skipped when the scenario's SimplePath contains "Video" or
        /// "Preview".
        /// </summary>
        private void SetupCoreParameterSynchronization()
        {
            if (Scenario != null)
            {
                foreach (List<string> items in Constants.CoreParameters)
                {
                    // IndexOf returns the position of the first equal list, and that position is
                    // the key into CoreParameterExclusion.
                    if (!IsItemToBeSkipped(Constants.CoreParameters.IndexOf(items)))
                    {
                        SetupCoreParameterSynchronization(items);
                    }
                }

                if (FinalListOfOutOfSyncModules.Count > 0)
                {
                    // The project setting suppresses only the message box; the log line below is
                    // written either way.
                    if (!ChromatixFramework.ChromatixMain.Instance.Project.Settings.DisableParameterOutOfSyncWarning)
                    {
                        string hint = "Hint: You can enable\\disable this popup for this project from the 'Settings Configuration' menu (Edit -> Edit Settings). Please save the project for the change to take effect";
                        System.Windows.MessageBox.Show("The trigger regions and\\or values are out of sync in the following modules - " + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, FinalListOfOutOfSyncModules) + Environment.NewLine + Environment.NewLine + "Solution: Manually edit the trigger regions and\\or values until they are in sync with each other" + Environment.NewLine + Environment.NewLine + hint, "Warning", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.DefaultDesktopOnly);
                    }

                    ChromatixFramework.ChromatixMain.Log("Warning: The trigger regions and\\or values are out of sync in the following modules - " + Environment.NewLine + string.Join(Environment.NewLine, FinalListOfOutOfSyncModules) + Environment.NewLine + "Solution: Manually edit the trigger regions and\\or values until they are in sync with each other");
                }
            }
        }

        /// <summary>
        /// The dependency lists are fresh for each pipeline, so wrappers are only linked to modules
        /// of the same pipeline.
        /// </summary>
        private void SetupCoreParameterSynchronization(List<string> items)
        {
            if (items != null)
            {
                foreach (RalnoZa.Parameter pipeline in Pipelines)
                {
                    //Create new list for each pipeline
                    List<CoreParameterObject> coreParameterDependencies = new List<CoreParameterObject>();
                    List<ControlMethodObject> controlMethodDependencies = new List<ControlMethodObject>();
                    // Wrappers are created only for groups whose core parameters already match, so
                    // later mirroring starts from equal data.
                    if (AreCoreParametersInSync(items, pipeline))
                    {
                        foreach (string item in items)
                        {
                            // Module lookup is a substring match on the lowercased item; for
                            // example, "BLS" picks the first module whose Name contains "bls".
                            RalnoZa.Parameter module = Array.Find(pipeline.Modules, x => x.Name.Contains(item.ToLower()));
                            if (module != null && module.CoreParameter != null)
                            {
                                CoreParameterObject coreParamObj = new CoreParameterObject(module.Name, pipeline.DisplayName, module.CoreParameter);
                                UpdateDependencies(coreParameterDependencies, coreParamObj);
                                CoreParameters.Add(coreParamObj);

                                // The control_method wrapper is created for the same module and
                                // linked to the other control_method wrappers of this group and
                                // pipeline.
                                ControlMethodObject controlMethodObj = new ControlMethodObject(module.Name, pipeline.DisplayName, module.Find("control_method"));
                                UpdateDependencies(controlMethodDependencies, controlMethodObj);
                                ControlMethodParameters.Add(controlMethodObj);
                            }
                        }
                    }
                    else if (EnabledModulesThatAreOutOfSync.Count > 1)
                    {
                        string outOfSyncModule = pipeline.DisplayName + ": " + string.Join(", ", EnabledModulesThatAreOutOfSync);
                        FinalListOfOutOfSyncModules.Add(outOfSyncModule);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the first listed module's core parameter with each of the others. On a
        /// mismatch, it collects the items whose module is enabled. A group with fewer than two
        /// names returns false and shows a warning box.
        /// </summary>
        private bool AreCoreParametersInSync(List<string> items, RalnoZa.Parameter pipeline)
        {
            CoreParametersAreInSync = true;
            EnabledModulesThatAreOutOfSync = new List<string>();

            if (items.Count > 1)
            {
                RalnoZa.Parameter module1 = Array.Find(pipeline.Modules, x => x.Name.Contains(items[0].ToLower()));
                for (int i = 1; i < items.Count; i++)
                {
                    RalnoZa.Parameter module2 = Array.Find(pipeline.Modules, x => x.Name.Contains(items[i].ToLower()));
                    // If a module or core parameter is missing on either side, that pair is not
                    // compared and cannot make the result false.
                    if (module1 != null && module2 != null && module1.CoreParameter != null && module2.CoreParameter != null)
                    {
                        Compare(module1.CoreParameter, module2.CoreParameter);
                    }
                }
                if (!CoreParametersAreInSync)
                {
                    try
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            // If an item has no matching module, Find on null throws; the catch
                            // ends the scan, shows the warning and keeps the names collected so
                            // far.
                            RalnoZa.Parameter enableSection = Array.Find(pipeline.Modules, x => x.Name.Contains(items[i].ToLower())).Find("enable_section");
                            if (enableSection.Count >= 1)
                            {
                                // The flag stays true only if every entry of enable_section is
                                // true; a single false entry leaves the item out of the list.
                                bool anyEnabled = true;
                                for (int j = 0; j < enableSection.Count; j++)
                                {
                                    anyEnabled = anyEnabled && enableSection[j].BooleanValue;
                                }
                                if (anyEnabled)
                                {
                                    EnabledModulesThatAreOutOfSync.Add(items[i]);
                                }
                            }
                        }
                    }
                    catch
                    {
                        System.Windows.MessageBox.Show("Error in specification of core parameters to synchronize", "Warning");
                    }
                }
            }
            else
            {
                CoreParametersAreInSync = false;
                System.Windows.MessageBox.Show("Error in specification of core parameters to synchronize", "Warning");
            }

            return CoreParametersAreInSync;
        }

        /// <summary>
        /// Compares two trees by position. Simple values are compared as floats. Containers must
        /// have equal counts, and then their children are compared pairwise in order. A node is
        /// skipped when item1 is a trigger region. Example: arrays of 3 and 4 elements are out of
        /// sync without any element being looked at.
        /// </summary>
        private void Compare(RalnoZa.Parameter item1, RalnoZa.Parameter item2)
        {
            if (!CoreParametersAreInSync) //terminate if already found the parameters to be out of sync
            {
                return;
            }
            if (item1.IsTriggerRegion) //stop processing when triggerregions are encountered
            {
                return;
            }
            if (item1.IsSimpleType) //true if the parameter is not an array or a structure
            {
                if (item1.FloatValue != item2.FloatValue)
                {
                    CoreParametersAreInSync = false;
                }
            }
            else
            {
                if (item1.Count == item2.Count)
                {
                    for (int i = 0; i < item1.Count; i++)
                    {
                        Compare(item1[i], item2[i]);
                    }
                }
                else
                {
                    CoreParametersAreInSync = false;
                }
            }
        }

        /// <summary>
        /// Builds a full mesh: each new wrapper is linked both ways to every wrapper already in the
        /// list, then appended. Example: with A and B present, adding C gives A↔C and B↔C, so each
        /// of the three has two dependencies.
        /// </summary>
        private void UpdateDependencies(List<CoreParameterObject> list, CoreParameterObject obj)
        {
            if (list != null && obj != null)
            {
                foreach (CoreParameterObject item in list)
                {
                    item.Dependencies.Add(obj);
                    obj.Dependencies.Add(item);
                }
                list.Add(obj);
            }
        }

        /// <summary>
        /// Same mesh linking as the overload above, for control_method wrappers.
        /// </summary>
        private void UpdateDependencies(List<ControlMethodObject> list, ControlMethodObject obj)
        {
            if (list != null && obj != null)
            {
                foreach (ControlMethodObject item in list)
                {
                    item.Dependencies.Add(obj);
                    obj.Dependencies.Add(item);
                }
                list.Add(obj);
            }
        }

        /// <summary>
        /// True when the group index has an exclusion list and any of its strings occurs in
        /// Scenario.SimplePath; indices without a list are never skipped.
        /// </summary>
        private bool IsItemToBeSkipped(int index)
        {
            bool skip = false;
            if (Constants.CoreParameterExclusion.ContainsKey(index))
            {
                foreach (string condition in Constants.CoreParameterExclusion[index])
                {
                    if (Scenario.SimplePath.Contains(condition))
                    {
                        skip = true;
                    }
                }
            }
            return skip;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Matches by name: true when any registered wrapper's core parameter has the same Name as
        /// the given parameter's CoreParameter. A null parameter or CoreParameter is compared as a
        /// null name.
        /// </summary>
        public bool IsCoreParameterInSync(RalnoZa.Parameter parameter)
        {
            bool requiredParameterInSync = false;

            if (CoreParameters != null)
            {
                if (Array.Find(CoreParameters.ToArray(), x => x.Parameter.Name == parameter?.CoreParameter?.Name) != null)
                {
                    requiredParameterInSync = true;
                }
            }
            return requiredParameterInSync;
        }

        #endregion
    }

    /// <summary>
    /// Wraps one module's core parameter and mirrors trigger edits onto each linked peer,
    /// translating paths by swapping module names.
    /// </summary>
    class CoreParameterObject
    {
        #region Constructors

        /// <summary>
        /// Subscribes to the parameter's value, trigger count and copy events until Clear. Name
        /// keeps the module name up to its first underscore, which is used for path translation.
        /// </summary>
        public CoreParameterObject(string name, string pipeline, RalnoZa.Parameter parameter)
        {
            Name = GetNameOfModule(name);
            Path = parameter.Path;
            Pipeline = pipeline;
            Parameter = parameter;
            AllowDependencyUpdates = true;

            Parameter.ValueChanged += new RalnoZa.Parameter.ParameterEventHandler(Parameter_ValueChanged);
            Parameter.TriggerCountChanged += new RalnoZa.Parameter.ArrayCountChangedEventHandler(Parameter_TriggerCountChanged);
            Parameter.Copied += new RalnoZa.Parameter.ParameterCopiedEventHandler(Parameter_Copied);
            Dependencies = new List<CoreParameterObject>();
        }

        #endregion

        #region Properties

        private string Name { get; set; }
        public string Path { get; private set; }
        public string Pipeline { get; private set; }
        public RalnoZa.Parameter Parameter { get; private set; }
        /// <summary>
        /// Held false while this wrapper applies a change from a peer, so its own handlers do not
        /// forward that change again and set up a loop between peers.
        /// </summary>
        private bool AllowDependencyUpdates { get; set; }
        public List<CoreParameterObject> Dependencies { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Forwards a value change only when the changed parameter or its parent is a trigger; each
        /// peer receives the path relative to its own core parameter.
        /// </summary>
        private void Parameter_ValueChanged(object sender, RalnoZa.Parameter parameter)
        {
            if (parameter?.Parent?.IsTrigger == true || parameter?.IsTrigger == true)
            {
                if (AllowDependencyUpdates)
                {
                    foreach (CoreParameterObject dependency in Dependencies)
                    {
                        string name = GetRelativePathToUpdatedParameter(parameter.Path, dependency.Name);
                        dependency.UpdateValue(name, parameter.FloatValue);
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while IsRestoring, so array size changes made during session loading are not
        /// mirrored to peers.
        /// </summary>
        private void Parameter_TriggerCountChanged(object sender, RalnoZa.Parameter parameter, int index, bool add)
        {
            if (parameter?.HasTriggerInTree == true)
            {
                if (parameter?.IsRestoring == false && AllowDependencyUpdates) //add only if not loading session
                {
                    foreach (CoreParameterObject dependency in Dependencies)
                    {
                        string name = GetRelativePathToUpdatedParameter(parameter.Path, dependency.Name);
                        dependency.UpdateArray(name, index, add);
                    }
                }
            }
        }

        /// <summary>
        /// Order matters. PrepareForCopying resets the peer's slot at to.Index, then the peer's
        /// array counts are grown so the value paths resolve, and only then are values written. The
        /// path is taken from to.Parent because the copied element is addressed by index within its
        /// parent.
        /// </summary>
        private void Parameter_Copied(object sender, RalnoZa.Parameter to, RalnoZa.Parameter from)
        {
            if (from?.HasTriggerInTree == true && AllowDependencyUpdates)
            {
                foreach (CoreParameterObject dependency in Dependencies)
                {
                    string name = GetRelativePathToUpdatedParameter(to.Parent.Path, dependency.Name);
                    dependency.PrepareForCopying(name, to.Index);
                    UpdateChildTriggerArrayCountsOfDependencies(dependency, to);
                    UpdateChildTriggerValuesOfDependencies(dependency, to);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Afterwards Parameter and Dependencies are null, so this wrapper must not receive further
        /// Update calls.
        /// </summary>
        public void Clear()
        {
            Parameter.ValueChanged -= Parameter_ValueChanged;
            Parameter.TriggerCountChanged -= Parameter_TriggerCountChanged;
            Parameter.Copied -= Parameter_Copied;
            Dependencies.Clear();
            Dependencies = null;
            Parameter = null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Example: "abc_2_x" gives "abc"; a name without an underscore is returned whole, and null
        /// gives null.
        /// </summary>
        private string GetNameOfModule(string name)
        {
            string moduleName = null;
            if (name != null)
            {
                moduleName = name.Split(new char[] { '_' })[0];
            }
            return moduleName;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Unsubscribes ValueChanged and lowers the guard while writing, then restores both. A path
        /// that resolves to nothing is ignored. Removing a new delegate instance works because
        /// delegates compare equal by target and method.
        /// </summary>
        public void UpdateValue(string relativePath, float value)
        {
            AllowDependencyUpdates = false;
            Parameter.ValueChanged -= new RalnoZa.Parameter.ParameterEventHandler(Parameter_ValueChanged);
            RalnoZa.Parameter parameter = GetParameterFromRelativePath(relativePath);
            if (parameter != null)
            {
                parameter.Value = value;
            }
            Parameter.ValueChanged += new RalnoZa.Parameter.ParameterEventHandler(Parameter_ValueChanged);
            AllowDependencyUpdates = true;
        }

        /// <summary>
        /// Inserts or removes at index only when the resolved parameter has a trigger somewhere in
        /// its tree; otherwise it does nothing. The count event is muted meanwhile.
        /// </summary>
        public void UpdateArray(string relativePath, int index, bool add)
        {
            AllowDependencyUpdates = false;
            Parameter.TriggerCountChanged -= new RalnoZa.Parameter.ArrayCountChangedEventHandler(Parameter_TriggerCountChanged);
            RalnoZa.Parameter parameter = GetParameterFromRelativePath(relativePath);
            if (parameter != null && parameter.HasTriggerInTree) //only add or remove (dont replace) when there is atleast one trigger in the hierarchy
            {
                if (add)
                {
                    parameter.Insert(index);
                }
                else
                {
                    parameter.RemoveAt(index);
                }
            }
            Parameter.TriggerCountChanged += new RalnoZa.Parameter.ArrayCountChangedEventHandler(Parameter_TriggerCountChanged);
            AllowDependencyUpdates = true;
        }

        /// <summary>
        /// Leaves the count unchanged: one insert at index and one removal at index + 1. The count
        /// event is muted so the peer does not echo this change back.
        /// </summary>
        public void PrepareForCopying(string relativePath, int index)
        {
            AllowDependencyUpdates = false;
            Parameter.TriggerCountChanged -= new RalnoZa.Parameter.ArrayCountChangedEventHandler(Parameter_TriggerCountChanged);
            RalnoZa.Parameter parameter = GetParameterFromRelativePath(relativePath);
            if (parameter != null)
            {
                parameter.Insert(index);
                parameter.RemoveAt(index + 1);
            }
            Parameter.TriggerCountChanged += new RalnoZa.Parameter.ArrayCountChangedEventHandler(Parameter_TriggerCountChanged);
            AllowDependencyUpdates = true;
        }

        /// <summary>
        /// Descends through trigger structures, trigger data and arrays that contain triggers,
        /// writing each simple non-region value to the same relative place in the peer. Recursion
        /// stops at trigger regions, so region contents are not written here.
        /// </summary>
        private void UpdateChildTriggerValuesOfDependencies(CoreParameterObject dependency, RalnoZa.Parameter parameter)
        {
            if (dependency != null && parameter != null)
            {
                //Call PrepareForCopying for arrays followed by UpdateChildTrigger*Values for dependencies 1st and then for the child parameters of the copied parameter (Copy Trigger Method 3)
                //Call UpdateChildTrigger*Values for child parameters of the copied parameter followed by PrepareForCopying for arrays and subsequently for dependencies (Copy Trigger Method 2)
                if (parameter.IsTriggerRegion)
                {
                    return;
                }
                foreach (RalnoZa.Parameter child in parameter)
                {
                    if ((child.IsTriggerStructure || child.IsTriggerData || (child.IsTrigger && child.IsStructure) || (child.IsTrigger && child.IsStructure) || (child.IsArray && child.HasTriggerInTree)))
                    {
                        UpdateChildTriggerValuesOfDependencies(dependency, child);
                    }
                    else if (!child.IsTriggerRegion && child.IsSimpleType) //Update dependency value for core parameters enlcuded in the copied trigger method -> data only - no trigger
                    {
                        string name = GetRelativePathToUpdatedParameter(child.Path, dependency.Name);
                        dependency.UpdateValue(name, child.FloatValue);
                    }
                }
            }
        }

        /// <summary>
        /// For an array containing triggers with Count n, issues n - 1 inserts at indices 1 through
        /// n - 1 on the peer's matching array, then descends into it. Example: 3 elements lead to
        /// inserts at 1 and 2. Stops at trigger regions.
        /// </summary>
        private void UpdateChildTriggerArrayCountsOfDependencies(CoreParameterObject dependency, RalnoZa.Parameter parameter)
        {
            if (dependency != null && parameter != null)
            {
                //Call PrepareForCopying for arrays followed by UpdateChildTrigger*Values for dependencies 1st and then for the child parameters of the copied parameter (Copy Trigger Method 3)
                //Call UpdateChildTrigger*Values for child parameters of the copied parameter followed by PrepareForCopying for arrays and subsequently for dependencies (Copy Trigger Method 2)
                if (parameter.IsTriggerRegion)
                {
                    return;
                }
                foreach (RalnoZa.Parameter child in parameter)
                {
                    if (child.IsTriggerStructure || child.IsTriggerData || (child.IsTrigger && child.IsStructure))
                    {
                        UpdateChildTriggerArrayCountsOfDependencies(dependency, child);
                    }
                    else if (child.IsArray && child.HasTriggerInTree)
                    {
                        for (int i = 1; i < child.Count; i++)
                        {
                            string name = GetRelativePathToUpdatedParameter(child.Path, dependency.Name);
                            dependency.UpdateArray(name, i, true);
                        }
                        UpdateChildTriggerArrayCountsOfDependencies(dependency, child);
                    }
                }
            }
        }

        private string GetRelativePathToUpdatedParameter(string path, string name)
        {
            // Strips this wrapper's own Path prefix, then replaces every occurrence of this
            // module's name with the peer's. Example: Name "abc", peer "xyz", Path "p.abc_1.core"
            // and path "p.abc_1.core.trigger_abc_1.val" give "trigger_abc_1.val", then
            // "trigger_xyz_1.val".
            return path.Replace(Path + ".", "").Replace(Name, name);
        }

        //Eg: "rgn_dataMap.trigger_data_fwge_enable_1.fwge_dynamic_fwg_lut_green[2].fwge_direction_green_left"
        private RalnoZa.Parameter GetParameterFromRelativePath(string path)
        {
            // Puts brackets into their own segments: "a.b[2].c" becomes "a", "b", "[2]" and "c",
            // each resolved with Find starting from this core parameter. Any missing step makes
            // the result null.
            RalnoZa.Parameter parameter = Parameter;
            path = path.Replace("[", ".[");
            string[] args = path.Split(new char[] { '.' });
            if (args != null)
            {
                foreach (string arg in args)
                {
                    parameter = parameter?.Find(arg);
                }
            }
            return parameter;
        }

        #endregion
    }

    /// <summary>
    /// Mirrors a module's control_method parameter onto linked peers in the same way as
    /// CoreParameterObject, but carries value changes only.
    /// </summary>
    class ControlMethodObject
    {
        #region Constructors

        public ControlMethodObject(string name, string pipeline, RalnoZa.Parameter parameter)
        {
            Name = GetNameOfModule(name);
            Path = parameter.Path;
            Pipeline = pipeline;
            Parameter = parameter;
            AllowDependencyUpdates = true;

            Parameter.ValueChanged += new RalnoZa.Parameter.ParameterEventHandler(Parameter_ValueChanged);
            Dependencies = new List<ControlMethodObject>();
        }

        #endregion

        #region Properties

        private string Name { get; set; }
        public string Path { get; private set; }
        public string Pipeline { get; private set; }
        private RalnoZa.Parameter Parameter { get; set; }
        private bool AllowDependencyUpdates { get; set; }
        public List<ControlMethodObject> Dependencies { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Forwards only enum value changes, writing the enum's float value to the same relative
        /// path in each peer.
        /// </summary>
        private void Parameter_ValueChanged(object sender, RalnoZa.Parameter parameter)
        {
            if (parameter?.IsEnum == true)
            {
                if (AllowDependencyUpdates)
                {
                    foreach (ControlMethodObject dependency in Dependencies)
                    {
                        string name = GetRelativePathToUpdatedParameter(parameter.Path, dependency.Name);
                        dependency.UpdateValue(name, parameter.FloatValue);
                    }
                }
            }
        }

        #endregion

        #region Methods

        private string GetRelativePathToUpdatedParameter(string path, string name)
        {
            // Same translation as in CoreParameterObject: drops this wrapper's Path prefix, then
            // swaps this module's name for the peer's.
            return path.Replace(Path + ".", "").Replace(Name, name);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Unhooks the value handler and empties the peer list; unlike CoreParameterObject.Clear,
        /// Parameter and the list object are kept.
        /// </summary>
        public void Clear()
        {
            Parameter.ValueChanged -= Parameter_ValueChanged;
            Dependencies.Clear();
        }

        /// <summary>
        /// Mutes this wrapper's handler and guard while writing, so the incoming value is not
        /// forwarded back to the sender.
        /// </summary>
        public void UpdateValue(string relativePath, float value)
        {
            AllowDependencyUpdates = false;
            Parameter.ValueChanged -= new RalnoZa.Parameter.ParameterEventHandler(Parameter_ValueChanged);
            RalnoZa.Parameter parameter = GetParameterFromRelativePath(relativePath);
            if (parameter != null)
            {
                parameter.Value = value;
            }
            Parameter.ValueChanged += new RalnoZa.Parameter.ParameterEventHandler(Parameter_ValueChanged);
            AllowDependencyUpdates = true;
        }

        //Eg: "rgn_dataMap.trigger_data_fwge_enable_1.fwge_dynamic_fwg_lut_green[2].fwge_direction_green_left"
        private RalnoZa.Parameter GetParameterFromRelativePath(string path)
        {
            // Same path walk as in CoreParameterObject: brackets become their own segments, and a
            // missing step yields null.
            RalnoZa.Parameter parameter = Parameter;
            path = path.Replace("[", ".[");
            string[] args = path.Split(new char[] { '.' });
            if (args != null)
            {
                foreach (string arg in args)
                {
                    parameter = parameter?.Find(arg);
                }
            }
            return parameter;
        }

        private string GetNameOfModule(string name)
        {
            string moduleName = null;
            if (name != null)
            {
                moduleName = name.Split(new char[] { '_' })[0];
            }
            return moduleName;
        }

        #endregion
    }
}
