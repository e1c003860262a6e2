/*
 * Binds a bincorr10 module node. The base class builds wrappers for the enable_section,
 * module_version, parameter_version, control_variables, dynamic_enable_triggers and
 * chromatix_bincorr10_core children. Two derived classes look the module up by a fixed name in a
 * RalnoZa.ParameterSet. Each section wrapper binds its node the same way: it stores the node,
 * builds any structured child wrappers from Find results, and subscribes to Modified so it can
 * re-raise it with itself as sender. Scalar members index the bound node by name on every access
 * and cast Value to int, string or an enum. The derived constructors catch any failure during
 * binding and report it through Valid instead of throwing.
 */
namespace bincorr_1_0_0
{
    using System;

    /// <summary>
    /// Class representing module 'chromatix_bincorr10'
    /// </summary>
    public class chromatix_bincorr10TypeClass
    {
        #region Propective Members

        /// <summary>
        /// enable_section - 
        /// </summary>
        public enable_sectionClass enable_section;

        /// <summary>
        /// module_version - 
        /// </summary>
        public module_versionClass module_version;

        /// <summary>
        /// parameter_version - 
        /// </summary>
        public parameter_versionClass parameter_version;

        /// <summary>
        /// control_variables - 
        /// </summary>
        public control_variablesClass control_variables;

        /// <summary>
        /// dynamic_enable_triggers - 
        /// </summary>
        public dynamic_enable_triggersClass dynamic_enable_triggers;

