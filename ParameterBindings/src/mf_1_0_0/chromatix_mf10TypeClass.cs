/*
 * Gives typed access to one module's tuning tree held in RalnoZa.Parameter nodes. The top class
 * binds a node and builds one wrapper per named section: the enable flag, module and parameter
 * versions, control variables, control method, dynamic enable triggers and the core block. Most
 * sections keep no data of their own. Their properties index the bound node by child name on each
 * access and cast Value to int, string or an enum type. dynamic_enable_triggersClass nests one
 * level deeper, down to a hyst_trigger wrapper. Each class re-raises only its own node's Modified
 * with itself as sender, and nested wrappers' events are not forwarded upward.
 */
namespace mf_1_0_0 {
    using System;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
    public class chromatix_mf10TypeClass {
        
        /// <summary>
        /// IsNullable lets XML serialization write each of these section fields as a nil element
        /// when it is null. In this class they are null only until a node is bound.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10TypeClass.enable_sectionClass enable_section;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10TypeClass.module_versionClass module_version;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10TypeClass.parameter_versionClass parameter_version;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10TypeClass.control_variablesClass control_variables;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10TypeClass.control_methodClass control_method;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
        
        /// <summary>
        /// The core block is a separate top-level type rather than a nested class, bound from the
        /// "chromatix_mf10_core" child like the sections above.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public chromatix_mf10_coreTypeClass chromatix_mf10_core;

        /// <summary>
        /// All section wrappers are built from this node. XmlIgnore keeps it out of XML
        /// serialization, and it stays null when the constructor is given null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// With null, no section is built. mf10_swClass passes null here and binds afterwards
        /// through the Parameter setter.
        /// </summary>
        public chromatix_mf10TypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            // Rebinding replaces every section wrapper. The value must be non-null, because
            // Initialize calls Find on it.
            set {
                Initialize(value);
            }
        }

        /// <summary>
        /// Raised only for Modified on this class's own node; the sections raise their own events.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter) {
            // Detach from the old node before rebinding, so its changes no longer surface through
            // this wrapper.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;

