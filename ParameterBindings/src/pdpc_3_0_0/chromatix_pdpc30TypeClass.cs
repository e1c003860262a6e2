/*
 * Maps the pdpc 3.0 RalnoZa.Parameter tree onto nested typed wrapper objects. Binding a node to
 * the root runs Initialize, which looks up each named section with Find and constructs a wrapper
 * for it. Those wrappers build their own children the same way, so one assignment creates the
 * whole object graph. Scalar settings are not cached: each typed property indexes its named child
 * node on every access and reads or writes that node's Value. Every wrapper subscribes to the
 * Modified event of its own node and raises it again as its own Modified event, with itself as
 * sender.
 */
namespace pdpc_3_0_0
{
    using System;
    using RalnoZa;

    /// <summary>
    /// Root wrapper. Its seven section fields are null until a node is bound, and every bind
    /// replaces them with new objects.
    /// </summary>
    public class chromatix_pdpc30TypeClass
    {
        /// <summary>
        /// Section wrappers built by Initialize. A rebind replaces them, so references taken
        /// earlier keep pointing at the old wrappers, and handlers attached to their Modified
        /// events are not moved to the new ones.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_pdpc30_coreTypeClass chromatix_pdpc30_core;

        /// <summary>
        /// The bound node. It is null until Initialize runs, and it is kept so that a later rebind
        /// can detach the handler added to it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;

        /// <summary>
        /// A null argument skips Initialize and leaves m_parameter and every section field null.
        /// Reading a section member before Parameter is set then throws NullReferenceException.
        /// </summary>
        public chromatix_pdpc30TypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// The getter returns the bound node unchanged, and the setter rebuilds the whole graph.
        /// Assigning null fails inside Initialize at the first Find call, after the handler on the
        /// previous node has already been removed.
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
        /// Raised each time the bound node raises Modified. Having no subscribers is fine, because
        /// the relay checks for null first.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// The steps run in a fixed order: detach from the old node, store the new one, build the
        /// children, then attach. Detaching first keeps a rebound wrapper from relaying events from
        /// two nodes. Attaching last means nothing the node raises while the children are being
        /// built is relayed.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Removes the handler that the previous Initialize added, matched by method and
                // target.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Find may yield null, as the list wrappers elsewhere test for. A child built from
            // null skips its own Initialize and stays unbound until its Parameter is assigned.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_pdpc30_core = new chromatix_pdpc30_coreTypeClass(m_parameter.Find("chromatix_pdpc30_core"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Relays the node's event with this wrapper as sender and a fresh EventArgs, so listeners
        /// never see the node or the original arguments.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        /// <summary>
        /// Leaf wrapper for four Int32 enable flags. It has no child wrappers, so its Initialize
        /// only swaps the event subscription.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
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
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Indexes the node by name on every call. Nothing is cached, so the accessor always
            /// follows the node that is currently bound.
            /// </summary>
            public RalnoZa.Parameter enableParameter { get { return m_parameter["enable"]; } }
            public System.Int32 enable
            {
                // No value is stored in the wrapper: the getter casts the node's current Value,
                // and the setter writes straight to the node.
                get { return (System.Int32)(enableParameter.Value); }
                set { enableParameter.Value = value; }
            }
            public RalnoZa.Parameter pdpc_enableParameter { get { return m_parameter["pdpc_enable"]; } }
            public System.Int32 pdpc_enable
            {
                get { return (System.Int32)(pdpc_enableParameter.Value); }
                set { pdpc_enableParameter.Value = value; }
            }
            public RalnoZa.Parameter bpc_enableParameter { get { return m_parameter["bpc_enable"]; } }
            public System.Int32 bpc_enable
            {
                get { return (System.Int32)(bpc_enableParameter.Value); }
                set { bpc_enableParameter.Value = value; }
            }
            /// <summary>
            /// This gic_enable is a plain Int32 flag. It is distinct from the gic_enable wrapper
            /// under dynamic_enable_triggers, which carries hysteresis settings.
            /// </summary>
            public RalnoZa.Parameter gic_enableParameter { get { return m_parameter["gic_enable"]; } }
            public System.Int32 gic_enable
            {
                get { return (System.Int32)(gic_enableParameter.Value); }
                set { gic_enableParameter.Value = value; }
            }
        }

