/*
 * Binds a Parameter node to a typed tree in which the outer class holds six section wrappers, each
 * built over the child of the same name returned by Find. Initialize detaches from any earlier
 * node, binds the new one and rebuilds every section wrapper before subscribing to the node's
 * Modified event. The nested classes follow the same bind-and-forward pattern for their own
 * section and expose typed accessors over named children. Section wrappers raise their own
 * Modified events, and nothing here chains them into the outer event.
 */
namespace ldc_1_0_0
{
    using RalnoZa;
    using ispglobalelements;
    using System;
    using System.Runtime.CompilerServices;

    public class chromatix_ldc10TypeClass
    {
        /// <summary>
        /// These public, writable fields are replaced on every Initialize. A caller holding an
        /// older section object keeps a wrapper that is still bound and subscribed to the previous
        /// node's child.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_ldc10_coreTypeClass chromatix_ldc10_core;
        protected Parameter m_parameter;

        /// <summary>
        /// Passing null leaves the node and every section field null. A derived class can then bind
        /// later through the Parameter setter, as ldc10_swClass does.
        /// </summary>
        public chromatix_ldc10TypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        /// <summary>
        /// Setting this rebuilds all six section wrappers through Initialize; getting it returns
        /// the bound node, or null if none was ever bound.
        /// </summary>
        public Parameter Parameter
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

        public event EventHandler Modified;

        /// <summary>
        /// Expects a non-null parameter. Order matters here: the old subscription is removed before
        /// the field is overwritten, because afterwards the old node could no longer be reached to
        /// unsubscribe.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Uses Find rather than the indexer. When Find yields null, the section constructor
            // skips its own Initialize and leaves that section unbound instead of failing here.
            this.enable_section = new enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new control_methodClass(this.m_parameter.Find("control_method"));
            this.chromatix_ldc10_core = new chromatix_ldc10_coreTypeClass(this.m_parameter.Find("chromatix_ldc10_core"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards with this object as sender and fresh EventArgs. It fires only for events from
        /// the bound node, not from the section wrappers.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Wraps the control_method section; its single accessor maps the aec_exp_control child
        /// onto tuning_control_aec_typeEnum.
        /// </summary>
        public class control_methodClass
        {
            protected Parameter m_parameter;

            /// <summary>
            /// A null argument, such as a null Find result from the outer Initialize, leaves this
            /// wrapper unbound.
            /// </summary>
            public control_methodClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            /// <summary>
            /// Assigning a node rebinds the section through Initialize; reading returns the bound
            /// node or null.
            /// </summary>
            public Parameter Parameter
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

            public event EventHandler Modified;

            /// <summary>
            /// Binds only the section node. Unlike the outer Initialize it builds no child objects,
            /// so the accessor below resolves aec_exp_control on each use.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Forwards only changes reported by the section node itself, with this wrapper as
            /// sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return this.m_parameter["aec_exp_control"];
                }
            }

            /// <summary>
            /// The getter casts the stored Value to the enum type and the setter stores the enum
            /// value, so the child's Value must hold something castable to
            /// tuning_control_aec_typeEnum.
            /// </summary>
            public tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value;
                }
                set
                {
                    this.aec_exp_controlParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps the control_variables section, whose control_var_type child is exposed through a
        /// ParameterSimpleTypeArrayHelper of Enum.
        /// </summary>
        public class control_variablesClass
        {
            protected Parameter m_parameter;

            /// <summary>
            /// Null leaves the section unbound and control_var_type null until the Parameter setter
            /// binds a node.
            /// </summary>
            public control_variablesClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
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

            public event EventHandler Modified;

            /// <summary>
            /// Each bind builds a new helper over the control_var_type child found by Find, so a
            /// helper obtained before a rebind keeps pointing at the old child.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// The private setter means only Initialize replaces the helper; it stays null until a
            /// node is bound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }

        /// <summary>
        /// Wraps enable_section. Its one accessor exposes ctc_transform_grid_enable as an int, not
        /// a bool, so callers compare it against numeric values.
        /// </summary>
        public class enable_sectionClass
        {
            protected Parameter m_parameter;

            public enable_sectionClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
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

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Resolved with the indexer on each call; before binding, m_parameter is null and this
            /// getter cannot succeed.
            /// </summary>
            public Parameter ctc_transform_grid_enableParameter
            {
                get
                {
                    return this.m_parameter["ctc_transform_grid_enable"];
                }
            }

            /// <summary>
            /// Get casts Value to int; set stores the int unchanged, with no range check on this
            /// side.
            /// </summary>
            public int ctc_transform_grid_enable
            {
                get
                {
                    return (int)this.ctc_transform_grid_enableParameter.Value;
                }
                set
                {
                    this.ctc_transform_grid_enableParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps module_version, exposing incr_revision, major_revision and minor_revision as
        /// independent ints; none is checked against the others here.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter;

            public module_versionClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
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

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Looked up by name on each access, so it always refers to the currently bound section
            /// node.
            /// </summary>
            public Parameter incr_revisionParameter
            {
                get
                {
                    return this.m_parameter["incr_revision"];
                }
            }

            public int incr_revision
            {
                get
                {
                    return (int)this.incr_revisionParameter.Value;
                }
                set
                {
                    this.incr_revisionParameter.Value = value;
                }
            }

            public Parameter major_revisionParameter
            {
                get
                {
                    return this.m_parameter["major_revision"];
                }
            }

            public int major_revision
            {
                get
                {
                    return (int)this.major_revisionParameter.Value;
                }
                set
                {
                    this.major_revisionParameter.Value = value;
                }
            }

            public Parameter minor_revisionParameter
            {
                get
                {
                    return this.m_parameter["minor_revision"];
                }
            }

            public int minor_revision
            {
                get
                {
                    return (int)this.minor_revisionParameter.Value;
                }
                set
                {
                    this.minor_revisionParameter.Value = value;
                }
            }
        }

        /// <summary>
        /// Wraps parameter_version, whose revision child is read and written as a string.
        /// </summary>
        public class parameter_versionClass
        {
            protected Parameter m_parameter;

            public parameter_versionClass(Parameter parameter = null)
            {
                this.m_parameter = null;
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }

            public Parameter Parameter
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

            public event EventHandler Modified;

            /// <summary>
            /// Uses the same rebind order as the outer class: detach from the old node, store the
            /// new one, then attach.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new EventArgs());
                }
            }

            public Parameter revisionParameter
            {
                get
                {
                    return this.m_parameter["revision"];
                }
            }

            /// <summary>
            /// The getter casts Value to string; the setter stores the given string without
            /// validation.
            /// </summary>
            public string revision
            {
                get
                {
                    return (string)this.revisionParameter.Value;
                }
                set
                {
                    this.revisionParameter.Value = value;
                }
            }
        }
    }
}
