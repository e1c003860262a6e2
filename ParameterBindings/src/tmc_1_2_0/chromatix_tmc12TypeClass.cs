/*
 * Binds the top-level tuning node of the tonemapping block and splits it into typed sections:
 * nested wrappers for the enable flag, the module and parameter versions, the control variables
 * and the control method, plus separate reserve and core wrappers. Initialize finds each section
 * by name under the bound node and builds its wrapper, then subscribes so that the node's Modified
 * notifications are re-raised with this object as sender. The nested sections follow the same
 * bind-and-forward pattern, reading scalar entries by key on each access and casting them to int,
 * string or an enum.
 */
namespace tmc_1_2_0
{
    #region Parameter version record classes
    // TYPE: chromatix_tmc12TypeClass
    // DERIVED: 
    // PATH_PARENT: /
    // PATH: 
    // PATH_INDEXES: 
    public class chromatix_tmc12TypeClass
    {
        /// <summary>
        /// Section wrappers rebuilt by every Initialize call; all seven are null while no node is
        /// bound, and references taken before a rebind keep the old node's wrappers.
        /// </summary>
        public chromatix_tmc12TypeClass.enable_sectionClass enable_section;
        public chromatix_tmc12TypeClass.module_versionClass module_version;
        public chromatix_tmc12TypeClass.parameter_versionClass parameter_version;
        public chromatix_tmc12TypeClass.control_variablesClass control_variables;
        public chromatix_tmc12TypeClass.control_methodClass control_method;
        /// <summary>
        /// The reserve and core sections use standalone wrapper types instead of nested ones, but
        /// they are located the same way, by name under the bound node.
        /// </summary>
        public chromatix_tmc12_reserveTypeClass chromatix_tmc12_reserve;
        public chromatix_tmc12_coreTypeClass chromatix_tmc12_core;

        #region Private data members
        /// <summary>
        /// The bound top-level node; set only through Initialize.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Constructors
        /// <summary>
        /// tmc12_swClass calls this with no node and binds later through Parameter, so the null
        /// default is the normal starting state here.
        /// </summary>
        public chromatix_tmc12TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        #endregion

        #region Parameter field properties
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                // A null value makes Initialize throw when it dereferences it; tmc12_swClass binds
                // through this setter inside a try block.
                Initialize(value);
            }
        }

        #endregion

        #region Events
        public event System.EventHandler Modified;

        #endregion

        #region Event handlers
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Removing the old handler before storing the new node stops the previous node from
            // still raising this object's Modified after a rebind.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;

            m_parameter = parameter;

            // Each section is looked up by its key under the bound node; the nested wrappers'
            // constructors skip Initialize on null, leaving such a section unbound.
            enable_section = new chromatix_tmc12TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_tmc12TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_tmc12TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_tmc12TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_tmc12TypeClass.control_methodClass(m_parameter.Find("control_method"));
            // Passes the chromatix_tmc12_reserve child to its standalone wrapper, which binds to
            // it only if it is not null.
            chromatix_tmc12_reserve = new chromatix_tmc12_reserveTypeClass(m_parameter.Find("chromatix_tmc12_reserve"));
            chromatix_tmc12_core = new chromatix_tmc12_coreTypeClass(m_parameter.Find("chromatix_tmc12_core"));

            // Subscription comes after all sections are rebuilt, matching the order the nested
            // wrappers use.
            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Forwards with this object as sender; listeners of the section wrappers are not
            // notified by this handler, since it raises only this object's own event.
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }

        #endregion

        #region Helper functions

        #endregion

        /// <summary>
        /// Wraps the section that holds the on/off entry; it builds no children, so Initialize only
        /// swaps the node and its subscription.
        /// </summary>
        public class enable_sectionClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // With no child wrappers to rebuild, binding consists only of the detach, store
                // and subscribe steps.
                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            /// <summary>
            /// Looked up by key on each call; when the section is unbound, m_parameter is null and
            /// this throws a NullReferenceException.
            /// </summary>
            public RalnoZa.Parameter tmc_enableParameter
            {
                get
                {
                    return m_parameter["tmc_enable"];
                }
            }

            // Enable/Disable Tonemapping
            public int tmc_enable
            {
                get
                {
                    // Read as int through a cast of Value; nothing here limits it to 0 or 1, so
                    // any integer stored in the entry is returned as is.
                    return (int)tmc_enableParameter.Value;
                }

                set
                {
                    // Writes the int straight to the entry without normalising it to an on/off
                    // value.
                    tmc_enableParameter.Value = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Wraps the module version section: three int entries read by key, with no child wrappers.
        /// </summary>
        public class module_versionClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // Binding here only moves the subscription; the revision entries are looked up
                // again on every access.
                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            /// <summary>
            /// Each access indexes the bound node by key again; nothing is cached, so a rebind
            /// changes what this returns.
            /// </summary>
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }

            // TMC module version, auto generated
            public int major_revision
            {
                get
                {
                    // Each revision part is read on its own; the three are never combined into one
                    // version value here, and they are not compared with the MAJOR, MINOR and
                    // PATCH constants of tmc12_swClass.
                    return (int)major_revisionParameter.Value;
                }

                set
                {
                    // The setter is public, so this class does not stop callers from overwriting a
                    // revision number.
                    major_revisionParameter.Value = value;
                }
            }

            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }

            // TMC module version, auto generated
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

            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }

            // TMC module version, auto generated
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
        /// Wraps the parameter version section, whose single entry is read as a string.
        /// </summary>
        public class parameter_versionClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }

            // VFE header, auto generated
            public string revision
            {
                get
                {
                    // Uses a string cast, unlike the numeric entries elsewhere; a null Value comes
                    // back as null.
                    return (string)revisionParameter.Value;
                }

                set
                {
                    revisionParameter.Value = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Wraps the control variables section and exposes its list as an array helper of
        /// System.Enum elements rather than as scalar entries.
        /// </summary>
        public class control_variablesClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                // Built from the control_var_type child on each bind; the element type is the
                // System.Enum base class, so callers get no specific enum type from this helper.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Re-raises with this wrapper as sender; this event is not connected to the outer
                // object's Modified.
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            /// <summary>
            /// The setter is private, so only Initialize can replace it; it is null while unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }
            #endregion
        }

        /// <summary>
        /// Wraps the control method section; its two entries are read and written as enum values
        /// from the ispglobalelements namespace.
        /// </summary>
        public class control_methodClass
        {
            #region Private data members
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Constructors
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            #endregion

            #region Parameter field properties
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

            #endregion

            #region Events
            public event System.EventHandler Modified;

            #endregion

            #region Event handlers
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= this.HeaderObject_Modified;

                m_parameter = parameter;

                m_parameter.Modified += this.HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                    this.Modified(this, new System.EventArgs());
            }

            #endregion

            #region Helper functions

            #endregion

            #region Parameter properties
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }

            // Control base on AEC exposure index
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    // Reads by key and casts Value to the enum type; this class does not check
                    // that the result is a defined member of that enum.
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }

                set
                {
                    // Stores the enum value in the entry; no conversion to an integer happens in
                    // this class.
                    aec_exp_controlParameter.Value = value;
                }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }

            // Control base on AEC exposure index (Specific for HDR)
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    // A separate entry from aec_exp_control with its own enum type; the two
                    // controls are read and written independently.
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }

                set
                {
                    aec_hdr_controlParameter.Value = value;
                }
            }
            #endregion
        }
    }
    #endregion
}
