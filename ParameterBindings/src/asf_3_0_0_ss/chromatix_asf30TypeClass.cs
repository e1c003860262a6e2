/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes, so each named child node is reached
 * through a field or property instead of by string lookups at every call site. Every wrapper binds
 * one node: its Initialize swaps the node, builds the child wrappers from named children via Find,
 * and subscribes to the node's Modified event. Leaf properties come in pairs, where the XParameter
 * property fetches the named child node and the typed property casts or assigns that child's
 * Value. Modified events are relayed one level only, from a wrapper's own node to that wrapper's
 * subscribers, with the wrapper as sender.
 */
using System;

namespace asf_3_0_0_ss
{
    public class chromatix_asf30TypeClass
    {

        /// <summary>
        /// Child wrappers are replaced by new objects on every rebind, so a caller holding an old
        /// one keeps reading, and hearing events from, the previously bound node.
        /// </summary>
        public enable_sectionClass enable_section;

        public module_versionClass module_version;

        public parameter_versionClass parameter_version;

        public control_variablesClass control_variables;

        public control_methodClass control_method;

        public dynamic_enable_triggersClass dynamic_enable_triggers;

        public chromatix_asf30_reserveTypeClass chromatix_asf30_reserve;

        public chromatix_asf30_coreTypeClass chromatix_asf30_core;

        /// <summary>
        /// The bound node; it stays null until a non-null parameter reaches the constructor or the
        /// setter, and every child lookup and leaf access goes through it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        public chromatix_asf30TypeClass(RalnoZa.Parameter parameter = null)
        {
            // Starting from null makes the first Initialize skip the unsubscribe step, since there
            // is no earlier node to detach from.
            m_parameter = null;
            if (parameter != null)
            {
                // Get the relevant children for this object
                Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            // The setter needs a non-null node, because Initialize calls Find and subscribes on it
            // without checking.
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised only when the bound node raises Modified; events from the child wrappers are not
        /// subscribed to here, so they are not forwarded through this event.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching from the old node first keeps exactly one handler per wrapper: binding the
            // same node twice does -= then +=, leaving one subscription, not two.
            if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
            m_parameter = parameter;
            // Each child constructor leaves its wrapper unbound when handed null instead of
            // throwing, so only later access to that child's leaves needs a bound node.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_asf30_reserve = new chromatix_asf30_reserveTypeClass(m_parameter.Find("chromatix_asf30_reserve"));
            chromatix_asf30_core = new chromatix_asf30_coreTypeClass(m_parameter.Find("chromatix_asf30_core"));
            // Subscription happens after all children are rebuilt, so the handler is attached only
            // once every child wrapper points at the new tree.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The original sender and event arguments are dropped; subscribers always see this
            // wrapper as sender and a fresh EventArgs.
            if (Modified != null) { Modified(this, new EventArgs()); }
        }
        
        /// <summary>
        /// Holds three integer flags under one node; each XParameter property looks the child up by
        /// name on every call, so it follows whichever node is bound at that moment.
        /// </summary>
        public class enable_sectionClass
        {

            protected RalnoZa.Parameter m_parameter;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    // Get the relevant children for this object
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) { Modified(this, new EventArgs()); }
            }
            public RalnoZa.Parameter asf_enableParameter
            {
                get { return m_parameter["asf_enable"]; }
            }

            public int asf_enable
            {
                // The getter casts Value straight to int, so reading fails if the node holds a
                // value that cast cannot handle; the setter stores the int unchanged.
                get { return (int)asf_enableParameter.Value; }
                set { asf_enableParameter.Value = value; }
            }

            public RalnoZa.Parameter skin_enableParameter
            {
                get { return m_parameter["skin_enable"]; }
            }

            public int skin_enable
            {
                get { return (int)skin_enableParameter.Value; }
                set { skin_enableParameter.Value = value; }
            }

            public RalnoZa.Parameter chroma_gradient_enableParameter
            {
                get { return m_parameter["chroma_gradient_enable"]; }
            }

            public int chroma_gradient_enable
            {
                get { return (int)chroma_gradient_enableParameter.Value; }
                set { chroma_gradient_enableParameter.Value = value; }
            }
        }
        
        /// <summary>
        /// Groups three integer revision fields, using the same fetch-by-name and cast pattern as
        /// the enable flags.
        /// </summary>
        public class module_versionClass
        {

