/*
 * Hosts the application's main WPF window. It docks a pipeline tree, an image dock and a status
 * pane, and routes menu, toolbar, drag-and-drop and keyboard actions to the ChromatixMain and
 * ModuleManager singletons. Creating, loading, updating and saving projects and restore points run
 * on new threads. Those threads lock the interface through the UILocked property and reach
 * controls through Dispatcher.Invoke. Scenario changes go through SetScenario, which closes the
 * docked views and rebuilds the pipeline tree from the pipeline manager. Recent-file lists are
 * kept in settings slots, and the Tools menu mirrors a watched folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using RALNOZA.WPF.Controls;
using ChromatixFramework;
using ChromatixFramework.ChromatixProject;
using ChromatixFramework.Simulation;
using RalnoZa;
using static RalnoZa.ParameterConfig;


namespace ChromatixHost
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : QWindow, IChromatixHost, IProgress
    {
        /// <summary>
        /// Number of settings slots, Recent_0 to Recent_9, kept for each recent-list category.
        /// AddToRecentMenu shifts entries toward the end, and whatever sat in the last slot is
        /// overwritten.
        /// </summary>
        const int MAX_RECENT = 10;
        /// <summary>
        /// Character budget passed to PathToName when a recent path becomes a menu header. Longer
        /// paths are shortened with an ellipsis, while the item Tag keeps the full path for the
        /// click handler.
        /// </summary>
        const int RECENT_LENGTH = 60;

        /// <summary>
        /// Left docked pane. Its PipelineTree lists the modules of each pipeline group, and its
        /// RestorePoints panel is kept pointed at the current project, scenario, module list and
        /// selected module.
        /// </summary>
        PipelineView m_pipeline = null;
        ImageDock m_imageDock = null;
        StatusOutputControl m_status = null;

        /// <summary>
        /// Dock views collected once at startup from Window-type modules by AddTabViews. AddTabs
        /// turns them into docked views each time a project is created or loaded.
        /// </summary>
        List<ViewInfo> m_tabViews = null;
        /// <summary>
        /// Everything AddTabs docked, including the tuning tools panel. RemoveTabs uses this list
        /// on unload to undock each element and hand ChromatixView instances back to their modules.
        /// </summary>
        List<FrameworkElement> m_activetabs = null;

        /// <summary>
        /// Maps an ISP block module to the view docked for it. Selecting the same tree node again
        /// then reselects the open view instead of docking a second copy. Entries go when the view
        /// closes or when the pipeline tree is cleared.
        /// </summary>
        KeyValuePairCollection<ISPBlockModule, ChromatixView> m_activeViews = null;

        /// <summary>
        /// Watches the tools folder so that adding, deleting or renaming entries rebuilds the Tools
        /// menu. It is created once, by the first BuildToolsMenu call that finds the folder.
        /// </summary>
        FileSystemWatcher m_toolsWatcher = null;

        /// <summary>
        /// Maps a help topic id to a page file name. The constructor leaves it empty, and the
        /// mapping CSV fills it on the first F1 press, so ShowHelp finds no topic before that.
        /// </summary>
        Dictionary<string, string> m_HelpTopicDictionary = null;
        /// <summary>
        /// Set after the first F1 press so the help mapping file is read only once per session.
        /// </summary>
        bool firstF1Clicked = false;

        /// <summary>
        /// Builds the three fixed panes and wires their events. Docking them waits until
        /// Window_Loaded, after ChromatixMain has initialised.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            m_toolsWatcher = null;

            m_pipeline = new PipelineView();
            // The restore point panel calls back into this window as its host.
            m_pipeline.RestorePoints.Host = this;
            m_pipeline.PipelineTree.SelectedItemChanged += PipelineTree_SelectedItemChanged;
            m_pipeline.PipelineTree.SimulateEvent += PipelineTree_SimulateEvent;

            // ImageDock gets the window's docking manager, so the image views it adds land in the
            // same dock as every other pane.
            m_imageDock = new ImageDock(Dock);
            m_imageDock.ImageClosed += ImageDock_ImageClosed;
            m_imageDock.SelectionChanged += ImageDock_SelectionChanged;

            m_status = new StatusOutputControl();

            m_activeViews = new KeyValuePairCollection<ISPBlockModule, ChromatixView>();
            m_tabViews = new List<ViewInfo>();
            m_activetabs = new List<FrameworkElement>();

            m_HelpTopicDictionary = new Dictionary<string, string>();

            m_selectedModule = null;
        }

        #region MAIN WINDOW CONFIGURATION

        /// <summary>
        /// Walks up from scenario to the first scenario, itself included, that is a link, and
        /// returns GetScenarioPathEnd of that link's parent. It returns an empty string when the
        /// walk reaches the root without a link. Example: for root A &gt; B (link) &gt; C, calling
        /// it on C stops at B and returns GetScenarioPathEnd(A), which is "A".
        /// </summary>
        private string GetScenarioPathStart(ProjectScenario scenario)
        {
            string sName = "";
            if (scenario.ParameterScenario.IsLink == true)
            {
                sName = GetScenarioPathEnd(scenario.Parent);
            }
            else if (scenario.Parent != null)
            {
                sName = GetScenarioPathStart(scenario.Parent);
            }
            return sName;
        }

        /// <summary>
        /// Joins names from the root down to scenario with '|' separators, so root R &gt; S &gt; T
        /// gives "R|S|T". A linked scenario contributes an empty string and stops the walk, but its
        /// separator is still appended. So R &gt; L (link) &gt; T gives "|T", and calling it on a
        /// link itself gives "".
        /// </summary>
        private string GetScenarioPathEnd(ProjectScenario scenario)
        {
            string sName = "";
            if (scenario.ParameterScenario.IsLink == false)
            {
                if (scenario.Parent != null)
                {
                    sName = GetScenarioPathEnd(scenario.Parent) + "|";
                }
                sName += scenario.ParameterScenario.Name;
            }
            return sName;
        }

        /// <summary>
        /// Returns the SimpleNodePath of the nearest link, either scenario itself or an ancestor.
        /// It returns an empty string when the walk reaches the root without finding one.
        /// </summary>
        private string GetScenarioPathLink(ProjectScenario scenario)
        {
            string sName = "";
            if (scenario.ParameterScenario.IsLink == true)
            {
                sName = scenario.ParameterScenario.SimpleNodePath;
            }
            else if (scenario.Parent != null)
            {
                sName = GetScenarioPathLink(scenario.Parent);
            }
            return sName;
        }

        /// <summary>
        /// Shows the scenario's full name in the status label. For MFNRPostFilter scenarios, every
        /// 'MFNRPost', matched ignoring case, is shortened to 'MFNR', so 'Snapshot_MFNRPost' is
        /// shown as 'Snapshot_MFNR'. MFSRBlend scenarios get the same treatment, from 'MFSRBlend'
        /// to 'MFSR'. A null scenario blanks the label and disables the scenario button.
        /// </summary>
        private void UpdateCurrentScenarioStatus(ProjectScenario scenario)
        {
            if (scenario != null)
            {
                // Dispatcher.Invoke is needed because this runs on worker threads too, through
                // SetScenario from CreateProject and LoadProject. Invoke is synchronous, so the
                // label has changed before this method returns.
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    if (scenario.MFNRPostFilter)
                    {
                        string newName = System.Text.RegularExpressions.Regex.Replace(scenario.FullName, "MFNRPost", "MFNR",System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        ScenarioLabel.Content = newName;
                    }
                    else if (scenario.MFSRBlend)
                    {
                        string newName = System.Text.RegularExpressions.Regex.Replace(scenario.FullName, "MFSRBlend", "MFSR",System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        ScenarioLabel.Content = newName;
                    }
                    else
                    {
                        ScenarioLabel.Content = scenario.FullName;
                    }
                }));
            }
            else
            {
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    ScenarioLabel.Content = "";
                    ScenarioButton.IsEnabled = false;
                }));
            }
        }

        /// <summary>
        /// Refreshes the status bar labels and the restore point panel from
        /// ChromatixMain.Instance.Project. With no project loaded, the labels and the panel's
        /// project and scenario are cleared. The panel's module list joins the Module, Device,
        /// Utility and Window modules in that order.
        /// </summary>
        public void OnSessionChanged(ISessionService session)
        {
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                if (ChromatixMain.Instance.Project != null)
                {
                    UpdateCurrentScenarioStatus(ChromatixMain.Instance.Project.CurrentProjectScenario);
                    // PatchAccessKey doubles the underscores. Otherwise a folder named like
                    // 'my_proj' would lose its first underscore, and the letter after it would
                    // become an access key.
                    CurrentProjectPath.Content = PatchAccessKey(Path.GetFileName(ChromatixMain.Instance.Project.ProjectRoot));
                    CurrentProjectPath.ToolTip = ChromatixMain.Instance.Project.ProjectRoot;
                    CurrentProjectISP.Content = ChromatixMain.Instance.Project.TargetName + " | " + ChromatixMain.Instance.Project.ISPName;
                    m_pipeline.RestorePoints.Project = ChromatixMain.Instance.Project;
                    m_pipeline.RestorePoints.Scenario = ChromatixMain.Instance.Project.CurrentProjectScenario;
                    ModuleManager modules = ModuleManager.Instance;
                    List <IChromatixModule> mods = new List<IChromatixModule>();
                    mods.AddRange(modules.GetModules(ModuleType.Module, false));
                    mods.AddRange(modules.GetModules(ModuleType.Device, false));
                    mods.AddRange(modules.GetModules(ModuleType.Utility, false));
                    mods.AddRange(modules.GetModules(ModuleType.Window, false));
                    m_pipeline.RestorePoints.Modules = mods.ToArray();  // modules to provide to restore point
                }
                else
                {
                    UpdateCurrentScenarioStatus(null);
                    CurrentProjectPath.Content = null;
                    CurrentProjectPath.ToolTip = null;
                    CurrentProjectISP.Content = null;
                    m_pipeline.RestorePoints.Project = null;
                    m_pipeline.RestorePoints.Scenario = null;
                }
            }));
            
        }
        public void OnSessionSaved(ISessionService session)
        {
        }
        public void OnImageSelected(IImageViewer imageView)
        {
        }
        public void OnImageClosed(ChromatixImageData imageData)
        {
        }
        /// <summary>
        /// Module of the most recently selected docked ChromatixView, or null for any other
        /// control. It is copied into the restore point panel so that module restore points target
        /// it.
        /// </summary>
        private IChromatixModule m_selectedModule = null;
        public void OnControlSelected(Control control)
        {
            m_selectedModule = (control as ChromatixView) == null ? null : (control as ChromatixView).Module;
            m_pipeline.RestorePoints.SelectedModule = m_selectedModule;
        }
        public void OnControlClosed(Control control)
        {
        }
        public void OnRegionSelected(IChromatixModule module, Parameter parameter, int region)
        {
        }
        public virtual void OnCreateRestorePoint(IValueStore createPoint)
        {
        }
        public virtual void OnLoadRestorePoint(IValueStore loadPoint)
        {
        }
        /// <summary>
        /// All work is handed to a new WorkerClass, which receives this window along with the
        /// callback and parameters. The instance is not stored here.
        /// </summary>
        public void WorkerStart(IWorkerCallback callback, uint intParam, object objectParam, bool modal)
        {
            WorkerClass work = new WorkerClass(callback, this, intParam, objectParam, modal);
        }

        /// <summary>
        /// Gets/Sets the locked state of the main window.
        /// Access this from the GUI thread.
        /// </summary>
        public bool UILocked
        {
            // The lock state is read back from FileMenu.IsEnabled, which the setter always sets to
            // the inverse of the lock. Invoke lets worker threads read it on the UI thread.
            get
            {
                bool locked = false;
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    locked = !FileMenu.IsEnabled;
                }));
                return locked;
            }
            // Locking disables every control listed below. Unlocking enables the general ones, but
            // enables project-bound controls only when a project is loaded. Binary generation and
            // the parser command also need a parser version in the project settings, or in the
            // global settings when no project is loaded. Example: unlocked, no project, global
            // version set: RunParserCommand is enabled while GenerateBinary and ExportBinaryButton
            // stay disabled.
            set
            {
                ChromatixMain main = ChromatixMain.Instance;
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    // Check for a parser version in settings: project settings when a project is loaded, global settings otherwise.
                    bool checkGenerate = false;
                    if (main.Project != null)
                    {
                        // Check local project settings
                        checkGenerate = !string.IsNullOrWhiteSpace(main.Project.Settings.ParameterParserVersion);
                    }
                    else
                    {
                        // Otherwise, check global settings
                        checkGenerate = !string.IsNullOrWhiteSpace(GlobalSettings.ParameterParserVersion);
                    }

                    // The availability rule is re-evaluated on every assignment to UILocked, even
                    // when the value does not change. The settings dialogs rely on this to refresh
                    // these commands after editing the parser version.
                    GenerateBinary.IsEnabled = (!value && checkGenerate) && (main.Project != null);
                    ExportBinaryButton.IsEnabled = (!value && checkGenerate) && (main.Project != null);
                    RunParserCommand.IsEnabled = (!value && checkGenerate);

                    FileMenu.IsEnabled = !value;
                    EditMenu.IsEnabled = !value;
                    UtilityMenu.IsEnabled = !value;
                    ProjectOpenButton.IsEnabled = !value;
                    ProjectNewButton.IsEnabled = !value;
                    CloseAllButton.IsEnabled = !value;
                    ProjectSaveButton.IsEnabled = !value && main.Project != null;
                    ProjectSaveAsButton.IsEnabled = !value && main.Project != null;
                    SaveProjectMenu.IsEnabled = !value && main.Project != null;
                    UpdateProjectMenu.IsEnabled = !value && main.Project != null;
                    EditScenario.IsEnabled = !value && main.Project != null;
                    EditSettings.IsEnabled = !value && main.Project != null;
                    EditScenarioButton.IsEnabled = !value && main.Project != null;
                    ImportXMLButton.IsEnabled = !value && main.Project != null;
                    ExportXMLButton.IsEnabled = !value && main.Project != null;
                    EditSettingsButton.IsEnabled = !value && main.Project != null;
                    CleanSimulationData.IsEnabled = !value && main.Project != null;
                    CleanSimulationButton.IsEnabled = !value && main.Project != null;
                    ScenarioButton.IsEnabled = !value && main.Project != null;
                }));
            }
        }

        /// <summary>
        /// Returns the viewers created for the image. A null image yields an empty array and a
        /// decode-failure message. popup true floats the view, false docks it in the window area,
        /// and null leaves the placement to ImageDock.Add. The branch that bypasses the image list
        /// floats it for both true and null.
        /// </summary>
        public RalnoZa.IImageViewer[] ShowImage(ChromatixFramework.ChromatixModule module, RalnoZa.ChromatixImage image, RalnoZa.ImageMarkerType marker = RalnoZa.ImageMarkerType.None, bool? popup = true, bool addToImageList = true)
        {
            List<RalnoZa.IImageViewer> views = new List<RalnoZa.IImageViewer>();
            if (image != null)
            {
                RalnoZa.DockingManager.Location? loc = null;
                if (popup != null)
                {
                    loc = (popup == true) ? RalnoZa.DockingManager.Location.Float : RalnoZa.DockingManager.Location.Window;
                }
                // Images added to the image list also move to the top of the recent images menu.
                if (addToImageList)
                {
                    ChromatixMain.Log("Add docking image, Name = " + image.FilePath);
                    views.AddRange(m_imageDock.Add(image, marker, loc));
                    AddToRecentMenu(RecentImagesMenu, image.FilePath, "RecentImages", RecentImages_Click);
                }
                // Internal use only, Chromatix is not passing images for non XRGB images from the rendering pipelines using this method.
                // The AE/AF/AWB data images are passing through this method.
                else
                {
                    // Each ChromatixImageData in the image gets its own viewer, without an open
                    // button, docked directly rather than through the image list.
                    foreach (ChromatixImageData data in image)
                    {
                        ImageViewControl view = new ImageViewControl();
                        view.ShowOpenButton = false;
                        view.ImageData = data;
                        view.Marker = marker;
                        Dock.Add(data.DisplayName, view, true, (popup == false) ? RalnoZa.DockingManager.Location.Window : RalnoZa.DockingManager.Location.Float);
                        views.Add(view);
                    }
                }
            }
            else
            {
                RalnoZa.Message.Show("Failed to decode image.  Please check the image format settings.");
            }
            return views.ToArray();
        }

        /// <summary>
        /// Docks the content as a closable pane, floating unless popup is false, and makes it the
        /// dock selection. A null content is ignored.
        /// </summary>
        public void ShowControl(ChromatixFramework.ChromatixModule module, string title, Control content, bool popup = true)
        {
            if (content != null)
            {
                RalnoZa.DockingManager.Location loc = (popup == true) ? RalnoZa.DockingManager.Location.Float : RalnoZa.DockingManager.Location.Window;
                Dock.Add(title, content, true, loc);
                Dock.Selection = content;
            }
        }

        public void RemoveControl(ChromatixFramework.ChromatixModule module, Control content)
        {
            if (content != null)
            {
                Dock.Remove(content, false);
            }
        }

        /// <summary>
        /// The view is created through vi.GetView and docked under its menu name. Unlike
        /// ShowControl, this does not change the dock selection.
        /// </summary>
        public void ShowView(ChromatixFramework.ChromatixModule module, ChromatixFramework.ViewInfo vi, bool popup = true)
        {
            if (vi != null)
            {
                RalnoZa.DockingManager.Location loc = (popup == true) ? RalnoZa.DockingManager.Location.Float : RalnoZa.DockingManager.Location.Window;
                Dock.Add(vi.MenuName, vi.GetView(), true, loc);
            }
        }

        public RalnoZa.ChromatixImageData[] GetImageList()
        {
            return m_imageDock.GetImageList();
        }
        /// <summary>
        /// Spaces are stripped from the topic, the same way FillHelpTopicDictionary stores its
        /// keys, so 'Color Correct' finds 'ColorCorrect'. A page opens through the shell only when
        /// the mapped file exists. All other outcomes, including an empty or unmapped topic, show a
        /// message and return false.
        /// </summary>
        public bool ShowHelp(string helpFile)
        {
            if (helpFile != null && helpFile != "")
            {
                helpFile = helpFile.Replace(" ", "");
                if (m_HelpTopicDictionary != null)
                {
                    if (m_HelpTopicDictionary.ContainsKey(helpFile))
                    {
                        string end_file = "";
                        // The three topics AEC, AF and AWB are looked up in the 3A guide folder
                        // and every other topic in the ISP guide folder. Both folders are resolved
                        // against the current working directory.
                        if (helpFile == "AEC" || helpFile == "AF" || helpFile == "AWB")
                        {
                            end_file = Path.Combine(Path.GetFullPath(".\\Help\\3A User Guide"), m_HelpTopicDictionary[helpFile]);
                        }
                        else
                        {
                            end_file = Path.Combine(Path.GetFullPath(".\\Help\\ISP User Guide"), m_HelpTopicDictionary[helpFile]);
                        }
                        if (File.Exists(end_file))
                        {
                            System.Diagnostics.Process.Start(end_file);
                            return true;
                        }
                    }
                }
            }
            RalnoZa.Message.Show("Can't find help doc for topic: " + helpFile);
            return false;
        }
        /// <summary>
        /// Reads the mapping CSV line by line. Lines with fewer than two comma-separated fields are
        /// skipped, spaces are removed from both fields, extra fields are ignored, and for a
        /// duplicate id the first line wins. Example: 'Color Correct, cc page.htm' maps
        /// 'ColorCorrect' to 'ccpage.htm'. A missing file only logs a warning and leaves the
        /// existing dictionary in place.
        /// </summary>
        private void FillHelpTopicDictionary()
        {
            // This csv file stores mapping of help file ids and their corresponding htm file. 
            string filepath = Path.Combine(Path.GetFullPath(".\\Help"), "HelpDocMapping.csv");
            if (File.Exists(filepath))
            {
                // A fresh dictionary replaces the old one, so only entries from the current file
                // remain.
                m_HelpTopicDictionary = new Dictionary<string, string>();
                string[] lines = File.ReadAllLines(filepath);
                for (int i = 0; i < lines.Length; ++i)
                {
                    string[] splits = lines[i].Split(',');
                    if (splits.Length < 2)
                    {
                        continue;
                    }
                    splits[0] = splits[0].Replace(" ", "");
                    splits[1] = splits[1].Replace(" ", "");
                    if (!m_HelpTopicDictionary.ContainsKey(splits[0]))
                    {
                        m_HelpTopicDictionary.Add(splits[0], splits[1]);
                    }
                }
            }
            else
            {
                ChromatixMain.Log("[Warning] Cannot find the help doc mapping file. ");
            }
        }
        public void MessageBox(string message)
        {
            Message.Show(message);
        }

        public MessageResultType MessageBox(string message, string title, MessageButtonTypes buttons, MessageType icon)
        {
            return Message.Show(message, title, buttons, icon);
        }

        public void UpdateProgress(string[] messages, int progress)
        {
            UpdateProgress(messages[0]);
            UpdateProgress(progress);
        }

        public void UpdateProgress(string message, int progress)
        {
            UpdateProgress(message);
            UpdateProgress(progress);
        }

        /// <summary>
        /// Any value outside 0 to 100, such as -1, switches the bar to indeterminate mode instead
        /// of being clamped. In-range values show a determinate bar.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                if (progress < 0 || progress > 100)
                {
                    Progress.IsIndeterminate = true;
                }
                else
                {
                    Progress.Value = progress;
                    Progress.IsIndeterminate = false;
                }
            }));
        }

        /// <summary>
        /// Text goes to the status pane. A null message is skipped, so callers that only want to
        /// report progress can pass null.
        /// </summary>
        public void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.Text)
        {
            if (message != null)
            {
                m_status.AddStatus(message);
            }
        }
        #endregion
        #region MAIN WINDOW EVENTS
        /// <summary>
        /// Closing uses the same save prompt as switching projects. Cancel keeps the window open.
        /// Yes saves and No discards, and in either case the modules are terminated before the
        /// window closes.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ModuleManager modules = ModuleManager.Instance;
            if (ChangeProjectPrompt("Do you want to save changes?", "Save current project"))
            {
                modules.Terminate();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Startup order: splash, ChromatixMain.Init, then docking of the fixed panes, device
        /// module loading and registration of Utility and Window module views. The Tools menu, both
        /// recent menus and the unlock run even when Init fails.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ModuleManager modules = ModuleManager.Instance;
            ChromatixMain main = ChromatixMain.Instance;

            try
            {
                // Any exception from the splash screen is swallowed so that startup continues
                // without it.
                QCSplashScreenCPP.LaunchSplash();
            }
            catch (Exception)
            {
            }
            if (main.Init(this))
            {
                Dock.Add("Images", m_imageDock, false, DockingManager.Location.Bottom, DockingManager.Location.Window);
                Dock.Add("Status", m_status, false, DockingManager.Location.Bottom, DockingManager.Location.Window);
                Dock.Add("Pipeline", m_pipeline, false, DockingManager.Location.Left, DockingManager.Location.Window);

                // Menu callbacks
                UtilityMenu.Items.Clear();
                // UtilityMenu was emptied just before, so its entries come only from modules found
                // now. Device modules are loaded before the Utility and Window module lists are
                // requested.
                main.LoadDeviceModules();
                // Menus
                IChromatixModule[] modules2 = modules.GetModules(ModuleType.Utility, true);
                AddUtilityViews(modules2);
                // Now add the views that belong to the tab list.
                modules2 = modules.GetModules(ModuleType.Window, true);
                AddTabViews(modules2);

            }

            BuildToolsMenu(ToolsMenu, null);

            BuildRecentMenu(RecentImagesMenu, "RecentImages", RecentImages_Click);
            BuildRecentMenu(RecentProjectsMenu, "RecentProjects", RecentProjects_Click);
            // Unlocking also sets the first enabled state of every project-bound command. No
            // project is loaded yet, so those start disabled.
            UILocked = false;
        }

        /// <summary>
        /// Loads the embedded resource 'ChromatixHost.Resources.' plus name into an unstretched
        /// Image. A new Image is built on each call because a WPF element can have only one parent,
        /// and every menu item needs its own icon element.
        /// </summary>
        private System.Windows.Controls.Image GetImage(string name)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Windows.Media.Imaging.BitmapImage icon = new System.Windows.Media.Imaging.BitmapImage();
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();

            icon.BeginInit();
            icon.StreamSource = assembly.GetManifestResourceStream("ChromatixHost.Resources." + name);
            icon.EndInit();

            image.Source = icon;
            image.Stretch = System.Windows.Media.Stretch.None;

            return image;
        }

        /// <summary>
        /// Mirrors a folder tree as menu items. A null path means the top-level Tools folder, and a
        /// non-null path is a subfolder reached by recursion. Files become items whose Tag is the
        /// full path. Subfolders become submenus filled by recursive calls. The top level also gets
        /// a README on first creation and a trailing Edit item.
        /// </summary>
        private void BuildToolsMenu(MenuItem baseMenu, string path)
        {
            // Main Tools Menu
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                // The body runs inside Dispatcher.Invoke because FileSystemWatcher raises its
                // events on pool threads, and menus may only be changed on the UI thread.
                // Recursive calls from inside the lambda are already on that thread.
                bool firstTime = (path == null);

                // If the path is null, assume this is the tools menu
                if (path == null)
                {
                    // Top-level folder: the roaming application data folder plus two fixed
                    // subfolder names and 'Tools'.
                    path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                    path = System.IO.Path.Combine(path, "Talvavan");
                    path = System.IO.Path.Combine(path, "Chromatix");
                    path = System.IO.Path.Combine(path, "Tools");
                }

                // Update tools folder watcher
                if (m_toolsWatcher != null)
                {
                    // Watcher events are switched off while the menu is rebuilt and switched back
                    // on at the end of the method.
                    m_toolsWatcher.EnableRaisingEvents = false;
                }

                // Create the tools folder if it doesn't exist
                if (!Directory.Exists(path))
                {
                    // A failed create is reported and the build goes on. The enumeration below
                    // then throws and is swallowed, so only the separator and Edit item are added.
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception exc)
                    {
                        Message.Show("Failed to create or write to the Tools directory: \n" + path + "\nError: " + exc.Message + "\nTools menu customization will be unavailable.");
                    }
                }

                // If README.txt doesn't exist, create it.  This is usually a sign that the directory is empty, so its a good way to place instructions for a new user.
                if (firstTime && !File.Exists(System.IO.Path.Combine(path, "README.txt")))
                {
                    try
                    {
                        StreamWriter sw = File.CreateText(System.IO.Path.Combine(path, "README.txt"));
                        if (sw != null)
                        {
                            sw.WriteLine("Talvavan Chromatix Tools Menu Folder");
                            sw.WriteLine("");
                            sw.WriteLine("Files, folders, or shortcuts in this Tools folder are added to the Chromatix Tools menu.");
                            sw.WriteLine("Selecting a menu item from the Chromatix Tools menu executes the menu object using Windows file associations, except for images, which are loaded in Chromatix.");
                            sw.Close();
                        }
                    }
                    catch { }
                }

                // Create the folder watcher if it doesn't exist - This will keep the tools menu in sync with tools folder
                if (m_toolsWatcher == null && Directory.Exists(path))
                {
                    // One watcher on the top folder with IncludeSubdirectories covers every nested
                    // tool folder. Recursive calls always find it already created, so no second
                    // watcher is made.
                    m_toolsWatcher = new FileSystemWatcher(path);
                    m_toolsWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                    m_toolsWatcher.IncludeSubdirectories = true;
                    m_toolsWatcher.Created += ToolsWatcher_Changed;
                    m_toolsWatcher.Deleted += ToolsWatcher_Changed;
                    m_toolsWatcher.Renamed += ToolsWatcher_Renamed;
                    // Created disabled. Events are enabled only after the menu has been filled, at
                    // the end of this method.
                    m_toolsWatcher.EnableRaisingEvents = false;
                }

                // Remove all old menu items
                int sepCount = 0;
                // Removal rule: any MenuItem with a Tag goes, which covers files, folders and the
                // Edit item, and so does every separator after the first. Untagged menu items and
                // the first separator stay. The index steps back after each removal because the
                // next item shifts into the freed slot.
                for (int i = 0; i < baseMenu.Items.Count; ++i)
                {
                    MenuItem item = baseMenu.Items[i] as MenuItem;
                    if ((item != null && item.Tag != null) || ((baseMenu.Items[i] is Separator) && (sepCount++ > 0)))
                    {
                        baseMenu.Items.RemoveAt(i);
                        --i;
                    }
                }

                // Populate tools menu with shortcuts
                try
                {
                    // Only the top level of this folder is listed here. Subfolders are handled by
                    // the recursive calls further down.
                    var files = System.IO.Directory.EnumerateFiles(path, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                    bool addSep = false;
                    foreach (var f in files)
                    {
                        string fName = Path.GetFileName(f).ToLower();
                        // The name is lower-cased first, so 'README.TXT' and 'Desktop.INI' are
                        // skipped too.
                        if (fName != "desktop.ini" && fName != "readme.txt")
                        {

                            try
                            {
                                string name = System.IO.Path.GetFileNameWithoutExtension(f);
                                MenuItem item = new MenuItem();
                                item.Header = name;
                                item.Tag = f;
                                item.Click += ToolsMenu_Click;

                                // The shell's associated icon is converted into a WPF BitmapSource
                                // for the item. A failure anywhere in this item shows a message
                                // and skips only this file.
                                System.Drawing.Icon iconFilePath = System.Drawing.Icon.ExtractAssociatedIcon(f);
                                if (iconFilePath != null)
                                {
                                    System.Windows.Media.Imaging.BitmapSource imgIcon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(iconFilePath.Handle, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                                    item.Icon = new System.Windows.Controls.Image() { Source = imgIcon, Width = 24, Height = 24 };
                                }

                                // Only add separator if we know there are files or directories
                                if (!addSep)
                                {
                                    // One separator goes before the first generated entry, and
                                    // only when the menu already holds items, such as surviving
                                    // untagged ones.
                                    if (baseMenu.Items.Count > 0)
                                    {
                                        Separator sep = new Separator();
                                        sep.Tag = 1;
                                        baseMenu.Items.Add(sep);
                                    }
                                }
                                addSep = true;
                                baseMenu.Items.Add(item);
                            }
                            catch (Exception e)
                            {
                                Message.Show(e.Message);
                            }
                        }
                    }
                    // Folders come after files. Each becomes a submenu with a non-null Tag, so the
                    // next rebuild removes it, and its contents are filled by a recursive call.
                    IEnumerable<string> folders = Directory.EnumerateDirectories(path, "*.*", SearchOption.TopDirectoryOnly);
                    foreach (var f in folders)
                    {
                        try
                        {
                            string name = System.IO.Path.GetFileNameWithoutExtension(f);
                            MenuItem item = new MenuItem();

                            Image icon = GetImage("folder_2a2b2c_embedded.png");
                            icon.Width = 24;
                            icon.Height = 24;

                            item.Header = name;
                            item.Tag = 1;
                            item.Icon = icon;
                            item.Click += ToolsMenu_Click;

                            // Only add separator if we know there are files or directories
                            if (!addSep)
                            {
                                if (baseMenu.Items.Count > 0)
                                {
                                    Separator sep = new Separator();
                                    sep.Tag = 1;
                                    baseMenu.Items.Add(sep);
                                }
                            }
                            addSep = true;

                            baseMenu.Items.Add(item);

                            // Recurse into this folder
                            BuildToolsMenu(item, f);
                        }
                        catch { }
                    }
                }
                catch { }

                // Always keep Edit shortcut on the upper level
                if (firstTime)
                {
                    // Only the top level gets the Edit item. Its Tag is the folder path itself, so
                    // ToolsMenu_Click opens the folder through the shell.
                    Separator sep = new Separator();
                    sep.Tag = 1;
                    baseMenu.Items.Add(sep);

                    MenuItem item = new MenuItem();
                    Image icon = GetImage("edit_2a2b2c.png");
                    item.Tag = path;
                    item.Icon = icon;
                    item.Header = "Edit";
                    item.Click += ToolsMenu_Click;

                    baseMenu.Items.Add(item);
                }

                // Enable folder watcher
                if (m_toolsWatcher != null)
                {
                    // Re-enabled after every build, including the recursive ones, since the
                    // watcher field is shared.
                    m_toolsWatcher.EnableRaisingEvents = true;
                }
            }));
        }

        public delegate void ClickEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Opens the Tag of the clicked item when it names an existing file or folder. Image files,
        /// and shortcuts whose target is an image, load into the image dock. Anything else is
        /// started through the shell with its own folder as the working directory. The work is
        /// queued at Background priority, so the click handler returns first.
        /// </summary>
        private void ToolsMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu != null)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (System.Action)(() =>
                {
                    try
                    {
                        // Tags that are not existing paths fail both checks, so nothing happens.
                        // This covers the integer Tag on folder submenus.
                        string file = menu.Tag.ToString();
                        if (File.Exists(file) || Directory.Exists(file))
                        {
                            string workingDirectory;
                            // If this is a shortcut, then get the link path.
                            if (Path.GetExtension(file).ToLower() == ".lnk")
                            {
                                // WshShell from the Windows Script Host COM library reads the .lnk
                                // file. Only an image target replaces file. Other shortcuts are
                                // started as the .lnk itself and left to the shell.
                                IWshRuntimeLibrary.WshShell shellObject = new IWshRuntimeLibrary.WshShell();
                                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shellObject.CreateShortcut(file);

                                // Even if this is a directory shortcut, the target path is coming out as a file, and could still exist as a file in this path, so don't use it.
                                // Special case, if this is a file, then check if it can be opened as an image.
                                if (shortcut != null && ChromatixImage.GetFileFormat(shortcut.TargetPath) != ImageFileFormat.Unknown)
                                {
                                    file = shortcut.TargetPath;
                                }
                            }

                            // Working Directory of Shortcut tag is not coming out correctly, so just naively use the file path.
                            workingDirectory = Path.GetDirectoryName(file);

                            // The format test uses the file path alone. A recognised image format
                            // is loaded here instead of being handed to the shell.
                            if (ChromatixImage.GetFileFormat(file) != ImageFileFormat.Unknown)
                            {
                                // This is a special case we want to load the image ourselves
                                ChromatixImage image = ChromatixImage.Load(file);
                                if (image != null)
                                {
                                    ShowImage(null, image, ImageMarkerType.None, true);
                                }
                            }
                            else
                            {
                                // Launch the item targeted by the tools menu shortcut.
                                ProcessStartInfo psi = new ProcessStartInfo();
                                psi.WorkingDirectory = workingDirectory;
                                psi.FileName = file;
                                Process.Start(psi);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Message.Show("Failed to launch:\n" + menu.Tag.ToString() + "\nError: " + exc.Message);
                    }
                }));
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Every watcher event rebuilds from the top folder, whichever subfolder changed.
        /// BuildToolsMenu moves the work onto the UI thread itself.
        /// </summary>
        private void ToolsWatcher_Renamed(Object sender, System.IO.RenamedEventArgs e)
        {
            // Rebuild the tools menu
            BuildToolsMenu(ToolsMenu, null);
        }

        private void ToolsWatcher_Changed(Object sender, System.IO.FileSystemEventArgs e)
        {
            // Rebuild the tools menu
            BuildToolsMenu(ToolsMenu, null);
        }

        /// <summary>
        /// Adds one named group of modules to the pipeline tree on the UI thread. The parameterless
        /// AddPipelineViews calls it once per group.
        /// </summary>
        private void AddPipelineViews(string name, ISPBlockModule[] modules)
        {
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                m_pipeline.PipelineTree.Add(name, modules);
            }));
        }

        /// <summary>
        /// Rebuilds the tree for the current scenario: the tree and the open-view map are cleared,
        /// then groups are added in a fixed order. MFNR, checked before MFSR, and MFSR scenarios
        /// show BPS and IPE twice: Blend from the primary pipeline and PostFilter from
        /// GetPipeline1Modules. Those two lists have nine groups and leave out IFE, TFE and OPE.
        /// Other scenarios get ten groups.
        /// </summary>
        public void AddPipelineViews()
        {

            ChromatixMain main = ChromatixMain.Instance;
            ProjectScenario scenario = main.GetCurrentProjectScenario();
            ClearPipeline();
            if (scenario.MFNR)
            {
                AddPipelineViews("SW Control", main.GetPipelineManager().GetPipelineModules(SelectorGroup.SW_CONTROL));
                AddPipelineViews("Preproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.Preproc));
                AddPipelineViews("MFNRBlend BPS", main.GetPipelineManager().GetPipelineModules(SelectorGroup.BPS));
                AddPipelineViews("MFNRBlend IPE", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IPE));
                AddPipelineViews("IPEPreproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IPEPreproc));
                AddPipelineViews("MFNRPostFilter BPS", main.GetPipelineManager().GetPipeline1Modules(SelectorGroup.BPS));
                AddPipelineViews("MFNRPostFilter IPE", main.GetPipelineManager().GetPipeline1Modules(SelectorGroup.IPE));
                AddPipelineViews("Postproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.Postproc));
                AddPipelineViews("STATS", main.GetPipelineManager().GetPipelineModules(SelectorGroup.STATS));
            }
            else if (scenario.MFSR)
            {
                AddPipelineViews("SW Control", main.GetPipelineManager().GetPipelineModules(SelectorGroup.SW_CONTROL));
                AddPipelineViews("Preproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.Preproc));
                AddPipelineViews("MFSRBlend BPS", main.GetPipelineManager().GetPipelineModules(SelectorGroup.BPS));
                AddPipelineViews("MFSRBlend IPE", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IPE));
                AddPipelineViews("IPEPreproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IPEPreproc));
                AddPipelineViews("MFSRPostFilter BPS", main.GetPipelineManager().GetPipeline1Modules(SelectorGroup.BPS));
                AddPipelineViews("MFSRPostFilter IPE", main.GetPipelineManager().GetPipeline1Modules(SelectorGroup.IPE));
                AddPipelineViews("Postproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.Postproc));
                AddPipelineViews("STATS", main.GetPipelineManager().GetPipelineModules(SelectorGroup.STATS));
            }
            else
            {
                AddPipelineViews("SW Control", main.GetPipelineManager().GetPipelineModules(SelectorGroup.SW_CONTROL));
                AddPipelineViews("Preproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.Preproc));
                AddPipelineViews("IFE", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IFE));
                AddPipelineViews("BPS", main.GetPipelineManager().GetPipelineModules(SelectorGroup.BPS));
                AddPipelineViews("IPEPreproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IPEPreproc));
                AddPipelineViews("IPE", main.GetPipelineManager().GetPipelineModules(SelectorGroup.IPE));
                AddPipelineViews("Postproc", main.GetPipelineManager().GetPipelineModules(SelectorGroup.Postproc));
                AddPipelineViews("STATS", main.GetPipelineManager().GetPipelineModules(SelectorGroup.STATS));
                AddPipelineViews("TFE", main.GetPipelineManager().GetPipelineModules(SelectorGroup.TFE));
                AddPipelineViews("OPE", main.GetPipelineManager().GetPipelineModules(SelectorGroup.OPE));
            }
        }

        /// <summary>
        /// Clears the open-view map together with the tree, so a module in the rebuilt tree cannot
        /// match a view recorded for the old one. Docked panes are not closed here.
        /// </summary>
        private void ClearPipeline()
        {
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                m_activeViews.Clear();
                m_pipeline.PipelineTree.Clear();
            }));
        }

        /// <summary>
        /// A visible module with views either brings its open view back to the front or, on first
        /// selection, docks each of its Dock-type views in the window area. Each view docked this
        /// way is recorded in m_activeViews. Active pins are closed first in both cases.
        /// </summary>
        private void PipelineTree_SelectedItemChanged(object sender, ChromatixFramework.ISPBlockModule module)
        {
            if (module != null && !module.Hidden)
            {
                if (module.Views != null)
                {
                    Dock.CloseActivePins();
                    if (m_activeViews.Contains(module))
                    {
                        Dock.Selection = m_activeViews[module].Value as FrameworkElement;
                        Dock.SetSelection(m_activeViews[module].Value as FrameworkElement);
                    }
                    else
                    {
                        foreach (ViewInfo vi in module.Views)
                        {
                            if (vi.Type == ViewType.Dock)
                            {
                                try
                                {
                                    // NOTE: DisabledForSpectra480
                                    if (Utilities.StringContains(ChromatixMain.Instance.Project.ISPName, "Spectra480") && Utilities.StringContains(vi.Module.ScenarioName, "MFNR")
                                        && (Utilities.StringContains(vi.Module.ModuleName, "CVP") || Utilities.StringContains(vi.Module.ModuleName, "ICA") || Utilities.StringContains(vi.Module.ModuleName, "ANR") || Utilities.StringContains(vi.Module.ModuleName, "TF")))
                                    {
                                        // For one ISP name and MFNR scenarios, views of modules
                                        // whose names contain certain fragments get a
                                        // not-supported message instead of being docked. The name
                                        // tests go through Utilities.StringContains.
                                        string msg = string.Format("{0}: {1} is not currently supported in this release.", vi.Module.ScenarioName, vi.Module.ModuleName);
                                        Message.Show(msg);
                                    }
                                    else
                                    {
                                        ChromatixView control = vi.Module.GetView(vi.Index);
                                        string name = vi.Title;
                                        // IFE and BPS views get their pipeline as a title prefix.
                                        // For example, a view titled 'Gamma' in the BPS group is
                                        // docked as 'BPS: Gamma'.
                                        if (module.Pipeline == SelectorGroup.IFE || module.Pipeline == SelectorGroup.BPS)
                                        {
                                            name = module.Pipeline.ToString() + ": " + name;
                                        }
                                        Dock.Add(name, control, true, DockingManager.Location.Window);
                                        m_activeViews.Add(module, control);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A view that fails to load is reported and skipped. The
                                    // module's remaining views are still tried.
                                    Message.Show("Error loading Pipeline Tuning Module View for " + module.ModuleName + ": " + e.Message);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A pipeline name missing from the scenario's pipeline list, compared ignoring case, ends
        /// the handler without prompting. Otherwise the user picks an input image, read as Bmp
        /// format with the current sensor data. The simulator then runs the named pipeline with
        /// runToEnd passed through, and a non-null result is shown floating.
        /// </summary>
        private void PipelineTree_SimulateEvent(object sender, string pipeline, bool runToEnd)
        {
            ProjectScenario scenario = ChromatixMain.Instance.GetCurrentProjectScenario();
            // Get the section of the full pipeline from here to the end.
            RalnoZa.ParameterConfig.SelectorGroup[] fullPipelineModules = scenario.PipelineManager.GetPipelineList();
            int index = Array.FindIndex<RalnoZa.ParameterConfig.SelectorGroup>(fullPipelineModules, p => p.ToString().ToLower() == pipeline.ToLower());
            if (index >= 0)
            {
                RalnoZa.ParameterConfig.SelectorGroup[] pipelineModules = new RalnoZa.ParameterConfig.SelectorGroup[fullPipelineModules.Length - index];
                Array.Copy(fullPipelineModules, index, pipelineModules, 0, fullPipelineModules.Length - index);
                // Get Sensor data
                SensorData data = ChromatixMain.Instance.GetCurrentSensor();

                // Read input image
                ColorTemperature ct;
                string file;
                bool loaded;
                RalnoZa.ChromatixImage image = RalnoZa.ChromatixImage.Load("Load image file", data, ImageFileFormat.Bmp, false, out ct, out file, out loaded);
                RalnoZa.ChromatixImage result = scenario.Simulator.RunPipelineTree(pipeline, runToEnd, image);

                // Show result
                if (result != null)
                    ShowImage(null, result, ImageMarkerType.None, true);
            }
        }

        /// <summary>
        /// Each qualifying view gets a menu path from its MenuName split on '&gt;'. Each level is
        /// matched against existing items ignoring case and created when missing, so
        /// 'Tools&gt;Color&gt;Checker' and 'tools&gt;Color&gt;Grid' share the Tools and Color
        /// submenus. The leaf gets the ViewInfo as Tag and the UtilityMenuItem_Click handler.
        /// Utility modules contribute Dock views, and any module contributes Window views.
        /// </summary>
        private void AddUtilityViews(IChromatixModule[] modules)
        {
            foreach (IChromatixModule module in modules)
            {
                if (module != null && module.Visible)
                {
                    if (module.Views != null)
                    {
                        foreach (ViewInfo vi in module.Views)
                        {
                            if (
                                ((module.Type == ModuleType.Utility && vi.Type == ViewType.Dock) || vi.Type == ViewType.Window)
                                && module.Visible
                                )
                            {
                                // Add the menu item
                                MenuItem menu = UtilityMenu;
                                MenuItem utilityMenu = null;
                                string[] menuItems = vi.MenuName.Split('>');
                                foreach (string menuItem in menuItems)
                                {
                                    utilityMenu = null;
                                    foreach (MenuItem item in menu.Items)
                                    {
                                        if (item.Header.ToString().ToLower() == menuItem.ToLower())
                                        {
                                            // Menu item exists, expand into it
                                            utilityMenu = item;
                                            break;
                                        }
                                    }
                                    if (utilityMenu == null)
                                    {
                                        // Menu item does not exist, create it.
                                        utilityMenu = new MenuItem();
                                        utilityMenu.Header = menuItem;
                                        menu.Items.Add(utilityMenu);
                                    }
                                    // Point to this menu item as the current menu
                                    menu = utilityMenu;
                                }
                                utilityMenu.Tag = vi;
                                utilityMenu.Click += UtilityMenuItem_Click;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the Dock views of visible Window-type modules into m_tabViews. Nothing is
        /// created until AddTabs runs for a project.
        /// </summary>
        private void AddTabViews(IChromatixModule[] modules)
        {
            foreach (IChromatixModule module in modules)
            {
                if (module != null && module.Visible)
                {
                    if (module.Views != null)
                    {
                        foreach (ViewInfo vi in module.Views)
                        {
                            if (module.Type == ModuleType.Window
                                && vi.Type == ViewType.Dock
                                && module.Visible
                                )
                            {
                                m_tabViews.Add(vi);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After the save prompt and a confirmed configuration dialog, the images, panes and status
        /// text are cleared on the UI thread. Project creation then continues on a new thread with
        /// the dialog as its argument.
        /// </summary>
        private void NewProjectMenu_Click(object sender, RoutedEventArgs e)
        {
            {
                // If changing projects, first prompt the user to save changes.
                if (ChangeProjectPrompt("Do you want to save changes?", "Save current project"))
                {
                    ProjectConfiguration config = new ProjectConfiguration();
                    config.Owner = this;
                    config.ShowDialog();
                    if (config.DialogResult.HasValue && config.DialogResult.Value)
                    {
                        ChromatixMain main = ChromatixMain.Instance;
                        m_imageDock.CloseAll();
                        Dock.CloseAll();
                        m_status.Clear();
                        Thread t = new Thread(new ParameterizedThreadStart(CreateProject));
                        t.Start(config);
                    }
                }
            }
        }

        /// <summary>
        /// The configuration dialog is built from the loaded project. After confirmation the panes
        /// and status are cleared and the update runs on a new thread.
        /// </summary>
        private void UpdateProjectMenu_Click(object sender, RoutedEventArgs e)
        {
            {
                ChromatixMain main = ChromatixMain.Instance;
                ProjectConfiguration config = new ProjectConfiguration(main.Project);
                config.Owner = this;
                config.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                config.ShowDialog();
                if (config.DialogResult.HasValue && config.DialogResult.Value)
                {
                    m_imageDock.CloseAll();
                    Dock.CloseAll();
                    m_status.Clear();
                    Thread t = new Thread(new ParameterizedThreadStart(UpdateProject));
                    t.Start(config);
                }
            }
        }

        /// <summary>
        /// Worker thread body: it unloads the current project, locks the UI, creates the project
        /// and docks its tabs. On failure, the error goes to the status pane and a message box, and
        /// the method unlocks and returns before SetScenario. On success, the new scenario is
        /// applied, the root goes to the top of the recent projects menu, and the UI is unlocked.
        /// </summary>
        private void CreateProject(object config)
        {
            ProjectConfiguration configDialog = (ProjectConfiguration)config;
            ChromatixMain main = ChromatixMain.Instance;
            UnloadProject();
            UILocked = true;
            SensorData sd = null;
            string root = null;
            string xsdPath = null;
            bool xsdIsLink = false;
            string xmlPath = null;
            bool xmlIsLink = false;
            string presetsPath = null;
            bool presetsIsLink = false;
            string sdPath = null;
            string sensorType = null;
            string ispName = null;
            string target = null;
            bool validate = false;
            // The dialog values are copied on the UI thread, where the dialog lives, into locals
            // that the rest of this worker thread uses.
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                sd = configDialog.SensorData;
                root = configDialog.ProjectRoot;
                xsdPath = configDialog.XSDPath;
                xsdIsLink = configDialog.XSDIsLink;
                xmlPath = configDialog.XMLPath;
                xmlIsLink = configDialog.XMLIsLink;
                presetsPath = configDialog.PresetsPath;
                presetsIsLink = configDialog.PresetsIsLink;
                sdPath = configDialog.DriverInfoPath;
                sensorType = configDialog.SensorType;
                ispName = configDialog.ISPName;
                target = configDialog.TargetName;
                validate = configDialog.Validate;
            }));

            try
            {
                main.CreateProject(root, xsdPath, xsdIsLink, xmlPath, xmlIsLink, presetsPath, presetsIsLink, target, ispName, sensorType, sdPath, sd, sdPath, validate, Dock);
                AddTabs();
            }
            catch (Exception e)
            {
                UpdateProgress("Failed to create project: " + e.Message, 0);
                UpdateProgress("");
                Message.Show("Failed to create project: " + e.Message, "Create Project Failed", MessageButtonTypes.Ok, MessageType.Alert);
                UILocked = false;
                return;
            }
            SetScenario(main.Project.CurrentProjectScenario);

            UpdateProgress("Finished creating new project.", 0);
            UpdateProgress("");

            AddToRecentMenu(RecentProjectsMenu, root, "RecentProjects", RecentProjects_Click);

            UILocked = false;
        }

        /// <summary>
        /// Follows the same flow as CreateProject, but without unloading first. After a successful
        /// update, LoadProject unloads and reloads the project from disk, so the views and modules
        /// work on the updated files.
        /// </summary>
        private void UpdateProject(object config)
        {
            ProjectConfiguration configDialog = (ProjectConfiguration)config;
            ChromatixMain main = ChromatixMain.Instance;
            UILocked = true;
            SensorData sd = null;
            string root = null;
            string xsdPath = null;
            bool xsdIsLink = false;
            string xmlPath = null;
            bool xmlIsLink = false;
            string presetsPath = null;
            bool presetsIsLink = false;
            string sdPath = null;
            string sensorType = null;
            string target = null;
            string ispname = null;
            bool validate = false;
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                sd = configDialog.SensorData;
                root = configDialog.ProjectRoot;
                xsdPath = configDialog.XSDPath;
                xsdIsLink = configDialog.XSDIsLink;
                xmlPath = configDialog.XMLPath;
                xmlIsLink = configDialog.XMLIsLink;
                presetsPath = configDialog.PresetsPath;
                presetsIsLink = configDialog.PresetsIsLink;
                sdPath = configDialog.DriverInfoPath;
                sensorType = configDialog.SensorType;
                target = configDialog.TargetName;
                ispname = configDialog.ISPName;
                validate = configDialog.Validate;
            }));
            // The root used for the reload and the recent list is the dialog's root when it is
            // set, otherwise the loaded project's root. It is captured before the update runs.
            string currentRoot = (!string.IsNullOrWhiteSpace(root) ? root : main.Project.ProjectRoot);
            try
            {
                main.UpdateProject(root, xsdPath, xsdIsLink, xmlPath, xmlIsLink, presetsPath, presetsIsLink, target, ispname, sensorType, sdPath, sd, sdPath, validate);
            }
            catch (Exception e)
            {
                UpdateProgress("Failed to update project: " + e.Message, 0);
                UpdateProgress("");
                Message.Show("Failed to update project: " + e.Message, "Update Project Failed", MessageButtonTypes.Ok, MessageType.Alert);
                UILocked = false;
                return;
            }
            LoadProject(currentRoot);

            UpdateProgress("Finished updating project.", 0);
            UpdateProgress("");

            AddToRecentMenu(RecentProjectsMenu, currentRoot, "RecentProjects", RecentProjects_Click);

            UILocked = false;
        }

        /// <summary>
        /// The chosen root is written to settings as soon as the folder dialog succeeds. The next
        /// open or save-as dialog starts there even if loading fails.
        /// </summary>
        private void OpenProjectMenu_Click(object sender, RoutedEventArgs e)
        {
            
            {
                // If changing projects, first prompt the user to save changes.
                if (ChangeProjectPrompt("Do you want to save changes?", "Save current project"))
                {
                    FolderBrowser folder = new FolderBrowser();
                    folder.Title = "Please select project root folder";
                    folder.Directory = RalnoZa.Settings.Instance.GetValue<string>(null, null, null, "ProjectConfig", "ProjectRoot", "");
                    if (folder.ShowDialog())
                    {
                        RalnoZa.Settings.Instance.SetValue<string>(null, null, null, "ProjectConfig", "ProjectRoot", folder.Directory);
                        Thread t = new Thread(new ParameterizedThreadStart(LoadProject));
                        t.Start(folder.Directory);
                    }
                }
            }
        }

        /// <summary>
        /// After the save prompt, the project is unloaded on a new thread, because UnloadProject
        /// locks the UI and reaches controls through the dispatcher.
        /// </summary>
        private void CloseProjectMenu_Click(object sender, RoutedEventArgs e)
        {
            
            {
                // If changing projects, first prompt the user to save changes.
                if (ChangeProjectPrompt("Do you want to save changes?", "Save current project"))
                {
                    Thread t = new Thread(new ThreadStart(UnloadProject));
                    t.Start();
                }
            }
        }

        private void OpenParameterViewer_Click(object sender, RoutedEventArgs e)
        {
            OpenParameterViewer();
        }

        /// <summary>
        /// Opens a modeless viewer on the root scenario's parameters. It passes null when no
        /// project or root scenario is loaded. Ctrl+P in Window_KeyDown calls the same method.
        /// </summary>
        private void OpenParameterViewer()
        {
            ChromatixMain main = ChromatixMain.Instance;
            ParameterScenario modeGroup = null;
            if (main.Project != null && main.Project.RootProjectScenario != null)
            {
                modeGroup = main.Project.RootProjectScenario.ParameterScenario;
            }
            ParameterViewer pv = new ParameterViewer(modeGroup);
            pv.Show();
        }

        /// <summary>
        /// Dock views other than "Simulation" and the five pinned names go to the left pin strip in list
        /// order. "Simulation" goes on the left. The pinned names are held back and added
        /// afterwards in the fixed order below, so their placement does not depend on module load
        /// order.
        /// </summary>
        public void AddTabs()
        {

            // Pin a static set of new windows first. Start index of the tab1 is same as set.
            NameValuePairCollection<ChromatixView> pinTabs = new NameValuePairCollection<ChromatixView>();
            // Names are matched against MenuName. A name with no matching tab keeps a null value
            // and is skipped when the pinned set is docked.
            pinTabs.Add("JPG Simulation",null);
            pinTabs.Add("Autotune", null);
            pinTabs.Add("AWB", null);
            pinTabs.Add("AEC", null);
            pinTabs.Add("AF", null);


            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                // Add Tabs
                ChromatixMain main = ChromatixMain.Instance;
                ModuleManager module = ModuleManager.Instance;
                // Each non-null view returned by GetView is recorded in m_activetabs, whether it
                // is docked at once or held back for the pinned set.
                foreach (ViewInfo tab in m_tabViews)
                {
                    ChromatixView view = tab.GetView();
                    if (view != null)
                    {
                        m_activetabs.Add(view);
                        if (tab.MenuName == "Simulation")
                        {
                            Dock.Add(tab.MenuName, view, false, DockingManager.Location.Left, DockingManager.Location.Window);
                        }
                        else
                        {
                            int rx = pinTabs.IndexOfName(tab.MenuName);
                            if (rx == -1)
                            {
                                Dock.Add(tab.MenuName, view, false, DockingManager.Location.LeftPinTab, DockingManager.Location.Window);
                            } else
                            {
                                // Held back here, then docked in pinTabs order after the loop.
                                pinTabs[rx].Value = view;
                            }
                        }
                    }

                }

                // Pin a static set of new windows.
                foreach (NameValuePair<ChromatixView> tab in pinTabs) {
                    if (tab.Value != null)
                    { 
                    Dock.Add(tab.Name, tab.Value, false, DockingManager.Location.LeftPinTab, DockingManager.Location.Window);
                    }
                }

                // Additional plugins
                ROIConfiguration tuningtools = ChromatixMain.Instance.ROIConfiguration;
                // The tuning tools panel, when present, is docked as a normal window and tracked
                // with the tabs so RemoveTabs undocks it too. Only ChromatixView instances are
                // released to a module there.
                if (tuningtools != null)
                {
                    m_activetabs.Add(tuningtools);
                    Dock.Add("Tuning Tools", tuningtools, false, DockingManager.Location.Window, DockingManager.Location.Window);
                }

                // The selection ends on the pipeline pane rather than on the last tab added.
                Dock.Selection = m_pipeline;
            }));
        }

        /// <summary>
        /// Drains m_activetabs from the front. Each element is undocked, and a ChromatixView that
        /// has a module is handed back through ReleaseView before its entry is removed.
        /// </summary>
        private void RemoveTabs()
        {
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                while (m_activetabs.Count > 0)
                {
                    Dock.Remove(m_activetabs[0], false);
                    if (m_activetabs[0] is ChromatixView)
                    {
                        if ((m_activetabs[0] as ChromatixView).Module != null)
                        {
                            (m_activetabs[0] as ChromatixView).Module.ReleaseView(m_activetabs[0] as ChromatixView);
                        }
                    }
                    m_activetabs.RemoveAt(0);
                }
            }));
        }

        /// <summary>
        /// Teardown order: images and panes close, ChromatixMain drops the project, the tree and
        /// parameter file cache are reset, status is cleared and the tabs are removed. This method
        /// locks and then unlocks the UI itself. Callers such as LoadProject and CreateProject
        /// therefore lock again after calling it.
        /// </summary>
        private void UnloadProject()
        {
            UILocked = true;
            ChromatixMain main = ChromatixMain.Instance;
            m_imageDock.CloseAll();
            Dock.CloseAll();
            main.UnloadProject();
            m_pipeline.PipelineTree.Clear();
            ParameterFile.ResetFileCache();

            m_status.Clear();

            RemoveTabs();
            UILocked = false;
        }

        /// <summary>
        /// Thread entry point that takes the root folder as an object. On success, the project's
        /// current scenario is applied, the path moves to the top of the recent projects list and
        /// the tabs are rebuilt. On failure, the path is removed from that list, so a stale recent
        /// entry goes after one failed attempt.
        /// </summary>
        private void LoadProject(object path)
        {
            ChromatixMain main = ChromatixMain.Instance;
            UnloadProject();
            UILocked = true;
            if (main.LoadProject((string)path, Dock))
            {
                SetScenario(main.Project.CurrentProjectScenario);
                AddToRecentMenu(RecentProjectsMenu, (string)path, "RecentProjects", RecentProjects_Click);
                AddTabs();
            }
            else
            {
                UpdateProgress("Failed to load project, verify input project directory.", 0);
                UpdateProgress("");
                RemoveFromRecentMenu(RecentProjectsMenu, (string)path, "RecentProjects", RecentProjects_Click);
            }
            UILocked = false;
        }

        /// <summary>
        /// A path longer than maxChars keeps its head and a tail that starts at a separator, with
        /// '...' between them. A local path keeps its first three characters, the drive root, and
        /// the tail starts at the first separator found from index length - maxChars + 5, or at the
        /// last separator if there is none. Example: a 70-character path with maxChars 60 searches
        /// from index 15. Any exception returns the input unchanged.
        /// </summary>
        private string PathToName(string path, int maxChars)
        {
            string name = path;
            try
            {
                if (path.Length > maxChars)
                {
                    if (path[1] == ':')
                    {
                        // Local Drive
                        int start = path.Length - maxChars + 5;
                        name = path.Substring(0, 3);
                        name += "...";
                        int first = path.IndexOfAny(new char[] { '/', '\\' }, start);
                        if (first < 0)
                        {
                            first = path.LastIndexOfAny(new char[] { '/', '\\' });
                        }
                        name += path.Substring(first);
                    }
                    else
                    {
                        // Network Drive
                        int init = path.IndexOfAny(new char[] { '/', '\\' }, 2);
                        // A network path keeps everything up to the separator after the server
                        // name (init + 1 characters), and the search start moves on by that much.
                        // Example: length 80, maxChars 60 and init 8 give 80 - 60 + 3 + 9 = 32.
                        int start = path.Length - maxChars + 3 + init + 1;
                        name = path.Substring(0, init + 1);
                        name += "...";
                        int first = path.IndexOfAny(new char[] { '/', '\\' }, start);
                        if (first < 0)
                        {
                            first = path.LastIndexOfAny(new char[] { '/', '\\' });
                        }
                        name += path.Substring(first);
                    }
                }
            }
            catch { }
            return name;
        }

        /// <summary>
        /// Doubles every underscore, so 'run_a_b' becomes 'run__a__b'. WPF reads a single
        /// underscore in label and menu header text as an access-key marker and hides it. Any
        /// exception returns the input unchanged.
        /// </summary>
        private string PatchAccessKey(string path)
        {
            string truncatedPath = path;
            try
            {
                System.Text.RegularExpressions.Regex dropLineEscaper = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape("_"));
                truncatedPath = dropLineEscaper.Replace(path, "__");
            }
            catch { }
            return truncatedPath;
        }

        /// <summary>
        /// Rebuilds the menu from slots Recent_0 to Recent_9 of category and skips blank slots.
        /// Each header is the shortened, underscore-escaped path, and the Tag keeps the full path
        /// for the handler. The menu is disabled when no slot holds a path.
        /// </summary>
        private void BuildRecentMenu(MenuItem menu, string category, RoutedEventHandler handler)
        {
            // Update menu display
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                menu.Items.Clear();
                for (int i = 0; i < MAX_RECENT; ++i)
                {
                    string item = RalnoZa.Settings.Instance.GetValue<string>(null, null, null, category, "Recent_" + i, "");
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        MenuItem newItem = new MenuItem();
                        newItem.Header = PatchAccessKey(PathToName(item, RECENT_LENGTH));
                        newItem.Tag = item;
                        newItem.Click += handler;
                        menu.Items.Add(newItem);
                    }
                }
                menu.IsEnabled = (menu.Items.Count > 0);
            }));
        }

        /// <summary>
        /// Moves path to slot 0. Any existing copy, matched ignoring case, is removed first without
        /// redrawing. Non-blank slots 8 down to 0 are then copied one slot toward the end, and path
        /// is written to Recent_0. Example: with A, B stored, adding C gives C, A, B, while adding
        /// B again gives B, A.
        /// </summary>
        private void AddToRecentMenu(MenuItem menu, string path, string category, RoutedEventHandler handler)
        {
            RemoveFromRecentMenu(menu, path, category, handler, false);
            // Push all
            for (int i = MAX_RECENT - 2; i >= 0; --i)
            {
                string item = RalnoZa.Settings.Instance.GetValue<string>(null, null, null, category, "Recent_" + i, "");
                if (!string.IsNullOrWhiteSpace(item))
                {
                    RalnoZa.Settings.Instance.SetValue<string>(null, null, null, category, "Recent_" + (i + 1), item);
                }
            }
            // Insert
            RalnoZa.Settings.Instance.SetValue<string>(null, null, null, category, "Recent_0", path);

            // Update Display
            BuildRecentMenu(menu, category, handler);
        }

        /// <summary>
        /// Finds the first slot equal to path ignoring case, shifts every later slot one place
        /// toward the front and blanks Recent_9. Example: removing B from A, B, C leaves A, C.
        /// Nothing changes when path is absent. AddToRecentMenu passes buildMenu false so that the
        /// single redraw waits until its insert is done.
        /// </summary>
        private void RemoveFromRecentMenu(MenuItem menu, string path, string category, RoutedEventHandler handler, bool buildMenu = true)
        {
            int remove = -1;
            // Search
            for (int i = 0; i < MAX_RECENT; ++i)
            {
                string item = RalnoZa.Settings.Instance.GetValue<string>(null, null, null, category, "Recent_" + i, "");
                if (item != null && path != null && path.ToLower() == item.ToLower())
                {
                    remove = i;
                    break;
                }
            }
            if (remove >= 0)
            {
                // Push all
                for (int i = remove; i < MAX_RECENT - 1; ++i)
                {
                    string item = RalnoZa.Settings.Instance.GetValue<string>(null, null, null, category, "Recent_" + (i + 1), "");
                    RalnoZa.Settings.Instance.SetValue<string>(null, null, null, category, "Recent_" + i, item);
                }
                // Remove last entry
                RalnoZa.Settings.Instance.SetValue<string>(null, null, null, category, "Recent_" + (MAX_RECENT - 1), "");

                // Update Display
                if (buildMenu)
                {
                    BuildRecentMenu(menu, category, handler);
                }
            }
        }

        /// <summary>
        /// ChromatixImage.Load shows its own file dialog. When it returns no image, the failure
        /// message appears only if a file name came back and the file was not loaded, so an empty
        /// result stays silent.
        /// </summary>
        private void OpenImageMenu_Click(object sender, RoutedEventArgs e)
        {
            bool imageLoaded;
            string file = null;
            ColorTemperature ct;
            ChromatixImage image = ChromatixImage.Load("Load image file", null, ImageFileFormat.All, false, out ct, out file, out imageLoaded);
            if (image != null)
            {
                ShowImage(null, image, ImageMarkerType.None, true);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(file) && !imageLoaded)
                {
                    Message.Show("Failed to open image file: " + file + " \nPlease check the image file, or image format settings.");
                }
            }
        }

        /// <summary>
        /// Reads the whole chosen file into memory and hands the bytes to MetadataManager. The
        /// viewer is titled with the file name without its extension.
        /// </summary>
        private void OpenMetadataMenu_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Metadata files (*.jpg;*.mtd)|*.jpg;*.mtd";
            if (dialog.ShowDialog() == true)
            {
                byte[] buffer = System.IO.File.ReadAllBytes(dialog.FileName);
                IMetadata meta = MetadataManager.Instance.Parse(buffer);
                MetadataViewerWindow viewer = new MetadataViewerWindow(meta,System.IO.Path.GetFileNameWithoutExtension(dialog.FileName));
                viewer.Show();
            }
        }

        /// <summary>
        /// Thread body for Save. The UI stays locked for the whole save, and a completion time is
        /// logged before it unlocks.
        /// </summary>
        private void SaveProject()
        {
            ChromatixMain main = ChromatixMain.Instance;
            UILocked = true;
            main.SaveProject();

            string time = ChromatixMain.GetCurrentTimeString(".");
            ChromatixMain.Log("Project saving finished: " + time);
            UILocked = false;
        }

        private void SaveProjectMenu_Click(object sender, RoutedEventArgs e)
        {
            Thread t = new Thread(new ThreadStart(SaveProject));
            t.Start();
        }

        /// <summary>
        /// The save itself runs on the UI thread under a wait cursor. Only the reload from the new
        /// root moves to a worker thread, and only when SaveAsProject reports success.
        /// </summary>
        private void SaveAsProjectMenu_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            FolderBrowser folder = new FolderBrowser();
            folder.Title = "Please select project root folder";
            folder.Directory = RalnoZa.Settings.Instance.GetValue<string>(null, null, null, "ProjectConfig", "ProjectRoot", "");
            if (folder.ShowDialog())
            {
                Cursor = Cursors.Wait;
                bool saved = main.SaveAsProject(folder.Directory);
                Cursor = null;
                // As after Update Project, the project at the new root is loaded from disk, so
                // the views and modules work on it rather than on the unloaded one.
                if (saved)
                {
                    Thread t = new Thread(new ParameterizedThreadStart(LoadProject));
                    t.Start(folder.Directory);
                }
            }
        }

        /// <summary>
        /// Receives each line the parser writes to standard output or standard error, on a pool
        /// thread. Each line is echoed to the console and posted to the status pane through the
        /// dispatcher. A null Data marks the end of a stream and is skipped.
        /// </summary>
        private void ProcessOutputHandler(Object sender, DataReceivedEventArgs e)
        {
            if ((e != null) && (e.Data != null))
            {
                Console.WriteLine(e.Data);
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    UpdateProgress(e.Data);
                }));
            }
        }

        /// <summary>
        /// Runs only when the project has a parser version. Once the output file is chosen and the
        /// save prompt accepted, the project is saved and the parser from the project settings is
        /// started, with its output streamed to the status pane. The handler then loops on
        /// WPFUtilities.DoEvents until the process exits, so it stays on the UI thread the whole
        /// time.
        /// </summary>
        private void GenerateBinary_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            if (main.Project != null && main.Project.Settings != null && !string.IsNullOrWhiteSpace(main.Project.Settings.ParameterParserVersion))
            {
                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.Filter = "Binary File (*.bin)|*.bin|All Files(*.*)|*.*";
                dialog.OverwritePrompt = true;
                if (dialog.ShowDialog() == true)
                {
                    // With OkCancel, Ok saves through ChangeProjectPrompt and continues, and
                    // Cancel stops before anything runs. The project is then saved once more
                    // through Project.SaveProject before the parser starts.
                    if (ChangeProjectPrompt("The project must be saved in order to generate a binary file.  Continue?", "Save Project", MessageButtonTypes.OkCancel, MessageType.Warning))
                    {
                        Cursor = Cursors.Wait;
                        main.Project.SaveProject(this);

                        string outputFile = dialog.FileName;
                        ProcessStartInfo psi = new ProcessStartInfo(main.Project.Settings.ParameterParser);
                        psi.CreateNoWindow = true;
                        psi.RedirectStandardOutput = true;
                        psi.RedirectStandardInput = true;
                        psi.RedirectStandardError = true;
                        psi.UseShellExecute = false;
                        // For output file out.bin and project root proj, the arguments are
                        // "out.bin" p "proj", with both paths quoted so that spaces survive.
                        psi.Arguments = "\"" + outputFile + "\" p \"" + main.Project.ProjectRoot + "\"";
                        Process p = new Process();
                        p.StartInfo = psi;
                        p.Start();
                        // PriorityClass can only be set on a running process, so it comes after
                        // Start.
                        p.PriorityClass = ProcessPriorityClass.AboveNormal;
                        // The line handlers are attached before BeginOutputReadLine and
                        // BeginErrorReadLine, so every redirected line reaches a handler.
                        p.OutputDataReceived += ProcessOutputHandler;
                        p.ErrorDataReceived += ProcessOutputHandler;
                        p.BeginOutputReadLine();
                        p.BeginErrorReadLine();
                        while (p != null && !p.HasExited)
                        {
                            WPFUtilities.DoEvents();
                        }
                        p.Close();
                        p = null;
                        Cursor = null;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the parser path and version from the project settings when a project is loaded,
        /// otherwise from the global settings. The parser window opens modally only when both
        /// values are non-null.
        /// </summary>
        private void RunParserCommand_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            string fileName = null;
            string version = null;
            if (main.Project != null)
            {
                if (main.Project.Settings != null)
                {
                    fileName = main.Project.Settings.ParameterParser;
                    version = main.Project.Settings.ParameterParserVersion;
                }
            }
            else
            {
                fileName = GlobalSettings.ParameterParser;
                version = GlobalSettings.ParameterParserVersion;
            }
            if (fileName != null && version != null)
            {
                ParserCommandWindow window = new ParserCommandWindow(fileName, version, ModuleManager.Instance);
                window.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the remembered path at Background priority. A file that fails to load is reported
        /// and dropped from the recent images list. A successful load goes through ShowImage, which
        /// moves the path back to the top.
        /// </summary>
        private void RecentImages_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu != null)
            {
                string file = menu.Tag.ToString();
                Mouse.OverrideCursor = Cursors.Wait;
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (System.Action)(() =>
                {
                    bool fileLoaded;
                    RalnoZa.ChromatixImage image = RalnoZa.ChromatixImage.Load(file, null, out fileLoaded);
                    if (image != null)
                    {
                        ShowImage(null, image, RalnoZa.ImageMarkerType.None, true);
                    }
                    else if (!string.IsNullOrWhiteSpace(file) && !fileLoaded)
                    {
                        Message.Show("Failed to open image file: " + file + " \nPlease check the image file, or image format settings.");
                        RemoveFromRecentMenu(RecentImagesMenu, file, "RecentImages", RecentImages_Click);
                    }
                }));
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// After the save prompt, the chosen root becomes the start folder for later folder dialogs
        /// and is loaded on a new thread.
        /// </summary>
        private void RecentProjects_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu != null)
            {
                // If changing projects, first prompt the user to save changes.
                if (ChangeProjectPrompt("Do you want to save changes?", "Save current project"))
                {
                    string dir = menu.Tag.ToString();
                    RalnoZa.Settings.Instance.SetValue<string>(null, null, null, "ProjectConfig", "ProjectRoot", dir);
                    Thread t = new Thread(new ParameterizedThreadStart(LoadProject));
                    t.Start(dir);
                }
            }
        }

        private void ExitMenu_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each click opens a new UtilityHost window for the ViewInfo stored in the item's Tag by
        /// AddUtilityViews.
        /// </summary>
        private void UtilityMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            ViewInfo info = (ViewInfo)item.Tag;
            if (info != null)
            {
                UtilityHost host = new UtilityHost(info, item);
                host.Show();
            }
        }

        /// <summary>
        /// Opens the scenario dialog for the project's sensor data. SetScenario runs only when the
        /// dialog leaves a non-null ScenarioChanged. ImportXMLButton_Click reaches the same dialog.
        /// </summary>
        private void EditScenario_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            ScenarioConfiguration config = new ScenarioConfiguration(main.Project.SensorData);
            config.Owner = this;
            config.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            config.ShowDialog();
            if (config.ScenarioChanged != null)
            {
                SetScenario(config.ScenarioChanged);
            }
        }

        /// <summary>
        /// One command with two targets: project settings when a project is loaded, application
        /// options otherwise. This matches where the UILocked setter looks for the parser version.
        /// </summary>
        private void SetParameterParserPath_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            if (main.Project != null)
            {
                EditSettings_Click(sender, e);
            }
            else
            {
                OptionsMenu_Click(sender, e);
            }
        }

        /// <summary>
        /// After the dialog closes, project info is saved and UILocked is assigned again. The
        /// setter then re-reads the parser version, so the generate and parser commands follow any
        /// change made in the dialog.
        /// </summary>
        private void EditSettings_Click(object sender, RoutedEventArgs e)
        {
            SettingsConfiguration config = ChromatixMain.Instance.ProjectSettings;
            if (config != null)
            {
                config.Owner = this;
                config.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                config.ShowDialog();
                ChromatixMain.Instance.Project.SaveProjectInfo();
                UILocked = false;
            }
        }
        /// <summary>
        /// Assigning UILocked refreshes the commands that depend on the global parser version, in
        /// the same way as EditSettings_Click.
        /// </summary>
        private void OptionsMenu_Click(object sender, RoutedEventArgs e)
        {
            OptionsWindow config = new OptionsWindow();
            config.Owner = this;
            config.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            config.ShowDialog();
            UILocked = false;
        }

        /// <summary>
        /// Asks for confirmation with Ok and Cancel, then deletes the simulation data synchronously
        /// on the UI thread under a wait cursor.
        /// </summary>
        private void CleanSimulationData_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            if (main.Project != null)
            {
                MessageResultType result = MessageBox("All simulation data will be cleaned from current project, click ok to continue.", "Clean simulation Data", MessageButtonTypes.OkCancel, MessageType.Inform);
                if (result == MessageResultType.Ok)
                {
                    Cursor = Cursors.Wait;
                    main.Project.DeleteSimulationData();
                    Cursor = null;
                }
            }
        }

        private void ClearStatusWindow_Click(object sender, RoutedEventArgs e)
        {
            m_status.Clear();
        }

        /// <summary>
        /// Bundles the restore point name and target module into the single argument a
        /// ParameterizedThreadStart can take. A null Module marks a global restore point.
        /// </summary>
        private class CreateRestorePointObject
        {
            public string Name;
            public IChromatixModule Module;
            public CreateRestorePointObject(string name, IChromatixModule module)
            {
                this.Name = name;
                this.Module = module;
            }
        }

        /// <summary>
        /// Worker thread. Module points use the module's pipeline, or None for modules that are not
        /// ISP blocks. The module fills the store and signals the handle, and the store is saved
        /// only after that signal. Global points are filled by every module through
        /// SendRestorePoint.
        /// </summary>
        private void CreateRestorePoint(object rpObj)
        {
            ChromatixMain main = ChromatixMain.Instance;
            CreateRestorePointObject o = rpObj as CreateRestorePointObject;
            SelectorGroup pipeline = SelectorGroup.None;
            if (o.Module is IISPBlockModule)
            {
                pipeline = (o.Module as IISPBlockModule).Pipeline;
            }
            ValueStore store = main.Project.CreateRestorePoint(main.Project.CurrentProjectScenario, pipeline, o.Module, o.Name, this);
            if (o.Module != null)
            {
                // WaitOne blocks only this worker thread. The menu handler locked the UI before
                // starting it, and this method unlocks it at the end.
                ManualResetEvent waitHandle = new ManualResetEvent(false);
                o.Module.RestorePoint(store, true, waitHandle);
                waitHandle.WaitOne();
            }
            else
            {
                ModuleManager.Instance.SendRestorePoint(store, true);
            }
            store.Save();
            UpdateProgress("Create Restore Point completed successfully");
            UILocked = false;
        }

        /// <summary>
        /// The UI is locked before the thread starts, so commands are disabled before the worker
        /// begins. CreateRestorePoint unlocks it when done.
        /// </summary>
        private void CreateGlobalRestorePointMenu_Click(object sender, RoutedEventArgs e)
        {
            ChromatixMain main = ChromatixMain.Instance;
            if (main != null && main.Project != null && main.Project.CurrentProjectScenario != null)
            {
                string defaultName = "Global Restore Point";
                RestorePointCreate dialog = new RestorePointCreate(defaultName, "Global");
                if (dialog.ShowDialog()==true)
                {
                    Thread t = new Thread(new ParameterizedThreadStart(CreateRestorePoint));
                    UILocked = true;
                    t.Start(new CreateRestorePointObject(dialog.RestorePointName, null));
                }
            }
        }

        /// <summary>
        /// The target module comes from the clicked item's Tag. Its display name forms the default
        /// restore point name and is also passed as the dialog's second argument.
        /// </summary>
        private void CreateModuleRestorePointMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            ChromatixMain main = ChromatixMain.Instance;
            IChromatixModule module = menu.Tag as IChromatixModule;
            if (main != null && main.Project != null && main.Project.CurrentProjectScenario != null)
            {
                string defaultName = module.DisplayName + " Restore Point";
                RestorePointCreate dialog = new RestorePointCreate(defaultName, module.DisplayName);
                if (dialog.ShowDialog()==true)
                {
                    Thread t = new Thread(new ParameterizedThreadStart(CreateRestorePoint));
                    UILocked = true;
                    t.Start(new CreateRestorePointObject(dialog.RestorePointName, module));
                }
            }
        }

        /// <summary>
        /// Global points go through ModuleManager.SendRestorePoint. Module points go to the module
        /// that FindModule returns for the recorded module name and parsed pipeline, and this
        /// thread waits on the handle until that module signals. Any exception is written to the
        /// status pane, and the UI is unlocked at the end in every case.
        /// </summary>
        private void LoadRestorePoint(object rpInfo)
        {
            ValueStoreInfo info = rpInfo as ValueStoreInfo;
            try
            {
                ChromatixMain main = ChromatixMain.Instance;
                ValueStore store = main.Project.LoadRestorePoint(info.FileName, main.Project.CurrentProjectScenario, this);
                if (store != null)
                {
                    if (info.IsGlobal)
                    {
                        ModuleManager.Instance.SendRestorePoint(store, false);
                    }
                    else
                    {
                        // Load the restore point to the same pipeline/module it was created in.
                        SelectorGroup pipeline = SelectorGroup.None;
                        Enum.TryParse<SelectorGroup>(info.Pipeline, out pipeline);
                        IChromatixModule module = ModuleManager.Instance.FindModule(info.Module, pipeline);
                        if (module != null)
                        {
                            ManualResetEvent waitHandle = new ManualResetEvent(false);
                            module.RestorePoint(store, false, waitHandle);
                            waitHandle.WaitOne();
                        }
                    }
                    UpdateProgress("Load Restore Point completed successfully");
                }
                else
                {
                    UpdateProgress("Failed to load Restore Point");
                }
            }
            catch (Exception e)
            {
                UpdateProgress("Failed to load Restore Point: Error: " + e.Message);
            }
            UILocked = false;
        }

        /// <summary>
        /// Warns that current changes will be lost, showing the point's name and creation date from
        /// the Tag. The point is loaded on a worker thread only after Ok.
        /// </summary>
        private void LoadRestorePointMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu != null)
            {
                ValueStoreInfo info = menu.Tag as ValueStoreInfo;
                if (info != null)
                {
                    MessageResultType result = RalnoZa.Message.Show("Load Restore Point:\n'" + info.Name + "' created: " + info.Date + "\nAll current changes will be lost.", "Load Restore Point", MessageButtonTypes.OkCancel, MessageType.Warning);
                    if (result == MessageResultType.Ok)
                    {
                        Thread t = new Thread(new ParameterizedThreadStart(LoadRestorePoint));
                        UILocked = true;
                        t.Start(info);
                    }
                }
            }
        }
        /// <summary>
        /// Offers a copy effect as soon as one dragged file has a known image format. A mixed
        /// selection is accepted, and Window_Drop later skips the files it cannot read.
        /// </summary>
        private void Window_DragOver(object sender, DragEventArgs e)
        {
            bool allowDrop = false;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        // Accept all images, other file types will be ignored.
                        if (ChromatixImage.GetFileFormat(file) != ImageFileFormat.Unknown)
                        {
                            allowDrop = true;
                            break;
                        }
                    }
                }
            }
            if (allowDrop)
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            e.Handled = true;
        }
        /// <summary>
        /// When more than one Bmp file is dropped, those files are decoded with SensorData chosen
        /// in a SensorDataWindow. Ticking ApplyAll reuses that data for the remaining ones without
        /// asking again. Other known formats, and a single Bmp file, are loaded directly with
        /// ChromatixImage.Load(file).
        /// </summary>
        private void Window_Drop(object sender, DragEventArgs e)
        {
            bool toggle = false;
            int bayerImageCount = 0;
            bool confirmed = false;
            SensorData data = null;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        if (ChromatixImage.GetFileFormat(file) == ImageFileFormat.Bmp)
                        {
                            ++bayerImageCount;
                        }
                    }
                    // bayerImageCount is decremented after each Bmp file handled in the dialog
                    // branch, so the condition is re-checked against the Bmp files still ahead.
                    toggle = (bayerImageCount > 1);
                    foreach (string file in files)
                    {
                        ImageFileFormat format = ChromatixImage.GetFileFormat(file);
                        if (format == ImageFileFormat.Bmp && (confirmed || (toggle && bayerImageCount > 1)))
                        {
                            ChromatixImage image=null;
                            if (confirmed)
                            {
                                image = ChromatixImage.Load(file, data);
                            }
                            else
                            {
                                // The first dialog starts from a new SensorData(true). Later
                                // dialogs start from the data the previous dialog returned.
                                if ((data == null))
                                {
                                    data = new SensorData(true);
                                }
                                SensorDataWindow sensorDataWindow = new SensorDataWindow(data, true);
                                if (sensorDataWindow.ShowDialog() == true)
                                {
                                    confirmed = sensorDataWindow.ApplyAll;
                                    data = sensorDataWindow.Data;
                                    image = ChromatixImage.Load(file, data);
                                }
                            }
                            if (image != null)
                            {
                                ShowImage(null, image);
                            }
                            --bayerImageCount;
                        }
                        else if (ChromatixImage.GetFileFormat(file) != ImageFileFormat.Unknown)
                        {
                            e.Handled = true;
                            ChromatixImage image = ChromatixImage.Load(file);
                            ShowImage(null, image);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the selection of any control other than the three fixed panes to the modules
        /// through ModuleManager.
        /// </summary>
        private void Dock_SelectionChanged(object sender, object content)
        {
            if (content is Control && content != m_pipeline && content != m_imageDock && content != m_status)
            {
                ModuleManager.Instance.SendControlSelected(content as Control);
            }
        }

        /// <summary>
        /// A closed ChromatixView is removed from m_activeViews, so selecting its module in the
        /// tree again docks a new view. It is then released to the module recorded in its Info.
        /// Every closed Control is also reported to the modules, and the Window menu is rebuilt.
        /// </summary>
        private void Dock_WindowClosed(object sender, object content)
        {
            if (content is ChromatixView)
            {
                ChromatixView control = content as ChromatixView;
                ISPBlockModule module = control.Module as ISPBlockModule;
                if (module != null && m_activeViews.Contains(module))
                {
                    m_activeViews.Remove(module);
                }
                control.Info.Module.ReleaseView(control);
            }
            if (content is Control)
            {
                ModuleManager.Instance.SendControlClosed(content as Control);
            }
            UpdateWindowMenu();
        }

        /// <summary>
        /// Adds and modifications rebuild the Window menu from Dock.Items, just as closes do.
        /// </summary>
        private void Dock_WindowAdded(object sender, object content)
        {
            UpdateWindowMenu();
        }

        private void Dock_WindowModified(object sender, object content)
        {
            UpdateWindowMenu();
        }

        /// <summary>
        /// An ImageHost is unwrapped to its ImageView. Any other content is passed as IImageViewer,
        /// which becomes null when the content is neither.
        /// </summary>
        private void ImageDock_SelectionChanged(object sender, object content)
        {
            if (content is ImageHost)
            {
                ModuleManager.Instance.SendImageSelected((content as ImageHost).ImageView);
            }
            else
            {
                ModuleManager.Instance.SendImageSelected(content as IImageViewer);
            }
        }

        /// <summary>
        /// Content that is not ChromatixImageData reaches the modules as null.
        /// </summary>
        private void ImageDock_ImageClosed(object sender, object content)
        {
            ModuleManager.Instance.SendImageClosed(content as ChromatixImageData);
        }

        /// <summary>
        /// Ctrl+P opens the parameter viewer. F1 loads the help mapping on first use, then passes
        /// the help topic of the selected docked ChromatixView to ModuleManager.ShowHelp. When the
        /// selection is not a ChromatixView or has no Info, the topic stays empty and a message is
        /// shown instead.
        /// </summary>
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                OpenParameterViewer();
            }
            // at "F1" button
            else if (e.Key == System.Windows.Input.Key.F1)
            {
                if (!firstF1Clicked)
                {
                    FillHelpTopicDictionary();
                    firstF1Clicked = true;
                }
                string helpTopic = "";
                if (Dock.Selection != null)
                {
                    if ((Dock.Selection as ChromatixFramework.ChromatixView) != null && (Dock.Selection as ChromatixFramework.ChromatixView).Info != null)
                    {
                        helpTopic = (Dock.Selection as ChromatixFramework.ChromatixView).Info.HelpTopic;
                    }
                }
                if (helpTopic == "")
                {
                    Message.Show("No topic for this module.");
                }
                else
                {
                    ModuleManager.Instance.ShowHelp(helpTopic);
                }
            }
        }

        /// <summary>
        /// XML is imported into a scenario from the Scenario window's Import XML box.
        /// </summary>
        private void ImportXMLButton_Click(object sender, RoutedEventArgs e)
        {
            EditScenario_Click(sender, e);
        }

        /// <summary>
        /// The current scenario is exported through the Parameter Viewer's export dialog.
        /// </summary>
        private void ExportXMLButton_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is labelled with the entry assembly's name and version, for example 'Host
            // V.1.2.0.0', and receives the current scenario's parameters. The button is enabled
            // only while a project is loaded, through the UILocked setter.
            ChromatixMain main = ChromatixMain.Instance;
            System.Reflection.AssemblyName assemblyName = System.Reflection.Assembly.GetEntryAssembly().GetName();
            ParameterExportDialog dialog = new ParameterExportDialog(assemblyName.Name + " V." + assemblyName.Version);
            dialog.Owner = this;
            dialog.Scenario = main.Project.CurrentProjectScenario.ParameterScenario;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Closes the images in the image dock first, then the docked panes. CloseAllWindows_Click
        /// does the same.
        /// </summary>
        private void CloseAllButton_Click(object sender, RoutedEventArgs e)
        {
            m_imageDock.CloseAll();
            Dock.CloseAll();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        /// <summary>
        /// The first three Window menu items are fixed and kept across rebuilds, and everything
        /// after them is regenerated. Closable panes are listed under one separator, added before
        /// the first of them. Panes that cannot be closed go to the DefaultWindows submenu. Each
        /// item's Tag is its DockingElement, which WindowMenuItem_Click uses to select it.
        /// </summary>
        private void UpdateWindowMenu()
        {
            // Remove existing window manager controls;
            while (WindowMenu.Items.Count > 3)
            {
                WindowMenu.Items.RemoveAt(WindowMenu.Items.Count - 1);
            }
            // Remove existing default windows
            while (DefaultWindows.Items.Count > 0)
            {
                DefaultWindows.Items.RemoveAt(0);
            }
            bool added = false;
            // Add new docking elements
            foreach (DockingElement item in Dock.Items)
            {
                MenuItem menu = new MenuItem();
                menu.Header = item.Title;
                menu.Tag = item;
                menu.Click += WindowMenuItem_Click;
                if (item.CanClose)
                {
                    if (!added)
                    {
                        added = true;
                        WindowMenu.Items.Add(new Separator());
                    }
                    // Non-default windows can be closed - therefore, they go below the separator.
                    WindowMenu.Items.Add(menu);
                }
                else
                {
                    // Default windows cannot be closed - therefore, they go in the default windows menu item
                    DefaultWindows.Items.Add(menu);
                }
            }
        }

        private void WindowMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu != null)
            {
                DockingElement element = menu.Tag as DockingElement;
                if (element != null)
                {
                    Dock.Selection = element.Element;
                }
            }
        }

        private void CloseAllWindows_Click(object sender, RoutedEventArgs e)
        {
            m_imageDock.CloseAll();
            Dock.CloseAll();
        }

        private void Notice_Click(object sender, RoutedEventArgs e)
        {
            QCSplashScreenCPP.ShowNotice();
        }

        private void ViewHelp_Clicked(object sender, RoutedEventArgs e)
        {
            // Help folders are resolved against the current working directory, as in ShowHelp, and
            // the page is opened through the shell.
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\ISP User Guide"), "index.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            } else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        private void View3AHelp_Clicked(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\3A User Guide"), "index.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        /// <summary>
        /// Creates the log folder on demand and opens it through the shell, using the folder as
        /// both target and working directory. A failed create shows the error and stops.
        /// </summary>
        private void ShowLogFolder_Clicked(object sender, RoutedEventArgs e)
        {
            if (RalnoZa.Logging.LogRoot != null)
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.WorkingDirectory = RalnoZa.Logging.LogRoot;
                psi.FileName = RalnoZa.Logging.LogRoot;
                if (!Directory.Exists(psi.FileName))
                {
                    try
                    {
                        Directory.CreateDirectory(psi.FileName);
                    }
                    catch (Exception exc)
                    {
                        Message.Show(exc.Message);
                        return;
                    }
                }
                Process.Start(psi);
            }
            else
            {
                Message.Show("Log root path not set");
            }
        }
        #endregion
        /// <summary>
        /// If there is a current project, prompts the user if they'd like to save changes to the current project.
        /// Return value indicates whether the application should continue trying to switch to a new project.
        /// False means stop, because the user changed their mind.
        /// </summary>
        private bool ChangeProjectPrompt(string message = "Do you want to save changes?", string title = "Save current project", MessageButtonTypes buttons = MessageButtonTypes.YesNoCancel, MessageType type = MessageType.Inform)
        {
            ChromatixMain main = ChromatixMain.Instance;
            bool result = true;
            if (main.Project != null)
            {
                // With no project loaded, no box appears and the result is true. With the default
                // YesNoCancel, No continues without saving. With OkCancel, as GenerateBinary_Click
                // uses, Ok saves and continues.
                MessageResultType res = MessageBox(message, title, buttons, type);
                if (res == MessageResultType.Cancel)
                {
                    result = false;
                }
                else if (res == MessageResultType.Yes || res == MessageResultType.Ok)
                {
                    // The save runs synchronously on the calling thread, so the caller continues
                    // only after it finishes.
                    main.SaveProject();
                }
                else// MessageResultType.No
                {
                    // Fall through returns result = true
                }
            }
            return result;
        }

        /// <summary>
        /// Starts the tool from the current working directory without the shell and lowers its
        /// priority. It then loops on WPFUtilities.DoEvents until the tool exits, so the click
        /// handler returns only afterwards. Start failures and exceptions are shown as messages.
        /// CAFScanMenu_Click and PLDGatingMenu_Click follow the same pattern with other
        /// executables.
        /// </summary>
        private void AEScanMenu_Click(object sender, RoutedEventArgs e)
        {
            string workingDir = Directory.GetCurrentDirectory();
            Process p = new Process();
            ProcessStartInfo psi = new ProcessStartInfo(Path.GetFullPath(Path.Combine(workingDir, "AEScanTest.exe")));
               psi.UseShellExecute = false;
            p.StartInfo = psi;
            try
            {
                if (p.Start())
                {
                    p.PriorityClass = ProcessPriorityClass.BelowNormal;
                    while (p != null && !p.HasExited)
                    {
                        WPFUtilities.DoEvents();
                    }
                    p.Close();
                    p = null;
                    WPFUtilities.DoEvents();
                }
                else
                {
                    RalnoZa.Message.Show("failed to start AE scan process");
                }
            }
            catch (Exception ex)
            {
                RalnoZa.Message.Show(ex.Message);
            }
        }

        private void CAFScanMenu_Click(object sender, RoutedEventArgs e)
        {
            string workingDir = Directory.GetCurrentDirectory();
            Process p = new Process();
            ProcessStartInfo psi = new ProcessStartInfo(Path.GetFullPath(Path.Combine(workingDir, "CAFScan.exe")));
            psi.UseShellExecute = false;
            p.StartInfo = psi;
            try
            {
                if (p.Start())
                {
                    p.PriorityClass = ProcessPriorityClass.BelowNormal;
                    while (p != null && !p.HasExited)
                    {
                        WPFUtilities.DoEvents();
                    }
                    p.Close();
                    p = null;
                    WPFUtilities.DoEvents();
                }
                else
                {
                    RalnoZa.Message.Show("failed to start CAF scan process");
                }
            }
            catch (Exception ex)
            {
                RalnoZa.Message.Show(ex.Message);
            }
        }

        private void PLDGatingMenu_Click(object sender, RoutedEventArgs e)
        {
            string workingDir = Directory.GetCurrentDirectory();
            Process p = new Process();
            ProcessStartInfo psi = new ProcessStartInfo(Path.GetFullPath(Path.Combine(workingDir, "PLDGating.exe")));
            psi.UseShellExecute = false;
            p.StartInfo = psi;
            try {
                if (p.Start()) {
                    p.PriorityClass = ProcessPriorityClass.BelowNormal;
                    while (p != null && !p.HasExited) {
                        WPFUtilities.DoEvents();
                    }
                    p.Close();
                    p = null;
                    WPFUtilities.DoEvents();
                } else {
                    RalnoZa.Message.Show("Failed to start PLDGating process");
                }
            }
            catch (Exception ex) {
                RalnoZa.Message.Show(ex.Message);
            }
        }

        #region SCENARIO AND SIM CONFIG DATA
        /// <summary>
        /// The scenario is stored on the project first, and later steps such as the status label
        /// update read it from there. Pipeline views, images and panes are closed before the tree
        /// is rebuilt. Then ChromatixMain applies the scenario, the tree and label are refreshed,
        /// the pipeline is initialised, the simulator use case is set, and the restore point panel
        /// is repointed.
        /// </summary>
        private void SetScenario(ProjectScenario scenario)
        {
            ChromatixMain.Instance.Project.CurrentProjectScenario = scenario;
            ClearPipeline();
            m_imageDock.CloseAll();
            Dock.CloseAll();
            ChromatixMain main = ChromatixMain.Instance;
            m_status.AddText("Settings scenario to " + scenario.FullName, "White");
            main.SetCurrentProjectScenario();
            AddPipelineViews();
            // Reads the scenario back from the project rather than using the parameter, which is
            // why the assignment at the top must come first.
            UpdateCurrentScenarioStatus(ChromatixMain.Instance.Project.CurrentProjectScenario);
            main.InitializePipeline();


            SimulationDumpConfig dump = new SimulationDumpConfig();
            Simulator.Instance.SetUsecase();
            m_pipeline.RestorePoints.Scenario = ChromatixMain.Instance.Project.CurrentProjectScenario;
            m_pipeline.RestorePoints.Project = ChromatixMain.Instance.Project;
        }

        /// <summary>
        /// Places the selector so that its bottom edge sits on the button's top edge and its centre
        /// lies on the button's left edge. After confirmation, the chosen scenario is applied
        /// through the dispatcher queue.
        /// </summary>
        private void ScenarioButton_Click(object sender, RoutedEventArgs e)
        {
            if (ChromatixMain.Instance.Project != null)
            {
                ScenarioSelector selector = new ScenarioSelector(ChromatixMain.Instance.Project.RootProjectScenario, ChromatixMain.Instance.Project.CurrentProjectScenario);
                selector.Owner = this;
                selector.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;

                System.Windows.Point location = ScenarioButton.PointToScreen(new System.Windows.Point(0, 0));

                PresentationSource source = PresentationSource.FromVisual(ScenarioButton);

                // PointToScreen returns device pixels, while Window.Top and Left take
                // device-independent units, so the position is divided by the DPI scale. Example:
                // at 150% scaling, a button at x 900 px gives 600 units.
                double dpiScalingX = source.CompositionTarget.TransformToDevice.M11;
                double dpiScalingY = source.CompositionTarget.TransformToDevice.M22;

                selector.Top = location.Y / dpiScalingY - selector.Height;
                selector.Left = location.X / dpiScalingX - selector.Width / 2;

                if (selector.ShowDialog() == true)
                {
                    UILocked = true;
                    Mouse.OverrideCursor = Cursors.Wait;
                    // SetScenario is queued at Background priority, so it runs after this handler
                    // has returned.
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (System.Action)(() =>
                    {
                        SetScenario(selector.Selected);
                    }));
                    Mouse.OverrideCursor = null;
                    UILocked = false;
                }
            }
        }
        #endregion

        #region Help Menu Items

        /// <summary>
        /// Each help item in this region opens one fixed HTML page through the shell, from the
        /// CAFScanHelp folder under the current working directory. When the page is missing, a
        /// message shows the path that was tried.
        /// </summary>
        private void View_Actuator_Range_help_Click(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\CAFScanHelp"), "ActuatorRangeHelp.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        private void View_Actuator_Settle_Time_Help_Click(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\CAFScanHelp"), "ActuatorSettleTimeHelp.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        private void View_Bidirectional_Full_Sweep_Help_Click(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\CAFScanHelp"), "BidirectionalFullSweepHelp.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        private void View_Distance_To_Lens_Mapping_Help_Click(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\CAFScanHelp"), "DistanceToLensMappingHelp.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        private void View_FocusCurve_Contrast_And_Tail_Help_Click(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\CAFScanHelp"), "FocusCurveContrastAndTailHelp.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        private void View_HAF_PDAF_Help_Click(object sender, RoutedEventArgs e)
        {
            string filepath = Path.Combine(Path.GetFullPath(".\\Help\\CAFScanHelp"), "HAF_PDAFHelp.html");
            if (File.Exists(filepath))
            {
                System.Diagnostics.Process.Start(filepath);
            }
            else
            {
                Message.Show("[Error] Can't find help files in path: " + filepath);
            }
        }
        #endregion
    }
}
