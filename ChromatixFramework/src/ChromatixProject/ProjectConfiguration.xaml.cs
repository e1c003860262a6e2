/*
 * Backs a WPF dialog that gathers the settings for a new tuning project, or for updating an
 * existing one when a Project is passed to the constructor. Private fields mirror the text boxes
 * through TextChanged handlers, and the browse buttons and sensor info editor write both the field
 * and the box. Grid_Loaded fills the fields from saved Settings or from the project, builds the
 * target list from ChromatixConfig.xml beside the executing assembly, then pushes the values into
 * the controls. buttonOk_Click checks the input in a fixed order, may clear an existing project
 * folder, resolves the target and sensor data, saves settings for new projects, and closes with
 * DialogResult true so the caller can read the public properties.
 */
using System;
using System.Linq;
using System.IO;
using RalnoZa;
using System.Reflection;

using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Shell;

using System.Xml.Serialization;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Interaction logic for ProjectConfiguration.xaml
    /// </summary>
    public partial class ProjectConfiguration : RALNOZA.WPF.Controls.QWindow
    {
        #region Private Members

        /// <summary>
        /// Project name and location are kept apart here and joined by ProjectRoot; both follow
        /// their text boxes through the TextChanged handlers.
        /// </summary>
        private string m_strProjectName;
        private string m_strProjectLocation;
        private string m_strTargetName;
        private string m_strISPName;        
        /// <summary>
        /// Only used to preselect a matching sensor type folder when the XML folder list is
        /// rebuilt; the SensorType getter reads the combo box instead.
        /// </summary>
        private string m_strSensorType;
        private string m_strXSDPath;
        private string m_strXMLPath;
        private string m_strPresetsPath;        
        private string m_strDriverInfoPath;
        /// <summary>
        /// Custom sensor driver info, filled by the project in update mode, by the sensor info
        /// editor, or created in buttonOk_Click; stays null until one of these runs.
        /// </summary>
        public RalnoZa.SensorData m_SensorData;       
        /// <summary>
        /// Section name shared by every Settings read in Grid_Loaded and every write in
        /// buttonOk_Click, so the last new-project input is offered again next time.
        /// </summary>
        private const string m_ProjectConfig = "ProjectConfig";
        /// <summary>
        /// Null selects new-project mode; a project selects update mode, which changes the
        /// defaults, tooltips, hidden controls and the checks in buttonOk_Click.
        /// </summary>
        private Project m_project;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProjectConfiguration()
        {
            // Validate is set before InitializeComponent; Grid_Loaded later copies it into
            // checkBoxValidate.
            this.Validate = false;
            this.InitializeComponent();
            this.m_project = null;
            ComboBoxItem bayerItem = new ComboBoxItem();
            bayerItem.Content = "Bayer";
            bayerItem.Tag = "Bayer";
            this.comboBoxSensorType.Items.Add(bayerItem);
            // A one-pixel top row all but hides the header label in new-project mode; Grid_Loaded
            // and MainGrid_SizeChanged add this row height into the window height.
            this.MainGridTop.RowDefinitions[0].Height = new System.Windows.GridLength(1);
        }

        /// <summary>
        /// Update-mode constructor: shows a 30-pixel header row with the update prompt, and hides
        /// the sensor type choice when a project is given.
        /// </summary>
        public ProjectConfiguration(Project project)
        {
            this.InitializeComponent();
            this.MainGridTop.RowDefinitions[0].Height = new System.Windows.GridLength(30);
            this.m_project = project;
            Title = "Update project";
            this.ProjectConfigType = "Please provide new target and schema information.";      
            ComboBoxItem bayerItem = new ComboBoxItem();
            bayerItem.Content = "Bayer";
            bayerItem.Tag = "Bayer";
            // Bayer is always the first combo item; textBoxXMLFolder_TextChanged keeps item 0 and
            // rebuilds everything after it.
            this.comboBoxSensorType.Items.Add(bayerItem);
            if (this.m_project != null)
            {
                this.labelSensorType.Visibility = System.Windows.Visibility.Collapsed;
                this.comboBoxSensorType.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        #region User Input

        public string ProjectRoot
        {
            get
            {
                // Returns an empty string unless both parts are set, e.g. location C:\Work and
                // name Proj1 give C:\Work\Proj1.
                if (!String.IsNullOrWhiteSpace(m_strProjectLocation) && !String.IsNullOrWhiteSpace(m_strProjectName))
                {
                    return System.IO.Path.Combine(m_strProjectLocation, m_strProjectName);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (!String.IsNullOrWhiteSpace(value))
                {
                    // Splits the value back into its parts, e.g. C:\Work\Proj1 gives location
                    // C:\Work and name Proj1.
                    m_strProjectLocation = System.IO.Path.GetDirectoryName(value);
                    m_strProjectName = System.IO.Path.GetFileName(value);
                }
                else
                {
                    m_strProjectLocation = "";
                    m_strProjectName = "";
                }
                // Writing the text boxes fires their TextChanged handlers, which store the same
                // values back into the fields.
                textBoxProjectLocation.Text = m_strProjectLocation;
                textBoxProjectName.Text = m_strProjectName;
            }
        }

        public string ProjectConfigType
        {
            get
            {
                // Reads and writes the header label, which is visible only in update mode where
                // the top row is 30 pixels high.
                return (string)ProjectConfig.Content;
            }
            set
            {
                ProjectConfig.Content = value;
            }
        }

        public string ISPName
        {
            get
            {
                return m_strISPName;
            }
            set 
            {
                m_strISPName = value;
            }
        }

        public string TargetName
        {
            get
            {
                return m_strTargetName;
            }
            set
            {
                m_strTargetName = value;
            }
        }

        public string XSDPath
        {
            get
            {
                return m_strXSDPath;
            }
            set
            {
                m_strXSDPath = value;
            }
        }

        /// <summary>
        /// The link flags are reset to false in Grid_Loaded and afterwards follow their check
        /// boxes.
        /// </summary>
        public bool XSDIsLink { get; set; }

        public string XMLPath
        {
            get
            {
                return m_strXMLPath;
            }
            set
            {
                m_strXMLPath = value;
            }
        }

        public bool XMLIsLink { get; set; }

        public string PresetsPath
        {
            get
            {
                return m_strPresetsPath;
            }
            set
            {
                m_strPresetsPath = value;
            }
        }

        public bool PresetsIsLink { get; set; }

        public string DriverInfoPath
        {
            get
            {
                return m_strDriverInfoPath;
            }
            set
            {
                m_strDriverInfoPath = value;
            }
        }

        public RalnoZa.SensorData SensorData
        {
            get
            {
                return m_SensorData;
            }

            set
            {
                m_SensorData = value;
            }
        }

        public string SensorType
        {
            get
            {
                // Returns the Tag of the selected item, which is the folder name for items added
                // from the XML folder, and falls back to Bayer when nothing is selected or the
                // item has no Tag.
                ComboBoxItem item = this.comboBoxSensorType.SelectedItem as ComboBoxItem;
                if (item != null && item.Tag != null)
                {
                    return item.Tag as string;
                }
                else
                {
                    return "Bayer";
                }
            }
            set
            {
                // The setter does not change the combo selection; the value only takes effect when
                // the XML folder list is next rebuilt.
                m_strSensorType = value;
            }
        }

        public bool Validate { get; set; }
        #endregion  /// User Input

        #endregion  /// Constructor

        #region Application UI

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            var mainInstance = ChromatixMain.Instance;
            // Sizes the window to the content plus a 20-pixel margin plus the header row height, 1
            // or 30 depending on the constructor.
            Height = MainGrid.ActualHeight + 20 + (int)(this.MainGridTop.RowDefinitions[0].Height.Value);

            if (m_project == null)
            {
                // New-project mode: restores the last input saved by buttonOk_Click, each with an
                // empty string as the default.
                m_strTargetName = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "TargetName", "");
                m_strISPName = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "ISPName", "");
                // The sensor type is read before the XML path is put in its text box below,
                // because that assignment rebuilds the sensor type list and preselects this value.
                m_strSensorType = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "SensorType", "");
                // Goes through the ProjectRoot setter, which splits the saved root into location
                // and name and fills both text boxes.
                this.ProjectRoot = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "ProjectRoot", "");
                m_strXSDPath = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "XSDPath", "");
                m_strXMLPath = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "XMLPath", "");
                m_strPresetsPath = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "PresetsPath", "");
                XSDIsLink = false;
                XMLIsLink = false;
                PresetsIsLink = false;
                m_strDriverInfoPath = Settings.Instance.GetValue(null, null, null, m_ProjectConfig, "SenorInfoPath", "");
            }
            else
            {
                // Update mode: target, ISP and sensor data come from the project, while project
                // name, XSD, XML and presets start empty so that a blank entry means keep the
                // original.
                m_strTargetName = m_project.TargetName;
                m_strISPName = m_project.ISPName;
                m_SensorData = m_project.SensorData;
                m_strSensorType = null; 
                m_strProjectName = null;
                m_strProjectLocation = m_project.ProjectLocation;
                m_strXSDPath = null;
                m_strXMLPath = null;
                m_strPresetsPath = null;
                XSDIsLink = false;
                XMLIsLink = false;
                PresetsIsLink = false;
                this.textBoxProjectName.ToolTip = "New project name.";
                this.textBoxProjectLocation.ToolTip = "New project location.";
                this.textBoxDriverInfo.ToolTip = "Warning: Changing the sensor driver info settings will update the settings for all existing scenario modes.  Use the scenario editor to edit sensor driver info setting for individual scenario modes, if different.";
                this.textBoxXSDFolder.ToolTip = "Leave blank to keep the original XSD files.  Set to new path to update XSD files.";
                this.textBoxXMLFolder.ToolTip  = "XML path is used only when updating XSD files.  Only new values will be updated from the XML, any existing values will not be modified.";
                this.textBoxPresetsFolder.ToolTip = "Leave blank to keep the original Preset files.  Set to new path to update Preset files.  Preset change will effect new scenario modes only, presets changes must be manually applied to any existing scenario modes.";
                this.textBoxDriverInfo.ToolTip = "Leave blank to keep the original sensor info value.  Set to new path, or update custom values to replace existing sensor info values.  Warning: This will replace sensor info for all scenario modes.  If some scenario modes require different sensor info values, they must be re-entered manually using the Scenario Editor";
                // The XML box stays disabled until textBoxXSDFolder_TextChanged sees an existing
                // XSD folder.
                this.textBoxXMLFolder.IsEnabled = false;
            }
            
            //set default for driverInfoPath
            this.textBoxDriverInfo.Text = this.m_strDriverInfoPath;

            //ISP Names
            string strISPFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\ChromatixConfig.xml";
            

            // Reloads the target table on every load, so the combo box is cleared and rebuilt from
            // the current file.
            ChromatixMain.Instance.ConfigMgr.LoadTargetTable(strISPFolder);
            TargetTable.Target[] targets = ChromatixMain.Instance.ConfigMgr.GetTargets();

            // Remove any items that are already in the combo box.
            comboBoxISP.SelectedIndex = -1;
            // Selection is cleared before the items; comboBoxISP_SelectionChanged ignores a
            // negative index.
            comboBoxISP.Items.Clear();

            for(int i = 0; i < targets.Length; ++ i)
            {
                ComboBoxItem item = new ComboBoxItem();
                // Shows target and spectra name, e.g. "T1 | S1", while the Tag keeps only the
                // target name used in lookups.
                item.Content = targets[i].TargetName + " | " + targets[i].SpectraName;
                item.Tag = targets[i].TargetName;
                comboBoxISP.Items.Add(item);
                if (this.m_strTargetName != null && this.m_strTargetName == targets[i].TargetName)
                {
                    // Selecting the saved target fires comboBoxISP_SelectionChanged, which sets
                    // the ISP name from the config manager.
                    comboBoxISP.SelectedIndex = i;
                }
            }
          
            // Null fields, as in update mode, leave the text boxes unchanged, while an empty
            // string from Settings clears them.
            if (m_strXSDPath != null)
            {
                this.textBoxXSDFolder.Text = m_strXSDPath;
            }
            this.checkBoxXSDLink.IsChecked = XSDIsLink;
            this.checkBoxXMLLink.IsChecked = XMLIsLink;
            this.checkBoxPresetsLink.IsChecked = PresetsIsLink;
            this.checkBoxValidate.IsChecked = Validate;

            if (m_strXMLPath != null)
            {
                // Setting this text fires textBoxXMLFolder_TextChanged, which lists the sensor
                // type subfolders of this path.
                this.textBoxXMLFolder.Text = m_strXMLPath;
            }
            if (m_strPresetsPath != null)
            {
                this.textBoxPresetsFolder.Text = m_strPresetsPath;
            }

            if (m_strProjectLocation != null)
            {
                this.textBoxProjectLocation.Text = m_strProjectLocation;
            }
            if (m_strProjectName != null)
            {
                this.textBoxProjectName.Text = m_strProjectName;
            }

        }

        #region Control Event Handlers

        private void MainGrid_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {          
            // Unlike Grid_Loaded, this also adds the caption height from the window chrome.
            Height = MainGrid.ActualHeight + WindowChrome.GetWindowChrome(this).CaptionHeight + 20 + (int)(this.MainGridTop.RowDefinitions[0].Height.Value);
        }

        private void buttonDriverInfo_Click(object sender, RoutedEventArgs e)
        {
            // Starts from the data already held, or from a new SensorData(true) when there is none
            // yet.
            if (m_SensorData == null)
            {
                m_SensorData = new RalnoZa.SensorData(true);
            }

            // Only a .txt path is loaded into the data before the editor opens, although
            // buttonOk_Click also loads .xml paths.
            if (!string.IsNullOrWhiteSpace(m_strDriverInfoPath) && System.IO.Path.GetExtension(m_strDriverInfoPath) == ".txt")
            {
                m_SensorData.FromFile(m_strDriverInfoPath);
            }

            RalnoZa.SensorDataWindow setting = new RalnoZa.SensorDataWindow(m_SensorData, false);
            setting.ShowDialog();
            if(setting.DialogResult.HasValue)
            {                
                if (setting.DialogResult.Value == true)
                {
                    // After OK in the editor, the edited data replaces the held data and the path
                    // is cleared, so buttonOk_Click does not load a file over the custom values.
                    m_SensorData = setting.Data;
                    this.m_strDriverInfoPath = null;  //reset Directory info because of the new driver info input                    
                    this.textBoxDriverInfo.Text = this.m_strDriverInfoPath;
                }
            }
        }

        private void buttonSelectXSD_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser browser = new RalnoZa.FolderBrowser();
            browser.Title = "Please select folder with XSD files for current project";
            // The browser opens at the current path; on cancel the field and text box are
            // unchanged.
            browser.Directory = m_strXSDPath;
            if (browser.ShowDialog())
            {
                m_strXSDPath = browser.Directory;
                this.textBoxXSDFolder.Text = m_strXSDPath;
            }
        }

        private void buttonSelectXML_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser browser = new RalnoZa.FolderBrowser();
            browser.Title = "Please select folder with XML files for current project";
            browser.Directory = m_strXMLPath;
            if (browser.ShowDialog())
            {
                m_strXMLPath = browser.Directory;
                this.textBoxXMLFolder.Text = m_strXMLPath;
            }
        }

        private void buttonSelectPresets_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser browser = new RalnoZa.FolderBrowser();
            browser.Title = "Please select Presets folder for current project";
            browser.Directory = m_strPresetsPath;
            if (browser.ShowDialog())
            {
                m_strPresetsPath = browser.Directory;
                this.textBoxPresetsFolder.Text = m_strPresetsPath;
            }
        }

        private void buttonProjectLocation_Click(object sender, RoutedEventArgs e)
        {
            RalnoZa.FolderBrowser browser = new RalnoZa.FolderBrowser();
            browser.Title = "Please select project location";
            browser.Directory = m_strProjectLocation;
            if (browser.ShowDialog())
            {
                m_strProjectLocation = browser.Directory;
                this.textBoxProjectLocation.Text = m_strProjectLocation;
            }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in this order and each failure shows a message and returns, leaving the
            // dialog open with the input intact.
            if (comboBoxISP.SelectedIndex < 0)
            {
                RalnoZa.Message.Show("Please select ISP for tuning project.");
                return;
            }

            // An XSD folder is required only for a new project; in update mode a blank path keeps
            // the original XSD files, but a given path must still be valid.
            if (m_project==null && string.IsNullOrWhiteSpace(m_strXSDPath))
            {
                RalnoZa.Message.Show("Please enter a valid XSD folder.");
                return;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(m_strXSDPath) && !RalnoZa.Utilities.IsValidPath(m_strXSDPath))
                {
                    RalnoZa.Message.Show(m_strXSDPath + " does not exist.  Please enter a valid XSD folder.");
                    return;
                }
            }

            // A blank XML folder only warns for a new project and does not stop it; a given folder
            // must exist.
            if(string.IsNullOrWhiteSpace(m_strXMLPath))
            {
                if (m_project == null)
                {
                    RalnoZa.Message.Show("No factory default values or tuned values is provided in XML folder.  XSD initial values will be used.", "Warning", MessageButtonTypes.OK, MessageType.Warning);
                }
            }
            else
            {
                if (!Directory.Exists(m_strXMLPath))
                {
                    RalnoZa.Message.Show(m_strXMLPath + " does not exist.  Please enter a valid XML folder.");
                    return;
                }
            }

            // Presets are optional; only a given path is checked.
            if (!string.IsNullOrWhiteSpace(m_strPresetsPath) && !Directory.Exists(m_strPresetsPath))
            {
                RalnoZa.Message.Show(m_strPresetsPath + " does not exist.  Please enter a valid Presets folder.");
                return;
            }

            // Driver info needs either a file path or sensor data; a given path must name an
            // existing file.
            if (string.IsNullOrWhiteSpace(m_strDriverInfoPath) && m_SensorData == null)
            {
                RalnoZa.Message.Show("Please enter a valid driver info file, or create custom driver info.");
                return;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(m_strDriverInfoPath) && !File.Exists(m_strDriverInfoPath))
                {
                    RalnoZa.Message.Show(m_strDriverInfoPath + " does not exist.  Please enter a valid driver info file.");
                    return;
                }
            }

            if(String.IsNullOrWhiteSpace(m_strProjectLocation) || !RalnoZa.Utilities.IsValidPath(m_strProjectLocation))
            {
                RalnoZa.Message.Show("Please enter a valid project location.");
                return;
            }

            if (String.IsNullOrWhiteSpace(m_strProjectName))
            {
                RalnoZa.Message.Show("Please enter a valid project name.");
                return;
            }

            if (m_project != null)
            {
                // The comparison ignores case, so C:\A\P and c:\a\p count as the same root and are
                // rejected.
                if (this.ProjectRoot.ToLower() == this.m_project.ProjectRoot.ToLower())
                {
                    RalnoZa.Message.Show("New Project name or location must be different from current project.", "Error", MessageButtonTypes.OK, MessageType.Error);
                    return;
                }
            }

            // Spaces are rejected in both location and name after all the existence checks.
            if(this.m_strProjectLocation.Contains(" "))
            {
                   RalnoZa.Message.Show("Please remove all spaces from the project location.", "Error", MessageButtonTypes.OK, MessageType.Error);
                   return;
            }

            if (this.m_strProjectName.Contains(" "))
            {
                RalnoZa.Message.Show("Please remove all spaces from the project name.", "Error", MessageButtonTypes.OK, MessageType.Error);
                return;
            }

            // A folder that exists but is empty is kept; only a non-empty one needs confirmation
            // and clearing.
            if (Directory.Exists(this.ProjectRoot))
            {
                String[] files = System.IO.Directory.GetFiles(this.ProjectRoot);
                String[] folders = System.IO.Directory.GetDirectories(this.ProjectRoot);
                if (files.Length > 0 || folders.Length > 0)
                {
                    
                    if (RalnoZa.Message.Show("Project folder is not empty.  Existing files will be deleted.  Otherwise, create a new folder.", "Warning", MessageButtonTypes.OKCancel, MessageType.Warning) == MessageResultType.Cancel)
                    {
                        return;
                    }

                    try
                    {
                        DirectoryInfo dir = new DirectoryInfo(this.ProjectRoot);
                        // Attributes are reset to Normal on the folder and on every entry under it
                        // before deleting, since read-only entries can stop a delete.
                        dir.Attributes = FileAttributes.Normal; // change top directory
                        foreach (FileInfo file in dir.GetFiles())
                        {
                            file.Delete();
                        }

                        foreach (var d in dir.GetFileSystemInfos("*", SearchOption.AllDirectories))
                        {
                            d.Attributes = FileAttributes.Normal;
                        }
                        // Deletes the project root itself with everything left in it; any failure
                        // shows the error and keeps the dialog open.
                        dir.Delete(true);  //recursive delete
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("failed to delete folder, " + ex.Message);
                        return;
                    }
                }
            }

            // Target and ISP names are read again from the current selection, the same way
            // comboBoxISP_SelectionChanged does.
            if (comboBoxISP.SelectedIndex >= 0)
            {
                ComboBoxItem item = (ComboBoxItem)comboBoxISP.SelectedItem;
                m_strTargetName = item.Tag.ToString();
                m_strISPName = ChromatixMain.Instance.ConfigMgr.GetSpectraName(m_strTargetName);
            }
          
            if (m_SensorData == null)
            {
                // With a file path and no custom data, an empty SensorData(false) is created to
                // receive the file.
                m_SensorData = new RalnoZa.SensorData(false);                
            }
            // A .txt or .xml path is loaded into the sensor data, so a remaining file path takes
            // effect over the custom values.
            if (System.IO.Path.GetExtension(m_strDriverInfoPath) == ".txt" || System.IO.Path.GetExtension(m_strDriverInfoPath) == ".xml")
            {
                m_SensorData.FromFile(m_strDriverInfoPath);
            }

            // Settings are saved only for a new project; update mode never writes them.
            if (m_project == null)
            {
                // TargetName is saved beside ISPName; Grid_Loaded reads it to preselect the target.
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "TargetName", TargetName);
                // Values are read through the public properties, which return the same fields used
                // by the checks above.
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "ISPName", ISPName);                
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "ProjectRoot", this.ProjectRoot);
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "XSDPath", this.XSDPath);
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "XMLPath", this.XMLPath);
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "PresetsPath", this.PresetsPath);
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "SenorInfoPath", m_strDriverInfoPath);
                RalnoZa.Settings.Instance.SetValue(null, null, null, m_ProjectConfig, "SensorType", this.SensorType);
            }
            // DialogResult true tells the caller that the properties hold checked input.
            DialogResult = true;
            Close();
        }



        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }




        private void comboBoxISP_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the target and ISP names in step with the selection; the ISP name is the
            // spectra name the config manager gives for that target.
            if (comboBoxISP.SelectedIndex >= 0)
            {
                ComboBoxItem item = (ComboBoxItem)comboBoxISP.SelectedItem;
                m_strTargetName = item.Tag.ToString();
                m_strISPName = ChromatixMain.Instance.ConfigMgr.GetSpectraName(m_strTargetName);
            }
        }


        /// <summary>
        /// Bring up a sensor driver info txt file to use as intial values when creating a new project
        /// </summary>
        private void buttonSelectDriverInfo_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Title = "Select a Sensor Driver Information file";
            // The first filter entry, text files, is selected by default; xml and all files can
            // also be chosen.
            dlg.Filter = "Text Files (*.txt)|*.txt|Sensor Driver Files (*.xml)|*.xml|All Files (*.*)|*.*";
            if (!String.IsNullOrWhiteSpace(m_strDriverInfoPath))
            {
                // Starts in the folder of the current file, if one is set.
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(m_strDriverInfoPath);
            }
            bool? res = dlg.ShowDialog();
            // Cancel or close leaves the current path unchanged.
            if (res != true)
                return;

            m_strDriverInfoPath = dlg.FileName;
            // Setting the text also stores the path again through textBoxDriverInfo_TextChanged.
            this.textBoxDriverInfo.Text = m_strDriverInfoPath;
        }

        private void textBoxProjectLocation_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typed text and browser choices both reach the fields through these handlers, so
            // buttonOk_Click checks what the boxes show.
            m_strProjectLocation = textBoxProjectLocation.Text;
        }

        private void textBoxProjectName_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_strProjectName = textBoxProjectName.Text;
        }

        private void textBoxXSDFolder_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_strXSDPath = textBoxXSDFolder.Text;
            // In update mode the XML box is enabled only while the XSD text names an existing
            // folder, because the XML path is used only when XSD files are updated.
            if (this.m_project != null)
            {
                if (System.IO.Directory.Exists(m_strXSDPath) == true)
                {
                    this.textBoxXMLFolder.IsEnabled = true;
                }
                else
                {
                    this.textBoxXMLFolder.IsEnabled = false;
                }
            }
        }


        private void textBoxXMLFolder_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Names of the predefined selector groups, which are never offered as sensor types.
            string[] preDefinedTypes = Enum.GetNames(typeof(ParameterConfig.SelectorGroup));

            m_strXMLPath = this.textBoxXMLFolder.Text;

            // Keeps item 0, the Bayer item added by the constructors, removes the rest and selects
            // Bayer, so a missing or invalid folder leaves only Bayer.
            while (this.comboBoxSensorType.Items.Count > 1)
            {
                this.comboBoxSensorType.Items.RemoveAt(1);
            }
            this.comboBoxSensorType.SelectedIndex = 0;
            if (System.IO.Directory.Exists(m_strXMLPath))
            {
                // Only the immediate subfolders of the XML folder are candidate sensor types.
                foreach (string dir in System.IO.Directory.GetDirectories(m_strXMLPath, "*", System.IO.SearchOption.TopDirectoryOnly))
                {
                    // Splits on both separators and drops empty parts, so the last part is the
                    // folder name even with a trailing separator.
                    string[] folderParts = dir.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    if (folderParts.Length > 0)
                    {
                        string folderTag = folderParts[folderParts.Length - 1];
                        //don't add predefined types
                        if (Array.FindIndex(preDefinedTypes, delegate(string x) { return x.ToLower() == folderTag.ToLower(); }) < 0)
                        {
                            ComboBoxItem item = new ComboBoxItem();
                            // The displayed text comes from NameToString, while the Tag keeps the
                            // raw folder name that SensorType returns.
                            item.Content = RalnoZa.Utilities.NameToString(folderTag);
                            item.Tag = folderTag;
                            this.comboBoxSensorType.Items.Add(item);
                            // Preselects the folder matching the saved sensor type, ignoring case;
                            // without a match Bayer stays selected.
                            if (this.m_strSensorType != null && m_strSensorType.ToLower() == folderTag.ToLower())
                            {
                                this.comboBoxSensorType.SelectedItem = item;
                            }
                        }
                    }
                }
            }
        }

        private void textBoxPresetsFolder_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_strPresetsPath = this.textBoxPresetsFolder.Text;
        }

        private void textBoxDriverInfo_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_strDriverInfoPath = textBoxDriverInfo.Text;
        }

        private void checkBoxXSDLink_Checked(object sender, RoutedEventArgs e)
        {
            // Each check box handler copies its state into the matching public property that the
            // caller reads after the dialog closes.
            XSDIsLink = checkBoxXSDLink.IsChecked.Value;
        }


        private void checkBoxXMLLink_Checked(object sender, RoutedEventArgs e)
        {
            XMLIsLink = checkBoxXMLLink.IsChecked.Value;
        }

        private void checkBoxPresetsLink_Checked(object sender, RoutedEventArgs e)
        {
            PresetsIsLink = checkBoxPresetsLink.IsChecked.Value;
        }

        private void checkBoxValidate_Checked(object sender, RoutedEventArgs e)
        {
            Validate = checkBoxValidate.IsChecked.Value;
        }

        #endregion // Control Event Handlers

        #endregion // Application UI

    }


}