            protected RalnoZa.Parameter m_parameter;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    // Get the relevant children for this object
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) { Modified(this, new EventArgs()); }
            }
            public RalnoZa.Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }

            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            public RalnoZa.Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }

            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            public RalnoZa.Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }

            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// The only leaf here is read and written as a string rather than an int.
        /// </summary>
        public class parameter_versionClass
        {

            protected RalnoZa.Parameter m_parameter;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    // Get the relevant children for this object
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) { Modified(this, new EventArgs()); }
            }
            public RalnoZa.Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }

            public string revision
            {
                // A reference cast, so a null Value reads back as null instead of failing; a
                // non-string Value fails.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }

        /// <summary>
        /// Holds no leaf values of its own, only a positional list wrapper for the child named
        /// "control_var_type".
        /// </summary>
        public class control_variablesClass
        {
            public control_var_typeClass control_var_type;

            protected RalnoZa.Parameter m_parameter;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    // Get the relevant children for this object
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                m_parameter = parameter;
                // The list wrapper is built from Find, while control_var_typeCount below uses the
                // indexer on the same name; both must resolve to the same child node for the count
                // to match the list.
                control_var_type = new control_var_typeClass(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) { Modified(this, new EventArgs()); }
            }

            /// <summary>
            /// Looks the child up on each read and converts its Count to uint, so a list node with
            /// 4 entries yields 4u, and valid indexes for the list wrapper run from 0 to Count - 1.
            /// </summary>
            public uint control_var_typeCount {
                get { return (uint)m_parameter["control_var_type"].Count;}
            }
            /// <summary>
            /// Unlike the other wrappers, this one takes its node as given with no null check,
            /// raises no Modified event and cannot be rebound, because its Parameter has no setter.
            /// </summary>
            public class control_var_typeClass
            {

                protected RalnoZa.Parameter m_parameter;

                public control_var_typeClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }
                
                /// <summary>
                /// Entries are addressed by position, not by name; the getter returns the base Enum
                /// type, so callers cast to the concrete enum they expect, and the setter accepts
                /// any Enum value.
                /// </summary>
                public Enum this[int index]
                {
                    get { return (Enum)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }

                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                }
            }
        }
        
        /// <summary>
        /// Holds two enum-typed leaves whose enum types come from ispglobalelements_ss; reads cast
        /// Value to those enums.
        /// </summary>
        public class control_methodClass
        {

            protected RalnoZa.Parameter m_parameter;

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    // Get the relevant children for this object
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) { Modified(this, new EventArgs()); }
            }
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }

            public ispglobalelements_ss.tuning_control_aec_typeEnum aec_exp_control
            {
                // The cast requires the stored Value to be of this enum type or a value that
                // converts to it; assigning any other enum member through the setter is not
                // checked here.
                get { return (ispglobalelements_ss.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }

            public ispglobalelements_ss.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements_ss.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }

        /// <summary>
        /// Holds one nested trigger block under the name "asf_enable"; this wrapper itself has no
        /// leaf values.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public asf_enableClass asf_enable;

            protected RalnoZa.Parameter m_parameter;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    // Get the relevant children for this object
                    Initialize(parameter);
                }
            }
            
            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                m_parameter = parameter;
                // Rebuilt on each rebind, so its Modified subscribers must resubscribe on the new
                // object after Parameter is set again.
                asf_enable = new asf_enableClass(m_parameter.Find("asf_enable"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) { Modified(this, new EventArgs()); }
            }
            
            /// <summary>
            /// Combines an int switch, two enum settings and a nested trigger object whose class
            /// lives in ispglobalelements_ss.
            /// </summary>
            public class asf_enableClass
            {
                public ispglobalelements_ss.trigger_pt_couplet_typeClass hyst_trigger;

                protected RalnoZa.Parameter m_parameter;

                public asf_enableClass(RalnoZa.Parameter parameter = null)
                {
                    m_parameter = null;
                    if (parameter != null)
                    {
                        // Get the relevant children for this object
                        Initialize(parameter);
                    }
                }
                
                public RalnoZa.Parameter Parameter
                {
                    get { return m_parameter; }
                    set { Initialize(value); }
                }

                public event EventHandler Modified;

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
                    m_parameter = parameter;
                    // The trigger wrapper is built from the child named "hyst_trigger"; what it
                    // does with that node is decided by its own class.
                    hyst_trigger = new ispglobalelements_ss.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null) { Modified(this, new EventArgs()); }
                }
                public RalnoZa.Parameter enableParameter
                {
                    get { return m_parameter["enable"]; }
                }

                public int enable
                {
                    // Same direct int cast as the flags in enable_sectionClass; the setter writes
                    // the int as given, with no range check here.
                    get { return (int)enableParameter.Value; }
                    set { enableParameter.Value = value; }
                }

                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get { return m_parameter["hyst_control_var"]; }
                }

                public ispglobalelements_ss.control_var_typeEnum hyst_control_var
                {
                    // Read by casting Value to the control variable enum; writes pass the enum
                    // value through unchanged.
                    get { return (ispglobalelements_ss.control_var_typeEnum)hyst_control_varParameter.Value; }
                    set { hyst_control_varParameter.Value = value; }
                }

                public RalnoZa.Parameter hyst_modeParameter
                {
                    get { return m_parameter["hyst_mode"]; }
                }

                public ispglobalelements_ss.hyst_directionEnum hyst_mode
                {
                    // The same cast pattern as hyst_control_var, using the hysteresis direction
                    // enum instead.
                    get { return (ispglobalelements_ss.hyst_directionEnum)hyst_modeParameter.Value; }
                    set { hyst_modeParameter.Value = value; }
                }
            }
        }
    }
}
