/*
 * Gives typed access to a tree of Parameter nodes for one ABF 4.0 tuning block. The top-level
 * class and each nested section class hold one node in m_parameter. Scalar properties look up
 * their child by name on every get or set, so nothing is cached, while sub-sections are wrapper
 * objects built from Find during Initialize. Binding happens either through the constructor or
 * through the Parameter setter, and both end in Initialize, which moves the Modified subscription
 * to the new node and rebuilds the child wrappers. Each wrapper re-raises its node's Modified
 * event with itself as sender.
 */
using System;

using RalnoZa;

namespace abf_4_0_0
{
    public class chromatix_abf40TypeClass
    {
        /// <summary>
        /// Wraps the "enable_section" node. Its three int properties read and write the named child
        /// nodes directly, so a value set here is visible at once to anything else holding the same
        /// node.
        /// </summary>
        public class enable_sectionClass
        {
            /// <summary>
            /// The child is looked up again on every call. While m_parameter is null, because the
            /// section was constructed without a node, this throws NullReferenceException.
            /// </summary>
            public Parameter bilateral_enParameter
            {
                get
                {
                    return m_parameter["bilateral_en"];
                }
            }

            /// <summary>
            /// Both accessors go through bilateral_enParameter, so each get or set repeats the
            /// by-name lookup; the same holds for minmax_en and dirsmth_en below.
            /// </summary>
            public int bilateral_en
            {
                get
                {
                    return (int)bilateral_enParameter.Value;
                }
                set
                {
                    bilateral_enParameter.Value = value;
                }
            }

            public Parameter minmax_enParameter
            {
                get
                {
                    return m_parameter["minmax_en"];
                }
            }

            public int minmax_en
            {
                get
                {
                    return (int)minmax_enParameter.Value;
                }
                set
                {
                    minmax_enParameter.Value = value;
                }
            }

            public Parameter dirsmth_enParameter
            {
                get
                {
                    return m_parameter["dirsmth_en"];
                }
            }

            public int dirsmth_en
            {
                get
                {
                    return (int)dirsmth_enParameter.Value;
                }
                set
                {
                    dirsmth_enParameter.Value = value;
                }
            }

            /// <summary>
            /// Null until Initialize runs, and every accessor in this class dereferences it.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// A null argument leaves the section unbound. This is what happens when the parent's
            /// Find returns no matching child: the section object exists, but its accessors throw.
            /// </summary>
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
            {
                get
                {
                    return m_parameter;
                }
                // Rebinding goes through Initialize. Assigning null detaches from the old node and
                // sets m_parameter to null, then throws when it subscribes to the null node.
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Raised with this section as sender whenever the bound node raises its own Modified
            /// event.
            /// </summary>
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                // Detaching from the previous node first stops a rebound wrapper from forwarding
                // the old node's changes. It also keeps a rebind to the same node from subscribing
                // twice and firing Modified twice per change.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // The null check covers a section with no listeners, whose event field is null.
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Uses the same binding pattern as enable_sectionClass, over the "module_version" node,
        /// with major, minor and incremental revision ints.
        /// </summary>
        public class module_versionClass
        {
            public Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }

            public int major_revision
            {
                get
                {
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = value;
                }
            }

            public Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }

            public int minor_revision
            {
                get
                {
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = value;
                }
            }

            public Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }

            public int incr_revision
            {
                get
                {
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = value;
                }
            }

            protected Parameter m_parameter = null;

            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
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

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Wraps the "parameter_version" node. Unlike the other sections, its single property is a
        /// string, and the getter casts the stored Value to string.
        /// </summary>
        public class parameter_versionClass
        {
            public Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }

            public string revision
            {
                get
                {
                    return (string)revisionParameter.Value;
                }
                set
                {
                    revisionParameter.Value = value;
                }
            }

            protected Parameter m_parameter = null;

            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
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

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Has no scalar properties. Its only member is a
        /// ParameterSimpleTypeArrayHelper&lt;Enum&gt; over the "control_var_type" child, and that
        /// helper is rebuilt on every bind.
        /// </summary>
        public class control_variablesClass
        {
            /// <summary>
            /// Replaced by a new helper on each Initialize, so a helper reference kept from before
            /// a rebind still refers to the old node's child. The private setter keeps outside code
            /// from swapping it.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