        /// <summary>
        /// Leaf wrapper for three Int32 revision numbers, each read from its own named node on
        /// every access.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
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
                if (Modified != null) Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public System.Int32 major_revision
            {
                get { return (System.Int32)(major_revisionParameter.Value); }
                set { major_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public System.Int32 minor_revision
            {
                get { return (System.Int32)(minor_revisionParameter.Value); }
                set { minor_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public System.Int32 incr_revision
            {
                get { return (System.Int32)(incr_revisionParameter.Value); }
                set { incr_revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Leaf wrapper for a single string revision node.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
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
                if (Modified != null) Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter revisionParameter { get { return m_parameter["revision"]; } }
            public System.String revision
            {
                // A null Value passes through the String cast as null rather than throwing.
                get { return (System.String)(revisionParameter.Value); }
                set { revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Wraps an array node instead of scalar values, exposed through a helper typed over
        /// System.Enum.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Every bind builds a new helper from the Find result, which may be null when the
                // node has no control_var_type child.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Only Initialize can replace the helper, so a caller holding the old helper keeps the
            /// previous node after a rebind.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }

        /// <summary>
        /// Leaf wrapper for two enum-typed settings whose enum types come from the
        /// ispglobalelements namespace.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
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
                if (Modified != null) Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // The getter casts Value to the enum type, and the setter stores the enum value
                // itself.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)(aec_exp_controlParameter.Value); }
                set { aec_exp_controlParameter.Value = value; }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)(aec_hdr_controlParameter.Value); }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }

        /// <summary>
        /// Groups two nested wrappers of identical shape, bound to the bpc_enable and gic_enable
        /// child nodes.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public bpc_enableClass bpc_enable;
            public gic_enableClass gic_enable;

            protected RalnoZa.Parameter m_parameter = null;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Both children are built from Find results before the event is attached. A
                // missing child yields an unbound wrapper here rather than an exception.
                bpc_enable = new bpc_enableClass(m_parameter.Find("bpc_enable"));
                gic_enable = new gic_enableClass(m_parameter.Find("gic_enable"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Combines an Int32 enable flag, two enum settings and a nested trigger wrapper from
            /// ispglobalelements. The shape matches gic_enableClass member for member.
            /// </summary>
            public class bpc_enableClass
            {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                protected RalnoZa.Parameter m_parameter = null;

                public bpc_enableClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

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
                public event EventHandler Modified;

                void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;
                    // Like the root's section fields, the nested trigger wrapper is rebuilt on
                    // every bind.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    // The relay is per wrapper: this event fires only for this wrapper's own node,
                    // and nothing here forwards it to the enclosing dynamic_enable_triggersClass.
                    if (Modified != null) Modified(this, new EventArgs());
                }
                public RalnoZa.Parameter enableParameter { get { return m_parameter["enable"]; } }
                public System.Int32 enable
                {
                    get { return (System.Int32)(enableParameter.Value); }
                    set { enableParameter.Value = value; }
                }
                public RalnoZa.Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    // Uses the same enum cast pattern as control_methodClass, and the setter
                    // writes the enum value to the node.
                    get { return (ispglobalelements.control_var_typeEnum)(hyst_control_varParameter.Value); }
                    set { hyst_control_varParameter.Value = value; }
                }
                public RalnoZa.Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get { return (ispglobalelements.hyst_directionEnum)(hyst_modeParameter.Value); }
                    set { hyst_modeParameter.Value = value; }
                }
            }

            /// <summary>
            /// Has the same members and logic as bpc_enableClass but is a separate type, so a
            /// change to one does not reach the other.
            /// </summary>
            public class gic_enableClass
            {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                protected RalnoZa.Parameter m_parameter = null;

                public gic_enableClass(RalnoZa.Parameter parameter = null)
                {
                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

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
                public event EventHandler Modified;

                void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;
                    // Rebuilt from this node's own hyst_trigger child, independent of the one
                    // under bpc_enable.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += new EventHandler(HeaderObject_Modified);
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) Modified(this, new EventArgs());
                }
                public RalnoZa.Parameter enableParameter { get { return m_parameter["enable"]; } }
                public System.Int32 enable
                {
                    get { return (System.Int32)(enableParameter.Value); }
                    set { enableParameter.Value = value; }
                }
                public RalnoZa.Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get { return (ispglobalelements.control_var_typeEnum)(hyst_control_varParameter.Value); }
                    set { hyst_control_varParameter.Value = value; }
                }
                /// <summary>
                /// hyst_mode and hyst_control_var are read from this node's children, so they can
                /// differ from the bpc_enable settings.
                /// </summary>
                public RalnoZa.Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get { return (ispglobalelements.hyst_directionEnum)(hyst_modeParameter.Value); }
                    set { hyst_modeParameter.Value = value; }
                }
            }
        }
    }
}
