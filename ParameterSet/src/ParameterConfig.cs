/*
 * Keeps parameters in a collection keyed by lower-case name, and reads the mode and sub-mode
 * enumerations that describe a project's tuning setup from the ParameterTuningTypes.xsd file.
 * ParameterConfig picks that file from a given path, from the project folder or its XSD folder, or
 * from the folder of the running assembly, copying it into place when needed. ReadConfigInternal
 * then turns the ModeType enumeration into EntryType objects, and each matching
 * "Mode<name>SubModeType" enumeration into a SubModeType. Most lookups call CheckLoaded first, so
 * the file is read lazily on first use. ParameterSimpleTypeArrayHelper gives typed, indexed access
 * to the elements of one Parameter.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RalnoZa
{
    #region ParameterCollection

    /// <summary>
    /// Keys come from each parameter's LCName, so a second parameter with the same key makes
    /// KeyedCollection.Add throw an ArgumentException.
    /// </summary>
    [Serializable]
    public class ParameterCollection : KeyedCollection<string, Parameter>
    {
        public ParameterCollection()
        {
        }

        /// <summary>
        /// Adds items one by one, so a duplicate key throws partway through and leaves the earlier
        /// items added.
        /// </summary>
        public void AddRange(ParameterCollection collection)
        {
            foreach (Parameter parameter in collection)
                Add(parameter);
        }

        /// <summary>
        /// Lower-cases the name to match the LCName keys and returns null for a missing key, where
        /// the indexer would throw; a null name throws on ToLower.
        /// </summary>
        public Parameter Find(string name)
        {
            Parameter p = null;
            string key = name.ToLower();
            if (Contains(key))
                p = this[key];
            return p;
        }


        public Parameter[] ToArray()
        {
            Parameter[] p = new Parameter[Count];
            CopyTo(p, 0);
            return p;
        }

        /// <summary>
        /// Supplies the key KeyedCollection stores each item under; Find relies on it being lower
        /// case.
        /// </summary>
        protected override string GetKeyForItem(Parameter parameter)
        {
            return parameter.LCName;
        }
    }

    #endregion ParameterCollection


    #region ParameterConfig

    /// <summary>
    /// Holds the modes and sub-modes read from one configuration file, together with the paths used
    /// to find that file; m_loaded records whether the last read succeeded.
    /// </summary>
    public class ParameterConfig
    {
        public const string CONFIG_NAME = "ParameterTuningTypes.xsd";
        private const string MODETYPE_NAME     = "ModeType";
        private const string SUBMODE_NAME       = "ModeSubModeType";
        
        /// <summary>
        /// The exporter names group subfolders with ToString on these members, so renaming one
        /// changes folder names; values run from None = 0 to Invalid = 11.
        /// </summary>
        public enum SelectorGroup
        {
            None = 0,
            BPS,
            IFE,
            IPE,
            SW_CONTROL,
            STATS,
            Preproc,
            IPEPreproc,
            Postproc,
            TFE,
            OPE,
            Invalid,
            // The 3A group the framework (ChromatixFramework) names for the "3a" XML and XSD files of a project;
            // it follows Invalid so that the values above keep their numbers.
            _3A
        };
        
        /// <summary>
        /// Names a mode or sub-mode with its enumeration value; Default and Invalid build a new
        /// instance on each call, so compare them with == or the Is... properties rather than by
        /// reference.
        /// </summary>
        public class EntryType
        {
            public const uint DEFAULT = 0;
            public const uint INVALID = 0xFFFFFFFF;

            public static EntryType Default
            {
                get { return new EntryType("Default", DEFAULT, false); }
            }

            public static EntryType Invalid
            {
                get { return new EntryType(INVALID); }
            }

            /// <summary>
            /// The name is the decimal text of the value (7 gives "7"), apart from INVALID, which
            /// gets the name "Invalid".
            /// </summary>
            public EntryType(uint value)
            {
                if (value == INVALID)
                    Name = "Invalid";
                else
                    Name = value.ToString();
                Value = value;
            }

            public EntryType(string name, uint value, bool isValueEnum)
            {
                Name = name;
                Value = value;
                IsValueEnum = isValueEnum;
            }

            public bool IsDefault
            {
                get { return Value == (uint)DEFAULT; }
            }

            public bool IsInvalid
            {
                // True for the INVALID value or for any entry named "invalid" in any case,
                // whatever its value.
                get { return Value == (uint)INVALID || string.Compare(Name, "Invalid", true) == 0; }
            }

            public bool Is(string name)
            {
                return string.Compare(Name, name, true) == 0;
            }

            public string Name { get; private set; }
            public uint Value { get; private set; }
            public bool IsValueEnum { get; private set; }

            public override bool Equals(object obj)
            {
                if (!(obj is EntryType))
                    return false;

                return this == (EntryType)obj;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Two nulls are equal; otherwise both values must match and the names must match
            /// ignoring case, so ("IFE", 2) equals ("ife", 2) but not ("IFE", 3).
            /// </summary>
            public static bool operator ==(EntryType lhs, EntryType rhs)
            {
                return ((object)lhs == null && (object)rhs == null) ||
                       ((object)lhs != null && (object)rhs != null && lhs.Value == rhs.Value && string.Compare(lhs.Name, rhs.Name, true) == 0);
            }

            public static bool operator !=(EntryType rhs, EntryType lhs)
            {
                return !(lhs == rhs);
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// A sub-mode entry that also records the mode it belongs to.
        /// </summary>
        public class SubModeEntryType : EntryType
        {
            public SubModeEntryType(EntryType mode, string name, uint value, bool isValueEnum) : base(name, value, isValueEnum)
            {
                Mode = mode;
            }

            public SubModeEntryType(EntryType mode, uint value) : base(value)
            {
                Mode = mode;
            }

            public EntryType Mode { get; private set; }
        }

        public class SubModeType
        {
            public SubModeType(EntryType mode, SubModeEntryType[] values)
            {
                // Builds the same name as GetSubModeModeTypeName, so mode "IFE" gives
                // "ModeIFESubModeType", the XSD type the values were read from.
                Name = "Mode" + mode.Name + "SubModeType";
                Mode = mode;
                Values = values;
            }

            public EntryType Mode { get; private set; }
            public string Name { get; private set; }
            public SubModeEntryType[] Values { get; private set; }

            /// <summary>
            /// Returns the first value whose name matches ignoring case, or null when none matches
            /// or there are no values.
            /// </summary>
            public SubModeEntryType Find(string name)
            {
                if (Values == null)
                    return null;
                return Array.Find(Values, x => string.Compare(x.Name, name, true) == 0);
            }

            public SubModeEntryType Find(uint value)
            {
                if (Values == null)
                    return null;
                return Array.Find(Values, x => x.Value == value);
            }

            /// <summary>
            /// With no current values the passed array itself is taken, so later changes to it show
            /// here; otherwise a new array holds the old values followed by the new, e.g. 2 and 3
            /// give 5, and a null argument changes nothing.
            /// </summary>
            public void AddRange(SubModeEntryType[] values)
            {
                if (Values == null)
                {
                    Values = values;
                    return;
                }

                if (values != null)
                {
                    var newValues = new SubModeEntryType[Values.Length + values.Length];
                    for (int i = 0; i < Values.Length; ++i)
                        newValues[i] = Values[i];
                    for (int i = 0; i < values.Length; ++i)
                        newValues[Values.Length + i] = values[i];
                    Values = newValues;
                }
            }

            public override string ToString()
            {
                return Name;
            }
        }

        private ErrorList m_errors = new ErrorList();
        private List<EntryType> m_modes = new List<EntryType>();
        private List<SubModeType> m_subModes = new List<SubModeType>();
        private ParameterFile m_config = null;
        private string m_projectPath = null;
        private string m_configFile = null;
        private string m_ispName = null;
        private bool m_loaded = false;

        /// <summary>
        /// SetConfigPath ends with CheckLoaded, so constructing the object reads a configuration
        /// file at once.
        /// </summary>
        public ParameterConfig(string projectPath, string ispTarget)
        {
            SetConfigPath(projectPath, ispTarget);
        }

        /// <summary>
        /// Checks each distinct folder of the given files once, in order, and uses the first one
        /// holding ParameterTuningTypes.xsd; with none found the default configuration from the
        /// assembly folder is returned.
        /// </summary>
        public static ParameterConfig GetConfig(string[] xsdFiles, string ispTarget)
        {
            ParameterConfig c = ParameterConfig.Default;
            List<string> paths = new List<string>();
            for (int i=0; i<xsdFiles.Length; i++)
            {
                string xsdPath = Path.GetDirectoryName(xsdFiles[i]);
                if (!paths.Contains(xsdPath))
                {
                    paths.Add(xsdPath);
                    if (File.Exists(Path.Combine(xsdPath, CONFIG_NAME)))
                    {
                        c.SetConfigPath(xsdPath, ispTarget);
                        break;
                    }
                }
            }
            return c;
        }

        public static ParameterConfig Default
        {
            get { return new ParameterConfig(null, null); }
        }

        /// <summary>
        /// Accepts either a folder or a file path; a path that is not an existing folder is
        /// replaced by its parent, so "proj/XSD/a.xsd" is searched in "proj/XSD".
        /// </summary>
        public static ParameterConfig GetConfig(string xsdPath, string ispTarget)
        {
            ParameterConfig c = ParameterConfig.Default;
            string cfgPath = xsdPath;
            if (!Directory.Exists(xsdPath))
                cfgPath = Path.GetDirectoryName(xsdPath);
            if (File.Exists(Path.Combine(cfgPath, CONFIG_NAME)))
                c.SetConfigPath(cfgPath, ispTarget);
            return c;
        }

        public void CheckLoaded()
        {
            if (!m_loaded)
                this.Load();
        }

        /// <summary>
        /// A null path clears the file and returns true, leaving Load to pick the default file. A
        /// path is used as a folder holding the file or as the file itself; the result is false
        /// when no file is found or the read gives no sub-modes.
        /// </summary>
        public bool SetConfigPath(string path, string ispName)
        {
            bool valid = false;  
            m_projectPath = path;
            m_ispName = ispName;
            if (path == null)
            {
                m_config = null;
                m_configFile = null;
                valid = true;       // default case
                m_loaded = false;
            }
            else
            {
                string cfgFile = path;
                if (Directory.Exists(cfgFile))
                {
                    cfgFile = Path.Combine(path, ParameterConfig.CONFIG_NAME);
                }
                if (File.Exists(cfgFile))
                {
                    m_configFile = cfgFile;
                    valid = ReadConfig();
                    m_loaded = valid;
                }
            }

            // After a null path or a failed read m_loaded is false, so Load runs here and may
            // choose a file of its own.
            CheckLoaded();

            return valid;
        }

        /// <summary>
        /// Leaves m_loaded and the mode lists as they are, so CheckLoaded does not reload;
        /// SetProject or SetConfigPath chooses a new file.
        /// </summary>
        public void Unload()
        {
            m_projectPath = null;
            m_configFile = null;
            m_config = null;
        }

        /// <summary>
        /// Clearing m_configFile makes Load search the new project folder instead of keeping the
        /// old file.
        /// </summary>
        public void SetProject(string path)
        {
            m_projectPath = path;
            m_configFile = null;
            m_config = null;
            Load();
        }

        /// <summary>
        /// Returns destination when it already exists or was just copied. When source is missing it
        /// copies alternateSource instead, and with nothing to copy it returns the missing source
        /// path; the destination folder is created in every case where the destination is missing.
        /// </summary>
        private static string CopyFile(string source, string destination, string alternateSource = null)
        {
            string p = destination;

            if (!File.Exists(destination))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destination));

                if (File.Exists(source))
                    File.Copy(source, destination);
                else
                {
                    p = source;
                    if (alternateSource != null)
                        p = CopyFile(alternateSource, destination);
                }
            }
            return p;
        }

        /// <summary>
        /// Returns the project's XSD folder path even when that folder does not exist, unless an
        /// "XSD.cxl" file is there, in which case the path comes from Utilities.GetLinkFromFile;
        /// returns null when the project folder itself is missing.
        /// </summary>
        private static string GetXSDDirectory(string projectPath)
        {
            if (Directory.Exists(projectPath))
            {
                string xsdPath = Path.Combine(projectPath, "XSD");

                // If the xsd subdirectory doesn't exist check for .cxl
                if (!Directory.Exists(xsdPath) && File.Exists(xsdPath + ".cxl"))
                    xsdPath = Utilities.GetLinkFromFile(xsdPath + ".cxl", projectPath);
                return xsdPath;
            }
            return null;
        }

        /// <summary>
        /// Only picks and reads a file when none is chosen yet; an already chosen file is not read
        /// again here.
        /// </summary>
        private void Load()
        {
            m_loaded = false;
            
            if (m_configFile == null)
            {
                string installDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // The assembly-folder file is the starting choice and is passed to CopyFile as the
                // last fallback.
                m_configFile = Path.Combine(installDir, CONFIG_NAME);   // default
                if (m_projectPath != null)
                {
                    // The final place the file should be (not in installed directory)
                    // files are pulled according to the following "order":
                    // 1. If the specified xsd directory exists and does not have a file, copy the one in the project root if it exists.
                    // 2. If the project root xsd file doesn't exist, copy the one in the install directory into the xsd directory
                    // 3. If it doesn't exist in the project root, provide the one in the install directory
                    string xsdDir = GetXSDDirectory(m_projectPath);
                    string pathf = Path.Combine(m_projectPath, ParameterConfig.CONFIG_NAME);
                    if (!string.IsNullOrWhiteSpace(xsdDir))
                    {
                        string pathd = Path.Combine(xsdDir, ParameterConfig.CONFIG_NAME);
                        m_configFile = CopyFile(pathf, pathd, m_configFile);
                    }

                    // Final check for an existing file (to handle files in install directory or one not returned above)
                    if (!File.Exists(m_configFile))
                        m_configFile = CopyFile(Path.Combine(installDir, ParameterConfig.CONFIG_NAME), m_configFile);
                }
                m_loaded = ReadConfig();
            }
        }

        /// <summary>
        /// Returns copies of the lists, so callers cannot change the loaded modes.
        /// </summary>
        public EntryType[] ConfigModes
        {
            get
            {
                CheckLoaded();
                return m_modes.ToArray();
            }
        }
        
        public SubModeType[] ConfigSubModes
        {
            get
            {
                CheckLoaded();
                return m_subModes.ToArray();
            }
        }

        public SubModeType GetSubModes(string mode)
        {
            CheckLoaded();
            return GetSubModes(FindMode(mode));
        }

        public SubModeType GetSubModes(EntryType mode)
        {
            CheckLoaded();
            // Uses EntryType's == operator, so the mode matches by value and by name ignoring case
            // rather than by reference.
            return m_subModes.Find(x => x.Mode == mode);
        }

        public EntryType FindMode(string name)
        {
            CheckLoaded();
            return m_modes.Find(x => string.Compare(x.Name, name, true) == 0);
        }

        public EntryType FindMode(uint value)
        {
            CheckLoaded();
            return m_modes.Find(x => x.Value == value);
        }

        public EntryType FindSubMode(EntryType mode, string name)
        {
            CheckLoaded();
            EntryType subMode = null;
            SubModeType submodes = GetSubModes(mode);
            if (submodes != null)
                subMode = submodes.Find(name);
            return subMode;
        }

        /// <summary>
        /// The ushort value is widened to uint to compare with the stored values.
        /// </summary>
        public EntryType FindSubMode(EntryType mode, ushort value)
        {
            CheckLoaded();
            EntryType subMode = null;
            SubModeType submodes = GetSubModes(mode);
            if (submodes != null)
                subMode = submodes.Find((uint)value);
            return subMode;
        }

        public EntryType FindSubMode(string mode, string name)
        {
            CheckLoaded();
            EntryType subMode = null;
            SubModeType submodes = GetSubModes(mode);
            if (submodes != null)
                subMode = submodes.Find(name);
            return subMode;
        }

        // If the submode is IFE.2D, then the subMode name is "2D" and mode name is "IFE," so the SubModeType name is ModeIFESubModeType
        public SubModeEntryType FindSubMode(string name)
        {
            // "IFE.2D" splits into "IFE" and "2D" and searches ModeIFESubModeType first; text
            // after a second dot is ignored.
            CheckLoaded();
            SubModeEntryType subMode = null;
            string[] modes = name.Split('.');
            string name2 = modes[0];
            if (modes.Length > 1)
            {
                name2 = modes[1];
                string smName = GetSubModeModeTypeName(modes[0]);
                SubModeType smType = m_subModes.Find(x => string.Compare(x.Name, smName, true) == 0);
                if (smType != null)
                    subMode = smType.Find(name2);
            }

            // With no dot, or no match in the named mode, every sub-mode type is searched in load
            // order and the first match wins, so a bare "2D" gives the earliest mode that lists
            // it.
            if (subMode == null)
            {
                foreach (SubModeType t in m_subModes)
                {
                    subMode = t.Find(name2);
                    if (subMode != null)
                        break;
                }
            }
            return subMode;
        }

        /// <summary>
        /// Returns the mode just before this one in file order; the first mode or an unknown name
        /// (index 0 or -1) gives null.
        /// </summary>
        public EntryType GetParentModeType(EntryType mode)
        {
            EntryType mt = null;
            int index = m_modes.FindIndex(x => string.Compare(x.Name, mode.Name, true) == 0);
            if (index > 0)
                mt = m_modes[index - 1];
            return mt;
        }

        /// <summary>
        /// With no "feature1" mode, a mode placed after "usecase" is returned itself ahead of the
        /// next mode; e.g. with modes Default, Usecase, Scene, the Scene entry yields only Scene,
        /// since it has no next mode. An unknown name gives index -1, so the first mode is
        /// returned.
        /// </summary>
        public EntryType[] GetChildModeTypes(EntryType mode)
        {
            List<EntryType> matching = new List<EntryType>();
            bool addUsecase = !(m_modes.Exists(x => x.Name.ToLower() == "feature1"));

            // NOTE: The Next mode is a child, with the exception of Use Case, which gets inserted between the Scene and the next mode.
            int index = m_modes.FindIndex(x => string.Compare(x.Name, mode.Name, true) == 0);
            // Note that the platform does not have a "usecase" mode, but a video "feature1".  So if there is a "feature1" mode, we don't need
            // to insert a usecase
            if (addUsecase && (index > m_modes.FindIndex(x => string.Compare(x.Name, "usecase", true) == 0)))
            {
                matching.Add(m_modes[index]);
            }

            if (index < m_modes.Count - 1)
                matching.Add(m_modes[index + 1]);
            return matching.ToArray();
        }

        public string GetSubModeModeTypeName(string mode)
        {
            return "Mode" + mode + "SubModeType";
        }

        public ParameterFile Config
        {
            get { CheckLoaded(); return m_config; }
        }

        public string ISPName
        {
            get { return m_ispName; }
            set { m_ispName = value; }
        }

        /// <summary>
        /// Tries path as a file, then as a folder holding the file, then its XSD subfolder. A
        /// loaded file counts as valid only when at least one mode has a sub-mode enumeration;
        /// otherwise null is returned even though the modes were added.
        /// </summary>
        private ParameterFile ReadConfigInternal(string path, bool updateModes, ErrorList errors)
        {
            bool valid = false;
            ParameterFile config = null;

            string cfgPath = path;

            if (updateModes)
            {
                // Cleared before reading so a reload replaces the lists instead of adding to them.
                m_modes.Clear();
                m_subModes.Clear();
            }

            if (!File.Exists(cfgPath))
                cfgPath = Path.Combine(path, CONFIG_NAME);

            if (!File.Exists(cfgPath))
            {
                cfgPath = Path.Combine(path, "XSD");
                cfgPath = Path.Combine(cfgPath, CONFIG_NAME);
            }

            if (File.Exists(cfgPath))
            {
                config = ParameterFile.LoadXSD(null, cfgPath, null, errors, null);
                if (config != null)
                {
                    ParameterData data = config.FindType(MODETYPE_NAME);
                    if (data != null && data.IsEnum)
                    {
                        foreach (ParameterData.EnumValue e in data.Enums)
                        {
                            // Check for sub-modes
                            EntryType ne = new EntryType(e.Name, (uint)e.Value, e.IsValueEnum);
                            if (updateModes)
                                m_modes.Add(ne);

                            ParameterData smd = config.FindType(GetSubModeModeTypeName(e.Name));
                            if (smd != null && smd.IsEnum)
                            {
                                List<SubModeEntryType> values = new List<SubModeEntryType>();
                                foreach (ParameterData.EnumValue sme in smd.Enums)
                                    values.Add(new SubModeEntryType(ne, sme.Name, (uint)sme.Value, sme.IsValueEnum));

                                SubModeType st = new SubModeType(ne, values.ToArray());
                                if (updateModes)
                                    m_subModes.Add(st);

                                AddSubModeToConfig(config, st);

                                valid = true;
                            }
                        }
                    }
                }
            }
            else
                m_modes.Add(EntryType.Default);

            if (!valid)
                config = null;
            return config;
        }

        /// <summary>
        /// Clones the ModeSubModeType definition and adds the clone as its child, named after the
        /// lower-cased mode and typed with the sub-mode type's name; mode "IFE" gives a child "ife"
        /// of type "ModeIFESubModeType". Without that definition the file is left unchanged.
        /// </summary>
        private void AddSubModeToConfig(ParameterFile config, SubModeType subMode)
        {
            ParameterData smTypes = config.FindType(SUBMODE_NAME);
            if (smTypes != null)
            {
                ParameterData smType = smTypes.Clone();
                ParameterData parent = config.FindType(SUBMODE_NAME);
                smType.Name = subMode.Mode.Name.ToLower();
                smType.TypeName = subMode.Name;
                parent.AddChild(smType);
            }
        }

        /// <summary>
        /// Reads m_configFile with no error list and replaces the mode lists; the result is what
        /// m_loaded gets set to.
        /// </summary>
        private bool ReadConfig()
        {
            m_config = ReadConfigInternal(m_configFile, true, null);
            return m_config != null;
        }
    }

    #endregion ParameterConfig

    /// <summary>
    /// Gives typed, indexed access to the elements of one parameter, converting each stored value
    /// to T on read.
    /// </summary>
    public class ParameterSimpleTypeArrayHelper<T>
    {
        Parameter m_parameter;

        public ParameterSimpleTypeArrayHelper(Parameter parameter)
        {
            m_parameter = parameter;
        }

        public uint Count
        {
            get { return (uint)m_parameter.Count; }
            // The count is cast between uint and int both ways.
            set { m_parameter.Count = (int)value; }
        }

        public bool Exists
        {
            get { return m_parameter.Count > 0; }
            // Setting true makes the count 1 and false makes it 0.
            set { m_parameter.Count = (value ? 1 : 0); }
        }

        public void Insert(int index)
        {
            m_parameter.Insert(index);
        }

        public void RemoveAt(int index)
        {
            m_parameter.RemoveAt(index);
        }

        public T this[int index]
        {
            get
            {
                // Values are read through Utilities.Convert<T>, while the setter stores the value
                // as given.
                return Utilities.Convert<T>(m_parameter[index].Value);
            }
            set
            {
                m_parameter[index].Value = value;
            }
        }

        public Parameter Parameter { get { return m_parameter; } }
    }
}