        /// <summary>
        /// chromatix_bincorr10_core - 
        /// </summary>
        public chromatix_bincorr10_coreTypeClass chromatix_bincorr10_core;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public chromatix_bincorr10TypeClass(RalnoZa.Parameter parameter = null)
        {
            // The derived module classes call this with no argument and bind later through
            // Parameter, so their instances start unbound.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Parameter
        /// </summary>
        public RalnoZa.Parameter Parameter 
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
        /// Event for modifications to Header
        /// </summary>
        public event EventHandler Modified;

		/// <summary>
		/// Parameter
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// Builds all six section wrappers in one pass. A section that Find does not return gets an
        /// unbound wrapper, whose scalar members need a bound node before use.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Each section receives only its own child node, so binding one section does not
            // depend on the others.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));

            module_version = new module_versionClass(m_parameter.Find("module_version"));

            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));

            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));

            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));

            chromatix_bincorr10_core = new chromatix_bincorr10_coreTypeClass(m_parameter.Find("chromatix_bincorr10_core"));

            // Subscribes to the module node only. Changes reported by section nodes reach
            // listeners of those section wrappers, not listeners of this one.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region Common ISP Essentials

        /// <summary>
        /// module_enable section
        /// </summary>
        public class enable_sectionClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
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
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// This section has no structured children, so binding only swaps the stored node and
            /// its Modified subscription. bincorr_enable reads straight from the node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// bincorr_enable - 
            /// </summary>
            public RalnoZa.Parameter bincorr_enableParameter
            {
                get
                {
                    // Does a fresh lookup by name on each access, so after enable_section is
                    // rebound this reads the new node's child.
                    return m_parameter["bincorr_enable"];
                }
            }

            /// <summary>
            /// bincorr_enable - 
            /// </summary>
            public int bincorr_enable
            {
                get 
                {
                    // Unboxes to int. The stored value must be a boxed int, or the cast throws
                    // InvalidCastException.
                    return (int)bincorr_enableParameter.Value;
                }
                set
                {
                    // Stores the int boxed, which is the type the getter unboxes.
                    bincorr_enableParameter.Value = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// module_version section
        /// </summary>
        public class module_versionClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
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
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// major_revision - 
            /// </summary>
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    // The major, minor and incr revisions are three separate int children, each
                    // read and written on its own. Nothing in this class combines or compares
                    // them.
                    return m_parameter["major_revision"];
                }
            }

            /// <summary>
            /// major_revision - 
            /// </summary>
            public int major_revision
            {
                get 
                {
                    // Unboxes to int, like the other scalars here. Any other boxed type throws
                    // InvalidCastException.
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = value;
                }
            }

            /// <summary>
            /// minor_revision - 
            /// </summary>
            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }

            /// <summary>
            /// minor_revision - 
            /// </summary>
            public int minor_revision
            {
                get 
                {
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = value;
                }
            }

            /// <summary>
            /// incr_revision - 
            /// </summary>
            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }

            /// <summary>
            /// incr_revision - 
            /// </summary>
            public int incr_revision
            {
                get 
                {
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// parameter_version section
        /// </summary>
        public class parameter_versionClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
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
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// revision - 
            /// </summary>
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }

            /// <summary>
            /// revision - 
            /// </summary>
            public string revision
            {
                get 
                {
                    // This is a reference cast, not a conversion: a null Value gives a null
                    // string, and a value that is not a string throws InvalidCastException.
                    return (string)revisionParameter.Value;
                }
                set
                {
                    // Assigns the string reference as given, including null.
                    revisionParameter.Value = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// control_variables section
        /// </summary>
        public class control_variablesClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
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
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Wraps the control_var_type array with element type System.Enum, so each element
                // is typed as the abstract Enum rather than as a specific enum type.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// control_var_type - 
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<Enum> control_var_type
            {
                get;
                private set;
            }

            #endregion
        }

        /// <summary>
        /// dynamic_enable_triggers section
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Parameter
            /// </summary>
            public RalnoZa.Parameter Parameter 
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
            /// Event for modifications to Header
            /// </summary>
            public event EventHandler Modified;

            /// <summary>
            /// Parameter
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // The nested bincorr_enableClass has its own hysteresis trigger, and binding it
                // here binds that trigger too.
                bincorr_enable = new bincorr_enableClass(m_parameter.Find("bincorr_enable"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #region Section members

            /// <summary>
            /// bincorr_enable - 
            /// </summary>
            public bincorr_enableClass bincorr_enable;

            /// <summary>
            /// bincorr_enable - 
            /// </summary>
            public class bincorr_enableClass
            {
                /// <summary>
                /// Constructor
                /// </summary>
                public bincorr_enableClass(RalnoZa.Parameter parameter = null)
                {
                    m_parameter = null;

                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                /// <summary>
                /// Parameter
                /// </summary>
                public RalnoZa.Parameter Parameter 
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
                /// Event for modifications to Header
                /// </summary>
                public event EventHandler Modified;

                /// <summary>
                /// Parameter
                /// </summary>
                protected RalnoZa.Parameter m_parameter;

                /// <summary>
                /// Binds only the hyst_trigger wrapper here. enable, hyst_control_var and hyst_mode
                /// are read from the node by name on each access instead of being built here.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }

                    m_parameter = parameter;

                    // Uses the couplet trigger type from ispglobalelements, given the Find result
                    // for hyst_trigger.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));

                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }

                #region Section members

                /// <summary>
                /// enable - 
                /// </summary>
                public RalnoZa.Parameter enableParameter
                {
                    get
                    {
                        // Looks up the child named enable, which belongs to this trigger node and
                        // not to enable_section's bincorr_enable.
                        return m_parameter["enable"];
                    }
                }

                /// <summary>
                /// enable - 
                /// </summary>
                public int enable
                {
                    get 
                    {
                        return (int)enableParameter.Value;
                    }
                    set
                    {
                        enableParameter.Value = value;
                    }
                }

                /// <summary>
                /// hyst_control_var - 
                /// </summary>
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get
                    {
                        return m_parameter["hyst_control_var"];
                    }
                }

                /// <summary>
                /// hyst_control_var - 
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get 
                    {
                        // Casts the stored value to ispglobalelements.control_var_typeEnum, which
                        // throws InvalidCastException if Value holds an incompatible type.
                        return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value;
                    }
                    set
                    {
                        // Stores the value boxed as its enum type, which the getter's cast reads
                        // back.
                        hyst_control_varParameter.Value = value;
                    }
                }

                /// <summary>
                /// hyst_trigger - 
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                /// <summary>
                /// hyst_mode - 
                /// </summary>
                public RalnoZa.Parameter hyst_modeParameter
                {
                    get
                    {
                        return m_parameter["hyst_mode"];
                    }
                }

                /// <summary>
                /// hyst_mode - 
                /// </summary>
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get 
                    {
                        // Follows the same cast rule as hyst_control_var, with
                        // ispglobalelements.hyst_directionEnum as the target type.
                        return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value;
                    }
                    set
                    {
                        hyst_modeParameter.Value = value;
                    }
                }

                #endregion
            }
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Class representing module 'bincorr10_bps'.  Provides easier access to elements in header.
    /// </summary>
    public class bincorr10_bpsClass : chromatix_bincorr10TypeClass
    {
        #region Library Version Number
        /// <summary>
        /// Library version constants. Because they are const fields, their values are copied into
        /// any assembly that reads them, at that assembly's compile time.
        /// </summary>
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public bincorr10_bpsClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            // Assumed present until binding fails. m_valid is set nowhere else, so later
            // assignments to Parameter leave Valid unchanged.
            m_valid = true;

            try
            {
                // The lookup and the binding that follows both run inside the try. For example, if
                // the ParameterSet returns null for this key, Initialize calls Find on null, the
                // NullReferenceException is caught, and the object ends with Valid set to false.
                Parameter = pipeline["bincorr10_bps"];
            }
            catch
            {
                // The bare catch handles every exception type, so nothing thrown in this block
                // escapes the constructor. A failure part-way through Initialize can leave some
                // section fields set and others null.
                m_valid = false;
            }
        }

        /// <summary>
        /// Indicates if module is present in header.
        /// </summary>
        public bool Valid { get { return m_valid; } }

        /// <summary>
        /// Indicates if module is present in header.
        /// </summary>
        private bool m_valid;

    }

    /// <summary>
    /// Class representing module 'bincorr10_ife'.  Provides easier access to elements in header.
    /// </summary>
    public class bincorr10_ifeClass : chromatix_bincorr10TypeClass
    {
        #region Library Version Number
        /// <summary>
        /// Version constants for this class, matching those of bincorr10_bpsClass.
        /// </summary>
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public bincorr10_ifeClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            m_valid = true;

            try
            {
                // Identical to bincorr10_bpsClass except for the key looked up in the pipeline, so
                // the same failure cases set Valid to false.
                Parameter = pipeline["bincorr10_ife"];
            }
            catch
            {
                // Any exception from the lookup or from binding lands here, and the instance is
                // still returned, unbound or partly bound.
                m_valid = false;
            }
        }

        /// <summary>
        /// Indicates if module is present in header.
        /// </summary>
        public bool Valid { get { return m_valid; } }

        /// <summary>
        /// Indicates if module is present in header.
        /// </summary>
        private bool m_valid;

    }
}
