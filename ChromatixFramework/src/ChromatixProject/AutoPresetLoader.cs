/*
 * Loads preset XML files into the current project scenario. Setting PresetsRootFolderPath picks a
 * configuration file in that folder and builds the parser from it; setting CurrentProjectScenario
 * afterwards asks the parser for that scenario's preset files and loads each one into every
 * matching parameter set. The root path must be set first, because LoadPresets does nothing while
 * the parser is null, and ISPName must be set before the root path, since it is handed to the
 * parser at that moment. Missing or unmatched files are logged and gathered into one warning box.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Class for loading presets for each project scenario.
    /// The preset files with their video setting enum and module parameters will be parsed from an xml configuration file.
    /// Each file exists at:
    ///     <PresetsRootFolderPath>\<Presets Configuration FileName>.xml
    /// The presets can be loaded by setting the 'CurrentProjectScenario' property after the configuration file has 
    /// been parsed.
    /// </summary>
    public class AutoPresetLoader
    {
        ProjectScenario m_CurrentProjectScenario;

        string m_PresetsRootFolderPath;
        /// <summary>
        /// Passed to the parser; GetPresetConfigurationFileName uses the project's ISP name
        /// instead.
        /// </summary>
        public string ISPName { get; set; }

        PresetConfigurationFileParser m_PresetConfigFileParser;

        public AutoPresetLoader()
        {

        }

        /// <summary>
        /// Setter that will parse the presets configuraiton file once it is set.  After the preset path has been set, 
        /// the <see cref="AutoPresetLoader.CurrentProjectScenario"/> can be set to load the appropriate presets.
        /// </summary>
        public string PresetsRootFolderPath
        {
            private get
            {
                return m_PresetsRootFolderPath;
            }
            // Setting a path, even the same one again, rebuilds the parser; setting null, or a
            // folder without the configuration file, only logs and keeps any earlier parser.
            set
            {
                m_PresetsRootFolderPath = value;

                if (null != m_PresetsRootFolderPath)
                {
                    // Try to find the preset configuration file that matches the ISP name.
                    string sPresetConfigFileName = GetPresetConfigurationFileName();

                    // Joined with a backslash; when no file name was found this path ends in the
                    // separator, File.Exists fails and the warning runs.
                    string presetsConfigurationfileFullPath = m_PresetsRootFolderPath + @"\" + sPresetConfigFileName;

                    if (File.Exists(presetsConfigurationfileFullPath))
                    {
                        m_PresetConfigFileParser = new PresetConfigurationFileParser(presetsConfigurationfileFullPath, ISPName);
                    }
                    else
                    {
                        ChromatixMain.Log("Warning: No valid presets configuration file was found - " + presetsConfigurationfileFullPath);

                        // The popup appears only when the project setting allows it; the log line
                        // is always written.
                        if (false == ChromatixMain.Instance.Project.Settings.DisablePresetWarning)
                        {
                            string disableSettingNotification = "Hint: You can disable this popup for this project from the 'Settings Configuration' menu (Edit -> Edit Settings). Please save the project for the change to take effect";
                            MessageBox.Show("No valid presets configuration file was found - "+ Environment.NewLine + Environment.NewLine + presetsConfigurationfileFullPath + Environment.NewLine + Environment.NewLine + disableSettingNotification, 
                                            "Warning",
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning,
                                            MessageBoxResult.None,
                                            MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                }
                else
                {
                    ChromatixMain.Log("No presets folder was specified");
                }
            }
        }
        public ProjectScenario CurrentProjectScenario
        {
            private get
            {
                return m_CurrentProjectScenario;
            }
            set
            {
                m_CurrentProjectScenario = value;

                if (null != m_CurrentProjectScenario)
                {
                    // Presets load only when the scenario has a parameter scenario whose IsLink is
                    // explicitly false; a null or true IsLink skips loading.
                    if ((null != m_CurrentProjectScenario.ParameterScenario) &&
                        (null != m_CurrentProjectScenario.ParameterScenario.IsLink) &&
                        (false == m_CurrentProjectScenario.ParameterScenario.IsLink))
                    {
                        LoadPresets();
                    }
                }
            }
        }

        /// <summary>
        /// Tries each preset file against every parameter set of the scenario, so one file can load
        /// into several sets; a file counts as matched if any LoadXMLData call returns true.
        /// </summary>
        private void LoadPresets()
        {
            string errorLoadingPresets = "Error encountered while loading the following preset file(s) - " + Environment.NewLine + Environment.NewLine;

            List<string> notFoundList = new List<string>();
            List<string> noMatchesList = new List<string>();

            List<string> presetFileList = m_PresetConfigFileParser?.GetPresetFiles(CurrentProjectScenario);

            if (null != presetFileList)
            {
                foreach (string presetFileName in presetFileList)
                {
                    bool bHasMatch = false;

                    // Root and file name are joined without a separator, so the name from the
                    // parser must carry its own leading separator unless the root ends in one.
                    string fullPresetFilePath = m_PresetsRootFolderPath + presetFileName;

                    if (File.Exists(fullPresetFilePath))
                    {
                        foreach (ParameterSet parameterSet in m_CurrentProjectScenario.ParameterScenario)
                        {
                            if (m_CurrentProjectScenario.ParameterScenario.LoadXMLData(parameterSet.Selector, fullPresetFilePath, null, false))
                            {
                                bHasMatch = true;

                                ChromatixMain.Log("Success: Preset file successfully loaded for " + CurrentProjectScenario.Name + " - " + fullPresetFilePath);
                            }
                        }

                        if (false == bHasMatch)
                        {
                            noMatchesList.Add(fullPresetFilePath);
                            ChromatixMain.Log("Warning: Preset file does not match any existing modules - " + fullPresetFilePath);
                        }
                    }
                    else
                    {
                        notFoundList.Add(fullPresetFilePath);
                        ChromatixMain.Log("Warning: Unable to locate the preset file - " + fullPresetFilePath);
                    }
                }

                // One message lists the files that were not found first, then those that matched
                // no parameter set.
                if ((notFoundList.Count > 0) ||
                    (noMatchesList.Count > 0))
                {
                    String msg = errorLoadingPresets;
                    foreach (string filename in notFoundList)
                    {
                        msg += filename + " (file not found)" + Environment.NewLine;
                    }

                    foreach (string moduleName in noMatchesList)
                    {
                        msg += moduleName + " (unable to load)" + Environment.NewLine;
                    }

                    MessageBox.Show(msg, "Warning");
                }
            }
        }

        /// <summary>
        /// Returns the first .xml file in the folder whose name contains the project ISP name with
        /// case ignored (ISP abc matches Presets_ABC.xml), in the order Directory.GetFiles returns;
        /// otherwise it returns the project's configured default name, or null when the folder does
        /// not exist.
        /// </summary>
        private string GetPresetConfigurationFileName()
        {
            string defaultConfigFileName = null;

            if (Directory.Exists(m_PresetsRootFolderPath))
            {
                defaultConfigFileName = ChromatixMain.Instance.Project.Settings.PresetsConfigurationFileName;
                string ispName = ChromatixMain.Instance.Project.ISPName;

                string[] fileArray = Directory.GetFiles(m_PresetsRootFolderPath);

                foreach (string fullFilePath in fileArray)
                {
                    string fileName = Path.GetFileName(fullFilePath);

                    if (fileName.ToLower().EndsWith(".xml") &&
                         fileName.ToLower().Contains(ispName.ToLower()))
                    {
                        defaultConfigFileName = fileName;
                        break;
                    }
                }
            }

            return defaultConfigFileName;
        }
    }
}
