/*
 * Loads and saves per-user feature options as an XML file in the roaming application-data folder,
 * built on the XMLObjects base. The constructor first fills in defaults. It then either writes
 * them out when no file exists, or loads the file and replaces it with defaults when its version
 * attribute differs from currentVersion. Feature flags are stored as child nodes of a Features
 * node and read through GetConfigData, and each flag property turns the stored text into a bool.
 */
using System;

namespace ChromatixFramework.ChromatixProject
{
    public class UserConfig : RalnoZa.XMLHelper.XMLObjects
    {
        /// <summary>
        /// Member names become XML node names through ToString, so renaming one changes the file
        /// layout and leaves any stored value unread.
        /// </summary>
        public enum FeatureNodeType
        {
            UserOptions = 0,
            debug_enable,
            Features,
            AutoTune,
            CustomTrigger,
            CustomDump,
            ImagePool,
        }

        /// <summary>
        /// The value a stored node must equal for its feature to count as on. CustomTrigger,
        /// CustomDump and ImagePool share the value 1, while AutoTune needs its own feature id.
        /// </summary>
        public enum FeatureDataType
        {
            debug_enable = 0x00000001,
            // Feature ID
            AutoTune = 0x00014C39,
            CustomTrigger = 0x00000001,
            CustomDump = 0x00000001,
            ImagePool = 0x00000001,
        }

        const string strUserConfigFile = "UserOptions.xml";
        /// <summary>
        /// Changing this makes every existing user file fail the version check and be reset to
        /// defaults on the next start.
        /// </summary>
        const string currentVersion = "7.0.0.1";
        const string defaultName = "UserOptionConfiguration";
        public UserConfig()
            : base(null, null, null)
        {
            string userFile = GetUserFileString();
            SetDefault();
            if (!System.IO.File.Exists(userFile))
            {
                SavetoXMLFile(userFile);
            }
            else
            {
                LoadXMLFile(userFile);
                // The comparison ignores case; any other difference discards all stored options,
                // because Reset and SetDefault rebuild the tree before saving.
                if (GetAttribute("version").ToLower() != currentVersion.ToLower())
                {
                    Reset();
                    SetDefault();
                    SavetoXMLFile(userFile);
                }
            }
        }

        private void SetDefault()
        {
            Name = FeatureNodeType.UserOptions.ToString();
            SetAttribute("version", currentVersion);
            // debug_enable sits directly under the root with "1", the int value of
            // FeatureDataType.debug_enable. The four feature flags go under Features with "0",
            // which never equals their enabling values, so every feature starts disabled.
            SetData(FeatureNodeType.debug_enable.ToString(), ((int)FeatureDataType.debug_enable).ToString(), Name);
            SetData(FeatureNodeType.Features.ToString(), null, Name);
            SetData(FeatureNodeType.AutoTune.ToString(), "0", FeatureNodeType.Features.ToString());
            SetData(FeatureNodeType.CustomTrigger.ToString(), "0", FeatureNodeType.Features.ToString());
            SetData(FeatureNodeType.CustomDump.ToString(), "0", FeatureNodeType.Features.ToString());
            SetData(FeatureNodeType.ImagePool.ToString(), "0", FeatureNodeType.Features.ToString());
        }

        /// <summary>
        /// Creates the folder if it is missing; if creation throws, the message is shown and null
        /// is returned instead of a path.
        /// </summary>
        string GetUserFileString()
        {
            string strSpecificFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            strSpecificFolder = System.IO.Path.Combine(strSpecificFolder, @"Talvavan\Chromatix7");
            if (!System.IO.Directory.Exists(strSpecificFolder))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(strSpecificFolder);
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                    return null;
                }
            }
            return System.IO.Path.Combine(strSpecificFolder, strUserConfigFile);
        }

        /// <summary>
        /// Returns null when no node with that name exists under the named parent, and otherwise
        /// the node's Date text.
        /// </summary>
        public string GetConfigData(FeatureNodeType node, FeatureNodeType parent)
        {
            string strData = null;
            RalnoZa.XMLHelper.XMLObjects child = Find(node.ToString(), parent.ToString());
            if (child != null)
            {
                strData = child.Date;
            }
            return strData;
        }

        public bool AutoTuneEnabled
        {
            get
            {
                string data = GetConfigData(FeatureNodeType.AutoTune, FeatureNodeType.Features);
                // Any exception thrown while converting is logged below, and the property then
                // returns false.
                try
                {
                    var config = RalnoZa.Utilities.ConvertToInt(data);
                    var feature_id = (uint)config;
                    // The parsed value is compared as unsigned with the AutoTune feature id, so
                    // only that exact number enables the feature.
                    var enabled = (feature_id == (uint)FeatureDataType.AutoTune);
                    return enabled;
                }
                catch (Exception ex)
                {
                    ChromatixMain.Log(ex.Message);
                }
                return false;
            }
        }

        public bool CustomTrigger
        {
            get
            {
                string data = GetConfigData(FeatureNodeType.CustomTrigger, FeatureNodeType.Features);
                try
                {
                    var config = RalnoZa.Utilities.ConvertToInt(data);
                    // Enabled only when the stored number equals 1
                    // (FeatureDataType.CustomTrigger); the default "0" or any other number means
                    // off.
                    bool enabled = (config == (int)FeatureDataType.CustomTrigger);
                    return enabled;
                }
                catch (Exception ex)
                {
                    ChromatixMain.Log(ex.Message);
                }
                return false;
            }
        }

        public bool CustomDump
        {
            get
            {
                string data = GetConfigData(FeatureNodeType.CustomDump, FeatureNodeType.Features);
                try
                {
                    var config = RalnoZa.Utilities.ConvertToInt(data);
                    // Same rule as CustomTrigger: only the value 1 enables custom dumps.
                    bool enabled = (config == (int)FeatureDataType.CustomDump);
                    return enabled;
                }
                catch (Exception ex)
                {
                    ChromatixMain.Log(ex.Message);
                }
                return false;
            }
        }
    }
}
