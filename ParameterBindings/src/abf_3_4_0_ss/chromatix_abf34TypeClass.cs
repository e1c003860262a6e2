/*
 * Wraps a RalnoZa Parameter tree for the chromatix_abf34Type node in typed C# accessors. The outer
 * class and its section classes each hold one bound Parameter, build wrappers for their child
 * sections by looking them up by name when bound, and re-raise that Parameter's Modified event as
 * their own. Named leaf values are never cached: each leaf property indexes the bound Parameter by
 * name on every get or set and casts its Value. Binding happens through the constructor or the
 * Parameter setter, and reassigning Parameter rebuilds every child wrapper from scratch.
 */
using System;
using RalnoZa;

namespace abf_3_4_0_ss {
    ///<summary>
    ///chromatix_abf34Type
    ///</summary>
    public class chromatix_abf34TypeClass
    {
        #region Public/Protected Properties

        /// <summary>
        /// Child section wrappers stay null until a Parameter is bound, and each rebind replaces
        /// them with new objects, so references a caller kept, and any Modified handlers attached
        /// to them, stay with the previously bound nodes.
        /// </summary>
        public chromatix_abf34TypeClass.enable_sectionClass enable_section = null;
        public chromatix_abf34TypeClass.module_versionClass module_version = null;
        public chromatix_abf34TypeClass.parameter_versionClass parameter_version = null;
        public chromatix_abf34TypeClass.control_variablesClass control_variables = null;
        public chromatix_abf34TypeClass.control_methodClass control_method = null;
        public chromatix_abf34TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers = null;
        /// <summary>
        /// The reserve and core sections use the standalone wrapper classes declared alongside this
        /// one rather than nested classes.
        /// </summary>
        public chromatix_abf34_reserveTypeClass chromatix_abf34_reserve = null;
        public chromatix_abf34_coreTypeClass chromatix_abf34_core = null;

        /// <summary>
        /// Null means unbound: Initialize has not run and every child field above is still null.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Public/Protected Methods

        ///<summary>
        ///chromatix_abf34Type
        ///</summary>
        ///<param name="parameter">chromatix_abf34Type</param>
        public chromatix_abf34TypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument leaves the wrapper unbound rather than failing, so it can be created
            // first and bound later through the Parameter setter.
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        ///<summary>
        ///HeaderObject
        ///<br />Encapsulated Parameter for chromatix_abf34Type
        ///</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning goes through Initialize, so the value must be non-null: a null is stored
            // and then dereferenced by the first Find call, which throws NullReferenceException
            // after the old subscription has already been removed.
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised with this wrapper as sender, not the underlying Parameter, whenever the bound
        /// Parameter reports a change.
        /// </summary>
        public event System.EventHandler Modified;

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebinds to a new Parameter: detaches from the old one, rebuilds every child wrapper from
        /// the named sub-nodes of the new one, and attaches to the new one last.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Must run before m_parameter is overwritten, because afterward the old reference
                // is gone and the old Parameter would keep calling this wrapper; the -= matches
                // the delegate added below because delegates with the same target and method
                // compare equal.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Find is used here rather than the indexer; if it yields null for a section, that
            // child's constructor skips Initialize and the child stays unbound, so the failure
            // surfaces only when that child's properties are read.
            enable_section = new chromatix_abf34TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new chromatix_abf34TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_abf34TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_abf34TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new chromatix_abf34TypeClass.control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new chromatix_abf34TypeClass.dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_abf34_reserve = new chromatix_abf34_reserveTypeClass(m_parameter.Find("chromatix_abf34_reserve"));
            chromatix_abf34_core = new chromatix_abf34_coreTypeClass(m_parameter.Find("chromatix_abf34_core"));

            // Subscribing last means that if any child construction above throws, this wrapper is
            // left unsubscribed from the new Parameter even though m_parameter already points at
            // it.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The null check avoids invoking an event with no subscribers, which would throw
            // NullReferenceException; a fresh EventArgs is passed each time, so the original
            // sender and arguments are not forwarded.
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Wraps the enable_section node and exposes its two flags as ints; binding, rebinding and
        /// Modified forwarding follow the same steps as the outer class, but there are no child
        /// wrappers.
        /// </summary>
        public class enable_sectionClass
        {
            #region Public/Protected Properties

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                // Rebinding a section through this setter affects only this section object; the
                // outer wrapper keeps listening to its own Parameter and is not told.
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                // As in the outer class, a null value here is stored and then dereferenced on the
                // next line, so the setter requires a non-null Parameter.
                m_parameter = parameter;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            #region Node Properties

