/*
 * Binds the root node of a tf20 chromatix block to a tree of typed wrappers: nested classes for
 * the enable flag, the version fields, the control variables, the control methods and the dynamic
 * enable trigger, plus separate reserve and core wrapper types. Initialize takes the node, finds
 * each section by its literal name, wraps it, and then subscribes to the root's Modified event.
 * This class and its nested wrappers each re-raise their own node's event as Modified, with the
 * wrapper as sender. Typed properties never cache a value; each reads or writes Value on the child
 * found by name at the time of access. Rebinding through Parameter rebuilds every section wrapper.
 */
namespace tf_2_0_0
{
    /// <summary>
    /// Root wrapper and base of tf20_ipeClass, which constructs it unbound and then assigns
    /// Parameter.
    /// </summary>
    public class chromatix_tf20TypeClass
    {
        public class enable_sectionClass
        {
            /// <summary>
            /// The child is looked up by name on every call, so the property always reflects the
            /// node that is currently bound.
            /// </summary>
            public RalnoZa.Parameter master_enParameter {get {return m_parameter["master_en"];}}
            public int master_en {get {return (int)master_enParameter.Value;} set {master_enParameter.Value = value;}}
            protected RalnoZa.Parameter m_parameter = null;
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Assigned only by Initialize; stays null while this instance is unbound.
        /// </summary>
        public enable_sectionClass enable_section;
        /// <summary>
        /// The three revision parts are independent int properties; reading all three performs
        /// three separate name lookups.
        /// </summary>
        public class module_versionClass
        {
            public RalnoZa.Parameter major_revisionParameter {get {return m_parameter["major_revision"];}}
            public int major_revision {get {return (int)major_revisionParameter.Value;} set {major_revisionParameter.Value = value;}}
            public RalnoZa.Parameter minor_revisionParameter {get {return m_parameter["minor_revision"];}}
            public int minor_revision {get {return (int)minor_revisionParameter.Value;} set {minor_revisionParameter.Value = value;}}
            public RalnoZa.Parameter incr_revisionParameter {get {return m_parameter["incr_revision"];}}
            public int incr_revision {get {return (int)incr_revisionParameter.Value;} set {incr_revisionParameter.Value = value;}}
            protected RalnoZa.Parameter m_parameter = null;
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        public module_versionClass module_version;
        public class parameter_versionClass
        {
            public RalnoZa.Parameter revisionParameter {get {return m_parameter["revision"];}}
            /// <summary>
            /// Because string is a reference type, the cast returns null rather than throwing when
            /// the node's Value is null.
            /// </summary>
            public string revision {get {return (string)revisionParameter.Value;} set {revisionParameter.Value = value;}}
            protected RalnoZa.Parameter m_parameter = null;
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        public parameter_versionClass parameter_version;
        public class control_variablesClass
        {
            /// <summary>
            /// Array helper over the "control_var_type" child. Only Initialize assigns it, so a new
            /// helper is created on each rebind, and it stays null while the wrapper is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type {get; private set;}
            protected RalnoZa.Parameter m_parameter = null;
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                // Find's result is passed in without a null check, so a missing child is handled
                // however the helper's constructor handles a null node.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        public control_variablesClass control_variables;
        public class control_methodClass
        {
            public RalnoZa.Parameter aec_exp_controlParameter {get {return m_parameter["aec_exp_control"];}}
            /// <summary>
            /// Both properties of this class cast the stored Value to their tuning enum on read and
            /// store the enum on write.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {get {return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;} set {aec_exp_controlParameter.Value = value;}}
            public RalnoZa.Parameter aec_hdr_controlParameter {get {return m_parameter["aec_hdr_control"];}}
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {get {return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;} set {aec_hdr_controlParameter.Value = value;}}
            protected RalnoZa.Parameter m_parameter = null;
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        public control_methodClass control_method;
        public class dynamic_enable_triggersClass
        {
            /// <summary>
            /// Enable entry made of an int flag, the hyst_trigger couplet wrapper and the
            /// hyst_control_var and hyst_mode enum settings.
            /// </summary>
            public class master_enClass
            {
                public RalnoZa.Parameter enableParameter {get {return m_parameter["enable"];}}
                public int enable {get {return (int)enableParameter.Value;} set {enableParameter.Value = value;}}
                /// <summary>
                /// A plain field assigned in Initialize. Unlike the other members it holds a
                /// wrapper object rather than performing a lookup, so it stays tied to the node
                /// that was found at bind time.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
                public RalnoZa.Parameter hyst_control_varParameter {get {return m_parameter["hyst_control_var"];}}
                public ispglobalelements.control_var_typeEnum hyst_control_var {get {return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value;} set {hyst_control_varParameter.Value = value;}}
                public RalnoZa.Parameter hyst_modeParameter {get {return m_parameter["hyst_mode"];}}
                public ispglobalelements.hyst_directionEnum hyst_mode {get {return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value;} set {hyst_modeParameter.Value = value;}}
                protected RalnoZa.Parameter m_parameter = null;
                public master_enClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter!=null)
                        Initialize(parameter);
                }
                public RalnoZa.Parameter Parameter
                {
                    get {return m_parameter;}
                    set {Initialize(value);}
                }
                public event System.EventHandler Modified;
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;
                    // Looked up after m_parameter is set; a null Find result goes to the couplet
                    // wrapper's constructor unchanged.
                    hyst_trigger = (ispglobalelements.trigger_pt_couplet_typeClass)(new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger")));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
                }
                private void HeaderObject_Modified(object sender, System.EventArgs e)
                {
                    if (this.Modified!=null)
                        this.Modified(this, new System.EventArgs());
                }
            }
            /// <summary>
            /// Has the same name as the enable_section flag, but binds the "master_en" child of
            /// dynamic_enable_triggers, which is a different node.
            /// </summary>
            public master_enClass master_en;
            protected RalnoZa.Parameter m_parameter = null;
            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                master_en = (master_enClass)(new master_enClass(m_parameter.Find("master_en")));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        /// <summary>
        /// The reserve and core sections use their own wrapper types; the core type mirrors a list
        /// of lens position entries.
        /// </summary>
        public tf_2_0_0.chromatix_tf20_reserveTypeClass chromatix_tf20_reserve;
        public tf_2_0_0.chromatix_tf20_coreTypeClass chromatix_tf20_core;
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// Passing null leaves every section field null until Parameter is assigned.
        /// </summary>
        public chromatix_tf20TypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter!=null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter
        {
            get {return m_parameter;}
            set {Initialize(value);}
        }
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detach from the old root before replacing it so this wrapper stops forwarding that
            // root's changes.
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            // Each section is found by its literal name under the new node and wrapped afresh.
            // Earlier section wrappers are replaced, and any references held to them stay bound to
            // the old nodes.
            enable_section = (enable_sectionClass)(new enable_sectionClass(m_parameter.Find("enable_section")));
            module_version = (module_versionClass)(new module_versionClass(m_parameter.Find("module_version")));
            parameter_version = (parameter_versionClass)(new parameter_versionClass(m_parameter.Find("parameter_version")));
            control_variables = (control_variablesClass)(new control_variablesClass(m_parameter.Find("control_variables")));
            control_method = (control_methodClass)(new control_methodClass(m_parameter.Find("control_method")));
            dynamic_enable_triggers = (dynamic_enable_triggersClass)(new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers")));
            chromatix_tf20_reserve = (tf_2_0_0.chromatix_tf20_reserveTypeClass)(new tf_2_0_0.chromatix_tf20_reserveTypeClass(m_parameter.Find("chromatix_tf20_reserve")));
            chromatix_tf20_core = (tf_2_0_0.chromatix_tf20_coreTypeClass)(new tf_2_0_0.chromatix_tf20_coreTypeClass(m_parameter.Find("chromatix_tf20_core")));
            // Only the root node's Modified is forwarded. The root does not subscribe to any
            // section wrapper's Modified event, so a change inside a section reaches this class's
            // listeners only if the root node itself raises Modified for it.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // The null check skips raising when there are no subscribers; listeners receive this
            // wrapper as the sender.
            if (this.Modified!=null)
                this.Modified(this, new System.EventArgs());
        }
    }
}
