/*
 * Wraps a tree of Parameter nodes holding an HDR module's tuning data in typed C# objects. Each
 * wrapper holds one node, finds child nodes by name, and exposes leaf values as typed properties
 * that read and write the node's Value directly, so nothing is cached except the child wrapper
 * objects themselves. Binding happens in Initialize, which runs from the constructor or the
 * Parameter setter: a parent builds a fresh wrapper for each named child, then subscribes to its
 * own node's Modified event. Every wrapper re-raises that event as its own Modified, with itself
 * as sender. hdr20_ifeClass is the entry point: it looks up the "hdr20_ife" entry in a
 * ParameterSet and reports through Valid whether binding threw.
 */
using System;
using RalnoZa;

namespace hdr_2_0_0
{
    /// <summary>
    /// Root wrapper for the module's node. Each nested class wraps one named child section, and the
    /// root's Initialize creates all of them from the same node in one pass.
    /// </summary>
    public class chromatix_hdr20TypeClass
    {
        /// <summary>
        /// Replaced with a new object on every bind, so a reference taken before a rebind still
        /// points at the old section wrapper and its old node.
        /// </summary>
        public enable_sectionClass enable_section;
        /// <summary>
        /// Wraps the section holding hdr_enable. The wrapper stores no value itself, only the node
        /// it reads from.
        /// </summary>
        public class enable_sectionClass
        {
            /// <summary>
            /// Stays null until the first bind. Every value accessor below dereferences it, so the
            /// wrapper must be bound before any of them is used.
            /// </summary>
            protected Parameter m_parameter = null;

            /// <summary>
            /// With no argument, or with null, the wrapper stays unbound and can be bound later
            /// through the Parameter setter. Setting m_parameter to null first means Initialize
            /// finds no earlier node to unhook.
            /// </summary>
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Assigning here rebinds the wrapper to another node. The value must not be null,
            /// because Initialize subscribes to its Modified event.
            /// </summary>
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

            /// <summary>
            /// Looks the child up by name on every access instead of caching it, so a rebind takes
            /// effect at once.
            /// </summary>
            public Parameter hdr_enableParameter
            {
                get
                {
                    return m_parameter["hdr_enable"];
                }
            }
            /// <summary>
            /// Reads and writes go straight to the child node's Value. The getter's cast only
            /// succeeds if that Value holds an int.
            /// </summary>
            public int hdr_enable
            {
                get
                {
                    return (int)hdr_enableParameter.Value;
                }
                set
                {
                    hdr_enableParameter.Value = value;
                }
            }
            /// <summary>
            /// Raised whenever the bound node reports Modified. Listeners receive this wrapper as
            /// sender, not the node.
            /// </summary>
            public event EventHandler Modified;
            /// <summary>
            /// Unhooks the previous node before storing the new one. Otherwise the old node would
            /// keep raising this wrapper's Modified after a rebind, and rebinding twice would leave
            /// two nodes feeding the same listeners.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Re-raises with a fresh EventArgs, so data in the original arguments and the original
            /// sender are not passed on. The null check skips the call when nobody is subscribed.
            /// </summary>
            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public module_versionClass module_version;
        /// <summary>
        /// Three integer revision fields, each read from and written to its own named child node on
        /// demand, in the same way as enable_sectionClass.
        /// </summary>
        public class module_versionClass
        {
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

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public parameter_versionClass parameter_version;
        /// <summary>
        /// Wraps the section holding a single revision value, bound and forwarding Modified like
        /// the other sections.
        /// </summary>
        public class parameter_versionClass
        {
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

            public Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            /// <summary>
            /// Held as a string, unlike the integer revisions in module_versionClass, so the
            /// getter's cast needs the child's Value to be a string.
            /// </summary>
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

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public control_variablesClass control_variables;
        /// <summary>
        /// Exposes the control_var_type child as an array helper rather than a scalar property, and
        /// rebuilds that helper on each bind.
        /// </summary>
        public class control_variablesClass
        {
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

            /// <summary>
            /// Null until the wrapper is bound. The private setter means only Initialize replaces
            /// it, so a caller still holding an older helper keeps the older child node.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;