            ///<summary>
            ///chromatix_abf34Type/enable_section/abf_enable
            ///</summary>
            public Parameter abf_enableParameter
            {
                // Looks the node up by name on every access, so it always reflects the currently
                // bound Parameter; on an unbound wrapper m_parameter is null and this throws
                // NullReferenceException.
                get { return m_parameter["abf_enable"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/enable_section/abf_enable
            ///</summary>
            public int abf_enable
            {
                // The getter casts Value to int, so it relies on the node holding an
                // int-compatible value; the setter writes the int straight to Value and does no
                // range checking of its own.
                get { return (int)abf_enableParameter.Value; }
                set { abf_enableParameter.Value = value; }
            }

            ///<summary>
            ///chromatix_abf34Type/enable_section/sbpc_enable
            ///</summary>
            public Parameter sbpc_enableParameter
            {
                get { return m_parameter["sbpc_enable"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/enable_section/sbpc_enable
            ///</summary>
            public int sbpc_enable
            {
                // Same pattern as abf_enable: reads and writes go straight to the sbpc_enable
                // node's Value with no caching.
                get { return (int)sbpc_enableParameter.Value; }
                set { sbpc_enableParameter.Value = value; }
            }

            #endregion
        }

        /// <summary>
        /// Wraps module_version and exposes its three revision numbers as ints; like enable_section
        /// it has no child wrappers and looks each number up by name on every access.
        /// </summary>
        public class module_versionClass
        {
            #region Public/Protected Properties

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            #region Node Properties

            ///<summary>
            ///chromatix_abf34Type/module_version/major_revision
            ///</summary>
            public Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/module_version/major_revision
            ///</summary>
            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            ///<summary>
            ///chromatix_abf34Type/module_version/minor_revision
            ///</summary>
            public Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/module_version/minor_revision
            ///</summary>
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            ///<summary>
            ///chromatix_abf34Type/module_version/incr_revision
            ///</summary>
            public Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/module_version/incr_revision
            ///</summary>
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }

            #endregion
        }

        /// <summary>
        /// Wraps parameter_version, whose only node, revision, is a string rather than an int.
        /// </summary>
        public class parameter_versionClass
        {
            #region Public/Protected Properties

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            #region Node Properties

            ///<summary>
            ///chromatix_abf34Type/parameter_version/revision
            ///</summary>
            public Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/parameter_version/revision
            ///</summary>
            public string revision
            {
                // The cast to string passes a null Value through as null rather than throwing.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }

            #endregion
        }

        /// <summary>
        /// Wraps control_variables, whose control_var_type node is a list of enum values exposed
        /// through an index-based wrapper and a separate live count.
        /// </summary>
        public class control_variablesClass
        {
            #region Public/Protected Properties

            /// <summary>
            /// Null until bound and replaced by a new wrapper on every rebind.
            /// </summary>
            public chromatix_abf34TypeClass.control_variablesClass.control_var_typeClass control_var_type = null;

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // The index wrapper's constructor has no null check, so if Find yields null the
                // wrapper is still built and only its indexer throws.
                control_var_type = new chromatix_abf34TypeClass.control_variablesClass.control_var_typeClass(m_parameter.Find("control_var_type"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            #region Node Properties

            public uint control_var_typeCount
            {
                // Read through the indexer on every call rather than from control_var_type, so it
                // reports the node's current Count.
                get { return (uint)m_parameter["control_var_type"].Count; }
            }


            /// <summary>
            /// Index-based view over the control_var_type node: it has no events, cannot be rebound
            /// and exposes a read-only Parameter, so it stays tied to the node it was created with.
            /// </summary>
            public class control_var_typeClass
            {
                #region Public/Protected Properties

                protected RalnoZa.Parameter m_parameter;

                public control_var_typeClass(RalnoZa.Parameter parameter)
                {
                    // Stored as given, so a null here fails only later, when the indexer runs.
                    m_parameter = parameter;
                }

                #endregion

                #region Public/Protected Methods

                public Enum this[int index]
                {
                    // Each element's Value is cast to System.Enum, so the getter returns whatever
                    // boxed enum the node holds and the setter accepts any enum type; this wrapper
                    // does no index range checking of its own.
                    get { return (Enum)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                }

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Wraps control_method, whose two nodes hold values of tuning_control_aec_typeEnum and
        /// tuning_control_aec_hdr_typeEnum from ispglobalelements_ss.
        /// </summary>
        public class control_methodClass
        {
            #region Public/Protected Properties

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            #region Node Properties

            ///<summary>
            ///chromatix_abf34Type/control_method/aec_exp_control
            ///</summary>
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/control_method/aec_exp_control
            ///</summary>
            public ispglobalelements_ss.tuning_control_aec_typeEnum aec_exp_control
            {
                // The getter casts Value to the enum type, so the node must hold a value
                // convertible to that enum; the setter stores the enum value as is.
                get { return (ispglobalelements_ss.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

            ///<summary>
            ///chromatix_abf34Type/control_method/aec_hdr_control
            ///</summary>
            public Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }

            ///<summary>
            ///chromatix_abf34Type/control_method/aec_hdr_control
            ///</summary>
            public ispglobalelements_ss.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements_ss.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }

            #endregion
        }

        /// <summary>
        /// Wraps dynamic_enable_triggers, which adds one nesting level: its abf_enable child
        /// wrapper is rebuilt from Find on each bind, in the same detach, rebuild, attach order as
        /// the outer class.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            #region Public/Protected Properties

            public chromatix_abf34TypeClass.dynamic_enable_triggersClass.abf_enableClass abf_enable = null;

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // This abf_enable field is a nested abf_enableClass wrapper and is separate from
                // the int abf_enable flag in enable_sectionClass.
                abf_enable = new chromatix_abf34TypeClass.dynamic_enable_triggersClass.abf_enableClass(m_parameter.Find("abf_enable"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Groups the abf_enable trigger settings: an int enable flag, a hysteresis control
            /// variable and a mode as enums, and a hyst_trigger wrapper from ispglobalelements_ss.
            /// </summary>
            public class abf_enableClass
            {
                #region Public/Protected Properties

                /// <summary>
                /// Null until bound and rebuilt on each rebind from the hyst_trigger sub-node.
                /// </summary>
                public ispglobalelements_ss.trigger_pt_couplet_typeClass hyst_trigger = null;

                protected RalnoZa.Parameter m_parameter;

                #endregion

                #region Public/Protected Methods

                public abf_enableClass(RalnoZa.Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                public event System.EventHandler Modified;

                #endregion

                #region Private Methods

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;
                    // trigger_pt_couplet_typeClass is declared outside this namespace and receives
                    // whatever Find returns, including null.
                    hyst_trigger = new ispglobalelements_ss.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));

                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }

                #endregion

                #region Node Properties

                ///<summary>
                ///chromatix_abf34Type/dynamic_enable_triggers/abf_enable/enable
                ///</summary>
                public Parameter enableParameter
                {
                    get { return m_parameter["enable"]; }
                }

                ///<summary>
                ///chromatix_abf34Type/dynamic_enable_triggers/abf_enable/enable
                ///</summary>
                public int enable
                {
                    // The int flag is read and written directly on the enable node's Value on each
                    // access.
                    get { return (int)enableParameter.Value; }
                    set { enableParameter.Value = value; }
                }

                ///<summary>
                ///chromatix_abf34Type/dynamic_enable_triggers/abf_enable/hyst_control_var
                ///</summary>
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get { return m_parameter["hyst_control_var"]; }
                }

                ///<summary>
                ///chromatix_abf34Type/dynamic_enable_triggers/abf_enable/hyst_control_var
                ///</summary>
                public ispglobalelements_ss.control_var_typeEnum hyst_control_var
                {
                    // hyst_control_var and hyst_mode follow the enum pattern of
                    // control_methodClass: a cast on read and a direct store on write, looked up
                    // by name every time.
                    get { return (ispglobalelements_ss.control_var_typeEnum)hyst_control_varParameter.Value; }
                    set { hyst_control_varParameter.Value = value; }
                }

                ///<summary>
                ///chromatix_abf34Type/dynamic_enable_triggers/abf_enable/hyst_mode
                ///</summary>
                public Parameter hyst_modeParameter
                {
                    get { return m_parameter["hyst_mode"]; }
                }

                ///<summary>
                ///chromatix_abf34Type/dynamic_enable_triggers/abf_enable/hyst_mode
                ///</summary>
                public ispglobalelements_ss.hyst_directionEnum hyst_mode
                {
                    get { return (ispglobalelements_ss.hyst_directionEnum)hyst_modeParameter.Value; }
                    set { hyst_modeParameter.Value = value; }
                }

                #endregion
            }
        }
    }

}
