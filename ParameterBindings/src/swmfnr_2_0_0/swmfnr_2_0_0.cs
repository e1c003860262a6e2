/*
 * Typed wrappers over the Parameter tree of a swmfnr 2.0.0 block: chromatix_swmfnr20TypeClass
 * binds a node and builds one wrapper for each of its sections through Find, and swmfnr20_swClass
 * binds that tree to the swmfnr20_sw entry of a ParameterSet. Every wrapper follows the same
 * pattern: Initialize detaches from the old node, rebuilds its child wrappers, then subscribes to
 * the new node's Modified event and re-raises it with itself as sender. Leaf properties read and
 * write named child values on every access with a cast to the declared type, so nothing is cached
 * between calls.
 */
using System;
using RalnoZa;

namespace swmfnr_2_0_0
{
    /// <summary>
    /// Root wrapper; its seven section fields are rebuilt together on every Initialize, so
    /// references taken before a rebind keep pointing at the old node's sections.
    /// </summary>
    public class chromatix_swmfnr20TypeClass
    {
        public chromatix_swmfnr20TypeClass.enable_sectionClass enable_section;
        public chromatix_swmfnr20TypeClass.module_versionClass module_version;
        public chromatix_swmfnr20TypeClass.parameter_versionClass parameter_version;
        public chromatix_swmfnr20TypeClass.control_variablesClass control_variables;
        public chromatix_swmfnr20TypeClass.control_methodClass control_method;
        public chromatix_swmfnr20TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_swmfnr20_coreTypeClass chromatix_swmfnr20_core;
        /// <summary>
        /// Null until bound; the section fields stay null as well until Initialize has run.
        /// </summary>
        protected Parameter m_parameter = null;
        public chromatix_swmfnr20TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Assigning goes through Initialize, so the subscription and all seven sections follow the
        /// new node.
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }
        /// <summary>
        /// Raised with the root wrapper as sender whenever the bound node raises Modified.
        /// </summary>
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Detaching from the old node first keeps it from raising this wrapper's Modified
                // after a rebind; a new delegate with the same target and method removes the old
                // one.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            // m_parameter changes before any section is built, so a section constructor that
            // throws leaves the earlier fields bound to the new node and this wrapper not yet
            // subscribed.
            m_parameter = parameter;
            enable_section = new chromatix_swmfnr20TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_swmfnr20TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_swmfnr20TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_swmfnr20TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_swmfnr20TypeClass.control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new chromatix_swmfnr20TypeClass.dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_swmfnr20_core = new chromatix_swmfnr20_coreTypeClass(m_parameter.Find("chromatix_swmfnr20_core"));
            // Subscribing last means events from the new node reach this wrapper only after every
            // section has been built.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified); 
        }
        void HeaderObject_Modified (object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Holds the static sw_mfnr_enable value; it is a different node from the sw_mfnr_enable
        /// section under dynamic_enable_triggers, which carries the hysteresis trigger.
        /// </summary>
        public class enable_sectionClass
        {
            protected Parameter m_parameter = null;
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public Parameter sw_mfnr_enableParameter
            {
                get
                {
                    return m_parameter["sw_mfnr_enable"];
                }
            }
            /// <summary>
            /// Read and written as int, so the setting is a whole number rather than a bool.
            /// </summary>
            public int sw_mfnr_enable
            {
                get
                {
                    return (int)sw_mfnr_enableParameter.Value;
                }
                set
                {
                    sw_mfnr_enableParameter.Value = (int)value;
                }
            }
        }
        /// <summary>
        /// Three int revision parts, each stored under its own child name and read fresh on every
        /// access.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter = null;
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }
            public int major_revision
            {
                get
                {
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = (int)value;
                }
            }
            public Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }
            public int minor_revision
            {
                get
                {
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = (int)value;
                }
            }
            public Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }
            public int incr_revision
            {
                get
                {
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = (int)value;
                }
            }
        }
        public class parameter_versionClass
        {
            protected Parameter m_parameter = null;
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            /// <summary>
            /// Kept as text, unlike the numeric revision parts of module_version.
            /// </summary>
            public string revision
            {
                get
                {
                    return (string)revisionParameter.Value;
                }
                set
                {
                    revisionParameter.Value = (string)value;
                }
            }
        }
        public class control_variablesClass
        {
            protected Parameter m_parameter = null;
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The helper is recreated from Find on every Initialize, so a rebind replaces it
                // rather than rebinding the old one.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Private setter, so only Initialize assigns it.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }
        public class control_methodClass
        {
            protected Parameter m_parameter = null;
            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }
            /// <summary>
            /// The setter stores the enum value as given, without a cast, while the getter casts
            /// Value back to the same enum type.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set
                {
                    aec_exp_controlParameter.Value = value;
                }
            }
            public Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }
            /// <summary>
            /// Same pattern as aec_exp_control, with its own enum type and child name.
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }
                set
                {
                    aec_hdr_controlParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Its only content is the sw_mfnr_enable trigger section, rebuilt from Find on each bind.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public chromatix_swmfnr20TypeClass.dynamic_enable_triggersClass.sw_mfnr_enableClass sw_mfnr_enable;
            protected Parameter m_parameter = null;
            public dynamic_enable_triggersClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event EventHandler Modified;
            void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                sw_mfnr_enable = new chromatix_swmfnr20TypeClass.dynamic_enable_triggersClass.sw_mfnr_enableClass(m_parameter.Find("sw_mfnr_enable"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified (object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Enable value plus hysteresis settings: hyst_trigger comes from the hyst_trigger
            /// child, while the control variable and the hysteresis direction are stored as enums.
            /// </summary>
            public class sw_mfnr_enableClass
            {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                protected Parameter m_parameter = null;
                public sw_mfnr_enableClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }
                public Parameter Parameter
                {
                    get
                    {
                        return m_parameter;
                    }
                    set
                    {
                        Initialize(value);
                    }
                }
                public event EventHandler Modified;
                void Initialize(Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                    }
                    // m_parameter is set before hyst_trigger is built, so the trigger wrapper is
                    // always made from a child of the current node.
                    m_parameter = parameter;
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }
                void HeaderObject_Modified (object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }
                public Parameter enableParameter
                {
                    get
                    {
                        return m_parameter["enable"];
                    }
                }
                public int enable
                {
                    get
                    {
                        return (int)enableParameter.Value;
                    }
                    set
                    {
                        enableParameter.Value = (int)value;
                    }
                }
                public Parameter hyst_control_varParameter
                {
                    get
                    {
                        return m_parameter["hyst_control_var"];
                    }
                }
                /// <summary>
                /// The enum is stored without a cast and read back through a cast to
                /// control_var_typeEnum.
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get
                    {
                        return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value;
                    }
                    set
                    {
                        hyst_control_varParameter.Value = value;
                    }
                }
                public Parameter hyst_modeParameter
                {
                    get
                    {
                        return m_parameter["hyst_mode"];
                    }
                }
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get
                    {
                        return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value;
                    }
                    set
                    {
                        hyst_modeParameter.Value = value;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Binds the root wrapper to the swmfnr20_sw entry of a ParameterSet and records whether that
    /// succeeded.
    /// </summary>
    public class swmfnr20_swClass:chromatix_swmfnr20TypeClass
    {
        /// <summary>
        /// Version 2.0.0 as three constants, matching the namespace; nothing here compares them
        /// with the data.
        /// </summary>
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        bool m_valid;
        /// <summary>
        /// base(null) leaves the base unbound so that binding happens here, inside the try, through
        /// the Parameter setter.
        /// </summary>
        public swmfnr20_swClass(RalnoZa.ParameterSet pipeline):base(null)
        {
          m_valid = true;
          try
          {
            // Both the lookup and Initialize run in this statement; if the entry comes back null,
            // Initialize throws on m_parameter.Find, so a missing entry ends with m_valid false as
            // well.
            Parameter = pipeline["swmfnr20_sw"];
          }
          catch
          {
            // The bare catch swallows every exception; a failure after some sections were built
            // can leave those fields set, so Valid is the flag to check before using any member.
            m_valid = false;
          }
        }
        /// <summary>
        /// True only when the constructor's binding finished without an exception.
        /// </summary>
        public bool Valid
        {
          get { return m_valid; }
        }
    }
}
