/*
 * Binds a top-level node to a tree of wrappers: an enable flag, a three-part revision, control
 * variable types, control method settings, private trigger data, and the core and golden
 * sub-wrappers. Initialize fetches each child by name through the node's indexer and builds one
 * wrapper per child before subscribing to the node's Modified event, which it re-raises with
 * itself as sender. Scalar values are not cached; each property getter looks up its child again
 * and casts its Value, and each setter stores straight into that child. The bps and ife classes
 * derive from this type and bind it by assigning Parameter.
 */
using System;

namespace lsc_3_4_1
{
    public class chromatix_lsc34TypeClass
    {
        public chromatix_lsc34TypeClass.enable_sectionClass enable_section;
        public chromatix_lsc34TypeClass.module_versionClass module_version;
        public chromatix_lsc34TypeClass.control_variablesClass control_variables;
        public chromatix_lsc34TypeClass.control_methodClass control_method;
        public chromatix_lsc34TypeClass.private_informationClass private_information;
        public chromatix_lsc34_coreTypeClass chromatix_lsc34_core;
        public chromatix_lsc34_goldenTypeClass chromatix_lsc34_golden;
        /// <summary>
        /// Null after construction without a node; set by Initialize.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public chromatix_lsc34TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaches from the previous node on a rebind; skipped on the first bind.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Children are looked up with the indexer, not Find, and no null result is checked
            // here; if any lookup or wrapper constructor throws, Initialize stops before
            // subscribing, and the bps and ife constructors turn that into Valid being false.
            enable_section = new chromatix_lsc34TypeClass.enable_sectionClass(m_parameter["enable_section"]);
            module_version = new chromatix_lsc34TypeClass.module_versionClass(m_parameter["module_version"]);
            control_variables = new chromatix_lsc34TypeClass.control_variablesClass(m_parameter["control_variables"]);
            control_method = new chromatix_lsc34TypeClass.control_methodClass(m_parameter["control_method"]);
            private_information = new chromatix_lsc34TypeClass.private_informationClass(m_parameter["private_information"]);
            chromatix_lsc34_core = new chromatix_lsc34_coreTypeClass(m_parameter["chromatix_lsc34_core"]);
            chromatix_lsc34_golden = new chromatix_lsc34_goldenTypeClass(m_parameter["chromatix_lsc34_golden"]);
            // Subscribed last, so only a fully built tree forwards changes; only this node's event
            // is listened to, not those of the child wrappers.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
        /// <summary>
        /// Wraps the enable section; its value is read from the node on each access.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // No child wrappers here; the only state is the node and the event link.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Looked up by name on every access, so a rebind of this wrapper takes effect at once.
            /// </summary>
            public RalnoZa.Parameter rolloff_enableParameter
            {
                get { return (RalnoZa.Parameter)m_parameter["rolloff_enable"]; }
            }
            /// <summary>
            /// Get casts the child's Value to int; set stores the int into the child.
            /// </summary>
            public int rolloff_enable
            {
                get { return (int)rolloff_enableParameter.Value; }
                set { rolloff_enableParameter.Value = value; }
            }

        }

        /// <summary>
        /// Three revision numbers, each an int read from and written to its own child on every
        /// access.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter major_revisionParameter
            {
                get { return (RalnoZa.Parameter)m_parameter["major_revision"]; }
            }
            /// <summary>
            /// major_revision, minor_revision and incr_revision all follow this get-cast and
            /// set-store pattern.
            /// </summary>
            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter minor_revisionParameter
            {
                get { return (RalnoZa.Parameter)m_parameter["minor_revision"]; }
            }
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            public RalnoZa.Parameter incr_revisionParameter
            {
                get { return (RalnoZa.Parameter)m_parameter["incr_revision"]; }
            }
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }

        }

        /// <summary>
        /// Holds the control variable type array through one indexer wrapper.
        /// </summary>
        public class control_variablesClass
        {
            public chromatix_lsc34TypeClass.control_variablesClass.control_var_typeClass control_var_type;
            protected RalnoZa.Parameter m_parameter;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // The array wrapper keeps this child node; control_var_typeCount asks the node
                // again on each call.
                control_var_type = new chromatix_lsc34TypeClass.control_variablesClass.control_var_typeClass(m_parameter["control_var_type"]);
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Child count of control_var_type read from the node, so it follows any change to the
            /// node at once.
            /// </summary>
            public uint control_var_typeCount
            {
                get { return (uint)m_parameter["control_var_type"].Count; }
            }
            /// <summary>
            /// Indexer view of the array node with no event or Initialize; it holds the node given
            /// at construction.
            /// </summary>
            public class control_var_typeClass
            {
                protected RalnoZa.Parameter m_parameter;

                public control_var_typeClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                /// <summary>
                /// Get casts each child's Value to control_var_typeEnum; set stores the enum value
                /// as given.
                /// </summary>
                public ispglobalelements.control_var_typeEnum this[int index]
                {
                    get { return (ispglobalelements.control_var_typeEnum)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
        }

        /// <summary>
        /// Two enum settings, each read from and written to its named child on every access.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get { return (RalnoZa.Parameter)m_parameter["aec_exp_control"]; }
            }
            /// <summary>
            /// Get casts the child's Value to tuning_control_aec_typeEnum; set stores the enum into
            /// the child.
            /// </summary>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get { return (RalnoZa.Parameter)m_parameter["aec_hdr_control"]; }
            }
            /// <summary>
            /// Same pattern with tuning_control_aec_hdr_typeEnum.
            /// </summary>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }

        }

        /// <summary>
        /// Holds one trigger wrapper for led_sensitivity_trigger.
        /// </summary>
        public class private_informationClass
        {
            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;
            protected RalnoZa.Parameter m_parameter;

            public private_informationClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // Built with the ispglobalelements trigger type, not the ispglobalelements_ss one
                // used by the lsc_3_4_0_ss classes.
                led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter["led_sensitivity_trigger"]);
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
        }
    }
}
