/*
 * Wraps the root node of a tuning block and splits it into seven child wrappers: five nested
 * section classes declared here and two separate type classes for the reserve and core data.
 * Initialize, reached from the constructor or the Parameter setter, finds each child by name and
 * constructs its wrapper, which binds to that child and subscribes to its Modified event. Scalar
 * sections cache no values; each typed property looks up its Parameter by name on every access and
 * casts or assigns Parameter.Value. Each wrapper's Modified event re-raises its own node's event
 * with the wrapper as sender.
 */
using System;
using RalnoZa;

namespace ltm_1_3_0
{
    public class chromatix_ltm13TypeClass
    {
        /// <summary>
        /// Exposes a single int flag that is read through the section node's indexer.
        /// </summary>
        public class enable_sectionClass
        {
            /// <summary>
            /// Looked up by name on every access, so it follows whatever node is currently bound;
            /// with no node bound it throws NullReferenceException.
            /// </summary>
            public RalnoZa.Parameter ltm_enableParameter { get { return m_parameter["ltm_enable"]; } }
            /// <summary>
            /// The getter unboxes Value as int, so it only succeeds when the stored object is a
            /// boxed int; a boxed uint 1 throws InvalidCastException instead of returning 1. The
            /// setter boxes the int and hands it to Value, with no range check here.
            /// </summary>
            public int ltm_enable { get { return (int)ltm_enableParameter.Value; } set { ltm_enableParameter.Value = value; } }
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            /// <summary>
            /// Unlike the table wrappers, this builds no helpers; the scalar properties resolve
            /// lazily, so a rebind only needs to move the subscription.
            /// </summary>
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }
        public enable_sectionClass enable_section;
        /// <summary>
        /// Holds three int revision fields, each read and written through its own named child in
        /// the same way as the enable flag.
        /// </summary>
        public class module_versionClass
        {
            public RalnoZa.Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public int major_revision { get { return (int)major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
            public RalnoZa.Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision { get { return (int)minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
            public RalnoZa.Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision { get { return (int)incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }
        public module_versionClass module_version;
        /// <summary>
        /// Holds the revision as a string; the getter's reference cast returns null for a null
        /// Value and throws if Value is not a string.
        /// </summary>
        public class parameter_versionClass
        {
            public RalnoZa.Parameter revisionParameter { get { return m_parameter["revision"]; } }
            public string revision { get { return (string)revisionParameter.Value; } set { revisionParameter.Value = value; } }
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }
        public parameter_versionClass parameter_version;
        /// <summary>
        /// Binds one array of enum values; the helper is typed on System.Enum, so its elements are
        /// not tied to one concrete enum type here.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                // Rebuilt on each bind, so a helper fetched earlier stays attached to the old
                // node's child.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }
        public control_variablesClass control_variables;
        /// <summary>
        /// Exposes two enum-typed selectors read from named children of the section node.
        /// </summary>
        public class control_methodClass
        {
            public RalnoZa.Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            /// <summary>
            /// Value is cast through object and then unboxed to the enum, which succeeds only when
            /// the boxed value fits that enum's underlying type. The setter stores the enum value
            /// itself, boxed.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control { get { return (ispglobalelements.tuning_control_aec_typeEnum)(object)aec_exp_controlParameter.Value; } set { aec_exp_controlParameter.Value = value; } }
            public RalnoZa.Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control { get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)(object)aec_hdr_controlParameter.Value; } set { aec_hdr_controlParameter.Value = value; } }
            protected RalnoZa.Parameter m_parameter = null;
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;
            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }
        }
        public control_methodClass control_method;
        /// <summary>
        /// Reserve and core data use type classes defined outside this file, each built through its
        /// own constructor from the matching child node.
        /// </summary>
        public chromatix_ltm13_reserveTypeClass chromatix_ltm13_reserve;
        public chromatix_ltm13_coreTypeClass chromatix_ltm13_core;
    
        protected RalnoZa.Parameter m_parameter;
        public chromatix_ltm13TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        /// <summary>
        /// m_parameter must be set before the seven Find calls, which all run against it. The
        /// previous node is detached first so it stops raising this object's event, and the new
        /// subscription is added last. Each call replaces all seven section objects, so references
        /// or handlers on the old ones are not carried over.
        /// </summary>
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_ltm13_reserve = new chromatix_ltm13_reserveTypeClass(m_parameter.Find("chromatix_ltm13_reserve"));
            chromatix_ltm13_core = new chromatix_ltm13_coreTypeClass(m_parameter.Find("chromatix_ltm13_core"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Relays only the root node's Modified event; the section wrappers raise their own events
        /// independently.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
