using System;

namespace RalnoZa
{
    /// <summary>
    /// Class to hold and process Parameter tree entry match criteria
    /// </summary>
    public class ParameterSelector
    {
        private ParameterConfig m_config;
        private ParameterConfig.EntryType m_mode = ParameterConfig.EntryType.Default;
        private string m_subModeName;

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="config">Configuration object</param>
        /// <param name="mode">Mode type</param>
        /// <param name="subMode">Sub-Mode value</param>
        /// <param name="group">Selector group</param>
        public ParameterSelector(ParameterConfig config, ParameterConfig.EntryType mode, ParameterConfig.EntryType subMode = null, ParameterConfig.SelectorGroup group = ParameterConfig.SelectorGroup.None)
        {
            m_config = config;
            // Every constructor requires a loaded configuration, because the mode and sub-mode
            // lookups below depend on it.
            m_config.CheckLoaded();

            Mode = mode;

            if (subMode != null)
                SubMode = subMode;
            else
                SetSubMode(0);

            Group = group;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config">Configuration object</param>
        /// <param name="mode">Mode type</param>
        /// <param name="subMode">Sub-Mode value</param>
        /// <param name="group">Selector group</param>
        public ParameterSelector(ParameterConfig config, ushort mode = 0, ushort subMode = 0, uint group = 0)
        {
            m_config = config;
            m_config.CheckLoaded();

            SetMode(mode);
            SetSubMode(subMode);
            Group = (ParameterConfig.SelectorGroup)group;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config">Parameter configuration</param>
        /// <param name="fullName">Full name</param>
        public ParameterSelector(ParameterConfig config, string fullName)
        {
            m_config = config;
            m_config.CheckLoaded();
            FullName = fullName;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config">Parameter configuration</param>
        /// <param name="usecase">String Usecase key</param>
        /// <param name="group">Group</param>
        public ParameterSelector(ParameterConfig config, string usecase, ParameterConfig.SelectorGroup group = ParameterConfig.SelectorGroup.None)
        {
            m_config = config;
            m_config.CheckLoaded();

            SetMode("Usecase");
            SetSubMode(usecase);
            Group = group;
        }

        public static ParameterSelector GetDefault(ParameterConfig config)
        {
            // The default selector is mode 0, sub-mode 0 and group 0, where group 0 is cast to
            // SelectorGroup.
            return new ParameterSelector(config, 0, 0, 0);
        }

        /// <summary>
        /// Get the configuration definition this selector is using
        /// </summary>
        public ParameterConfig Config { get { return m_config; } }

        /// <summary>
        /// Get a readable string of the Selector value
        /// </summary>
        public string Name
        {
            get
            {
                string name = Mode.Name;
                int i;
                string sname = SubMode.Name;

                if (!Mode.IsDefault)
                {
                    // Numeric sub-mode names and the names "None" or "Default" only qualify the
                    // mode, as in "Mode.3". Any other sub-mode name stands alone in place of the
                    // mode name.
                    if (int.TryParse(sname, out i) || string.Compare(SubMode.Name, "None", true) == 0 || string.Compare(SubMode.Name, "Default", true) == 0)
                        name += "." + SubMode.Name;
                    else
                        name = SubMode.Name;
                }

                if (Group != ParameterConfig.SelectorGroup.None)
                    name += "." + Group.ToString();

                return name;
            }
        }

        /// <summary>
        /// Get a full readable string off the Selector value
        /// </summary>
        public string FullName
        {
            get
            {
                // Generate the name from the given keys
                if (Mode.IsDefault)
                    return Mode.Name;
                else if (Group == ParameterConfig.SelectorGroup.None)
                    return Mode.Name + "." + SubMode.Name;
                else
                    return Mode.Name + "." + SubMode.Name + "." + Group.ToString();
            }

            set
            {
                // All fields are reset first, so a null or unresolvable name leaves an Invalid
                // mode with sub-mode 0 and no group.
                Mode = ParameterConfig.EntryType.Invalid;
                SetSubMode(0);
                Group = ParameterConfig.SelectorGroup.None;

                if (value != null)
                {
                    string[] tokens = value.Split('.');
                    ParameterConfig.EntryType ty = m_config.FindMode(tokens[0]);

                    if (ty != null)
                    {
                        Mode = ty;

                        if (tokens.Length > 1)
                        {
                            SetSubMode(tokens[1]);

                            if (tokens.Length > 2)
                            {
                                ParameterConfig.SelectorGroup gp = ParameterConfig.SelectorGroup.None;
                                // An unknown group token is ignored: TryParse leaves the default
                                // value, which for a zero-based enum is the first member.
                                Enum.TryParse<ParameterConfig.SelectorGroup>(tokens[2], out gp);
                                Group = gp;
                            }
                        }
                    }
                    else
                    {
                        // This could a submode name w/o mode name
                        foreach (ParameterConfig.SubModeType t in m_config.ConfigSubModes)
                        {
                            var subModeObj = t.Find(tokens[0]);
                            if (subModeObj != null)
                            {
                                Mode = t.Mode;
                                SubMode = subModeObj;
                            }
                            
                        }

                        // Without a mode token the group sits at position 1 rather than 2, as in
                        // "SubName.Group".
                        if (tokens.Length > 1)
                        {
                            ParameterConfig.SelectorGroup gp = ParameterConfig.SelectorGroup.None;
                            Enum.TryParse<ParameterConfig.SelectorGroup>(tokens[1], out gp);
                            Group = gp;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// True if this is a default selector
        /// </summary>
        public bool IsDefault
        {
            get
            {
                // A selector with no mode yet counts as default.
                return ((m_mode == null) || (m_mode.IsDefault));
            }
        }

        /// <summary>
        /// Set the Mode
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>New value</returns>
        public ParameterConfig.EntryType SetMode(ushort value)
        {
            m_config.CheckLoaded();

            Mode = m_config.FindMode(value);

            return Mode;
        }

        public ParameterConfig.EntryType SetMode(string value)
        {
            Mode = m_config.FindMode(value);

            return Mode;
        }

        /// <summary>
        /// Set the sub-mode
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>New value</returns>
        public ParameterConfig.EntryType SetSubMode(ushort value)
        {
            ParameterConfig.SubModeType t = SubModes;
            ParameterConfig.EntryType s = null;

            if (t != null)
            {
                s = Array.Find(t.Values, delegate(ParameterConfig.SubModeEntryType x) { return x.Value == value; });
            }

            // A value not listed in the sub-mode table still yields an ad-hoc entry, so SubMode is
            // never left null here.
            if (s == null)
                s = new ParameterConfig.SubModeEntryType(Mode, value);

            SubMode = s;

            // Send the submode back
            return SubMode;
        }

        /// <summary>
        /// Set submode using the string key
        /// </summary>
        /// <param name="value">String submode</param>
        /// <returns></returns>
        public ParameterConfig.EntryType SetSubMode(string value)
        {
            ParameterConfig.SubModeType t = SubModes;

            if (t != null)
            {
                SubMode = Array.Find(t.Values, delegate(ParameterConfig.SubModeEntryType x) { return string.Compare(x.Name, value, true) == 0; });

                // An unknown name falls back to sub-mode 0 rather than leaving SubMode null.
                if (SubMode == null)
                    SetSubMode(0);
            }
            else
            {
                ushort subMode = 0;
                // With no sub-mode table the string is read as a number; non-numeric text gives 0.
                ushort.TryParse(value, out subMode);
                SetSubMode(subMode);
            }

            return SubMode;
        }


        /// <summary>
        /// Properties
        /// 
        /// The Set methods will take different inputs and convert them.
        /// The Get methods will return the cooresponding internal value that
        /// could be different.  This allows a user to determine the true value.
        /// </summary>

        /// <summary>
        /// Mode key
        /// </summary>
        public ParameterConfig.EntryType Mode
        {
            get
            {
                return m_mode;
            }
            private set
            {
                m_mode = value;

                // The sub-mode type name is rebuilt only for non-default modes. Switching to a
                // default mode keeps the old name.
                if ((m_mode != null) && !m_mode.IsDefault)
                    m_subModeName = "Mode" + m_mode.Name + "SubModeType";
            }
        }

        public ParameterConfig.SubModeType SubModes
        {
            get
            {
                return m_config.GetSubModes(m_mode);
            }
        }

        /// <summary>
        /// Sub-Mode key
        /// </summary>
        public ParameterConfig.EntryType SubMode { get; private set; }

        /// <summary>
        /// Parameter set group
        /// </summary>
        public ParameterConfig.SelectorGroup Group { get; private set; }
    }
}
