/*
 * Loads camera parameter definitions and data into a parameter scenario, shows it in a scenario
 * tree and a parameter tree, and lists the selected parameter's properties and enum values in two
 * data tables. The click handlers pick files or folders on the UI thread and then start worker
 * threads that replace m_config and m_parameterScenario. Those threads reach the UI through
 * Application.Current.Dispatcher.Invoke. Errors from the scenario and from each module's file
 * collect in the shared m_errors list and appear in a ParameterErrorWindow. The window also serves
 * as the IProgress sink that the loaders report into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.ComponentModel;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ParameterViewer.xaml
    /// </summary>
    public partial class ParameterViewer : RALNOZA.WPF.Controls.QWindow, IProgress
    {
        /// <summary>
        /// InitializeComponent must run first because the named controls are used below. m_loaded
        /// stays false until the Loaded handler runs, so CheckEnable does nothing before then. The
        /// config comes from the given scenario, or is null when no scenario is passed.
        /// </summary>
        public ParameterViewer(ParameterScenario parameterScenario)
        {
            InitializeComponent();
            m_loaded = false;
            m_parameterScenario = parameterScenario;
            m_config = parameterScenario == null ? null : parameterScenario.Config;
            UpdateBinaryInfo();
            ScenarioTree.Scenario = parameterScenario;
            ParameterTree.Scenario = null;
        }

        /// <summary>
        /// Drops the reference so ShowErrorWindow builds a fresh window next time, because a closed
        /// WPF window cannot be shown again. It also unchecks the menu item that ShowErrorWindow
        /// checked.
        /// </summary>
        private void ErrorWindow_Closed(object sender, EventArgs e)
        {
            ErrorMenu.IsChecked = false;
            m_errorWindow = null;
        }

        /// <summary>
        /// Creates m_errors and fetches the ParameterDataSet from the window's resources. Every
        /// later handler that touches m_errors or m_dataSet depends on this running first.
        /// </summary>
        private void HeaderViewer_Loaded(object sender, RoutedEventArgs e)
        {
            using (new WaitCursor())
            {
                m_errors = new ErrorList();
                ParameterDataSet dataSet = (ParameterDataSet)FindResource("dataSet");
                m_dataSet = dataSet;

                UpdateErrorList();
            }
            // m_loaded is set only after setup, so this CheckEnable call is the first one that
            // actually updates the menus.
            m_loaded = true;
            CheckEnable();
        }

        /// <summary>
        /// Rebuilds the error list from scratch: first the scenario's own errors, then the file
        /// errors of every module in every parameter set. It is called from the loader threads, so
        /// the window is created through the dispatcher. Unlike ShowErrorWindow, it always
        /// constructs a new window rather than reusing m_errorWindow.
        /// </summary>
        private void UpdateErrorList()
        {
            m_errors.Clear();
            if (m_parameterScenario != null)
            {
                m_errors.Add(m_parameterScenario.Errors);
                foreach (ParameterSet paramSet in m_parameterScenario)
                {
                    foreach (Parameter item in paramSet.AllModules)
                    {
                        m_errors.Add(item.ParameterFile.Errors);
                    }
                }
            }
            // No window opens when the scenario and all module files report zero errors.
            if (m_errors.Count > 0)
            {
                // Dispatcher.Invoke blocks the calling worker thread until the UI thread has shown
                // the window.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    m_errorWindow = new ParameterErrorWindow(m_errors);
                    m_errorWindow.Closed += new EventHandler(this.ErrorWindow_Closed);

                    m_errorWindow.Show();
                });
            }
        }

        /// <summary>
        /// Builds an application label for the export dialog from the entry assembly's name and
        /// version.
        /// </summary>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            AssemblyName assemblyName = System.Reflection.Assembly.GetEntryAssembly().GetName();
            string appName = "";
            if (assemblyName != null)
            {
                // AssemblyName.FullName starts with the simple name, followed by comma-separated
                // Version, Culture and PublicKeyToken parts, so parse[0] is the simple name. Split
                // always returns at least one element.
                string[] parse = assemblyName.FullName.Split(',');
                if (parse != null && parse.Length > 0)
                {
                    if (String.Compare(parse[0], "ParameterViewer", true) != 0)
                    {
                        appName = parse[0] + "(PV) V." + assemblyName.Version;
                    }
                    else
                    {
                        appName = parse[0]  + " V." + assemblyName.Version;
                    }
                }
            }

            // The dialog is modal and receives the current scenario. CheckEnable disables Export
            // while that scenario is null.
            ParameterExportDialog dialog = new ParameterExportDialog(appName);
            dialog.Scenario = m_parameterScenario;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Opens definition, data or binary files. Only the first file's extension decides how the
        /// whole selection is loaded.
        /// </summary>
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "Parameter definition files (*.xsd)|*.xsd|Parameter data files (*.xml)|*.xml|Parameter binary files (*.bin)|*.bin";

            if (openFileDialog.ShowDialog() == true)
            {       
                // Clears the file cache so the new load reads files from disk rather than reusing
                // earlier results.
                ParameterFile.ResetFileCache();

                string extension = Path.GetExtension(openFileDialog.FileNames[0]).ToLower();

                using (new WaitCursor())
                {
                    // Empties both trees, the grid and the info table before the worker starts, so
                    // nothing from the old scenario stays visible during loading.
                    ScenarioTree.Scenario = null;
                    ParameterTree.Scenario = null;
                    parameterDataGrid.Parameter = null;
                    UpdateParameterInfo();

                    // For .xsd and .xml, every selected name is passed. For .bin, only the first
                    // file is loaded. Any other extension starts no thread, which leaves the views
                    // empty.
                    if (extension == ".xsd" || extension == ".xml")
                    {
                        // Start(object) uses the parameterized thread start, so the string array
                        // travels as an object and is cast back in OpenParameterFiles. The
                        // WaitCursor covers only the clearing and the thread start; progress
                        // during the load arrives through IProgress.
                        Thread t = new Thread(OpenParameterFiles);                           
                        t.Start(openFileDialog.FileNames);
                    }
                    else if (extension == ".bin")
                    {
                        Thread t = new Thread(OpenParameterBinary);
                        t.Start(openFileDialog.FileNames[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as Open_Click but restricted to XSD and XML. It runs ValidateParameterFiles,
        /// which builds the config from the folder of the first file instead of from the file list.
        /// </summary>
        private void Validate_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "Parameter definition files (*.xsd)|*.xsd|Parameter data files (*.xml)|*.xml";

            if (openFileDialog.ShowDialog() == true)
            {
                ParameterFile.ResetFileCache();

                string extension = Path.GetExtension(openFileDialog.FileNames[0]).ToLower();

                using (new WaitCursor())
                {
                    ScenarioTree.Scenario = null;
                    ParameterTree.Scenario = null;
                    parameterDataGrid.Parameter = null;
                    UpdateParameterInfo();

                    if (extension == ".xsd" || extension == ".xml")
                    {
                        Thread t = new Thread(ValidateParameterFiles);
                        t.Start(openFileDialog.FileNames);
                    }
                }
            }
        }

        /// <summary>
        /// The chosen folder is written back to Settings so the browser opens there next time.
        /// Unlike Open_Click, the trees are not cleared before the worker starts.
        /// </summary>
        private void OpenFolder_Click(object sender, RoutedEventArgs e)
        {
            ParameterFile.ResetFileCache();

            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Select Chromatix Parameter Definition folder";
            dlg.Directory = Settings.Instance.GetValue<string>(null, null, "ParameterViewer", "OpenFolder", "SourcePath", "");

            if (dlg.ShowDialog())
            {
                Settings.Instance.SetValue<string>(null, null, "ParameterViewer", "OpenFolder", "SourcePath", dlg.Directory);
                Thread t = new Thread(OpenParameterFolder);
                t.Start(dlg.Directory);
            }
        }        
        
        /// <summary>
        /// Uses its own "ProjectPath" setting, so the definition folder and the project folder are
        /// remembered separately.
        /// </summary>
        private void OpenProjectFolder_Click(object sender, RoutedEventArgs e)
        {
            ParameterFile.ResetFileCache();

            FolderBrowser dlg = new FolderBrowser();
            dlg.Title = "Select Chromatix Project folder";
            dlg.Directory = Settings.Instance.GetValue<string>(null, null, "ParameterViewer", "OpenFolder", "ProjectPath", "");

            if (dlg.ShowDialog())
            {
                Settings.Instance.SetValue<string>(null, null, "ParameterViewer", "OpenFolder", "ProjectPath", dlg.Directory);
                Thread t = new Thread(OpenProjectFolderFn);
                t.Start(dlg.Directory);
            }
        }

        /// <summary>
        /// Menu state depends on m_parameterScenario and on the tree selection. It is called from
        /// both worker and UI threads, so the updates go through the dispatcher. Load, Export and
        /// the error menu need a scenario. The node menu needs a selected parameter that is a
        /// module.
        /// </summary>
        private void CheckEnable()
        {
            if (m_loaded)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Load.IsEnabled = m_parameterScenario != null;
                    Export.IsEnabled = m_parameterScenario != null;
                    ErrorMenu.IsEnabled = m_parameterScenario != null;
                    NodeMenu.IsEnabled = ParameterTree.Selection != null && ParameterTree.Selection.IsModule;
                });
            }
        }

        /// <summary>
        /// Runs on a worker thread started by Open_Click. For XML data it first asks, on the UI
        /// thread, for an XSD include folder. Cancelling leaves include null, which the dialog
        /// title describes as using the include path from the XML file itself.
        /// </summary>
        private void OpenParameterFiles(object names)
        {
            string[] fnames = (string[])names;
            string path = Path.GetDirectoryName(fnames[0]);
            string extension = Path.GetExtension(fnames[0]).ToLower();
            string include = null;
            if (extension == ".xml")
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    FolderBrowser dlg = new FolderBrowser();
                    dlg.Title = "Select XSD Include path.  Select Cancel to use Include path from XML file";
                    dlg.Directory = Settings.Instance.GetValue<string>(null, null, "ParameterViewer", "XML", "SourcePath", "");

                    if (dlg.ShowDialog())
                    {
                        include = dlg.Directory;
                        Settings.Instance.SetValue<string>(null, null, "ParameterViewer", "XML", "SourcePath", include);
                    }
                });
            }

            // The config is built from the file names here, whereas ValidateParameterFiles builds
            // it from the directory.
            m_config = ParameterConfig.GetConfig(fnames, null);
            m_parameterScenario = new ParameterScenarioNode(m_config, null);
            m_parameterScenario.AddParameterSet(ParameterSelector.GetDefault(m_config), fnames, false, include, false, true, this, true, 15);
            // The steps after the load run in this order: binary label, scenario tree, progress
            // reset to an empty message and zero, menu state, then the error list. CheckEnable
            // comes after the scenario is assigned, so the menus see the new scenario.
            UpdateBinaryInfo();

            ScenarioTree.Scenario = m_parameterScenario;
            ParameterTree.Scenario = null;

            UpdateProgress("", 0);
            CheckEnable();
            UpdateErrorList();
        }

        /// <summary>
        /// Identical to OpenParameterFiles except that the config comes from the directory of the
        /// first file rather than from the file list.
        /// </summary>
        private void ValidateParameterFiles(object names)
        {
            string[] fnames = (string[])names;
            string path = Path.GetDirectoryName(fnames[0]);
            string extension = Path.GetExtension(fnames[0]).ToLower();
            string include = null;
            if (extension == ".xml")
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    FolderBrowser dlg = new FolderBrowser();
                    dlg.Title = "Select XSD Include path.  Select Cancel to use Include path from XML file";
                    dlg.Directory = Settings.Instance.GetValue<string>(null, null, "ParameterViewer", "XML", "SourcePath", "");

                    if (dlg.ShowDialog())
                    {
                        include = dlg.Directory;
                        Settings.Instance.SetValue<string>(null, null, "ParameterViewer", "XML", "SourcePath", include);
                    }
                });
            }

            m_config = ParameterConfig.GetConfig(path, null);
            m_parameterScenario = new ParameterScenarioNode(m_config, null);
            m_parameterScenario.AddParameterSet(ParameterSelector.GetDefault(m_config), fnames, false, include, false, true, this, true, 15);
            UpdateBinaryInfo();

            ScenarioTree.Scenario = m_parameterScenario;
            ParameterTree.Scenario = null;

            UpdateProgress("", 0);
            CheckEnable();
            UpdateErrorList();
        }

        /// <summary>
        /// Worker for OpenFolder_Click. The single folder path is wrapped in a one-element array
        /// and passed with different flag and count arguments than the file loaders use.
        /// </summary>
        private void OpenParameterFolder(Object path)
        {
            m_config = ParameterConfig.GetConfig(path as string, null);            
            m_parameterScenario = new ParameterScenarioNode(m_config, null);
            m_parameterScenario.AddParameterSet(ParameterSelector.GetDefault(m_config), new string[] { path as string, }, true, null, false, false, this, true, 1);
            UpdateBinaryInfo();

            ScenarioTree.Scenario = m_parameterScenario;
            ParameterTree.Scenario = null;            

            UpdateProgress("", 0);
            CheckEnable();
            UpdateErrorList();
        }

        /// <summary>
        /// Worker for OpenProjectFolder_Click. The display name obtained from the folder is passed
        /// into the config. The whole scenario tree comes from ParameterTreeStore.LoadParameterTree
        /// instead of being built with AddParameterSet.
        /// </summary>
        private void OpenProjectFolderFn(Object path)
        {
            string displayName = ParameterTreeStore.GetISPName(path as string);
            m_config = ParameterConfig.GetConfig(path as string, displayName);
            m_parameterScenario = ParameterTreeStore.LoadParameterTree(path as string, this);
            UpdateBinaryInfo();

            ScenarioTree.Scenario = m_parameterScenario;
            ParameterTree.Scenario = null;

            UpdateProgress("", 0);
            CheckEnable();
            UpdateErrorList();
        }

        /// <summary>
        /// Shows version details only for scenarios loaded from a binary. Tool and tag parts are
        /// dropped when they are blank or whitespace. For example, version 4, tool "Gen" and an
        /// empty tag give "Binary Version: 4; Tool: Gen".
        /// </summary>
        private void UpdateBinaryInfo()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (m_parameterScenario != null && m_parameterScenario.FromBinary)
                {
                    String tool = String.IsNullOrWhiteSpace(m_parameterScenario.BinaryTool) ? "" : "; Tool: " + m_parameterScenario.BinaryTool;
                    String tag = String.IsNullOrWhiteSpace(m_parameterScenario.BinaryTag) ? "" : "; Tag: " + m_parameterScenario.BinaryTag;
                    BinaryInfo.Content = "Binary Version: " + m_parameterScenario.BinaryVersion.ToString() + tool + tag;
                }
                else
                {
                    BinaryInfo.Content = "";
                }
            });
        }

        /// <summary>
        /// Worker for .bin files. It first asks on the UI thread for the definition folder that
        /// describes the binary. If that dialog is cancelled, path stays null, nothing is loaded,
        /// and only the progress and menus are refreshed.
        /// </summary>
        private void OpenParameterBinary(Object name)
        {
            string path = null; 

            Application.Current.Dispatcher.Invoke(() =>
            {
                FolderBrowser dlg = new FolderBrowser();
                dlg.Title = "Select Chromatix Parameter Definition path for this binary file";
                dlg.Directory = Settings.Instance.GetValue<string>(null, null, "ParameterViewer", "Binary", "SourcePath", "");

                if (dlg.ShowDialog())
                {
                    path = dlg.Directory;
                    Settings.Instance.SetValue<string>(null, null, "ParameterViewer", "Binary", "SourcePath", path);
                }
            });

            if (path != null)
            {
                m_config = ParameterConfig.GetConfig(path, null);
                // Definitions are loaded from the folder first, and the binary file is then
                // applied on top of them.
                m_parameterScenario = new ParameterScenarioNode(m_config, null);
                m_parameterScenario.Load(m_config, new string[] { path, }, true, null, true, false, this);

                // m_parameterScenario is already replaced at this point, so even after a failed
                // binary load CheckEnable sees a non-null scenario. On failure the trees stay
                // empty, as Open_Click left them.
                if (m_parameterScenario.LoadBinaryFile(m_config, (string)name, this))
                {
                    ScenarioTree.Scenario = m_parameterScenario;
                    ParameterTree.Scenario = null;
                }
                else
                {
                    // The scenario errors are appended without clearing m_errors, so earlier
                    // entries remain in the list.
                    m_errors.Add(m_parameterScenario.Errors);
                    ShowErrorWindow();
                }

                // Runs after both outcomes; FromBinary on the new scenario decides whether any
                // text appears.
                UpdateBinaryInfo();
            }

            UpdateProgress("", 0);
            CheckEnable();
        }

        /// <summary>
        /// Applies XML data files to the modules of the scenario that is already loaded, on the UI
        /// thread. m_errors is cleared first, so the window lists only the problems from this load.
        /// </summary>
        private void Load_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "Parameter data files (*.xml)|*.xml";

            if (openFileDialog.ShowDialog() == true)
            {
                m_errors.Clear();
                using (new WaitCursor())
                {
                    // Each file is offered to every module of every parameter set, and all modules
                    // that accept it are updated and their errors merged. For example, with two
                    // files where the first matches one module and the second matches none, the
                    // list receives the first file's read errors plus one "Invalid XML file" entry
                    // for the second.
                    foreach (string name in openFileDialog.FileNames)
                    {
                        bool found = false;
                        foreach (ParameterSet paramSet in m_parameterScenario)
                        {
                            foreach (Parameter param in paramSet.AllModules)
                            {
                                ErrorList errorList = new ErrorList();
                                if (param.ReadXML(name, errorList))
                                {
                                    found = true;
                                    m_errors.Add(errorList);
                                }
                            }
                        }
                        if (!found)
                        {
                            m_errors.Add(name, ErrorEntry.ErrorType.Error, "Load XML", "Invalid XML file.  Does not match any Module XSD files.");
                        }
                    }
                }
                // The window opens only when the merged list holds at least one entry.
                if (m_errors.Count > 0)
                {
                    ShowErrorWindow();
                }
            }
        }
        /// <summary>
        /// Reuses the open error window if m_errorWindow is still set, and otherwise creates one
        /// bound to m_errors. Activate brings an already visible window to the front. The menu
        /// check is set here and cleared again by ErrorWindow_Closed.
        /// </summary>
        private void ShowErrorWindow()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (m_errorWindow == null)
                {
                    m_errorWindow = new ParameterErrorWindow(m_errors);
                    m_errorWindow.Closed += new EventHandler(this.ErrorWindow_Closed);
                }

                ErrorMenu.IsChecked = true;
                m_errorWindow.Show();
                m_errorWindow.Activate();
            });
        }

        /// <summary>
        /// The menu always shows the window. Clicking a checked item does not hide it.
        /// </summary>
        private void ErrorMenu_Click(object sender, RoutedEventArgs e)
        {
            ShowErrorWindow();
        }

        /// <summary>
        /// Null values are skipped. Other values are stored as their ToString text under the given
        /// name.
        /// </summary>
        private void AddInfoDataTableValue(string name, Object value)
        {
            if (value != null)
            {
                m_dataSet.InfoDataTable.AddInfoDataTableRow(name, value.ToString());
            }
        }

        /// <summary>
        /// Rows.Find looks the row up by primary key, so this relies on the info table being keyed
        /// by the name column. A name without an existing row is ignored rather than added.
        /// </summary>
        private void UpdateInfoDataTableValue(string name, Object value)
        {
            if(value != null)
            {
                ParameterDataSet.InfoDataTableRow keyValue = (ParameterDataSet.InfoDataTableRow)m_dataSet.InfoDataTable.Rows.Find(name);
                if(keyValue != null)
                {
                    keyValue.Value = value.ToString();
                }
            }
        }

        /// <summary>
        /// Same null rule as the info table, applied to the enum table.
        /// </summary>
        private void AddEnumDataTableValue(string name, Object value)
        {
            if (value != null)
            {
                m_dataSet.EnumDataTable.AddEnumDataTableRow(name, value.ToString());
            }
        }

        /// <summary>
        /// WPF header content treats a single underscore as an access-key marker and hides it, so
        /// each underscore is doubled to display it literally. For example, "AWB_GAIN" becomes
        /// "AWB__GAIN", which shows as AWB_GAIN.
        /// </summary>
        private string FixHeader(string str)
        {
            return str.Replace("_", "__");
        }

        /// <summary>
        /// Refills the info table for the parameter shown in the grid, on the UI thread. The table
        /// is always cleared, so calling this with no parameter just empties it. The property
        /// header becomes the upper-cased display name, followed by the two file names and then the
        /// parameter's simple properties.
        /// </summary>
        private void UpdateParameterInfo()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                m_dataSet.InfoDataTable.Clear();

                if (parameterDataGrid.Parameter != null)
                {
                    propertyColumn.Header = "PROPERTY";
                    enumColumn.Header = "ENUM";

                    // Set property column header
                    propertyColumn.Header = FixHeader(parameterDataGrid.Parameter.DisplayName.ToUpper());
                    // Add the file name for reference
                    AddInfoDataTableValue("File Name", parameterDataGrid.Parameter.ParameterFile.File);
                    AddInfoDataTableValue("Type File Name", parameterDataGrid.Parameter.TypeParameterFile.File);

                    // Add useful parameter information
                    List<NameValuePair<string>> list = new List<NameValuePair<string>>();
                    // Reflection over public properties keeps only primitive, enum, string and
                    // object types, so arrays and other class-typed properties never appear.
                    foreach (System.Reflection.PropertyInfo pi in parameterDataGrid.Parameter.GetType().GetProperties())
                    {
                        Type type = pi.PropertyType;
                        if (type.IsPrimitive || type.IsEnum || type.Equals(typeof(string)) ||  type.Equals(typeof(object)))
                        {
                            // A getter that throws is skipped silently, so one failing property
                            // does not stop the rest of the list.
                            try
                            {
                                // The typed value accessors are excluded, leaving descriptive
                                // properties in the list.
                                if (pi.Name != "IntValue" && pi.Name != "UIntValue" && pi.Name != "LongValue" && pi.Name != "ULongValue" && pi.Name != "FloatValue" && pi.Name != "DoubleValue" && pi.Name != "BooleanValue")
                                {
                                    Object value = pi.GetValue(parameterDataGrid.Parameter, null);
                                    if (value != null)
                                    {
                                        list.Add(new NameValuePair<string>(pi.Name, value.ToString()));
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Sorting uses NameValuePair's own ordering before the rows are added.
                    list.Sort();
                    foreach (NameValuePair<string> pair in list)
                    {
                        AddInfoDataTableValue(pair.Name, pair.Value);
                    }
                }
            });
        }

        /// <summary>
        /// The selected parameter's parent raises this when its array changes size, and the info
        /// table is rebuilt.
        /// </summary>
        private void ParameterParent_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateParameterInfo();
        }
        /// <summary>
        /// Only changes to the parameter currently shown in the grid trigger a refresh.
        /// </summary>
        private void Parameter_ValueChanged(object sender, Parameter parameter)
        {
            if (parameter == parameterDataGrid.Parameter)
            {
                UpdateParameterInfo();
            }
        }

        /// <summary>
        /// The scenario tree selection drives the parameter tree. The label shows the scenario's
        /// SimplePath followed by a colon, or nothing when there is no selection.
        /// </summary>
        private void ScenarioTree_SelectedScenarioChanged(object sender, ParameterScenario scenario)
        {
            ParameterTree.Scenario = scenario;
            SelectedScenarioLabel.Content = (scenario != null ? scenario.SimplePath + ":" : "");
        }

        /// <summary>
        /// Moves the event subscriptions from the previously shown parameter to the new one, so
        /// changes to the old parameter no longer refresh the info table. The enum table is
        /// rebuilt, then the grid switches, the info table is refreshed, and the menus are
        /// rechecked because NodeMenu depends on the selection.
        /// </summary>
        private void ParameterTree_SelectedItemChanged(object sender, Parameter parameter)
        {
            m_dataSet.EnumDataTable.Clear();
            if (parameterDataGrid.Parameter != null)
            {
                parameterDataGrid.Parameter.ValueChanged -= Parameter_ValueChanged;
                if (parameterDataGrid.Parameter.Parent != null)
                {
                    parameterDataGrid.Parameter.Parent.ArrayCountChanged -= ParameterParent_ArrayCountChanged;
                }
            }

            if (parameter != null)
            {
                parameter.ValueChanged += Parameter_ValueChanged;
                if (parameter.Parent != null)
                {
                    parameter.Parent.ArrayCountChanged += ParameterParent_ArrayCountChanged;
                }
                // Enum rows and the enum header are filled only for parameters with at least one
                // enum value. The header prefers TypeName and falls back to DisplayName.
                if (parameter.Enums.Length > 0)
                {
                    if(!String.IsNullOrWhiteSpace(parameter.TypeName))
                    {
                        // Set Enum column header
                        enumColumn.Header = FixHeader(parameter.TypeName.ToUpper());
                    }
                    else
                    {
                        enumColumn.Header = FixHeader(parameter.DisplayName.ToUpper());
                    }

                    foreach (ParameterData.EnumValue pair in parameter.Enums)
                    {
                        AddEnumDataTableValue(pair.Name, pair.Value);
                    }
                }
            }
            

            parameterDataGrid.Parameter = parameter;
            UpdateParameterInfo();

            CheckEnable();
        }

        /// <summary>
        /// A button in the header grid selects its parameter in the tree.
        /// </summary>
        private void headerDataGrid_ButtonClicked(object sender, Parameter parameter)
        {
            ParameterTree.Selection = parameter;
        }

        /// <summary>
        /// Writes only the selected parameter to the chosen XML file. Nothing happens when no
        /// parameter is selected.
        /// </summary>
        private void NodeExport_Click(object sender, RoutedEventArgs e)
        {
            Parameter parameter = ParameterTree.Selection;
            if (parameter != null)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "XML files (*.xml)|*.xml";
                if (saveFileDialog.ShowDialog() == true)
                {
                    parameter.WriteXML(saveFileDialog.FileName, false, 0);
                }
            }
        }

        /// <summary>
        /// Imports into the selected parameter only. A successful read with no errors leaves
        /// m_errors untouched and shows no window. A failed read replaces the list with a single
        /// entry for the file.
        /// </summary>
        private void NodeImport_Click(object sender, RoutedEventArgs e)
        {
            Parameter parameter = ParameterTree.Selection;
            if (parameter != null)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "XML files (*.xml)|*.xml";

                if (openFileDialog.ShowDialog() == true)
                {
                    ErrorList errors = new ErrorList();
                    if (parameter.ReadXML(openFileDialog.FileName, errors))
                    {
                        if (errors.Count > 0)
                        {
                            m_errors.Clear();
                            m_errors.Add(errors);
                            ShowErrorWindow();
                        }
                    }
                    else
                    {
                        m_errors.Clear();
                        m_errors.Add(openFileDialog.FileName, ErrorEntry.ErrorType.Error, "Load XML", "Invalid XML file.  No matching element names found in Module XSD file.");
                        ShowErrorWindow();
                    }
                }
            }
        }

        /// <summary>
        /// Flips the tree's module filter and mirrors the new state into the menu check.
        /// </summary>
        private void ShowAllMenu_Click(object sender, RoutedEventArgs e)
        {
            ParameterTree.ShowAllModules = !ParameterTree.ShowAllModules;
            ShowAllMenu.IsChecked = ParameterTree.ShowAllModules;
        }

        #region IProgress members

        /// <summary>
        /// Only the first message is displayed, so the array must hold at least one entry.
        /// </summary>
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
        /// Any value outside 0..100 switches the bar to indeterminate and leaves Value unchanged.
        /// For example, -1 gives an indeterminate bar, and 40 shows the bar at 40.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            Application.Current.Dispatcher.Invoke(() =>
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
            });
        }
        /// <summary>
        /// Only Information messages reach the label. Other types and null messages are ignored, so
        /// the last message stays visible.
        /// </summary>
        public void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.Information)
        {
            if (type == IProgressMessageType.Information && message != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    ProgressMessage.Content = message;
                });
            }
        }

        #endregion

        /// <summary>
        /// An IProgress sink that records messages instead of displaying them. It keeps every
        /// message type, including null messages, and ignores progress values.
        /// </summary>
        public class ErrorCollector : IProgress
        {
            private List<string> m_errors;

            public ErrorCollector()
            {
                m_errors = new List<string>();                
            }
            public void UpdateProgress(string[] messages, int progress)
            {
                m_errors.AddRange(messages);
            }
            public void UpdateProgress(string message, int progress)
            {
                m_errors.Add(message);
            }
            public void UpdateProgress(int progress)
            {
            }
            public void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.Information)
            {
                m_errors.Add(message);
            }
            /// <summary>
            /// ToArray returns a new array, so callers get a snapshot that later messages do not
            /// change.
            /// </summary>
            public string[] Errors
            {
                get { return m_errors.ToArray(); }
            }
        }

        /// <summary>
        /// Set while an error window is open and cleared by ErrorWindow_Closed.
        /// </summary>
        private ParameterErrorWindow m_errorWindow;
        /// <summary>
        /// Replaced by each loader on its worker thread and read by the menus, the export dialog
        /// and Load_Click.
        /// </summary>
        private ParameterScenario m_parameterScenario;
        private ParameterConfig m_config;
        /// <summary>
        /// Assigned in the Loaded handler; backs both the info table and the enum table.
        /// </summary>
        private ParameterDataSet m_dataSet;
        /// <summary>
        /// Shared by the loaders, Load_Click and NodeImport_Click. Error windows are constructed
        /// around this list.
        /// </summary>
        private ErrorList m_errors;
        /// <summary>
        /// Gate that keeps CheckEnable from touching the menus before the Loaded handler has run.
        /// </summary>
        private bool m_loaded;
    }
}
