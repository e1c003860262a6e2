/*
 * Wraps a parameter node with six named children and builds a wrapper for each when bound: five
 * nested classes defined here plus a core wrapper. Each nested class repeats the outer binding
 * pattern: hold a node, move the Modified subscription on rebinding, relay changes under itself,
 * and read or write its children by name on every access. Apart from the child wrappers and one
 * array helper, nothing is cached; values pass straight between these properties and the bound
 * nodes.
 */
namespace cac_2_2_0
{
    using System;

    public class chromatix_cac22TypeClass
    {
        /// <summary>
        /// Core wrapper built from the chromatix_cac22_core child; like the other child fields, it
        /// is replaced on each binding.
        /// </summary>
        public chromatix_cac22_coreTypeClass chromatix_cac22_core;
        public chromatix_cac22TypeClass.control_methodClass control_method;
        public chromatix_cac22TypeClass.control_variablesClass control_variables;
        public chromatix_cac22TypeClass.enable_sectionClass enable_section;
        public chromatix_cac22TypeClass.module_versionClass module_version;
        /// <summary>
        /// Null until bound; the six child fields also stay null until then, because only
        /// Initialize assigns them.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        public chromatix_cac22TypeClass.parameter_versionClass parameter_version;

        public chromatix_cac22TypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        /// <summary>
        /// Relays only this node's own change event; changes signalled through the child wrappers'
        /// Modified events are not forwarded by this class.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Children are built in a fixed order from Find results before the change subscription is
        /// attached; each is a fresh instance, so wrappers obtained from a previous binding stay
        /// tied to the old node's children.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // A child whose Find yields null gets an unbound nested wrapper, since the nested
            // constructors skip Initialize on null; that wrapper's properties then throw
            // NullReferenceException on first use.
            this.enable_section = new enable_sectionClass((RalnoZa.Parameter) this.m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass((RalnoZa.Parameter) this.m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass((RalnoZa.Parameter) this.m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass((RalnoZa.Parameter) this.m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass((RalnoZa.Parameter) this.m_parameter.Find("control_method"));
            this.chromatix_cac22_core = new chromatix_cac22_coreTypeClass((RalnoZa.Parameter) this.m_parameter.Find("chromatix_cac22_core"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        public event EventHandler Modified;

        /// <summary>
        /// Assigning rebuilds all six child wrappers and moves the subscription; the getter returns
        /// the bound node object itself.
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }

        /// <summary>
        /// Holds one enum-valued child and has no list or sub-wrappers, so binding only moves the
        /// event subscription.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// Passing null leaves the wrapper unbound, which is what happens when the outer
            /// Initialize finds no control_method child.
            /// </summary>
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            public event EventHandler Modified;

            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return this.m_parameter["aec_exp_control"];
                }
            }

            /// <summary>
            /// The getter casts the child's Value to tuning_control_aec_typeEnum, and the setter
            /// stores the enum value as given; no check is made that it is a defined member.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_typeEnum) this.aec_exp_controlParameter.Value;
                }
                set
                {
                    this.aec_exp_controlParameter.Value = value;
                }
            }

            /// <summary>
            /// Assigning replaces the node that aec_exp_control reads and writes.
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        }

        /// <summary>
        /// Unlike the other nested classes, this one caches a helper for its array child, built
        /// during binding.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                // The helper is built from the Find result on every binding, even when Find yields
                // nothing, and replaces the previous helper object.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            public event EventHandler Modified;

            /// <summary>
            /// Only Initialize can replace the helper, because the setter is private; callers
            /// receive a new object after each rebinding.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        }

        /// <summary>
        /// Binds the node holding the global enable value; it has no sub-wrappers, so binding only
        /// moves the subscription.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            /// <summary>
            /// Re-raises with this nested wrapper as sender, so a handler can tell which section
            /// changed; the outer class does not subscribe to this event.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            public event EventHandler Modified;

            /// <summary>
            /// A plain int, not a bool: any int goes to the node unchanged, and reading casts Value
            /// back to int.
            /// </summary>
            public int cac_global_enable
            {
                get
                {
                    return (int) this.cac_global_enableParameter.Value;
                }
                set
                {
                    this.cac_global_enableParameter.Value = value;
                }
            }

            /// <summary>
            /// Resolved by name on every call, so it reflects whichever node is bound at that
            /// moment.
            /// </summary>
            public RalnoZa.Parameter cac_global_enableParameter
            {
                get
                {
                    return this.m_parameter["cac_global_enable"];
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        }

        /// <summary>
        /// Holds three int revision children, each exposed both as the raw node and as an int read
        /// and written through Value.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            public event EventHandler Modified;

            /// <summary>
            /// Like the other two revision ints, this has no range check here; a write goes
            /// straight to the child's Value.
            /// </summary>
            public int incr_revision
            {
                get
                {
                    return (int) this.incr_revisionParameter.Value;
                }
                set
                {
                    this.incr_revisionParameter.Value = value;
                }
            }

            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return this.m_parameter["incr_revision"];
                }
            }

            public int major_revision
            {
                get
                {
                    return (int) this.major_revisionParameter.Value;
                }
                set
                {
                    this.major_revisionParameter.Value = value;
                }
            }

            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return this.m_parameter["major_revision"];
                }
            }

            public int minor_revision
            {
                get
                {
                    return (int) this.minor_revisionParameter.Value;
                }
                set
                {
                    this.minor_revisionParameter.Value = value;
                }
            }

            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return this.m_parameter["minor_revision"];
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }
        }

        /// <summary>
        /// Holds the single string child named revision; binding only moves the subscription.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Requires a non-null node: after the old subscription is removed, the new node is
            /// stored and then dereferenced for the subscription.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            public event EventHandler Modified;

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }

            /// <summary>
            /// The getter casts Value to string, and the setter stores the string as given, null
            /// included.
            /// </summary>
            public string revision
            {
                get
                {
                    return (string) this.revisionParameter.Value;
                }
                set
                {
                    this.revisionParameter.Value = value;
                }
            }

            /// <summary>
            /// Looked up through the indexer on each access, so it follows rebinding; it depends on
            /// m_parameter being bound.
            /// </summary>
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return this.m_parameter["revision"];
                }
            }
        }
    }
}