            // Seven sections are built from Find results in a fixed order. If a Find returns null,
            // that section's constructor skips Initialize, and its indexed properties throw
            // NullReferenceException on use.
            enable_section = new chromatix_mf10TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_mf10TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_mf10TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_mf10TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_mf10TypeClass.control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new chromatix_mf10TypeClass.dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_mf10_core = new chromatix_mf10_coreTypeClass(m_parameter.Find("chromatix_mf10_core"));
            // Subscribing after all sections are built means that a throw during construction
            // leaves no handler on the new node.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// The null check skips raising when nobody is subscribed. The sender becomes this wrapper,
        /// not the node.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// Holds the single enable_mfnr flag. The class stores no value itself and reads the flag
        /// from the bound node on each access.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
        public class enable_sectionClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public enable_sectionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            /// <summary>
            /// There are no child wrappers to build, so binding only moves the subscription to the
            /// new node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.Parameter enable_mfnrParameter {
                get {
                    return m_parameter["enable_mfnr"];
                }
            }
            /// <summary>
            /// The int cast unboxes Value and throws InvalidCastException unless Value boxes an
            /// int. The wrapper itself does not restrict the flag to 0 and 1.
            /// </summary>
            public int enable_mfnr {
                get {
                    return (int)enable_mfnrParameter.Value;
                }
                set {
                    enable_mfnrParameter.Value = value;
                }
            }

        }

        /// <summary>
        /// Exposes the three integer parts of the module version as separate properties; nothing
        /// combines or compares them.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
        public class module_versionClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public module_versionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.Parameter major_revisionParameter {
                get {
                    return m_parameter["major_revision"];
                }
            }
            /// <summary>
            /// Like minor_revision and incr_revision, this is an unboxing int cast over the child's
            /// Value, which is fetched again on every access.
            /// </summary>
            public int major_revision {
                get {
                    return (int)major_revisionParameter.Value;
                }
                set {
                    major_revisionParameter.Value = value;
                }
            }


            public RalnoZa.Parameter minor_revisionParameter {
                get {
                    return m_parameter["minor_revision"];
                }
            }
            public int minor_revision {
                get {
                    return (int)minor_revisionParameter.Value;
                }
                set {
                    minor_revisionParameter.Value = value;
                }
            }


            public RalnoZa.Parameter incr_revisionParameter {
                get {
                    return m_parameter["incr_revision"];
                }
            }
            public int incr_revision {
                get {
                    return (int)incr_revisionParameter.Value;
                }
                set {
                    incr_revisionParameter.Value = value;
                }
            }

        }

        /// <summary>
        /// Holds the parameter revision, which, unlike the module version, is a single string.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
        public class parameter_versionClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public parameter_versionClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.Parameter revisionParameter {
                get {
                    return m_parameter["revision"];
                }
            }
            /// <summary>
            /// The string cast yields null when Value is null and throws InvalidCastException when
            /// Value holds any non-string object.
            /// </summary>
            public string revision {
                get {
                    return (string)revisionParameter.Value;
                }
                set {
                    revisionParameter.Value = value;
                }
            }

        }

        /// <summary>
        /// Wraps the list of control variable kinds as an array helper over System.Enum.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
        public class control_variablesClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public control_variablesClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The helper's element type is System.Enum rather than a concrete enum, so any
                // narrowing to a specific enum type is left to the caller.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.ParameterSimpleTypeArrayHelper<Enum> control_var_type {
                // Private setter: only Initialize replaces the helper, and it stays null on a
                // wrapper built without a node.
                get; private set;
            }

        }

        /// <summary>
        /// Holds two enum settings, aec_exp_control and aec_hdr_control, each read from its own
        /// child node.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
        public class control_methodClass {

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public control_methodClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            //Element Instances
            public RalnoZa.Parameter aec_exp_controlParameter {
                get {
                    return m_parameter["aec_exp_control"];
                }
            }
            /// <summary>
            /// The cast unboxes Value and throws InvalidCastException if Value holds an
            /// incompatible type. The setter boxes the enum value as it is.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control {
                get {
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set {
                    aec_exp_controlParameter.Value = value;
                }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter {
                get {
                    return m_parameter["aec_hdr_control"];
                }
            }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control {
                get {
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }
                set {
                    aec_hdr_controlParameter.Value = value;
                }
            }

        }

        /// <summary>
        /// Container for the dynamic enable triggers. Here only enable_mfnr is present, wrapped one
        /// level deeper with its own node.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
        public class dynamic_enable_triggersClass {

            [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public chromatix_mf10TypeClass.dynamic_enable_triggersClass.enable_mfnrClass enable_mfnr;

            [global::System.Xml.Serialization.XmlIgnoreAttribute()]
            protected RalnoZa.Parameter m_parameter;
            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null) {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter {
                get {
                    return m_parameter;
                }
                set {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter) {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Rebuilt from the "enable_mfnr" child on each bind, just as the top-level
                // sections are.
                enable_mfnr = new chromatix_mf10TypeClass.dynamic_enable_triggersClass.enable_mfnrClass(m_parameter.Find("enable_mfnr"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e) {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// Combines an int enable value, two enum settings (hyst_control_var and hyst_mode) and
            /// a hyst_trigger wrapper, all read from one node.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XSD", "4.6.1055.0")]
            [global::System.SerializableAttribute()]
            [global::System.Diagnostics.DebuggerStepThroughAttribute()]
            [global::System.ComponentModel.DesignerCategoryAttribute("code")]
            [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.talvavan.com/chromatix/chromatix_mf1_0_0.xsd")]
            public class enable_mfnrClass {

                [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                [global::System.Xml.Serialization.XmlIgnoreAttribute()]
                protected RalnoZa.Parameter m_parameter;
                public enable_mfnrClass(RalnoZa.Parameter parameter = null) {
                    m_parameter = null;
                    if (parameter != null)
                        Initialize(parameter);
                }

                public RalnoZa.Parameter Parameter {
                    get {
                        return m_parameter;
                    }
                    set {
                        Initialize(value);
                    }
                }

                /// <summary>
                /// Raised for changes on this node itself; hyst_trigger's events stay on that
                /// wrapper.
                /// </summary>
                public event EventHandler Modified;

                private void Initialize(RalnoZa.Parameter parameter) {
                    if (m_parameter != null)
                        m_parameter.Modified -= HeaderObject_Modified;
                    m_parameter = parameter;
                    // hyst_trigger is the only child wrapper here; the three scalar settings are
                    // fetched through the indexer on demand.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e) {
                    if (Modified != null)
                        Modified(this, new EventArgs());
                }

                //Element Instances
                public RalnoZa.Parameter enableParameter {
                    get {
                        return m_parameter["enable"];
                    }
                }
                /// <summary>
                /// Uses the same unboxing int cast as enable_sectionClass.enable_mfnr, but this
                /// value lives on a different node: the "enable_mfnr" child of
                /// dynamic_enable_triggers.
                /// </summary>
                public int enable {
                    get {
                        return (int)enableParameter.Value;
                    }
                    set {
                        enableParameter.Value = value;
                    }
                }


                public RalnoZa.Parameter hyst_control_varParameter {
                    get {
                        return m_parameter["hyst_control_var"];
                    }
                }
                /// <summary>
                /// The cast to ispglobalelements.control_var_typeEnum throws InvalidCastException
                /// if Value holds an incompatible type.
                /// </summary>
                public ispglobalelements.control_var_typeEnum hyst_control_var {
                    get {
                        return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value;
                    }
                    set {
                        hyst_control_varParameter.Value = value;
                    }
                }


                public RalnoZa.Parameter hyst_modeParameter {
                    get {
                        return m_parameter["hyst_mode"];
                    }
                }
                /// <summary>
                /// Nothing in this class links hyst_mode to hyst_control_var or hyst_trigger; each
                /// is read and written independently.
                /// </summary>
                public ispglobalelements.hyst_directionEnum hyst_mode {
                    get {
                        return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value;
                    }
                    set {
                        hyst_modeParameter.Value = value;
                    }
                }

            }

        }

    }
}
