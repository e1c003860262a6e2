/*
 * Exposes one "chromatix_asf32" parameter node as typed C# objects: the outer class and each
 * nested class wrap a Parameter and offer properties that read and write its named children.
 * Binding happens in Initialize, which the constructor or the Parameter setter calls. It detaches
 * from any previous node, stores the new one, builds nested wrappers from Find results for
 * composite children, and subscribes to the node's Modified event. Each wrapper re-raises that
 * event as its own Modified, with itself as sender. Leaf values are not cached; every get or set
 * goes through the node's indexer at the time of the call.
 */
using System;

using RalnoZa;

namespace asf_3_2_0
{
    #region Type chromatix_asf32TypeClass
    public class chromatix_asf32TypeClass
    {
        /// <summary>
        /// Composite children are public fields that every Initialize replaces with fresh wrapper
        /// objects, so references taken earlier keep pointing at the wrappers of the previous node.
        /// </summary>
        public chromatix_asf32TypeClass.enable_sectionClass enable_section;
        /// <summary>
        /// module_version and parameter_version are wrapped as nodes separate from the MAJOR, MINOR
        /// and PATCH constants of asf32_opeClass; nothing here compares them.
        /// </summary>
        public chromatix_asf32TypeClass.module_versionClass module_version;
        public chromatix_asf32TypeClass.parameter_versionClass parameter_version;
        public chromatix_asf32TypeClass.control_variablesClass control_variables;
        public chromatix_asf32TypeClass.control_methodClass control_method;
        public chromatix_asf32TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_asf32_reserveTypeClass chromatix_asf32_reserve;
        public chromatix_asf32_coreTypeClass chromatix_asf32_core;

        #region Parameter and Value indexers
        /// <summary>
        /// Bound node; it stays null when the constructor gets null, and then all child fields stay
        /// null too until Parameter is assigned.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Passing null is allowed and yields an unbound wrapper; Initialize is called only for a
        /// non-null node, because it dereferences the node at once.
        /// </summary>
        public chromatix_asf32TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Assigning rebinds the whole wrapper through Initialize, including rebuilding child
        /// wrappers; the value must be non-null, since Initialize calls Find and subscribes on it.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        #endregion

        /// <summary>
        /// Raised whenever the bound node raises its own Modified; handlers see this wrapper as
        /// sender and a new empty EventArgs.
        /// </summary>
        public event System.EventHandler Modified;

        #region Initialization
        private void Initialize(Parameter parameter)
        {
            // Removing a new delegate built from the same method and target undoes the earlier
            // subscription, so a rebound wrapper stops reacting to the old node.
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            // Must be stored after the old handler is removed and before the child lookups below,
            // which all call Find on m_parameter.
            m_parameter = parameter;

            // Find may return null for an absent child; the nested constructor then skips
            // Initialize, leaving that child wrapper unbound rather than failing here.
            enable_section = new chromatix_asf32TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_asf32TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_asf32TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_asf32TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_asf32TypeClass.control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new chromatix_asf32TypeClass.dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            // The reserve and core parts are separate top-level wrapper types, but they are bound
            // the same way, one per named child.
            chromatix_asf32_reserve = new chromatix_asf32_reserveTypeClass(m_parameter.Find("chromatix_asf32_reserve"));
            chromatix_asf32_core = new chromatix_asf32_coreTypeClass(m_parameter.Find("chromatix_asf32_core"));
            // Subscribing last means the handler is attached only after every child field has been
            // rebuilt for the new node.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

        }
        #endregion

        /// <summary>
        /// Events from the child wrappers are not forwarded; only the bound node's own Modified
        /// triggers this.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // propagate event
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }


