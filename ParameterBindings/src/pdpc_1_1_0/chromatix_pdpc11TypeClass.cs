/*
 * Binds the pdpc 1.1 chromatix parameter tree to typed objects. The root wrapper looks up six
 * named children with Find and wraps each one in its own class. The section classes expose their
 * fields as properties that read and write the Value of a named child Parameter, looked up again
 * on every access. The core child leads on through drc gain entries, hdr aec entries and aec
 * entries down to region data. Each wrapper keeps one Parameter, subscribes to its Modified event
 * in Initialize and re-raises it as its own Modified, with itself as sender.
 */
using System;
using RalnoZa;
using ispglobalelements;

namespace pdpc_1_1_0
{
    /// <summary>
    /// Root of the binding, which pdpc11_ifeClass derives from and binds to a pipeline entry.
    /// Without a parameter it stays unbound, and its child fields stay null until Parameter is set.
    /// </summary>
    public class chromatix_pdpc11TypeClass
    {
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        /// <summary>
        /// Entry into the nested tables; see chromatix_pdpc11_coreTypeClass for how its list
        /// mirrors the array child.
        /// </summary>
        public chromatix_pdpc11_coreTypeClass chromatix_pdpc11_core;
        /// <summary>
        /// The bound node, null until Initialize runs; every child lookup goes through it.
        /// </summary>
        protected Parameter m_parameter;
        /// <summary>
        /// The parameter defaults to null so a derived class can bind later through the Parameter
        /// setter, as pdpc11_ifeClass does.
        /// </summary>
        public chromatix_pdpc11TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter) Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            // Setting rebinds the whole object through Initialize. A null value reaches
            // m_parameter.Find and throws NullReferenceException, so only the constructor accepts
            // null.
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        /// <summary>
        /// Unhooks the previous node first so it no longer raises events into this object, then
        /// builds fresh child wrappers from the new node. Child wrappers fetched before a rebind
        /// still point at the old nodes, so callers should read the fields again afterwards.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Find is used here rather than the indexer. If it returns null, the child wrapper is
            // built unbound and its typed properties cannot be read.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_pdpc11_core = new chromatix_pdpc11_coreTypeClass(m_parameter.Find("chromatix_pdpc11_core"));
            // Hooked only after every child field has been replaced.
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// Relays the node's event with this wrapper as sender and fresh EventArgs, so the original
        /// sender is dropped. With no subscribers the null check makes it a no-op.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// A flat section with two int flags. It uses the same bind and relay pattern as the root
        /// but has no child wrappers, so Initialize only swaps the node and the handler.
        /// </summary>
        public class enable_sectionClass
        {
            protected Parameter m_parameter;
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter) Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Looks the child up by name on each access, so it always follows the currently bound
            /// node.
            /// </summary>
            public Parameter pdpc_enableParameter { get { return m_parameter["pdpc_enable"]; } }
            /// <summary>
            /// The getter unboxes Value, so the node must hold a boxed int; the setter boxes the
            /// int back into Value.
            /// </summary>
            public int pdpc_enable { get { return (int) pdpc_enableParameter.Value; } set { pdpc_enableParameter.Value = value; } }
            
            public Parameter dsbpc_enableParameter { get { return m_parameter["dsbpc_enable"]; } }
            public int dsbpc_enable { get { return (int) dsbpc_enableParameter.Value; } set { dsbpc_enableParameter.Value = value; } }
        }
        public class module_versionClass
        {
            protected Parameter m_parameter;
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter) Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Three int revision fields, each read from Value on every access with the same
            /// unboxing rule.
            /// </summary>
            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public int major_revision { get { return (int) major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
            
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision { get { return (int) minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
            
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision { get { return (int) incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }
        }
        public class parameter_versionClass
        {
            protected Parameter m_parameter;
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter) Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            public Parameter revisionParameter { get { return m_parameter["revision"]; } }
            /// <summary>
            /// Unlike its siblings this field is a string cast from Value, so a null Value reads
            /// back as null rather than throwing.
            /// </summary>
            public string revision { get { return (string) revisionParameter.Value; } set { revisionParameter.Value = value; } }
        }
        /// <summary>
        /// Its only member is an array helper, built in Initialize from Find and replaced only
        /// there, since its setter is private.
        /// </summary>
        public class control_variablesClass
        {
            protected Parameter m_parameter;
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter) Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Rebuilt on each bind so it follows the new node; a reference taken earlier stays
                // on the old node.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }
        public class control_methodClass
        {
            protected Parameter m_parameter;
            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter) Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            /// <summary>
            /// Both fields are cast straight from Value to enum types declared elsewhere, so the
            /// node must hold a boxed value the runtime can unbox to that enum.
            /// </summary>
            public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            public tuning_control_aec_typeEnum aec_exp_control { get { return (tuning_control_aec_typeEnum) aec_exp_controlParameter.Value; } set { aec_exp_controlParameter.Value = value; } }
            
            public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public tuning_control_aec_hdr_typeEnum aec_hdr_control { get { return (tuning_control_aec_hdr_typeEnum) aec_hdr_controlParameter.Value; } set { aec_hdr_controlParameter.Value = value; } }
            
        }
    }
}