                // Each bind creates a new helper over the child of that name in the current node,
                // so the helper and m_parameter always refer to the same tree.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public control_methodClass control_method;
        /// <summary>
        /// Holds the two control-method choices as enum-typed properties. Each setter stores the
        /// enum value in its child node, and each getter casts Value back to the enum type.
        /// </summary>
        public class control_methodClass
        {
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

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public dynamic_enable_triggersClass dynamic_enable_triggers;
        /// <summary>
        /// Groups two trigger sections of identical shape, hdr_recon_en and hdr_mac_en. Each pairs
        /// an enable flag and two hysteresis settings with a trigger sub-wrapper.
        /// </summary>
        public class dynamic_enable_triggersClass
        {
            public hdr_recon_enClass hdr_recon_en;
            public class hdr_recon_enClass
            {
                protected Parameter m_parameter = null;

                public hdr_recon_enClass(Parameter parameter = null)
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
                /// <summary>
                /// This is a public field, but Initialize replaces it on every bind. An object
                /// assigned here from outside is dropped at the next rebind.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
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
                public event EventHandler Modified;
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;

                    // The trigger sub-wrapper is bound to the hyst_trigger child. This section
                    // does not subscribe to the sub-wrapper's events, so its Modified reflects
                    // only this section's own node.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(Object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }
            }

            public hdr_mac_enClass hdr_mac_en;
            /// <summary>
            /// Same layout and binding as hdr_recon_enClass, but built from the hdr_mac_en child.
            /// </summary>
            public class hdr_mac_enClass
            {
                protected Parameter m_parameter = null;

                public hdr_mac_enClass(Parameter parameter = null)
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
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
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
                public event EventHandler Modified;
                private void Initialize(Parameter parameter)
                {
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= HeaderObject_Modified;
                    }
                    m_parameter = parameter;

                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
                    m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(Object sender, EventArgs e)
                {
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }
            }

            /// <summary>
            /// The container node whose children feed the two trigger sections. It is declared
            /// after the nested types but used the same way as in the other wrappers.
            /// </summary>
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

                // Builds hdr_recon_en first, then hdr_mac_en. If Find returns null for a name,
                // that section stays unbound, because its constructor skips binding on null.
                hdr_recon_en = new hdr_recon_enClass(m_parameter.Find("hdr_recon_en"));
                hdr_mac_en = new hdr_mac_enClass(m_parameter.Find("hdr_mac_en"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Forwards only the root node's own Modified. Changes reported to the section wrappers
        /// reach their own Modified events, not this one, unless the root node also reports them.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Bound in Initialize from the child of the same name, in the same way as the nested
        /// sections.
        /// </summary>
        public chromatix_hdr20_reserveTypeClass chromatix_hdr20_reserve;
        public chromatix_hdr20_coreTypeClass chromatix_hdr20_core;
        protected Parameter m_parameter = null;

        public chromatix_hdr20TypeClass(Parameter parameter = null)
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
        /// <summary>
        /// Rebuilds all eight child wrappers from the new node in the order they are declared, and
        /// subscribes to the node last. Listeners attached to the previous child wrappers are not
        /// carried over to the new ones.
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
            chromatix_hdr20_reserve = new chromatix_hdr20_reserveTypeClass(m_parameter.Find("chromatix_hdr20_reserve"));
            chromatix_hdr20_core = new chromatix_hdr20_coreTypeClass(m_parameter.Find("chromatix_hdr20_core"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(Object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Entry-point binding for the hdr20_ife entry of a ParameterSet. It adds fixed version
    /// constants and a validity flag to the root wrapper.
    /// </summary>
    public class hdr20_ifeClass : chromatix_hdr20TypeClass
    {
        /// <summary>
        /// These are compile-time constants, so code that reads them embeds 2, 0 and 0 directly.
        /// They are independent of the module_version values read from the tree.
        /// </summary>
        public const ushort MAJOR = 2;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;
        /// <summary>
        /// Calls base() so the root starts unbound, then binds through the Parameter setter.
        /// m_valid starts true and is cleared if the lookup or any step of Initialize throws.
        /// </summary>
        public hdr20_ifeClass(RalnoZa.ParameterSet pipeline): base()
        {
            m_valid = true;
            try
            {
                    // The bare catch also covers a null pipeline and failures inside Initialize.
                    // Fields assigned before the throw keep their new values, so Valid being false
                    // does not mean the object is untouched.
                    Parameter = pipeline["hdr20_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }
        /// <summary>
        /// Check this before using the section fields, since a failed bind can leave them null or
        /// only partly built.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