        /// <summary>
        /// Wraps the enable_section node and gives typed access to its asf_enable entry; it has no
        /// composite children, so Initialize only swaps the node and the subscription.
        /// </summary>
        public class enable_sectionClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            /// <summary>
            /// The null check skips raising when nobody has subscribed, since invoking a null
            /// delegate would throw.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// The indexer lookup runs on every access with no null check, unlike Find in
            /// Initialize, so the value property relies on the entry being present.
            /// </summary>
            public Parameter asf_enableParameter { get { return m_parameter["asf_enable"]; } }
            public int asf_enable
            {
                // The getter casts the stored Value to int and the setter stores the int as given;
                // no range check is made here.
                get { return (int)asf_enableParameter.Value; }
                set { asf_enableParameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps the module_version node with three int revision entries, each read and written on
        /// its own through its own Parameter property.
        /// </summary>
        public class module_versionClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// Each ...Parameter property returns the child node itself, for callers that need more
            /// than its Value.
            /// </summary>
            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps parameter_version, whose only entry, revision, holds a string rather than a
        /// number.
        /// </summary>
        public class parameter_versionClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public Parameter revisionParameter { get { return m_parameter["revision"]; } }
            public string revision
            {
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps control_variables, whose control_var_type list is exposed through an array helper
        /// instead of a typed property.
        /// </summary>
        public class control_variablesClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                // The helper is rebuilt with the Find result on each Initialize; its element type
                // is System.Enum, so entries are typed only as System.Enum, not as a specific
                // enum.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type")); 
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            /// <summary>
            /// The private setter means only Initialize replaces the helper, so callers holding it
            /// keep the old one after a rebind.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }

        }
        /// <summary>
        /// Wraps control_method, exposing its two entries as enums from ispglobalelements instead
        /// of raw ints.
        /// </summary>
        public class control_methodClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // Reads cast Value straight to the enum type; writes store the enum value itself
                // into the node.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                // The setter only assigns Value; this wrapper raises Modified solely from its
                // node's event handler, never from its own setters.
                set { aec_exp_controlParameter.Value = value; }
            }
            public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }
        /// <summary>
        /// Wraps dynamic_enable_triggers, which contains one composite child, asf_enable, rebuilt
        /// on each Initialize.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            /// <summary>
            /// Separate from enable_section.asf_enable: this field is a nested wrapper for the
            /// trigger settings node, not an int.
            /// </summary>
            public chromatix_asf32TypeClass.dynamic_enable_triggersClass.asf_enableClass asf_enable;

            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public dynamic_enable_triggersClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                // Building the child with Find keeps an absent asf_enable node from throwing; the
                // child is then left unbound.
                asf_enable = new chromatix_asf32TypeClass.dynamic_enable_triggersClass.asf_enableClass(m_parameter.Find("asf_enable"));
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            /// <summary>
            /// The Modified event of the nested asf_enable wrapper is not chained into this event.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }


            /// <summary>
            /// Wraps the asf_enable trigger node: an int enable flag, two enum settings, and a
            /// nested hyst_trigger couplet wrapper.
            /// </summary>
            public class asf_enableClass
            {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                #region Parameter and Value indexers
                protected Parameter m_parameter;

                public asf_enableClass(Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                        Initialize(parameter);
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }
                #endregion

                public event System.EventHandler Modified;

                #region Initialization
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null)
                        m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                    m_parameter = parameter;

                    // The couplet wrapper comes from ispglobalelements and receives the Find
                    // result, which is null when the node has no hyst_trigger child.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

                }
                #endregion

                private void HeaderObject_Modified(object sender, System.EventArgs e)
                {
                    // propagate event
                    if (Modified != null)
                        Modified(this, new System.EventArgs());
                }

                /// <summary>
                /// Works the same way as enable_section.asf_enable, but reads this node's enable
                /// entry.
                /// </summary>
                public Parameter enableParameter { get { return m_parameter["enable"]; } }
                public int enable
                {
                    get { return (int)enableParameter.Value; }
                    set { enableParameter.Value = value; }
                }
                /// <summary>
                /// Both hysteresis entries are stored as enums; the getters cast Value to the
                /// ispglobalelements enum types and the setters write the enum values back.
                /// </summary>
                public Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; }
                    set { hyst_control_varParameter.Value = value; }
                }
                public Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; }
                    set { hyst_modeParameter.Value = value; }
                }
            }
        }
    }
    #endregion

}
