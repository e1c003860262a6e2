/*
 * Binds the root node of the hdr30 chromatix data to typed section wrappers. Initialize finds
 * seven named children and builds one wrapper for each. Five are nested types here: an int enable
 * flag, three int revision numbers, a string revision, an enum-array helper for control variable
 * types, and two enum control selectors. The other two are chromatix_hdr30_reserveTypeClass and
 * chromatix_hdr30_coreTypeClass. After building them, the root subscribes to its node's Modified
 * event and re-raises it with itself as the sender. Subclasses start unbound and then bind a node
 * taken from a pipeline by assigning Parameter.
 */
namespace hdr_3_0_0 {
    
    /// <summary>
    ///A class representing the chromatix_hdr30_Type complex type.
    ///</summary>
    public class chromatix_hdr30TypeClass {
        /// <summary>
        /// These section fields are all replaced on each Initialize, so references held from before
        /// a rebind keep pointing at the old child nodes.
        /// </summary>
        new public chromatix_hdr30TypeClass.enable_sectionClass enable_section;
        new public chromatix_hdr30TypeClass.module_versionClass module_version;
        new public chromatix_hdr30TypeClass.parameter_versionClass parameter_version;
        new public chromatix_hdr30TypeClass.control_variablesClass control_variables;
        new public chromatix_hdr30TypeClass.control_methodClass control_method;
        new public chromatix_hdr30_reserveTypeClass chromatix_hdr30_reserve;
        new public chromatix_hdr30_coreTypeClass chromatix_hdr30_core;
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// A null argument leaves the wrapper unbound with all section fields null; the derived
        /// module classes rely on this and bind later through Parameter.
        /// </summary>
        public chromatix_hdr30TypeClass(RalnoZa.Parameter parameter = null) {
            if (parameter != null) {
                Initialize( parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get { return m_parameter; }
            set { Initialize( value); }
        }
        public event System.EventHandler Modified;
        private void Initialize( RalnoZa.Parameter parameter) {
            if (m_parameter != null) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Each section comes from Find, and when a child is missing, its wrapper is created
            // unbound instead of throwing, because the section constructors skip Initialize for
            // null.
            enable_section= new chromatix_hdr30TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version= new chromatix_hdr30TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version= new chromatix_hdr30TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables= new chromatix_hdr30TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method= new chromatix_hdr30TypeClass.control_methodClass(m_parameter.Find("control_method"));
            chromatix_hdr30_reserve= new chromatix_hdr30_reserveTypeClass(m_parameter.Find("chromatix_hdr30_reserve"));
            chromatix_hdr30_core= new chromatix_hdr30_coreTypeClass(m_parameter.Find("chromatix_hdr30_core"));
            // The subscription is made after all sections are built and covers only the root node,
            // not the sections' own Modified events.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if (Modified!=null) {
                Modified( this,  new System.EventArgs());
            }
        }
        
        /// <summary>
        ///A class representing the enable_section_Class local type.
        ///</summary>
        new public class enable_sectionClass {
            protected RalnoZa.Parameter m_parameter = null;
            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                if (parameter != null) {
                    Initialize( parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize( value); }
            }
            public event System.EventHandler Modified;
            private void Initialize( RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                // As in every section wrapper, the new node must be non-null, because it is
                // dereferenced on the next line to subscribe.
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified!=null) {
                    Modified( this,  new System.EventArgs());
                }
            }
            public RalnoZa.Parameter hdr_enableParameter {
                get { return m_parameter["hdr_enable"]; }
            }

            public int hdr_enable {
                // Unboxes the node's Value to int, so the stored object must unbox to int or the
                // cast throws InvalidCastException.
                get { return (int)hdr_enableParameter.Value; }
                set { hdr_enableParameter.Value=value; }
            }
        }

        /// <summary>
        ///A class representing the module_version_Class local type.
        ///</summary>
        new public class module_versionClass {
            protected RalnoZa.Parameter m_parameter = null;
            public module_versionClass(RalnoZa.Parameter parameter = null) {
                if (parameter != null) {
                    Initialize( parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize( value); }
            }
            public event System.EventHandler Modified;
            private void Initialize( RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified!=null) {
                    Modified( this,  new System.EventArgs());
                }
            }
            public RalnoZa.Parameter major_revisionParameter {
                get { return m_parameter["major_revision"]; }
            }

            /// <summary>
            /// All three revision numbers are read from their child nodes on each access, using the
            /// same int unboxing rule as hdr_enable.
            /// </summary>
            public int major_revision {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value=value; }
            }
            public RalnoZa.Parameter minor_revisionParameter {
                get { return m_parameter["minor_revision"]; }
            }

            public int minor_revision {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value=value; }
            }
            public RalnoZa.Parameter incr_revisionParameter {
                get { return m_parameter["incr_revision"]; }
            }

            public int incr_revision {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value=value; }
            }
        }

        /// <summary>
        ///A class representing the parameter_version_Class local type.
        ///</summary>
        new public class parameter_versionClass {
            protected RalnoZa.Parameter m_parameter = null;
            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                if (parameter != null) {
                    Initialize( parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize( value); }
            }
            public event System.EventHandler Modified;
            private void Initialize( RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified!=null) {
                    Modified( this,  new System.EventArgs());
                }
            }
            public RalnoZa.Parameter revisionParameter {
                get { return m_parameter["revision"]; }
            }

            public string revision {
                // This is a reference cast, so a null Value comes back as null and a Value that is
                // not a string throws InvalidCastException.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value=value; }
            }
        }

        /// <summary>
        ///A class representing the control_variables_Class local type.
        ///</summary>
        new public class control_variablesClass {
            protected RalnoZa.Parameter m_parameter = null;
            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                if (parameter != null) {
                    Initialize( parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize( value); }
            }
            public event System.EventHandler Modified;
            private void Initialize( RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // The helper is rebuilt from the Find result on each Initialize, so after a rebind
                // it refers to the new node's control_var_type child.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>( m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified!=null) {
                    Modified( this,  new System.EventArgs());
                }
            }
            /// <summary>
            /// The private setter means only Initialize can replace the helper; callers can read it
            /// but not swap it.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type {
                get;
                private set;
            }
        }

        /// <summary>
        ///A class representing the control_method_Class local type.
        ///</summary>
        new public class control_methodClass {
            protected RalnoZa.Parameter m_parameter = null;
            public control_methodClass(RalnoZa.Parameter parameter = null) {
                if (parameter != null) {
                    Initialize( parameter);
                }
            }
            public RalnoZa.Parameter Parameter {
                get { return m_parameter; }
                set { Initialize( value); }
            }
            public event System.EventHandler Modified;
            private void Initialize( RalnoZa.Parameter parameter) {
                if (m_parameter != null) {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e) {
                if (Modified!=null) {
                    Modified( this,  new System.EventArgs());
                }
            }
            public RalnoZa.Parameter aec_exp_controlParameter {
                get { return m_parameter["aec_exp_control"]; }
            }

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
                // The stored Value must unbox to this enum type or the cast throws; the setter
                // stores the enum value boxed.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value=value; }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter {
                get { return m_parameter["aec_hdr_control"]; }
            }

            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                // Works like aec_exp_control but uses the HDR control enum, so each of the two
                // nodes must hold its own enum type.
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value=value; }
            }
        }
    }
}
