using RalnoZa;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixHost
{
    /// <summary>
    /// Interaction logic for ParserCommandWindow.xaml
    /// </summary>
    public partial class ParserCommandWindow : QWindow
    {
        #region Member Variables

        /// <summary>
        /// Generate ISP/3A tuning binary command value
        /// </summary>
        private const string TUNING_COMMAND = "p";

        /// <summary>
        /// Generate driver/config binary command value
        /// </summary>
        private const string DRIVER_COMMAND = "b";

        /// <summary>
        /// Generate C++ parser source code command value
        /// </summary>
        private const string SOURCE_COMMAND = "s";

        /// <summary>
        /// Generate C++ parser utility source code command value
        /// </summary>
        private const string UTILITY_COMMAND = "u";

        /// <summary>
        /// Generate XML files command value
        /// </summary>
        private const string XML_COMMAND = "x";

        /// <summary>
        /// Update XML files command value
        /// </summary>
        private const string UPDATE_XML_COMMAND = XML_COMMAND + " -x";

        /// <summary>
        /// Generate makefile command value
        /// </summary>
        private const string MAKEFILE_COMMAND = "m";

        /// <summary>
        /// Generate utility makefile command value
        /// </summary>
        private const string MAKEFILE_UTILITY_COMMAND = MAKEFILE_COMMAND + " -u";

        /// <summary>
        /// Binary command option value
        /// </summary>
        private const string BINARY_OPTION = "-b";
        /// <summary>
        /// ISP command option value
        /// </summary>
        private const string ISP_OPTION = "-gisp";
        /// <summary>
        /// 3A command option value
        /// </summary>
        private const string _3A_OPTION = "-g3A";

        /// <summary>
        /// Inline data command option value
        /// </summary>
        private const string INLINE_OPTION = "-n";
        /// <summary>
        /// Commented data command option value
        /// </summary>
        private const string COMMENT_OPTION = "-m";

        /// <summary>
        /// XML path command option value
        /// </summary>
        private const string XML_OPTION = "-x";
        /// <summary>
        /// Tag command option value
        /// </summary>
        private const string TAG_OPTION = "-t";
        /// <summary>
        /// Schema include command option value
        /// </summary>
        private const string INCLUDE_OPTION = "-i";
        /// <summary>
        /// Subdirectories command option value
        /// </summary>
        private const string SUBDIRS_OPTION = "-s";

        /// <summary>
        /// Lowercase command option value
        /// </summary>
        private const string LOWERCASE_OPTION = "-l";
        /// <summary>
        /// Prefix command option value
        /// </summary>
        private const string PREFIX_OPTION = "-p";
        /// <summary>
        /// Namespace command option value
        /// </summary>
        private const string NAMESPACE_OPTION = "-n";

        /// <summary>
        /// Module filter command option value
        /// </summary>
        private const string MODULE_OPTION = "-m";
        /// <summary>
        /// Node filter command option value
        /// </summary>
        private const string NODE_OPTION = "-n";

        /// <summary>
        /// Path to the parameter parser executable
        /// </summary>
        private string m_parser;
        /// <summary>
        /// Service interface
        /// </summary>
        private ChromatixFramework.IChromatixService m_service;
        /// <summary>
        /// Flag indicating stored settings are being restored
        /// </summary>
        private bool m_restoring;
        /// <summary>
        /// Flag indicating whether or not the UI is locked during command execution
        /// </summary>
        private bool m_uiLocked;
        /// <summary>
        /// Flag indicating whether or not the UI is initialized and ready for use
        /// </summary>
        private bool m_initialized = false;
        /// <summary>
        /// Major software version, initialize to 1 with a minor of 3 to generate Makefiles by default
        /// </summary>
        private int m_major = 1;
        /// <summary>
        /// Minor software version, initialize to 3 with a major of 1 to generate Makefiles by default
        /// </summary>
        private int m_minor = 3;
        /// <summary>
        /// Patch software version, initialize to 1 with a major of 1 and minor of 3 to generate Makefiles by default
        /// </summary>
        private int m_patch = 1;

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="parameterParser"></param>
        public ParserCommandWindow(string parameterParser, string version, ChromatixFramework.IChromatixService service)
        {
            InitializeComponent();

            m_parser = parameterParser;
            m_service = service;

            // Show the version string in the window title
            Title += " (" + version + ")";

            // Parse major/minor software version and strip out the 'V'
            string[] items = version.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Either the second or the third space-separated token must hold the version. The
            // first rule picks items[1] when it starts with 'V', and items[2] in every other case,
            // even when only one or two tokens exist. The bounds check below then skips parsing,
            // and the defaults of 1.3.1 are kept. When there is exactly one token, items[1] is
            // never indexed because the Length test short-circuits.
            int versionIndex = (items.Length > 1) && (items[1][0] == 'V') ? 1 : 2;
            if (versionIndex < items.Length)
            {
                string[] versionParts = items[versionIndex].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // Only a three-part version is applied. Anything else, such as "V1.4", leaves all
                // three numbers at their defaults. The major part keeps its leading 'V', so
                // Substring(1) drops that character: "V1.3.4" gives 1, 3 and 4.
                if (versionParts.Length == 3)
                {
                    // TryParse writes 0 to the out field when it fails. A malformed part therefore
                    // resets that number to 0 and does not keep its default. For example, "V1.x.2"
                    // ends up as 1.0.2, and that version hides the makefile commands.
                    int.TryParse(versionParts[0].Substring(1), out m_major);
                    int.TryParse(versionParts[1], out m_minor);
                    int.TryParse(versionParts[2], out m_patch);
                }
            }

            // Create commands
            ComboBoxItem item;
            item = new ComboBoxItem();
            item.Content = "Generate ISP/3A tuning binary";
            item.Tag = TUNING_COMMAND;
            CommandComboBox.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "Generate driver/config binary";
            item.Tag = DRIVER_COMMAND;
            CommandComboBox.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "Generate parser C++ source code";
            item.Tag = SOURCE_COMMAND;
            CommandComboBox.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "Generate parser C++ utility code";
            item.Tag = UTILITY_COMMAND;
            CommandComboBox.Items.Add(item);

            item = new ComboBoxItem();
            item.Content = "Generate XML files";
            item.Tag = XML_COMMAND;
            CommandComboBox.Items.Add(item);

            // Makefile generation starts with version 1.3.1
            if ((m_major > 1) || ((m_major == 1) && ((m_minor > 3) || ((m_minor == 3) && (m_patch >= 1)))))
            {
                item = new ComboBoxItem();
                item.Content = "Generate Makefile";
                item.Tag = MAKEFILE_COMMAND;
                CommandComboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Content = "Generate Utility Makefile";
                item.Tag = MAKEFILE_UTILITY_COMMAND;
                CommandComboBox.Items.Add(item);
            }

            // Initialize UI
            RestoreSettings(true);
        }

        #endregion

        #region Private Helper Functions

        /// <summary>
        /// Gets the storage category based on the current command
        /// </summary>
        /// <returns>Storage category</returns>
        private string GetCategory()
        {
            // Each command stores its fields under its own category, so switching commands brings
            // back the values last used for that command. The "Command" key itself is stored
            // outside every category so that the initial restore can read it before any category
            // is known.
            string category = "ParserCommand_";
            string command = Command;
            if (command == TUNING_COMMAND)
            {
                category += "ProjectBinary";
            }
            else if (command == DRIVER_COMMAND)
            {
                category += "DriverBinary";
            }
            else if (command == SOURCE_COMMAND)
            {
                category += "Source";
            }
            else if (command == UTILITY_COMMAND)
            {
                category += "UtilitySource";
            }
            else if (command == XML_COMMAND)
            {
                category += "XML";
            }
            else if (command == UPDATE_XML_COMMAND)
            {
                category += "UpdateXML";
            }
            else if (command == MAKEFILE_COMMAND)
            {
                category += "Makefile";
            }
            else if (command == MAKEFILE_UTILITY_COMMAND)
            {
                category += "UtilityMakefile";
            }
            // Any tag that is not listed here falls through to the bare "ParserCommand_" category.
            return category;
        }

        /// <summary>
        /// Saves command settings that are specific to the current command
        /// </summary>
        private void SaveSettings()
        {
            // During a restore, each setter would otherwise write the half-restored values back to
            // storage, overwriting stored fields that have not been read yet.
            if (!m_restoring)
            {
                string category = GetCategory();
                // This writes only the last selected command. The other calls write fields that
                // belong to the current command's category.
                m_service.SetValue<string>(null, null, null, "Command", "Command", Command);
                m_service.SetValue<string>(null, null, null, category, "Attributes", Attributes);
                m_service.SetValue<string>(null, null, null, category, "Destination", Destination);
                m_service.SetValue<string>(null, null, null, category, "ProjectPath", ProjectPath);
                m_service.SetValue<string>(null, null, null, category, "Group", Group);
                m_service.SetValue<string>(null, null, null, category, "XMLPath", XMLPath);
                m_service.SetValue<bool>(null, null, null, category, "XMLSubdirs", XMLSubdirs);
                m_service.SetValue<string>(null, null, null, category, "XSDPath", XSDPath);
                m_service.SetValue<bool>(null, null, null, category, "XSDSubdirs", XSDSubdirs);
                m_service.SetValue<string>(null, null, null, category, "Binary", Binary);
                m_service.SetValue<string>(null, null, null, category, "Prefix", Prefix);
                m_service.SetValue<string>(null, null, null, category, "Namespace", Namespace);
                m_service.SetValue<string>(null, null, null, category, "TagString", TagString);
            }
        }

        /// <summary>
        /// Restores command settings that are specific to the current command
        /// </summary>
        /// <param name="initial"></param>
        private void RestoreSettings(bool initial = false)
        {
            // The setters are guarded by this flag so that they do not call SaveSettings while the
            // fields are being loaded one at a time.
            m_restoring = true;
            if (initial)
            {
                // The command is restored only on the first call. On later calls the combo box
                // selection change is itself what triggered the restore. If the stored tag is not
                // in the list, for example a makefile command on a parser older than 1.3.1, the
                // setter matches nothing and the current selection stays.
                Command = m_service.GetValue<string>(null, null, null, "Command", "Command", Command);
            }
            // The category must be computed after the command is restored, so that the field
            // values come from the restored command's own category.
            string category = GetCategory();
            // The current value is passed as the default, so a field that was never stored keeps
            // whatever the control already shows.
            Attributes = m_service.GetValue<string>(null, null, null, category, "Attributes", Attributes);
            Destination = m_service.GetValue<string>(null, null, null, category, "Destination", Destination);
            ProjectPath = m_service.GetValue<string>(null, null, null, category, "ProjectPath", ProjectPath);
            Group = m_service.GetValue<string>(null, null, null, category, "Group", Group);
            XMLPath = m_service.GetValue<string>(null, null, null, category, "XMLPath", XMLPath);
            XMLSubdirs = m_service.GetValue<bool>(null, null, null, category, "XMLSubdirs", XMLSubdirs);
            XSDPath = m_service.GetValue<string>(null, null, null, category, "XSDPath", XSDPath);
            XSDSubdirs = m_service.GetValue<bool>(null, null, null, category, "XSDSubdirs", XSDSubdirs);
            Binary = m_service.GetValue<string>(null, null, null, category, "Binary", Binary);
            Prefix = m_service.GetValue<string>(null, null, null, category, "Prefix", Prefix);
            Namespace = m_service.GetValue<string>(null, null, null, category, "Namespace", Namespace);
            TagString = m_service.GetValue<string>(null, null, null, category, "TagString", TagString);
            m_restoring = false;
        }

        /// <summary>
        /// Validates the tuning project path
        /// </summary>
        /// <param name="path">Folder path</param>
        /// <returns>True if the folder contains the tuning project file; False otherwise</returns>
        private bool ValidateTuningProjectPath(string path)
        {
            bool validPath = false;
            if (Directory.Exists(path))
            {
                // The file name is matched exactly, with no wildcard, in the top directory only.
                string[] projectFiles = Directory.GetFiles(path, "project.txt");
                validPath = (projectFiles != null) && (projectFiles.Length > 0);
            }
            return validPath;
        }

        /// <summary>
        /// Validates the XSD path
        /// </summary>
        /// <param name="path">Path to the XSD directory</param>
        /// <param name="includeSubDirs">Include subdirectories</param>
        /// <returns>True if the XSD path contains at least one XSD file; False otherwise</returns>
        private bool ValidateXSDPath(string path, bool includeSubDirs)
        {
            bool validPath = false;
            if (Directory.Exists(path))
            {
                string[] xsdFiles = Directory.GetFiles(path, "*.xsd", includeSubDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
                validPath = (xsdFiles != null) && (xsdFiles.Length > 0);
            }
            return validPath;
        }

        /// <summary>
        /// Validates the XML path
        /// </summary>
        /// <param name="path">Path to the XML directory</param>
        /// <param name="includeSubDirs">Include subdirectories</param>
        /// <returns>True if the XML path contains at least one XML file; False otherwise</returns>
        private bool ValidateXMLPath(string path, bool includeSubDirs)
        {
            bool validPath = false;
            if (Directory.Exists(path))
            {
                string[] xmlFiles = Directory.GetFiles(path, "*.xml", includeSubDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
                validPath = (xmlFiles != null) && (xmlFiles.Length > 0);
            }
            return validPath;
        }

        /// <summary>
        /// Validates the utility path
        /// </summary>
        /// <param name="path">Utility file or directory path</param>
        /// <returns>True if the utility file at the path is valid; False otherwise</returns>
        private bool ValidateUtilityPath(string path)
        {
            bool validPath = false;
            if (File.Exists(path))
            {
                // When the path is a file, its name must match case-insensitively. When the path
                // is a directory, the GetFiles pattern below decides the match.
                validPath = (Path.GetFileName(path).ToLower() == "parametertuningtypes.xsd");
            }
            else if (Directory.Exists(path))
            {
                string[] utilityFile = Directory.GetFiles(path, "ParameterTuningTypes.xsd");
                validPath = (utilityFile != null) && (utilityFile.Length > 0);
            }
            return validPath;
        }

        /// <summary>
        /// Validates the binary command input
        /// </summary>
        /// <param name="path">Binary file path</param>
        /// <returns>True if the binary file at the path is a valid generated binary; False otherwise</returns>
        private bool ValidateBinary(string path)
        {
            bool validPath = false;
            if (File.Exists(path))
            {
                // The path counts as valid only when the header reader accepts it, not merely when
                // the file exists.
                ParameterBinaryHeader binaryHeader = new ParameterBinaryHeader(path);
                validPath = binaryHeader.IsValid;
            }
            return validPath;
        }

        /// <summary>
        /// Validates the given settings to make sure run is enabled and that generated preview is valid
        /// </summary>
        private void ValidateSettings()
        {
            // The body is marshalled to the UI thread because RunCommand calls this method from
            // its worker thread once the parser process ends.
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                // Events fired during construction and restore are ignored until the window has
                // loaded.
                if (m_initialized)
                {
                    string command = Command;
                    bool validated = false;

                    // Update command specific settings
                    AttrbutesLabel.IsEnabled = !m_uiLocked && (command == XML_COMMAND || command == UPDATE_XML_COMMAND);
                    AttributesComboBox.IsEnabled = !m_uiLocked && (command == XML_COMMAND || command == UPDATE_XML_COMMAND);
                    LowercaseCheckBox.IsEnabled = !m_uiLocked && ((command == SOURCE_COMMAND) || (command == MAKEFILE_COMMAND) ||
                        (command == UTILITY_COMMAND) || (command == MAKEFILE_UTILITY_COMMAND));
                    CommandComboBox.IsEnabled = !m_uiLocked;
                    DestinationPathTextBox.IsEnabled = !m_uiLocked;
                    DestinationPathSelect.IsEnabled = !m_uiLocked;
                    ProjectPathTextBox.IsEnabled = !m_uiLocked;
                    ProjectPathSelect.IsEnabled = !m_uiLocked;
                    GroupComboBox.IsEnabled = !m_uiLocked;
                    XMLTextBox.IsEnabled = !m_uiLocked;
                    XMLSelect.IsEnabled = !m_uiLocked;
                    XMLIncludeSubdirsCheckBox.IsEnabled = !m_uiLocked;
                    XSDTextBox.IsEnabled = !m_uiLocked;
                    XSDSelect.IsEnabled = !m_uiLocked;
                    XSDIncludeSubdirsCheckBox.IsEnabled = !m_uiLocked;
                    BinaryTextBox.IsEnabled = !m_uiLocked;
                    BinarySelect.IsEnabled = !m_uiLocked;
                    PrefixTextBox.IsEnabled = !m_uiLocked;
                    NamespaceTextBox.IsEnabled = !m_uiLocked;
                    XMLIncludeSubdirsCheckBox.IsEnabled = !m_uiLocked;
                    TagStringTextBox.IsEnabled = !m_uiLocked;

                    // Modules and Nodes are only supported in
                    // parser versions 1.3.4 or greater
                    Visibility modulesVisibility = Visibility.Collapsed;
                    if (command == TUNING_COMMAND)
                    {
                        ProjectPathLabel.Visibility = Visibility.Visible;
                        ProjectPathTextBox.Visibility = Visibility.Visible;
                        ProjectPathSelect.Visibility = Visibility.Visible;
                        GroupLabel.Visibility = Visibility.Visible;
                        GroupComboBox.Visibility = Visibility.Visible;

                        // Modules and Nodes are only supported in
                        // parser versions 1.3.4 or greater
                        if (((m_major > 1) || ((m_major == 1) && ((m_minor > 3) || ((m_minor == 3) && (m_patch >= 4))))) && (m_service.Session != null))
                        {
                            modulesVisibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        ProjectPathLabel.Visibility = Visibility.Collapsed;
                        ProjectPathTextBox.Visibility = Visibility.Collapsed;
                        ProjectPathSelect.Visibility = Visibility.Collapsed;
                        GroupLabel.Visibility = Visibility.Collapsed;
                        // When the command is not the tuning command, modulesVisibility stays
                        // Collapsed.
                        GroupComboBox.Visibility = Visibility.Collapsed;
                    }
                    ModulesLabel.Visibility = modulesVisibility;
                    SelectedModules.Visibility = modulesVisibility;
                    ModulesSelect.Visibility = modulesVisibility;
                    NodesLabel.Visibility = modulesVisibility;
                    SelectedNodes.Visibility = modulesVisibility;
                    NodesSelect.Visibility = modulesVisibility;

                    if ((command == TUNING_COMMAND) || (command == DRIVER_COMMAND))
                    {
                        TagStringLabel.Visibility = Visibility.Visible;
                        TagStringTextBox.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        TagStringLabel.Visibility = Visibility.Collapsed;
                        TagStringTextBox.Visibility = Visibility.Collapsed;
                    }

                    if (command == SOURCE_COMMAND)
                    {
                        PrefixLabel.Visibility = Visibility.Visible;
                        PrefixTextBox.Visibility = Visibility.Visible;
                        NamespaceLabel.Visibility = Visibility.Visible;
                        NamespaceTextBox.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        PrefixLabel.Visibility = Visibility.Collapsed;
                        PrefixTextBox.Visibility = Visibility.Collapsed;
                        NamespaceLabel.Visibility = Visibility.Collapsed;
                        NamespaceTextBox.Visibility = Visibility.Collapsed;
                    }

                    if ((command == DRIVER_COMMAND) || (command == UPDATE_XML_COMMAND))
                    {
                        XMLLabel.Visibility = Visibility.Visible;
                        XMLTextBox.Visibility = Visibility.Visible;
                        XMLSelect.Visibility = Visibility.Visible;
                        XMLIncludeSubdirsCheckBox.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        XMLLabel.Visibility = Visibility.Collapsed;
                        XMLTextBox.Visibility = Visibility.Collapsed;
                        XMLSelect.Visibility = Visibility.Collapsed;
                        XMLIncludeSubdirsCheckBox.Visibility = Visibility.Collapsed;
                    }

                    if ((command == DRIVER_COMMAND) || (command == SOURCE_COMMAND) || (command == UTILITY_COMMAND) ||
                        (command == MAKEFILE_COMMAND) || (command == UPDATE_XML_COMMAND) || (command == XML_COMMAND))
                    {
                        XSDLabel.Visibility = Visibility.Visible;
                        XSDTextBox.Visibility = Visibility.Visible;
                        XSDSelect.Visibility = Visibility.Visible;
                        // The driver command shows the XML subdirectories box in place of the XSD
                        // one. The validation below reuses XMLSubdirs for its XSD search.
                        if (command == DRIVER_COMMAND)
                        {
                            XSDIncludeSubdirsCheckBox.Visibility = Visibility.Collapsed;
                            XMLIncludeSubdirsCheckBox.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            XSDIncludeSubdirsCheckBox.Visibility = Visibility.Visible;
                            XMLIncludeSubdirsCheckBox.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        XSDLabel.Visibility = Visibility.Collapsed;
                        XSDTextBox.Visibility = Visibility.Collapsed;
                        XSDSelect.Visibility = Visibility.Collapsed;
                        XSDIncludeSubdirsCheckBox.Visibility = Visibility.Collapsed;
                        XMLIncludeSubdirsCheckBox.Visibility = Visibility.Collapsed;
                    }

                    if (command == UTILITY_COMMAND)
                    {
                        XSDTextBox.ToolTip = "Path to the XSD directory containing the ParameterTuningTypes.xsd file";
                        // The utility command looks for the file in the top directory only, so the
                        // subdirectories option is hidden.
                        XSDIncludeSubdirsCheckBox.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        XSDTextBox.ToolTip = null;
                    }

                    if (command == XML_COMMAND)
                    {
                        BinaryLabel.Visibility = Visibility.Visible;
                        BinaryTextBox.Visibility = Visibility.Visible;
                        BinarySelect.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        BinaryLabel.Visibility = Visibility.Collapsed;
                        BinaryTextBox.Visibility = Visibility.Collapsed;
                        BinarySelect.Visibility = Visibility.Collapsed;
                    }

                    // Validate Paths
                    if (!string.IsNullOrWhiteSpace(Destination) && Directory.Exists(Path.GetDirectoryName(Destination)))
                    {
                        validated = true;

                        if (command == TUNING_COMMAND)
                        {
                            // This result replaces the destination check, and it depends only on
                            // project.txt being present.
                            validated = ValidateTuningProjectPath(ProjectPath);
                        }
                        else if ((command == DRIVER_COMMAND) || (command == XML_COMMAND) || (command == UPDATE_XML_COMMAND))
                        {
                            if ((command == DRIVER_COMMAND) || (command == UPDATE_XML_COMMAND))
                            {
                                // This check is combined with the earlier result using AND. The
                                // XSD check below then assigns its own result outright, which
                                // replaces the outcome of the XML check.
                                validated = validated && ValidateXMLPath(XMLPath, XMLSubdirs);
                            }

                            // For the driver command the XSD path is optional. When it is blank,
                            // the XSD search is skipped and the XML check result stands.
                            if (command != DRIVER_COMMAND || !String.IsNullOrWhiteSpace(XSDPath))
                            {
                                // The XML command uses the XSD subdirectories flag. The driver and
                                // update-XML commands use the XML subdirectories flag.
                                validated = ValidateXSDPath(XSDPath, (command == XML_COMMAND) ? XSDSubdirs : XMLSubdirs);
                            }
                            if (command != DRIVER_COMMAND)
                            {
                                validated = validated && Directory.Exists(Destination);

                                // A blank binary path is allowed. When a path is given, it must
                                // have a valid header.
                                if ((command == XML_COMMAND) && !string.IsNullOrWhiteSpace(Binary))
                                {
                                    validated = validated && ValidateBinary(Binary);
                                }
                            }
                        }
                        else if (command == UTILITY_COMMAND)
                        {
                            validated = ValidateUtilityPath(XSDPath);
                            validated = validated && Directory.Exists(Destination);
                        }
                        else if ((command == MAKEFILE_COMMAND) || (command == SOURCE_COMMAND))
                        {
                            // The utility makefile command matches none of these branches, so
                            // validated keeps its initial value of true after the parent directory
                            // check.
                            validated = ValidateXSDPath(XSDPath, XSDSubdirs);
                        }
                    }

                    // Update command preview text
                    if (validated)
                    {
                        // The preview shows only the parser's file name without its extension,
                        // while the run launches the full path.
                        ShowCommandTextBox.Text = Path.GetFileNameWithoutExtension(m_parser) + " " + GetArguments();
                    }
                    else
                    {
                        ShowCommandTextBox.Text = "";
                    }
                    // The Run button is disabled whenever the settings fail validation, including
                    // while a run is in progress.
                    RunButton.IsEnabled = validated;

                    // Save user entered values
                    SaveSettings();
                }
            }));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets the command
        /// </summary>
        private string Command
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    // This property is read from the worker thread in RunCommand, so control
                    // access is sent to the UI thread. It throws if nothing is selected.
                    value = (CommandComboBox.SelectedItem as ComboBoxItem).Tag.ToString();
                }));
                return value;
            }
            set
            {
                // Changing SelectedIndex raises SelectionChanged, which runs RestoreSettings and
                // ValidateSettings for the newly selected command. A value that matches no item is
                // ignored.
                for (int index = 0; index < CommandComboBox.Items.Count; index++)
                {
                    if (value == (CommandComboBox.Items[index] as ComboBoxItem).Tag.ToString())
                    {
                        CommandComboBox.SelectedIndex = index;
                        SaveSettings();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the attributes display mode
        /// </summary>
        private string Attributes
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = (AttributesComboBox.SelectedItem as ComboBoxItem).Tag.ToString();
                }));
                return value;
            }
            set
            {
                for (int index = 0; index < AttributesComboBox.Items.Count; index++)
                {
                    if (value == (AttributesComboBox.Items[index] as ComboBoxItem).Tag.ToString())
                    {
                        AttributesComboBox.SelectedIndex = index;
                        SaveSettings();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the lowercase flag
        /// </summary>
        private bool Lowercase
        {
            get
            {
                bool value = false;
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    // IsChecked is nullable. An indeterminate state, where IsChecked is null,
                    // counts as false.
                    value = LowercaseCheckBox.IsChecked.HasValue && LowercaseCheckBox.IsChecked.Value;
                }));
                return value;
            }
            set
            {
                LowercaseCheckBox.IsChecked = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the destination path for output files
        /// </summary>
        private string Destination
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = DestinationPathTextBox.Text;
                }));
                // Trailing backslashes are stripped, so a path such as "C:\out\" becomes "C:\out".
                // Without this, a trailing backslash placed before the closing quote would escape
                // that quote on the command line.
                return RemoveTrailingBackslash(value);
            }
            set
            {
                DestinationPathTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the path to the tuning project folder
        /// </summary>
        private string ProjectPath
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = ProjectPathTextBox.Text;
                }));
                return RemoveTrailingBackslash(value);
            }
            set
            {
                ProjectPathTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the parameter group for the binary data, if applicable
        /// </summary>
        private string Group
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = (GroupComboBox.SelectedItem as ComboBoxItem).Tag.ToString();
                }));
                return value;
            }
            set
            {
                for (int index = 0; index < GroupComboBox.Items.Count; index++)
                {
                    if (value == (GroupComboBox.Items[index] as ComboBoxItem).Tag.ToString())
                    {
                        GroupComboBox.SelectedIndex = index;
                        SaveSettings();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Trims trailing backslash
        /// </summary>
        /// <param name="value">Original value</param>
        /// <returns>Trimmed value</returns>
        private string RemoveTrailingBackslash(string value)
        {
            // Every trailing backslash is removed, not just one. A root such as "C:\" becomes
            // "C:".
            while (value.EndsWith("\\"))
            {
                value = value.Substring(0, value.Length - 1);
            }
            return value;
        }

        /// <summary>
        /// Gets/sets the path to the XML files
        /// </summary>
        private string XMLPath
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = XMLTextBox.Text;
                }));
                return RemoveTrailingBackslash(value);
            }
            set
            {
                XMLTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the include subdirs flag for the XML files
        /// </summary>
        private bool XMLSubdirs
        {
            get
            {
                bool value = false;
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = XMLIncludeSubdirsCheckBox.IsChecked.HasValue && XMLIncludeSubdirsCheckBox.IsChecked.Value;
                }));
                return value;
            }
            set
            {
                XMLIncludeSubdirsCheckBox.IsChecked = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the XSD path
        /// </summary>
        private string XSDPath
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = XSDTextBox.Text;
                }));
                return RemoveTrailingBackslash(value);
            }
            set
            {
                XSDTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the include subdirs flag for the XSD files
        /// </summary>
        private bool XSDSubdirs
        {
            get
            {
                bool value = false;
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = XSDIncludeSubdirsCheckBox.IsChecked.HasValue && XSDIncludeSubdirsCheckBox.IsChecked.Value;
                }));
                return value;
            }
            set
            {
                XSDIncludeSubdirsCheckBox.IsChecked = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the binary file that the parser uses to verify the driver binary
        /// </summary>
        private string Binary
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = BinaryTextBox.Text;
                }));
                return RemoveTrailingBackslash(value);
            }
            set
            {
                BinaryTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Remove spaces from value
        /// </summary>
        /// <param name="value">Text to be sanitized</param>
        /// <returns>New text</returns>
        private string RemoveSpaces(string value)
        {
            return value.Replace(" ", "");
        }

        /// <summary>
        /// Gets/sets the file name prefix
        /// </summary>
        private string Prefix
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = PrefixTextBox.Text;
                }));
                // All spaces are removed first, so for example " my pfx " becomes "mypfx". The
                // value is then trimmed like the paths are.
                return RemoveTrailingBackslash(RemoveSpaces(value));
            }
            set
            {
                PrefixTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the namespace
        /// </summary>
        private string Namespace
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = NamespaceTextBox.Text;
                }));
                return RemoveTrailingBackslash(RemoveSpaces(value));
            }
            set
            {
                NamespaceTextBox.Text = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// Gets/sets the tag string
        /// </summary>
        private string TagString
        {
            get
            {
                string value = "";
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    value = TagStringTextBox.Text;
                }));
                return RemoveTrailingBackslash(value);
            }
            set
            {
                TagStringTextBox.Text = value;
                SaveSettings();
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Notifies the user when the destination path select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void DestinationPathSelect_Click(object sender, RoutedEventArgs e)
        {
            string command = Command;
            // The binary commands take an output file name. Every other command writes into a
            // folder.
            if ((command == TUNING_COMMAND) || (command == DRIVER_COMMAND))
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Binary file (*.bin)|*.bin";
                bool? result = saveDialog.ShowDialog();
                // The window is reactivated after the dialog closes, so focus returns here.
                Activate();
                if (result.HasValue && result.Value)
                {
                    Destination = saveDialog.FileName;
                }
            }
            else
            {
                FolderBrowser browser = new FolderBrowser();
                browser.Directory = Destination;
                if (browser.ShowDialog())
                {
                    Destination = browser.Directory;
                }
                Activate();
            }
        }

        /// <summary>
        /// Notifies the user when the XML path select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void XMLPathSelect_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser browser = new FolderBrowser();
            browser.Directory = XMLPath;
            if (browser.ShowDialog())
            {
                XMLPath = browser.Directory;
            }
            Activate();
        }

        /// <summary>
        /// Notifies the user when the XSD path select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void XSDPathSelect_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser browser = new FolderBrowser();
            browser.Directory = XSDPath;
            if (browser.ShowDialog())
            {
                XSDPath = browser.Directory;
            }
            Activate();
        }

        /// <summary>
        /// Notifies the user when the binary select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void BinarySelect_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Binary file (*.bin)|*.bin";
            openDialog.InitialDirectory = Binary;
            openDialog.Multiselect = false;
            bool? result = openDialog.ShowDialog();
            Activate();
            if (result.HasValue && result.Value)
            {
                Binary = openDialog.FileName;
            }
        }

        /// <summary>
        /// Notifies the user when the project path select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void ProjectPathSelect_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser browser = new FolderBrowser();
            browser.Directory = ProjectPath;
            if (browser.ShowDialog())
            {
                ProjectPath = browser.Directory;
            }
            Activate();
        }

        /// <summary>
        /// Notifies the user when the command combo box selection changes.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void CommandComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The stored fields for the new command must be loaded before validation, because
            // validation saves the fields under the new category.
            RestoreSettings();
            ValidateSettings();
        }

        /// <summary>
        /// Notifies the user when a checkbox value changes state.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ValidateSettings();
        }

        /// <summary>
        /// Notifies the user when a combobox value changes.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ValidateSettings();
        }

        /// <summary>
        /// Notifies the user when a text box value changes.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ValidateSettings();
        }

        /// <summary>
        /// Wraps a value in double quotes, removing any embedded double quotes
        /// </summary>
        /// <param name="value">Argument value</param>
        /// <returns>Quoted argument</returns>
        private string QuoteArgument(string value)
        {
            // Embedded quotes are removed, not escaped, so a value can never end the quoted
            // argument early. For example, ab"c becomes "abc".
            return "\"" + value.Replace("\"", "") + "\"";
        }

        /// <summary>
        /// Gets the arguments for the selected command
        /// </summary>
        /// <returns>Command line arguments</returns>
        private string GetArguments()
        {
            string command = Command;
            // The argument order is the destination, then the command letter or letters, then the
            // command-specific operands. A compound tag such as "x -x" expands in place into two
            // tokens.
            string arguments = QuoteArgument(Destination) + " " + command;
            if (command == TUNING_COMMAND)
            {
                arguments += " " + QuoteArgument(ProjectPath);
                if (!string.IsNullOrWhiteSpace(TagString))
                {
                    // The option and its quoted value are joined with no space between them, as in
                    // -t"value". The module, node, prefix, namespace, binary and include options
                    // follow the same pattern.
                    arguments += " " + TAG_OPTION + QuoteArgument(TagString);
                }
                if (!string.IsNullOrWhiteSpace(Group))
                {
                    // Group already holds the option text ("-gisp" or "-g3A"). The "All" choice
                    // has an empty tag, so no group option is added.
                    arguments += " " + Group;
                }

                // Add module filters
                for (int index = 0; index < SelectedModules.Items.Count; index++)
                {
                    // The -m and -n options here are filters for the tuning command. The same
                    // letters mean different things for other commands.
                    arguments += " " + MODULE_OPTION + QuoteArgument(SelectedModules.Items[index].ToString());
                }

                // Add node filters
                for (int index = 0; index < SelectedNodes.Items.Count; index++)
                {
                    arguments += " " + NODE_OPTION + QuoteArgument(SelectedNodes.Items[index].ToString());
                }
            }
            else if (command == DRIVER_COMMAND)
            {
                arguments += " " + QuoteArgument(XMLPath);
                if (!string.IsNullOrWhiteSpace(XSDPath))
                {
                    arguments += " " + INCLUDE_OPTION + QuoteArgument(XSDPath);
                }

                if (!string.IsNullOrWhiteSpace(TagString))
                {
                    arguments += " " + TAG_OPTION + QuoteArgument(TagString);
                }
                if (XMLSubdirs)
                {
                    arguments += " " + SUBDIRS_OPTION;
                }
            }
            else if (command == SOURCE_COMMAND)
            {
                arguments += " " + QuoteArgument(XSDPath);
                if (XSDSubdirs)
                {
                    arguments += " " + SUBDIRS_OPTION;
                }
                if (!string.IsNullOrWhiteSpace(Prefix))
                {
                    arguments += " " + PREFIX_OPTION + QuoteArgument(Prefix);
                }
                if (!string.IsNullOrWhiteSpace(Namespace))
                {
                    arguments += " " + NAMESPACE_OPTION + QuoteArgument(Namespace);
                }
                if (Lowercase)
                {
                    arguments += " " + LOWERCASE_OPTION;
                }
            }
            else if (command == UTILITY_COMMAND)
            {
                arguments += " " + QuoteArgument(XSDPath);
                if (Lowercase)
                {
                    arguments += " " + LOWERCASE_OPTION;
                }
            }
            else if (command == XML_COMMAND)
            {
                arguments += " " + QuoteArgument(XSDPath);
                if(!string.IsNullOrWhiteSpace(Binary))
                {
                    arguments += " " + BINARY_OPTION + QuoteArgument(Binary);
                }
                if (XSDSubdirs)
                {
                    arguments += " " + SUBDIRS_OPTION;
                }
                // Attributes holds the option text, either "-n" or "-m", and it is always
                // appended.
                arguments += " " + Attributes;
            }
            else if (command == UPDATE_XML_COMMAND)
            {
                arguments += " " + QuoteArgument(XMLPath);
                arguments += " " + INCLUDE_OPTION + QuoteArgument(XSDPath);
                if (XMLSubdirs)
                {
                    arguments += " " + SUBDIRS_OPTION;
                }
                arguments += " " + Attributes;
            }
            else if ((command == MAKEFILE_COMMAND) || (command == MAKEFILE_UTILITY_COMMAND))
            {
                if (command == MAKEFILE_COMMAND)
                {
                    arguments += " " + QuoteArgument(XSDPath);
                }
                // This prefix is not quoted, so that the value follows -p directly. Prefix has
                // already had its spaces removed, and quotes are stripped here.
                arguments += " " + PREFIX_OPTION + Prefix.Replace("\"", "");
                if (XSDSubdirs)
                {
                    arguments += " " + SUBDIRS_OPTION;
                }
                // A bool's ToString gives "True" or "False", so this appends a literal word and
                // not the -l flag.
                arguments += " " + Lowercase.ToString();
                if (command == MAKEFILE_UTILITY_COMMAND)
                {
                    // For the utility makefile, a trailing "u" is added after the lowercase word.
                    arguments += " " + UTILITY_COMMAND;
                }
            }

            return arguments;
        }
        
        /// <summary>
        /// Runs the parameter parser command process and pipes the output to the status window
        /// </summary>
        /// <param name="arguments">Arguments string</param>
        private void RunCommand(object arguments)
        {
            // Setup process start info
            ProcessStartInfo psi = new ProcessStartInfo(m_parser);
            // The parser runs from its own folder, so any relative paths it uses resolve against
            // that folder.
            psi.WorkingDirectory = Path.GetDirectoryName(m_parser);
            psi.CreateNoWindow = true;
            // Standard output is redirected so it can be streamed into the status window.
            // Redirection requires UseShellExecute to be false.
            psi.RedirectStandardOutput= true;
            psi.UseShellExecute = false;
            // The arguments are rebuilt from the current fields here. The value passed to this
            // method is not used.
            psi.Arguments = GetArguments();

            // Show command in status window
            StatusWindow.Clear();
            StatusWindow.AddLine("Running command: " + Path.GetFileNameWithoutExtension(m_parser) + " " + psi.Arguments, new QCColor(127, 255, 127));
            StatusWindow.AddLine("", QCColor.White);

            // Launch the process and wait for it to finish
            Process process = new Process();
            process.StartInfo = psi;
            process.Start();
            process.PriorityClass = ProcessPriorityClass.AboveNormal;

            // Each pass reads one line and blocks until it arrives, so a cancel takes effect only
            // after the next line or at end of stream. ReadLine returns null at end of stream, and
            // that null is passed to AddLine.
            do
            {
                // Process pending UI messages
                WPFUtilities.DoEvents();

                // Output the response from the command
                StatusWindow.AddLine(process.StandardOutput.ReadLine(), QCColor.White);
            } while ((process != null) && !process.StandardOutput.EndOfStream && m_uiLocked);

            // Complete operation and state on UI thread
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                // If the process is still running, the loop ended because a cancel cleared
                // m_uiLocked, so the process is killed.
                if (!process.HasExited)
                {
                    StatusWindow.AddLine("Operation cancelled by user", new QCColor(255, 127, 127));
                    process.Kill();
                }
                else
                {
                    StatusWindow.AddLine("Operation completed", new QCColor(127, 255, 127));
                }
                RunButton.Content = "Run";
            }));
            process.Close();
            process = null;

            // The UI is unlocked last, and ValidateSettings then re-enables the controls.
            m_uiLocked = false;
            ValidateSettings();
        }

        /// <summary>
        /// Notifies the user when the run select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void RunButton_Click(object sender, RoutedEventArgs e)
        {
            if (m_uiLocked)
            {
                RunButton.Content = "Run";
                // This cancels a running command. The worker loop notices the cleared flag on its
                // next pass, then kills the process and resets the UI.
                m_uiLocked = false;
            }
            else
            {
                RunButton.Content = "Cancel";
                m_uiLocked = true;

                // Launch Run Command
                Thread thread = new Thread(new ParameterizedThreadStart(RunCommand));
                thread.Start(GetArguments());
            }
        }

        /// <summary>
        /// Notifies the user when the window is loaded.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void QWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!m_initialized)
            {
                m_initialized = true;

                // Validate settings after initialization
                ValidateSettings();
            }
        }

        /// <summary>
        /// Notifies the user when the modules select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void ModulesSelect_Click(object sender, RoutedEventArgs e)
        {
            List<string> allOptions = new List<string>();
            List<string> selectedOptions = new List<string>();

            // Add union of all module names
            ChromatixFramework.ChromatixProject.ProjectScenario projectScenario = m_service.Session.CurrentProjectScenario.RootScenario;
            if ((projectScenario != null) && (projectScenario.ParameterScenario.AllModulesCount > 0))
            {
                foreach (RalnoZa.ParameterSet set in projectScenario.ParameterScenario)
                {
                    foreach (RalnoZa.Parameter module in set.AllModules)
                    {
                        int index = 0;
                        // This is an insertion sort by name, ignoring case. Duplicate names across
                        // parameter sets are all inserted, so the list can contain repeats.
                        while ((index < allOptions.Count) && (string.Compare(module.Name, allOptions[index], true) > 0))
                        {
                            index++;
                        }
                        allOptions.Insert(index, module.Name);
                    }
                }
            }

            // Highlight selections
            foreach (object option in SelectedModules.Items)
            {
                selectedOptions.Add(option.ToString());
            }

            // Get new selection
            string[] newSelection = SelectionListWindow.GetSelection(this, "Modules Filter", allOptions.ToArray(), selectedOptions.ToArray());

            // Update list with current selections
            SelectedModules.Items.Clear();
            foreach (string option in newSelection)
            {
                SelectedModules.Items.Add(option);
            }

            ValidateSettings();
        }

        /// <summary>
        /// Recursively gets a list of paths to the scenario nodes
        /// </summary>
        /// <param name="scenario">Parent scenario</param>
        /// <returns>List of paths to nodes</returns>
        private string[] GetScenarioNodes(RalnoZa.ParameterScenario scenario)
        {
            List<string> paths = new List<string>();
            // Link nodes are skipped along with their whole subtree. The result lists paths in
            // pre-order, with each parent path before its children.
            if (!scenario.IsLink)
            {
                paths.Add(scenario.SelectorPath);
                foreach (RalnoZa.ParameterScenario child in scenario.Children)
                {
                    paths.AddRange(GetScenarioNodes(child));
                }
            }
            return paths.ToArray();
        }

        /// <summary>
        /// Notifies the user when the nodes select button is clicked.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void NodesSelect_Click(object sender, RoutedEventArgs e)
        {
            List<string> allOptions = new List<string>();
            List<string> selectedOptions = new List<string>();

            // Add paths of all scenario nodes
            allOptions.AddRange(GetScenarioNodes(m_service.Session.CurrentProjectScenario.RootScenario.ParameterScenario));

            // Highlight selections
            foreach (object option in SelectedNodes.Items)
            {
                selectedOptions.Add(option.ToString());
            }

            // Get new selection
            string[] newSelection = SelectionListWindow.GetSelection(this, "Scenario Node Filter", allOptions.ToArray(), selectedOptions.ToArray());

            // Update list with current selections
            SelectedNodes.Items.Clear();
            foreach (string option in newSelection)
            {
                SelectedNodes.Items.Add(option);
            }

            ValidateSettings();
        }

        #endregion
    }
}