            protected Parameter m_parameter = null;

            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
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

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                // The result of Find is passed straight to the helper, so a missing
                // "control_var_type" child reaches it as null. The helper is built before the
                // Modified subscription is added.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Exposes two enum-typed properties. Getters cast the stored Value to the
        /// ispglobalelements enum types, and setters store the enum value as given.
        /// </summary>
        public class control_methodClass
        {
            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
                }
                set
                {
                    aec_exp_controlParameter.Value = value;
                }
            }

            public Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }

            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
                }
                set
                {
                    aec_hdr_controlParameter.Value = value;
                }
            }

            protected Parameter m_parameter = null;

            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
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

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Holds trigger descriptions rather than plain flags. Its bilateral_en member is a nested
        /// section object, separate from the int enable_section.bilateral_en.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            /// <summary>
            /// Combines an int enable, a hysteresis control variable and a hysteresis direction
            /// with the hyst_trigger couplet wrapper built from the "hyst_trigger" child.
            /// </summary>
            public class bilateral_enClass
            {
                /// <summary>
                /// This public field is reassigned on every Initialize, so a reference kept from
                /// before a rebind still points at the previous node's trigger wrapper.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                public Parameter enableParameter
                {
                    get
                    {
                        return m_parameter["enable"];
                    }
                }

                public int enable
                {
                    get
                    {
                        return (int)enableParameter.Value;
                    }
                    set
                    {
                        enableParameter.Value = value;
                    }
                }

                public Parameter hyst_control_varParameter
                {
                    get
                    {
                        return m_parameter["hyst_control_var"];
                    }
                }

                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get
                    {
                        return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value;
                    }
                    set
                    {
                        hyst_control_varParameter.Value = value;
                    }
                }

                public Parameter hyst_modeParameter
                {
                    get
                    {
                        return m_parameter["hyst_mode"];
                    }
                }

                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get
                    {
                        return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value;
                    }
                    set
                    {
                        hyst_modeParameter.Value = value;
                    }
                }

                protected Parameter m_parameter = null;

                public bilateral_enClass(Parameter parameter = null)
                {
                    m_parameter = null;

                    if (parameter != null)
                    {
                        Initialize(parameter);
                    }
                }

                public Parameter Parameter 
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

                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }

                    m_parameter = parameter;
                    // If Find returns null, the couplet wrapper receives null. The field is still
                    // assigned a new object either way.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }
            }

            public bilateral_enClass bilateral_en;

            protected Parameter m_parameter = null;

            public dynamic_enable_triggersClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter 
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

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                // A new bilateral_enClass is created each time. Listeners attached to the previous
                // instance's Modified event are not carried over and stop receiving events from
                // the new node.
                bilateral_en = new bilateral_enClass(m_parameter.Find("bilateral_en"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// These section fields are null until a node is bound. After binding, each one holds an
        /// object even when its child name is missing, but that object is then unbound.
        /// </summary>
        public enable_sectionClass enable_section;

        public module_versionClass module_version;

        public parameter_versionClass parameter_version;

        public control_variablesClass control_variables;

        public control_methodClass control_method;

        public dynamic_enable_triggersClass dynamic_enable_triggers;

        public chromatix_abf40_reserveTypeClass chromatix_abf40_reserve;

        public chromatix_abf40_coreTypeClass chromatix_abf40_core;

        protected Parameter m_parameter = null;

        /// <summary>
        /// The derived pipeline classes call this with no argument and bind afterwards through the
        /// Parameter setter, so a failed lookup there leaves every section field null.
        /// </summary>
        public chromatix_abf40TypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter 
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

        /// <summary>
        /// Child wrappers are created in the order listed, each from Find on the new node. All of
        /// them are replaced, so wrappers handed out earlier remain tied to the old node.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_abf40_reserve = new chromatix_abf40_reserveTypeClass(m_parameter.Find("chromatix_abf40_reserve"));
            chromatix_abf40_core = new chromatix_abf40_coreTypeClass(m_parameter.Find("chromatix_abf40_core"));
            // Subscribing last means events are forwarded only after every child wrapper for the
            // new node exists.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Only the bound node's own event is forwarded here. The Modified events of the section
        /// objects are not connected to this class.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
