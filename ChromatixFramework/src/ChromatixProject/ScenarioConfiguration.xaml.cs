/*
 * Runs a WPF dialog that edits the scenario tree of the project held by ChromatixMain. It shows
 * the project's scenarios as a tree and builds new children of the selected scenario from a chain
 * of combo boxes: mode, then sub-mode or value, then pipeline and link. Selecting a tree item
 * calls RefreshMenu, which fills the mode box and ends in RefreshComboBoxModeType.
 * RefreshComboBoxSubModeType fills the pipeline box and calls SetupLink, so each box depends on
 * the one before it. AddScenario reads the shared m_SensorData and m_CurrentPipeline, creates
 * scenarios through the project, and passes each one to the AutoPresetLoader. Adding every
 * sub-mode at once runs on a worker thread, which reads the combo box through the dispatcher; the
 * dialog also imports XML parameter files and edits sensor data.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RALNOZA.WPF.Controls;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Interaction logic for ScenarioConfiguration.xaml
    /// </summary>
    public partial class ScenarioConfiguration : QWindow, IWorkerCallback
    {
        /// <summary>
        /// Carries the arguments of the add-all-sub-modes job from buttonAdd_Click to
        /// Worker_WorkFunction, which receives them as an untyped object and casts them back.
        /// </summary>
        private class AddAllModesData
        {
            public AddAllModesData(ProjectScenario parent, ProjectScenario linkParent, ParameterConfig.EntryType mode)
            {
                Parent = parent;
                LinkParent = linkParent;
                Mode = mode;
            }
            /// <summary>
            /// Scenario under which every sub-mode scenario of the job is created.
            /// </summary>
            public ProjectScenario Parent { get; set; }
            /// <summary>
            /// Scenario whose selector path the new scenarios link to, or null to create ordinary
            /// nodes instead of links.
            /// </summary>
            public ProjectScenario LinkParent { get; set; }
            /// <summary>
            /// Mode whose name prefixes each new scenario name, as in
            /// "&lt;mode&gt;.&lt;sub-mode&gt;".
            /// </summary>
            public ParameterConfig.EntryType Mode { get; set; }
        };


        /// <summary>
        /// Job code passed to ModuleManager.WorkerStart and checked in Worker_WorkFunction; any
        /// other code makes the worker return Abort.
        /// </summary>
        private const int ADD_ALL_SUBMODES = 0;
        /// <summary>
        /// Text and tag of the extra sub-mode entry. Comparing the selected sub-mode name with it
        /// chooses the add-all path, and the worker skips it while iterating the list.
        /// </summary>
        private const string ALL_SUBMODES = "Add all sub-modes";

        /// <summary>
        /// Sensor data given to every scenario this dialog creates. It may stay null until the
        /// driver-info box or dialog fills it; AddScenario then falls back to the parent's data.
        /// </summary>
        private SensorData m_SensorData = null;
        /// <summary>
        /// Paths from the last import file dialog; buttonImport_Click reads these rather than
        /// parsing the import text box.
        /// </summary>
        private String[] m_ImportXMLFiles = null;
        /// <summary>
        /// Tree scenario last seen by RefreshMenu; the import handler loads XML files into its
        /// parameter sets.
        /// </summary>
        private ProjectScenario m_CurrentProjectScenario;
        /// <summary>
        /// Pipeline name stored on scenarios created by AddScenario. The pipeline box sets it to
        /// "Video" for IFE+IPE and to "Snapshot" otherwise, and RefreshMenu replaces it with the
        /// selected scenario's pipeline.
        /// </summary>
        private string m_CurrentPipeline = "Invalid";

        /// <summary>
        /// Project instance
        /// </summary>
        private Project m_project = null;

        /// <summary>
        /// Receives each newly created scenario as its CurrentProjectScenario; its ISP name and
        /// presets folder are copied from the project when the grid loads.
        /// </summary>
        private AutoPresetLoader m_AutoPresetLoader = null;      

        /// <summary>
        /// Set to the project's root scenario when the scenario being removed is the project's
        /// current scenario; null otherwise.
        /// </summary>
        public ProjectScenario ScenarioChanged=null;

        /// <summary>
        /// sensorData may be null; whatever is passed becomes the default sensor data for scenarios
        /// added here.
        /// </summary>
        public ScenarioConfiguration(SensorData sensorData)
        {
            InitializeComponent();
            m_SensorData = sensorData;
            m_AutoPresetLoader = new AutoPresetLoader();
        }

        /// <summary>
        /// Handle the Window Load event
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            ChromatixMain chromatixMain = ChromatixMain.Instance;
            // Without a project nothing is filled in, and the dialog only shows the error.
            if (chromatixMain.Project != null)
            {
                m_project = chromatixMain.Project;
                // The tree is built before RefreshMenu, because RefreshMenu reads the selected
                // tree item, and CreateTreeViewItem selects the project's current scenario.
                RefreshTreeViewItem();
                // "Snapshot" is only a starting value; RefreshMenu replaces it with the selected
                // scenario's pipeline when the two differ.
                m_CurrentPipeline = "Snapshot";
                RefreshMenu();
                m_AutoPresetLoader.ISPName = m_project.ISPName;
                m_AutoPresetLoader.PresetsRootFolderPath = m_project.PresetsDirectory;
            }
            else
            {
                Message.Show("Project does not exist.", "Error", MessageButtonTypes.Ok, MessageType.Error);
            }
        }

        /// <summary>
        /// Walks from the scenario up through its parents and returns the name of the first
        /// scenario whose mode is named "usecase" in any letter case. It returns "None" when no
        /// ancestor has that mode, including for a null scenario.
        /// </summary>
        private string GetUsecaseName(ProjectScenario scenario)
        {
            string result = "None";
            while (scenario != null)
            {
                if (scenario.Mode.Name.ToLower() == "usecase")
                {
                    result = scenario.Name;
                    break;
                }
                scenario = scenario.Parent;
            }
            return result;
        }

        /// <summary>
        /// Refills the sub-mode controls for the mode chosen under the selected tree scenario.
        /// Sensor modes offer the available numeric values. Other modes offer the available
        /// sub-mode types, and each Blend/PostFilter pair is folded into one entry. When nothing is
        /// available, a free-text value box replaces the combo box. With no tree selection, only
        /// the link box is reset.
        /// </summary>
        private void RefreshComboBoxModeType()
        {
            TreeViewItem treeViewItem = treeViewScenario.SelectedItem as TreeViewItem;
            if (treeViewItem != null)
            {
                ProjectScenario projectScenario = treeViewItem.Tag as ProjectScenario;
                ComboBoxItem modeItem = comboBoxMode.SelectedItem as ComboBoxItem;
                ParameterConfig.EntryType mode = modeItem != null ? modeItem.Tag as ParameterConfig.EntryType : null;
                if (mode != null)
                {
                    textBoxSubmodeValue.Visibility = Visibility.Hidden;
                    comboBoxSubMode.Visibility = Visibility.Visible;
                    comboBoxSubMode.Items.Clear();
                    labelSubMode.Content = "Sub Mode:";
                    // Sensor values are listed as plain strings. When none are available, the user
                    // types a value in textBoxSubmodeValue instead, under the label "Value:".
                    if (mode.Is("Sensor"))
                    {
                        List<uint> availableSubModeSensors;
                        projectScenario.GetAvailableModeSelectorSensor(out availableSubModeSensors);
                        if (availableSubModeSensors.Count > 0)
                        {
                            foreach (uint value in availableSubModeSensors)
                            {
                                comboBoxSubMode.Items.Add(value.ToString());
                            }
                            comboBoxSubMode.SelectedIndex = 0;
                        }
                        else
                        {
                            textBoxSubmodeValue.Visibility = Visibility.Visible;
                            comboBoxSubMode.Visibility = Visibility.Hidden;
                            labelSubMode.Content = "Value:";
                        }
                    }
                    else
                    {
                        List<ParameterConfig.EntryType> availableSubModeTypes;
                        projectScenario.GetAvailableModeSubModes(m_project.ParameterConfig, mode, out availableSubModeTypes);
                        if (availableSubModeTypes.Count > 0)
                        {
                            foreach (ParameterConfig.EntryType entryType in availableSubModeTypes)
                            {
                                // MFNR sub-modes are not offered for the preview and video usecases.
                                string usecaseName = GetUsecaseName(projectScenario);
                                string subModeName = entryType.Name;

                                if (!(Utilities.StringContains(subModeName, "MFNR") && (usecaseName.ToLower() == "preview" || usecaseName.ToLower() == "video")))
                                {
                                    string description = "Add " + subModeName + " sub-mode";
                                    // Blend and PostFilter types share one entry: "MFNRBlend" is
                                    // shown as "MFNR", and the tooltip says that both "MFNRBlend"
                                    // and "MFNRPostFilter" are added.
                                    if (subModeName.EndsWith("Blend"))
                                    {
                                        subModeName = subModeName.Replace("Blend", "");
                                        description = "Add " + subModeName + "Blend and " + subModeName + "PostFilter sub-modes";
                                    }
                                    if (subModeName.EndsWith("PostFilter"))
                                    {
                                        subModeName = subModeName.Replace("PostFilter", "");
                                        description = "Add " + subModeName + "Blend and " + subModeName + "PostFilter sub-modes";
                                    }
                                    // The duplicate check compares display text. When both halves
                                    // of a pair arrive, only the first one is added, and its entry
                                    // type stays as the tag; AddScenario later creates both halves
                                    // from either name.
                                    bool existsInList = false;
                                    foreach (var item in comboBoxSubMode.Items)
                                    {
                                        if (((ComboBoxItem)item).Content.ToString() == Utilities.NameToString(subModeName))
                                        {
                                            existsInList = true;
                                            break;
                                        }
                                    }
                                    if (!existsInList)
                                    {
                                        ComboBoxItem modeSubItem = new ComboBoxItem();
                                        modeSubItem.Content = Utilities.NameToString(subModeName);
                                        modeSubItem.Tag = entryType;
                                        modeSubItem.ToolTip = description;
                                        comboBoxSubMode.Items.Add(modeSubItem);
                                    }
                                }
                            }

                            // The add-all entry is offered only when more than two entries were
                            // listed. With one or two entries the user adds them one at a time.
                            if (comboBoxSubMode.Items.Count > 2)
                            {
                                ComboBoxItem modeSubItem = new ComboBoxItem();
                                modeSubItem.Content = ALL_SUBMODES;
                                modeSubItem.ToolTip = "Add all available sub modes";
                                modeSubItem.Tag = ALL_SUBMODES;
                                comboBoxSubMode.Items.Add(modeSubItem);
                            }

                            // The first listed sub-mode becomes the default choice.
                            comboBoxSubMode.SelectedIndex = 0;
                        }
                        else
                        {
                            // No sub-mode is left to add, yet the mode defines sub-modes, so they
                            // all already exist under this scenario. The mode box then shows that
                            // message and the add controls are disabled.
                            if (m_project.ParameterConfig.GetSubModes(mode) != null)
                            {
                                ComboBoxItem modeSubItem = new ComboBoxItem();
                                modeSubItem.Content = "All available sub-modes added";
                                modeSubItem.Tag = null;
                                comboBoxMode.Items.Clear();
                                comboBoxMode.Items.Add(modeSubItem);
                                comboBoxMode.SelectedIndex = 0;
                                textBoxSubmodeValue.IsEnabled = false;
                                comboBoxPipeline.IsEnabled = false;
                                textBoxDriverInfo.IsEnabled = false;
                                buttonAdd.IsEnabled = false;
                                buttonSelectDriverInfo.IsEnabled = false;
                                buttonDriverInfo.IsEnabled = false;
                            }
                            // In both cases the free-text value box is shown in place of the
                            // sub-mode list.
                            textBoxSubmodeValue.Visibility = Visibility.Visible;
                            comboBoxSubMode.Visibility = Visibility.Hidden;
                            labelSubMode.Content = "Value:";
                        }
                    }
                }
            }
            else
            {
                // Without a tree selection, no link targets can be found, so only "Do not link" is
                // offered.
                SetupLink(null, null);
            }
        }


        /// <summary>
        /// Rebuilds the pipeline choices and the link targets for the chosen sub-mode. The pipeline
        /// depends on the ISP name and on whether the mode is Sensor, the sub-mode names MFNR or
        /// MFSR, or the sub-mode or the parent's full name mentions Video or Preview. When the
        /// selected scenario is a link, or the sub-mode box is empty, the link box is reset and the
        /// pipeline box is disabled.
        /// </summary>
        private void RefreshComboBoxSubModeType()
        {
            TreeViewItem treeViewItem = treeViewScenario.SelectedItem as TreeViewItem;
            ProjectScenario parentScenario = treeViewItem != null ? treeViewItem.Tag as ProjectScenario : null;
            if ((parentScenario == null) || (!parentScenario.ParameterScenario.IsLink))
            {
                if (comboBoxSubMode.Items.Count > 0)
                {
                    String modeName = GetSelectedModeName();
                    String subModeName = GetSelectedSubModeName();
                    // When the sub-mode list is hidden, the typed value stands in for the sub-mode
                    // name when the pipeline is chosen.
                    if (comboBoxSubMode.Visibility != System.Windows.Visibility.Visible)
                    {
                        subModeName = textBoxSubmodeValue.Text;
                    }
                    comboBoxPipeline.IsEnabled = true;
                    comboBoxPipeline.Items.Clear();
                    // For "Spectra540", every branch offers only "TEF+OPE".
                    if (m_project != null && m_project.ISPName == "Spectra540")
                    {
                        if (String.Compare(modeName, "Sensor", true) == 0)
                        {
                            comboBoxPipeline.Items.Add("TEF+OPE");
                        }
                        else if (Utilities.StringContains(subModeName, "MFNR") || Utilities.StringContains(subModeName, "MFSR"))
                        {
                            comboBoxPipeline.Items.Add("TEF+OPE");
                        }
                        else if ((String.Compare(subModeName, "Video", true) == 0) || (String.Compare(subModeName, "Preview", true) == 0) || (parentScenario != null && (Utilities.StringContains(parentScenario.FullName, "Video") || Utilities.StringContains(parentScenario.FullName, "Preview"))))
                        {
                            comboBoxPipeline.Items.Add("TEF+OPE");
                        }
                        else
                        {
                            comboBoxPipeline.Items.Add("TEF+OPE");
                        }
                    }
                    else
                    {
                        // Other ISPs: Sensor gives IFE+BPS+IPE, and MFNR/MFSR gives BPS+IPE. Video
                        // or preview puts IFE+IPE first, and everything else puts BPS+IPE first.
                        // Order matters because index 0 is selected below.
                        if (String.Compare(modeName, "Sensor", true) == 0)
                        {
                            comboBoxPipeline.Items.Add("IFE+BPS+IPE");
                        }
                        else if (Utilities.StringContains(subModeName, "MFNR") || Utilities.StringContains(subModeName, "MFSR"))
                        {
                            comboBoxPipeline.Items.Add("BPS+IPE");
                        }
                        else if ((String.Compare(subModeName, "Video", true) == 0) || (String.Compare(subModeName, "Preview", true) == 0) || (parentScenario != null && (Utilities.StringContains(parentScenario.FullName, "Video") || Utilities.StringContains(parentScenario.FullName, "Preview"))))
                        {
                            comboBoxPipeline.Items.Add("IFE+IPE");
                            comboBoxPipeline.Items.Add("BPS+IPE");
                        }
                        else
                        {
                            comboBoxPipeline.Items.Add("BPS+IPE");
                            comboBoxPipeline.Items.Add("IFE+IPE");
                        }
                    }
                    comboBoxPipeline.SelectedIndex = 0;
                    ProjectScenario scenario = (treeViewScenario.SelectedItem as TreeViewItem).Tag as ProjectScenario;
                    // The add-all entry has no single selector, so whole scenarios of the same
                    // mode are offered as links. Otherwise a selector built from the chosen
                    // sub-mode name finds matching scenarios.
                    if (GetSelectedSubModeName() == ALL_SUBMODES)
                    {
                        SetupLink(scenario, null);
                    }
                    else
                    {
                        ParameterSelector selector = new ParameterSelector(m_project.ParameterConfig, GetSelectedSubModeName());
                        SetupLink(scenario, selector);
                    }
                    return;
                }
            }
            SetupLink(null, null);
            comboBoxPipeline.IsEnabled = false;
        }

        /// <summary>
        /// Fills comboBoxLink with "Do not link" (null tag), followed by targets found under the
        /// parent's root scenario. With no selector, it lists other scenarios with the parent's
        /// mode that have children, each tagged with itself. With a selector, it lists matching
        /// non-link scenarios, each tagged with its parent. The box is enabled only when at least
        /// one target was added.
        /// </summary>
        private void SetupLink(ProjectScenario parentScenario, ParameterSelector selector)
        {
            comboBoxLink.Items.Clear();
            ComboBoxItem item = new ComboBoxItem();
            item.Content = "Do not link";
            item.Tag = null;
            comboBoxLink.Items.Add(item);
            comboBoxLink.SelectedIndex = 0;

            // Nothing is added under a link scenario or without a parent, so only "Do not link"
            // remains and the box is disabled.
            if ((parentScenario != null) && (!parentScenario.ParameterScenario.IsLink))
            {
                ProjectScenario rootScenario = parentScenario.RootScenario;
                if (rootScenario != null)
                {
                    if (selector == null)
                    {
                        foreach (ProjectScenario scenario in rootScenario.GetScenarios(parentScenario.Mode))
                        {
                            if (scenario != parentScenario && scenario.Count > 0)
                            {
                                item = new ComboBoxItem();
                                item.Content = scenario.FullName + "|All sub modes";
                                item.Tag = scenario;
                                comboBoxLink.Items.Add(item);
                            }
                        }
                    }
                    else
                    {
                        foreach (ProjectScenario scenario in rootScenario.GetScenarios(selector))
                        {
                            // Matches that already sit under parentScenario are left out, so the
                            // new scenario cannot be linked to its own siblings.
                            if (!scenario.ParameterScenario.IsLink && scenario.Parent != parentScenario)
                            {
                                item = new ComboBoxItem();
                                item.Content = scenario.FullName;
                                // The tag is the match's parent, not the match itself. AddScenario
                                // takes that parent's selector path as the link target.
                                item.Tag = scenario.Parent;
                                comboBoxLink.Items.Add(item);
                            }
                        }
                    }
                }
            }
            comboBoxLink.IsEnabled = comboBoxLink.Items.Count > 1;
        }


        /// <summary>
        /// Handle the comboBoxModeSelector change event
        /// </summary>
        private void comboBoxModeSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshComboBoxModeType();
        }

        /// <summary>
        /// Handle the comboBoxSubModeSelector change event
        /// </summary>
        private void comboBoxSubModeSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshComboBoxSubModeType();
        }

        /// <summary>
        /// handle the comboBoxLink selection change event
        /// </summary>
        private void comboBoxLink_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The pipeline and driver-info inputs stay enabled only while "Do not link" (null tag)
            // or nothing is chosen. When the selected tree scenario is a link, nothing is changed.
            TreeViewItem treeViewItem = treeViewScenario.SelectedItem as TreeViewItem;
            ProjectScenario parentScenario = treeViewItem != null ? treeViewItem.Tag as ProjectScenario : null;
            if ((parentScenario == null) || (!parentScenario.ParameterScenario.IsLink))
            {
                ComboBoxItem item = comboBoxLink.SelectedItem as ComboBoxItem;
                comboBoxPipeline.IsEnabled = (item == null || item.Tag == null);
                textBoxDriverInfo.IsEnabled = (item == null || item.Tag == null);
            }
        }

        /// <summary>
        /// handle the Pipeline combobox selection change event
        /// </summary>
        private void comboBoxPipeline_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Items here are the strings added in RefreshComboBoxSubModeType. "IFE+IPE" maps to
            // "Video", and every other choice, including no selection, maps to "Snapshot".
            if (comboBoxPipeline.SelectedItem?.ToString() == "IFE+IPE")
            {
                m_CurrentPipeline = "Video";
            }
            else
            {
                m_CurrentPipeline = "Snapshot";
            }
        }

        /// <summary>
        /// Records each scenario item's FullName with its expanded flag, depth first, so the flags
        /// survive the rebuild in RefreshTreeViewItem. An item without a scenario tag is skipped
        /// together with its children.
        /// </summary>
        private NameValuePairCollection<bool> BuildExpandedList(ItemCollection items)
        {
            NameValuePairCollection<bool> result = new NameValuePairCollection<bool>(null);
            foreach (TreeViewItem item in items)
            {
                ProjectScenario scenario = item.Tag as ProjectScenario;
                if (scenario != null)
                {
                    result.Add(scenario.FullName, item.IsExpanded);
                    foreach (NameValuePair<bool> pair in BuildExpandedList(item.Items))
                    {
                        result.Add(pair);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the saved flags by FullName, recursing into children. Items with no saved entry,
        /// such as a newly added scenario, are expanded. Returns the same collection it was given.
        /// </summary>
        private NameValuePairCollection<bool> RestoreExpanded(ItemCollection items, NameValuePairCollection<bool> expanded)
        {
            foreach (TreeViewItem item in items)
            {
                ProjectScenario scenario = item.Tag as ProjectScenario;
                if (scenario != null)
                {
                    item.IsExpanded = expanded.Contains(scenario.FullName) ? expanded[scenario.FullName] : true;
                    RestoreExpanded(item.Items, expanded);
                }
            }
            return expanded;
        }

        /// <summary>
        /// Rebuilds the whole tree on the UI thread, keeping expanded states and the previous
        /// selection. Both must be read before Items.Clear, which discards the old items. Because
        /// Dispatcher.Invoke is used, the worker thread can also call this.
        /// </summary>
        private void RefreshTreeViewItem()
        {
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                ProjectScenario scenario = null;
                TreeViewItem treeViewItem = treeViewScenario.SelectedItem as TreeViewItem;
                if (treeViewItem != null)
                {
                    scenario = treeViewItem.Tag as ProjectScenario;
                }

                NameValuePairCollection<bool> expanded = BuildExpandedList(treeViewScenario.Items);

                treeViewScenario.Items.Clear();
                // CreateTreeViewItem selects the project's current scenario. SetSelection then
                // moves the selection back to the previously selected scenario when it is still in
                // the tree.
                CreateTreeViewItem(m_project.RootProjectScenario, null);

                RestoreExpanded(treeViewScenario.Items, expanded);
                SetSelection(scenario);
            }));
        }

        /// <summary>
        /// Depth-first search that compares tags by reference; returns the first item tagged with
        /// the scenario, or null.
        /// </summary>
        private TreeViewItem FindItem(TreeViewItem item, ProjectScenario scenario)
        {
            TreeViewItem result = null;
            if ((item.Tag as ProjectScenario) == scenario)
            {
                result = item;
            }
            else
            {
                foreach (TreeViewItem child in item.Items)
                {
                    result = FindItem(child, scenario);
                    if (result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Searches the tree under each top-level item in turn and stops at the first match.
        /// </summary>
        private TreeViewItem FindItem(ProjectScenario scenario)
        {
            TreeViewItem result = null;
            foreach (TreeViewItem item in treeViewScenario.Items)
            {
                result = FindItem(item, scenario);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Expands the item and each ancestor TreeViewItem so that the selected item is visible.
        /// Recursion stops at the TreeView, because it is not a TreeViewItem.
        /// </summary>
        private void ExpandItem(TreeViewItem item)
        {
            item.IsExpanded = true;
            if ((item.Parent != null) && (item.Parent is TreeViewItem))
            {
                ExpandItem(item.Parent as TreeViewItem);
            }
        }

        /// <summary>
        /// Does nothing when the scenario has no item in the tree.
        /// </summary>
        private void SetSelection(ProjectScenario scenario)
        {
            TreeViewItem item = FindItem(scenario);
            if (item != null)
            {
                item.IsSelected = true;
                ExpandItem(item);
            }
        }

        /// <summary>
        /// Adds an item for the scenario, then recursively for each of its children. A link
        /// scenario shows its simple node path, or a missing-link error when its linked node is
        /// null. The project's current scenario, matched by FullName, is shown bold and selected.
        /// </summary>
        private void CreateTreeViewItem(ProjectScenario scenario, TreeViewItem parentItem)
        {
            // Read again on every recursive call, so each item is compared with the project's
            // current scenario at the moment it is built.
            string currentFullName = ChromatixMain.Instance.Project.CurrentProjectScenario.FullName;

            TreeViewItem treeViewItem = new TreeViewItem() { Header = scenario.Name, Tag = scenario };
            if (scenario.ParameterScenario.IsLink)
            {
                if (scenario.ParameterScenario.LinkedNode == null)
                {
                    treeViewItem.Header = scenario.Name + " [Missing Link Error: " + scenario.ParameterScenario.SimpleNodePath + "]";
                }
                else
                {
                    treeViewItem.Header = scenario.Name + " [" + scenario.ParameterScenario.SimpleNodePath + "]";
                }
            }
            treeViewItem.IsExpanded = true;
            if (scenario.FullName == currentFullName)
            {
                treeViewItem.FontWeight = System.Windows.FontWeights.Bold;
                treeViewItem.IsSelected = true;
            }
            else
            {
                treeViewItem.FontWeight = System.Windows.FontWeights.Normal;
            }

            if (parentItem == null)
            {
                treeViewScenario.Items.Add(treeViewItem);
            }
            else
            {
                parentItem.Items.Add(treeViewItem);
            }
            // Children of link scenarios are not shown; the header shows the link path instead.
            if ((!scenario.ParameterScenario.IsLink) && (scenario.Children != null) && (scenario.Children.Length > 0))
            {
                foreach (ProjectScenario child in scenario.Children)
                {
                    CreateTreeViewItem(child, treeViewItem);
                }
            }
        }

        /// <summary>
        /// Handle the Close button click event 
        /// </summary>
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Returns the scenario-name text for a sub-mode combo entry, read on the UI thread. A
        /// SubModeEntryType named "None" becomes "&lt;its mode&gt;.None". Other tags use ToString,
        /// so the add-all entry yields ALL_SUBMODES. Plain strings such as sensor values are
        /// returned unchanged.
        /// </summary>
        private String GetSubModeName(object item)
        {
            String result = null;
            // Dispatcher.Invoke runs synchronously, so result is set before the method returns,
            // whether it is called from the UI thread or from the worker.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                ComboBoxItem comboBoxItem = item as ComboBoxItem;
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Tag is ParameterConfig.SubModeEntryType)
                    {
                        ParameterConfig.SubModeEntryType subModeEntryType = comboBoxItem.Tag as ParameterConfig.SubModeEntryType;
                        string name = subModeEntryType.Name;
                        if (name == "None")
                        {
                            // Write full name to support moduleName.none
                            name = subModeEntryType.Mode.Name + "." + name;
                        }
                        result = name;
                    }
                    else
                    {
                        result = comboBoxItem.Tag.ToString();
                    }
                }
                else
                {
                    result = item.ToString();
                }
            }));
            return result;
        }

        /// <summary>
        /// Same pattern for mode entries: an EntryType tag gives its Name, and any other tag or
        /// plain item gives its ToString.
        /// </summary>
        private String GetModeName(object item)
        {
            String result = null;
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                ComboBoxItem comboBoxItem = item as ComboBoxItem;
                if (comboBoxItem != null)
                {
                    if (comboBoxItem.Tag is ParameterConfig.EntryType)
                    {
                        ParameterConfig.EntryType entryType = comboBoxItem.Tag as ParameterConfig.EntryType;
                        result = entryType.Name;
                    }
                    else
                    {
                        result = comboBoxItem.Tag.ToString();
                    }
                }
                else
                {
                    result = item.ToString();
                }
            }));
            return result;
        }

        private String GetSelectedModeName()
        {
            return GetModeName(comboBoxMode.SelectedItem);
        }

        private String GetSelectedSubModeName()
        {
            return GetSubModeName(comboBoxSubMode.SelectedItem);
        }

        /// <summary>
        /// Finds a child by name, ignoring case, either as the bare name or as
        /// "&lt;mode&gt;.&lt;name&gt;". Example: a child named "X" whose mode is "M" matches both
        /// "x" and "m.x". Returns the first match or null.
        /// </summary>
        private ProjectScenario GetScenario(ProjectScenario parent, String name)
        {
            ProjectScenario result = null;
            foreach (ProjectScenario child in parent.Children)
            {
                if (child.Name.ToLower() == name.ToLower() ||
                    child.Mode.Name.ToLower() + "." + child.Name.ToLower() == name.ToLower())
                {
                    result = child;
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// Creates one child scenario of parent; a name containing MFNR or MFSR creates a Blend and
        /// PostFilter pair instead. When linkParent is given, each scenario links to its selector
        /// path; otherwise it is an ordinary node. Each scenario takes the dialog's sensor data and
        /// pipeline and is passed to the preset loader. The tree and menus are then refreshed.
        /// </summary>
        private void AddScenario(string name, ProjectScenario parent, ProjectScenario linkParent)
        {
            // A name that already exists under parent shows an error, and nothing is created.
            if (GetScenario(parent, name) != null)
            {
                Message.Show(name + " scenario already exsit, please enter a different selector data.", "Error", MessageButtonTypes.Ok, MessageType.Error);
                return;
            }

            SensorData sensorData = m_SensorData;
            // Sensor data falls back to the parent's, then to the first child's. With neither, a
            // NullReferenceException is thrown; in the worker, the catch turns it into Abort.
            if (sensorData == null)
            {
                if (parent.SensorData != null)
                {
                    sensorData = parent.SensorData;
                }
                else if ((parent.Children.Length > 0) && (parent.Children[0].SensorData != null))
                {
                    sensorData = parent.Children[0].SensorData;
                }
                else
                {
                    throw new NullReferenceException();
                }
            }

            // Always create a final scenario, even if no changes to base scenario.

            string mfnrViewName = "MFNR";
            string mfsrViewName = "MFSR";
            ChromatixMain instance = ChromatixMain.Instance;
            // The check is case-sensitive, so only the upper-case markers "MFNR" and "MFSR" choose
            // the paired path.
            if (name.Contains(mfnrViewName) || name.Contains(mfsrViewName))
            {
                // Both suffixes are stripped, so either half yields the same pair. Example:
                // "M.MFNRPostFilter" gives "M.MFNRBlend" and "M.MFNRPostFilter".
                string nameWithoutPostfix = name.Replace("Blend", "").Replace("PostFilter", "");
                string blendName = nameWithoutPostfix + "Blend";
                string postFilterName = nameWithoutPostfix + "PostFilter";
                ParameterSelector selector = new ParameterSelector(m_project.ParameterConfig, blendName);
                ParameterScenario parameterScenario;
                // Unlike the single case, each half is created only if it is missing. An existing
                // half is kept, and only the other half is added.
                ProjectScenario blendScenario = GetScenario(parent, blendName);
                if (linkParent != null)
                {
                    parameterScenario = new ParameterScenarioLink(m_project.ParameterConfig, parent.ParameterScenario, uint.MaxValue,
                                                                  selector, linkParent.ParameterScenario.SelectorPath);
                }
                else
                {
                    parameterScenario = new ParameterScenarioNode(m_project.ParameterConfig, parent.ParameterScenario, uint.MaxValue, selector, false);
                }
                if (blendScenario == null)
                {
                    blendScenario = m_project.CreateProjectScenario(blendName, parent, parameterScenario, sensorData, m_CurrentPipeline, null, true);
                }
                // The preset loader receives the blend scenario, then the post-filter scenario
                // replaces it.
                m_AutoPresetLoader.CurrentProjectScenario = blendScenario;

                selector = new ParameterSelector(m_project.ParameterConfig, postFilterName);
                if (linkParent != null)
                {
                    parameterScenario = new ParameterScenarioLink(m_project.ParameterConfig, parent.ParameterScenario, uint.MaxValue,
                                                                  selector, linkParent.ParameterScenario.SelectorPath);
                }
                else
                {
                    parameterScenario = new ParameterScenarioNode(m_project.ParameterConfig, parent.ParameterScenario, uint.MaxValue, selector, false);
                }
                // The post-filter half uses its own selector, built from postFilterName, and a
                // freshly built parameter scenario.
                ProjectScenario postFilterScenario = GetScenario(parent, postFilterName);
                if (postFilterScenario == null)
                {
                    postFilterScenario = m_project.CreateProjectScenario(postFilterName, parent, parameterScenario, sensorData, m_CurrentPipeline, null, true);
                }
                m_AutoPresetLoader.CurrentProjectScenario = postFilterScenario;
            }
            else
            {
                ParameterSelector selector = new ParameterSelector(m_project.ParameterConfig, name);
                ParameterScenario parameterScenario = null;
                if (linkParent != null)
                {
                    parameterScenario = new ParameterScenarioLink(m_project.ParameterConfig, parent.ParameterScenario, uint.MaxValue,
                                                                  selector, linkParent.ParameterScenario.SelectorPath);
                }
                else
                {
                    parameterScenario = new ParameterScenarioNode(m_project.ParameterConfig, parent.ParameterScenario, uint.MaxValue, selector, false);
                }
                // Always create a final scenario, even if no changes to base scenario.
                ProjectScenario scenario = m_project.CreateProjectScenario(name, parent, parameterScenario, sensorData, m_CurrentPipeline, null, true);
                // For "Spectra540", a new scenario whose FSPath mentions Preview or Video is set
                // to the "Video" pipeline after creation, whatever m_CurrentPipeline held.
                if(m_project!=null && m_project.ISPName == "Spectra540")
                {
                    if (Utilities.StringContains(scenario.FSPath, "Preview") || (Utilities.StringContains(scenario.FSPath, "Video")))
                    {
                        scenario.Pipeline = "Video";
                    }
                }
                m_AutoPresetLoader.CurrentProjectScenario = scenario;
            }

            // Both refreshes run through the dispatcher, so this also works when AddScenario runs
            // on the worker thread.
            RefreshTreeViewItem();
            RefreshMenu();
        }

        /// <summary>
        /// Handle the Add button click event 
        /// </summary>
        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;

            // Needs a selected tree item; RefreshMenu disables Add when there is none.
            ProjectScenario parent = (treeViewScenario.SelectedItem as TreeViewItem).Tag as ProjectScenario;
            ComboBoxItem modeItem = comboBoxMode.SelectedItem as ComboBoxItem;
            ParameterConfig.EntryType mode = modeItem != null ? modeItem.Tag as ParameterConfig.EntryType : null;
            if (mode != null)
            {
                string name = mode.Name;
                // The free-text value is used when the sub-mode list is hidden, as for sensor
                // modes without listed values.
                string subName = comboBoxSubMode.Visibility != Visibility.Visible ? textBoxSubmodeValue.Text : GetSelectedSubModeName();
                ProjectScenario linkParent = null;
                // A link target counts only when the link box is enabled. "Do not link" has a null
                // tag and leaves linkParent null.
                if (comboBoxLink.IsEnabled && comboBoxLink.SelectedItem != null)
                {
                    ComboBoxItem item = comboBoxLink.SelectedItem as ComboBoxItem;
                    if (item != null && item.Tag != null)
                    {
                        linkParent = item.Tag as ProjectScenario;
                    }
                }
                // Adding all sub-modes runs as a worker job after confirmation; the job data
                // carries the parent, the link target and the mode.
                if (subName == ALL_SUBMODES)
                {
                    if (Message.Show("Are you sure you want to add all " + name + " sub-modes?", "Verify add all sub-modes",
                                     MessageButtonTypes.YesNo, MessageType.Question) == MessageResultType.Yes)
                    {
                        ModuleManager moduleManager = ModuleManager.Instance;
                        AddAllModesData data = new AddAllModesData(parent, linkParent, mode);
                        moduleManager.WorkerStart(this, ADD_ALL_SUBMODES, data, true);
                    }
                }
                else
                {
                    // Names ending in "None" already carry their mode prefix from GetSubModeName,
                    // for example "M.None", so they are used as given. Every other name becomes
                    // "<mode>.<sub>", for example "Sensor.2" for a typed sensor value 2.
                    if (subName.EndsWith("None"))
                    {
                        name = subName;
                    }
                    else
                    {
                        name = name + "." + subName;
                    }
                    AddScenario(name, parent, linkParent);

                    // If the parent is an MFNR or MFSR blend mode, the matching post-filter mode gets the scenario as well.
                    if (parent.Parent != null)
                    {
                        string blendMode = "MFNRBlend";
                        if (parent.Name == blendMode || parent.Name == "MFSRBlend")
                        {
                            // Substring(0, 4) is "MFNR" or "MFSR", so "MFNRBlend" looks up the
                            // sibling "MFNRPostFilter". The copy links to linkParent, or to the
                            // blend parent itself when no link was chosen.
                            string postfilterMode = parent.Name.Substring(0, 4) + "PostFilter";
                            ProjectScenario postfilterScenario = parent.Parent.Find(postfilterMode);
                            if (postfilterScenario != null)
                            {
                                AddScenario(name, postfilterScenario, linkParent != null ? linkParent : parent);
                            }
                        }
                    }
                }
            }
            Cursor = null;
        }

        /// <summary>
        /// Handle the Remove button click event 
        /// </summary>
        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;

            ProjectScenario scenario = (treeViewScenario.SelectedItem as TreeViewItem).Tag as ProjectScenario;

            // Picks what to select after removal: the next sibling, otherwise the previous one,
            // otherwise the parent. Example: removing the last of three siblings, at position 2,
            // selects position 1.
            ProjectScenario alternateScenario = null;
            if (scenario.Parent != null)
            {
                int position = scenario.Parent.IndexOf(scenario.Name);
                if (position >= 0)
                {
                    if (position + 1 < scenario.Parent.Count)
                    {
                        alternateScenario = scenario.Parent[position + 1];
                    }
                    else if (position > 0)
                    {
                        alternateScenario = scenario.Parent[position - 1];
                    }
                    else
                    {
                        alternateScenario = scenario.Parent;
                    }
                }
            }

            // Records the root scenario in ScenarioChanged when the scenario being removed is the
            // project's current scenario.
            if (m_project.CurrentProjectScenario==scenario)
            {
                this.ScenarioChanged= m_project.RootProjectScenario;
            }
            m_project.RemoveProjectScenario(scenario, true);
            // The rebuild cannot reselect the removed scenario, so SetSelection then selects the
            // alternate chosen above.
            RefreshTreeViewItem();
            SetSelection(alternateScenario);
            RefreshMenu();

            Cursor = null;
        }

        /// <summary>
        /// Recomputes every editor control for the selected tree scenario on the UI thread. It
        /// shows the scenario's full name and fills the mode box with the child mode types allowed
        /// under its mode. It then enables or disables the add, import, driver-info and remove
        /// controls. It ends with RefreshComboBoxModeType, so the sub-mode, pipeline and link boxes
        /// follow the new mode.
        /// </summary>
        private void RefreshMenu()
        {

            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                TreeViewItem treeViewItem = treeViewScenario.SelectedItem as TreeViewItem;
                if (treeViewItem != null)
                {
                    // Everything is enabled first, and the cases below then disable what does not
                    // apply, so this order must be kept.
                    treeViewItem.BringIntoView();
                    buttonAdd.IsEnabled = true;
                    comboBoxSubMode.IsEnabled = true;
                    textBoxSubmodeValue.IsEnabled = true;
                    comboBoxPipeline.IsEnabled = true;
                    textBoxDriverInfo.IsEnabled = true;
                    buttonSelectDriverInfo.IsEnabled = true;
                    buttonDriverInfo.IsEnabled = true;
                    textBoxImport.IsEnabled = true;
                    buttonSelectImport.IsEnabled = true;
                    buttonImport.IsEnabled = true;
                    ProjectScenario scenario = treeViewItem.Tag as ProjectScenario;
                    SelectedScenario.Content = scenario.FullName;
                    ParameterConfig.EntryType modeParent = scenario.Mode;

                    //
                    // Initialize the Mode combobox
                    //
                    ParameterConfig.EntryType[] childModeTypes = m_project.ParameterConfig.GetChildModeTypes(modeParent);
                    // An invalid mode disables every add and import control and shows a warning
                    // entry in the mode box.
                    if (modeParent.IsInvalid)
                    {
                        ComboBoxItem modeItem = new ComboBoxItem();
                        modeItem.Content = "Invalid mode selected, project may me corrupted";
                        modeItem.Tag = null;
                        comboBoxMode.Items.Clear();
                        comboBoxMode.Items.Add(modeItem);
                        comboBoxMode.SelectedIndex = 0;
                        buttonAdd.IsEnabled = false;
                        comboBoxSubMode.IsEnabled = false;
                        textBoxSubmodeValue.IsEnabled = false;
                        comboBoxPipeline.IsEnabled = false;
                        textBoxDriverInfo.IsEnabled = false;
                        buttonSelectDriverInfo.IsEnabled = false;
                        buttonDriverInfo.IsEnabled = false;
                        textBoxImport.IsEnabled = false;
                        buttonSelectImport.IsEnabled = false;
                        buttonImport.IsEnabled = false;
                    }
                    else if (childModeTypes.Length > 0)
                    {
                        comboBoxMode.Items.Clear();
                        foreach (ParameterConfig.EntryType entryType in childModeTypes)
                        {
                            ComboBoxItem modeItem = new ComboBoxItem();
                            modeItem.Content = entryType.Name;
                            modeItem.Tag = entryType;
                            comboBoxMode.Items.Add(modeItem);
                        }
                        // The last child mode type is preselected.
                        comboBoxMode.SelectedIndex = childModeTypes.Length - 1;
                        buttonAdd.IsEnabled = true;
                    }
                    else
                    {
                        ComboBoxItem modeItem = new ComboBoxItem();
                        modeItem.Content = "Mode tree is complete";
                        modeItem.Tag = null;
                        comboBoxMode.Items.Clear();
                        comboBoxMode.Items.Add(modeItem);
                        comboBoxMode.SelectedIndex = 0;
                        buttonAdd.IsEnabled = false;
                        comboBoxSubMode.IsEnabled = false;
                        textBoxSubmodeValue.IsEnabled = false;
                        comboBoxPipeline.IsEnabled = false;
                        textBoxDriverInfo.IsEnabled = false;
                        buttonSelectDriverInfo.IsEnabled = false;
                        buttonDriverInfo.IsEnabled = false;
                    }
                    //
                    // Enable/disable the Remove button
                    //
                    if (m_project.ValidateRemoveProjectScenario(scenario))
                    {
                        buttonRemove.IsEnabled = true;
                    }
                    else
                    {
                        buttonRemove.IsEnabled = false;
                    }

                    // Link scenarios take no new children and no imports; the Remove button keeps
                    // the state decided above.
                    if (scenario.ParameterScenario.IsLink)
                    {
                        buttonAdd.IsEnabled = false;
                        comboBoxSubMode.IsEnabled = false;
                        comboBoxPipeline.IsEnabled = false;
                        textBoxDriverInfo.IsEnabled = false;
                        textBoxImport.IsEnabled = false;
                        buttonSelectImport.IsEnabled = false;
                        buttonImport.IsEnabled = false;
                        buttonSelectDriverInfo.IsEnabled = false;
                        buttonDriverInfo.IsEnabled = false;
                    }
                    // The import button is finally set only by whether the import box has text,
                    // after the cases above.
                    if (textBoxImport.Text != "")
                    {
                        buttonImport.IsEnabled = true;
                    }
                    else
                    {
                        buttonImport.IsEnabled = false;
                    }

                    m_CurrentProjectScenario = treeViewItem.Tag as ProjectScenario;
                    // The selected scenario's pipeline becomes the pipeline for new scenarios
                    // until the pipeline box changes it.
                    if (m_CurrentProjectScenario.Pipeline != m_CurrentPipeline)
                    {
                        m_CurrentPipeline = m_CurrentProjectScenario.Pipeline;
                    }
                }
                else
                {
                    // Without a selection, Add, Remove and Import are disabled and the name label
                    // is cleared.
                    buttonAdd.IsEnabled = false;
                    buttonRemove.IsEnabled = false;
                    buttonImport.IsEnabled = false;
                    SelectedScenario.Content = "";
                }
                RefreshComboBoxModeType();
            }));
        }

        /// <summary>
        /// Handle the selected item change event
        /// </summary>
        private void treeViewScenario_SelectedItemChanged(object sender, RoutedEventArgs e)
        {
            RefreshMenu();
        }

        /// <summary>
        /// Edits the selected scenario's own sensor data. On OK, it stores the data on the scenario
        /// and writes it to the sensor-data file the project gives for the scenario's FSPath.
        /// Cancel leaves both unchanged.
        /// </summary>
        private void buttonEditSensor_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = treeViewScenario.SelectedItem as TreeViewItem;
            if (item != null && item.Tag is ProjectScenario)
            {
                ProjectScenario scenario = item.Tag as ProjectScenario;
                SensorDataWindow sensorDataWindow = new SensorDataWindow(scenario.SensorData, false);
                sensorDataWindow.ShowDialog();
                if (sensorDataWindow.DialogResult.HasValue)
                {
                    if (sensorDataWindow.DialogResult.Value)
                    {
                        scenario.SensorData = sensorDataWindow.Data;
                        sensorDataWindow.Data.ToXMLFile(m_project.GetSensorDataFile(scenario.FSPath, true));
                    }
                }
            }
        }

        /// <summary>
        /// Each edit of the box reloads m_SensorData from the path in it, creating an empty
        /// SensorData first when none exists.
        /// </summary>
        private void textBoxDriverInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_SensorData == null)
            {
                m_SensorData = new SensorData(false, 0, 0, 0, false);
            }
            m_SensorData.FromFile(textBoxDriverInfo.Text, true);
        }

        /// <summary>
        /// A chosen file is loaded into m_SensorData, then its path is put in the driver-info box.
        /// </summary>
        private void buttonSelectDriverInfo_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog filedlg = new Microsoft.Win32.OpenFileDialog();
            filedlg.Title = "Select a Sensor Driver Information file";
            filedlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

            if (filedlg.ShowDialog() == true)
            {
                String fileName = filedlg.FileName;
                if (m_SensorData == null)
                {
                    m_SensorData = new SensorData(false, 0, 0, 0, false);
                }
                m_SensorData.FromFile(fileName, true);
                textBoxDriverInfo.Text=fileName;
            }

        }

        /// <summary>
        /// Edits the dialog-wide sensor data used for new scenarios; OK replaces m_SensorData with
        /// the edited data.
        /// </summary>
        private void buttonDriverInfo_Click(object sender, RoutedEventArgs e)
        {
            if (m_SensorData == null)
            {
                m_SensorData = new SensorData(false, 0, 0, 0, false);
            }
            SensorDataWindow sensorDataWindow = new SensorDataWindow(m_SensorData, false);
            sensorDataWindow.ShowDialog();
            if (sensorDataWindow.DialogResult.HasValue)
            {
                if (sensorDataWindow.DialogResult.Value)
                {
                    m_SensorData = sensorDataWindow.Data;
                }
            }
        }

        private void UpdatePipelineCombobox(ParameterConfig.EntryType usecase)
        {
        }

        /// <summary>
        /// Import is offered only when a tree item is selected and the box holds some text.
        /// </summary>
        private void textBoxImport_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (treeViewScenario.SelectedItem is TreeViewItem && textBoxImport.Text != "")
            {
                buttonImport.IsEnabled = true;
            }
            else
            {
                buttonImport.IsEnabled = false;
            }
        }

        /// <summary>
        /// Chosen paths are appended after any existing text, each followed by ";".
        /// m_ImportXMLFiles holds only the latest selection.
        /// </summary>
        private void buttonSelectImport_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog filedlg = new Microsoft.Win32.OpenFileDialog();
            filedlg.Title = "Select a XML file";
            filedlg.Filter = "XML Files (*.xml)|*.xml";
            filedlg.Multiselect = true;
            if (filedlg.ShowDialog() == true)
            {
                m_ImportXMLFiles = filedlg.FileNames;
                foreach (string fileName in m_ImportXMLFiles)
                {
                    textBoxImport.Text += fileName;
                    textBoxImport.Text += ";";
                }
            }
        }

        /// <summary>
        /// For each existing file, tries to load it into every parameter set of the current
        /// scenario. A file that loads into none of them is reported as a failure, and missing
        /// files are skipped. All errors appear in a non-modal window. The text box is then
        /// cleared, but m_ImportXMLFiles keeps its paths.
        /// </summary>
        private void buttonImport_Click(object sender, RoutedEventArgs e)
        {

            Cursor = Cursors.Wait;

            if (m_ImportXMLFiles != null)
            {
                ErrorList errors = new ErrorList();
                foreach (string fileName in m_ImportXMLFiles)
                {
                    if (File.Exists(fileName))
                    {
                        bool foundModule = false;
                        foreach (ParameterSet ps in m_CurrentProjectScenario.ParameterScenario)
                        {
                            if (m_CurrentProjectScenario.ParameterScenario.LoadXMLData(ps.Selector, fileName, errors, false))
                            {
                                foundModule = true;
                            }
                        }
                        if (!foundModule)
                        {
                            errors.Add(fileName, ErrorEntry.ErrorType.Failure, "Failed to load", "XML file does not match any existing modules.");
                        }
                    }
                }
                if (errors.Count > 0)
                {
                    ParameterErrorWindow errorWindow = new ParameterErrorWindow(errors);
                    errorWindow.Show();
                }
            }
            textBoxImport.Text = "";
            Cursor = null;
        }

        /// <summary>
        /// Collects the names of all sub-mode entries on the UI thread, in list order, including
        /// the add-all entry.
        /// </summary>
        private String[] GetAllComboboxSubModeNames()
        {
            List<String> names = new List<string>();
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                foreach (var item in comboBoxSubMode.Items)
                {
                    names.Add(GetSubModeName(item));
                }
            }));
            return names.ToArray();
        }

        #region Worker Callback
        /// <summary>
        /// Work function - runs on worker thread
        /// </summary>
        public WorkerResult Worker_WorkFunction(IWorkerService oWService, uint intParam, object objectParam)
        {
            // Adds a scenario for each listed sub-mode and reports progress. It stops early when
            // the service reports Cancel or Abort. Returns the service's result, or Abort on an
            // exception or an unknown job code.
            if (intParam == ADD_ALL_SUBMODES)
            {
                try
                {
                    AddAllModesData data = objectParam as AddAllModesData;
                    ParameterConfig.EntryType mode = data.Mode;
                    int count = 0;
                    // The "Add all sub-modes" entry is counted in Items but never added, so the
                    // total excludes it. With four sub-modes plus that entry, total is 4 and
                    // progress runs 0, 25, 50, 75. If the list held only that entry, total would
                    // be zero and the division would throw; the catch below turns that into Abort.
                    // The names are read on the UI thread through the dispatcher. This runs on the
                    // worker thread, and combo box items cannot be read from here directly.
                    String[] subModes = GetAllComboboxSubModeNames();
                    int total = subModes.Length - 1;
                    oWService.WorkerProgress((count * 100) / total, "Adding all sub-modes for " + mode.Name, "", false, true);
                    foreach (String subMode in subModes)
                    {
                        if (oWService.WorkerResult == WorkerResult.Cancel || oWService.WorkerResult == WorkerResult.Abort)
                        {
                            break;
                        }
                        if (subMode != ALL_SUBMODES)
                        {
                            String name = mode.Name;
                            if (subMode.EndsWith("None"))
                            {
                                name = subMode;
                            }
                            else
                            {
                                name = name + "." + subMode;
                            }
                            // With a link target, only sub-modes that the target contains, found
                            // by IndexOf on the sub-mode name, are added; with no link every
                            // sub-mode is added.
                            if (data.LinkParent == null || (data.LinkParent.IndexOf(subMode) >= 0))
                            {
                                // count++ reports the current count before incrementing it, so
                                // four additions report 0, 25, 50 and 75.
                                oWService.WorkerProgress((count++ * 100) / total, "Adding all sub-modes for " + mode.Name, "Adding " + subMode, false, true);
                                AddScenario(name, data.Parent, data.LinkParent);

                                // As in buttonAdd_Click, sub-modes added under an MFNRBlend or
                                // MFSRBlend parent are also added to the matching PostFilter
                                // sibling.
                                if (data.Parent.Parent != null)
                                {
                                    if (data.Parent.Name == "MFNRBlend" || data.Parent.Name == "MFSRBlend")
                                    {
                                        ProjectScenario postfilterScenario = data.Parent.Parent.Find(data.Parent.Name.Substring(0, 4) + "PostFilter");
                                        if (postfilterScenario != null)
                                        {
                                            AddScenario(name, postfilterScenario, data.LinkParent != null ? data.LinkParent : data.Parent);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return oWService.WorkerResult;
                }
                catch
                {
                    // This also catches the NullReferenceException thrown by AddScenario when no
                    // sensor data is found.
                    return WorkerResult.Abort;
                }
            }
            else
            {
                return WorkerResult.Abort;
            }
        }
        /// <summary>
        /// Work function click function - runs on worker thread
        /// </summary>
        public void Worker_ClickFunction(IWorkerService oWService, uint intParam, object objectParam, WorkerResult result)
        {
            // Do nothing
        }
        /// <summary>
        /// Work function done function - runs on invoking thread
        /// </summary>
        public void Worker_DoneFunction(IWorkerService oWService, uint intParam, object objectParam, WorkerResult result)
        {
            // Do nothing
        }
        #endregion
    }
}
