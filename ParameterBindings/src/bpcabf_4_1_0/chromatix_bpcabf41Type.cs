/*
 * Wraps a tree of untyped Parameter nodes for the bpcabf 4.1 tuning data in typed classes, one
 * class per kind of node, each holding its node and reaching children by name. Binding a node,
 * through the constructor or the Parameter setter, runs Initialize. Initialize builds wrapper
 * objects for structured children with Find and moves the Modified subscription to the new node.
 * Leaf values are not cached: each typed property goes back through the node's indexer on every
 * read or write. Each wrapper re-raises its node's Modified event as its own, with itself as
 * sender.
 */
using RalnoZa;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace bpcabf_4_1_0 {
    public partial class chromatix_bpcabf41TypeClass
    {
        /// <summary>
        /// These eight child wrappers are replaced with new objects on each Initialize, so
        /// references taken before a rebind keep pointing at wrappers of the old node.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        public chromatix_bpcabf41_reserveTypeClass chromatix_bpcabf41_reserve;
        public chromatix_bpcabf41_coreTypeClass chromatix_bpcabf41_core;
        /// <summary>
        /// Null until a node is bound, and stays null when the constructor gets null, in which case
        /// every child field below also stays null.
        /// </summary>
        protected Parameter m_parameter;
        /// <summary>
        /// With no argument the wrapper is left unbound and Initialize is skipped;
        /// bpcabf41_opeClass calls base() this way and binds later through the Parameter setter.
        /// </summary>
        public chromatix_bpcabf41TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// The setter rebinds through Initialize rather than storing the value. Assigning null sets
        /// m_parameter to null, then throws at the first Find, leaving the child fields from the
        /// previous binding in place.
        /// </summary>
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        /// <summary>
        /// The handler is detached from the previous node first, so that node's changes no longer
        /// raise this wrapper's Modified. Rebinding to the same node therefore ends with one
        /// subscription, not two. Subscription happens last, after every child is built.
        /// </summary>
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Each child is looked up by name. If Find returns null, that child's constructor
            // skips its own Initialize and the wrapper stays unbound instead of failing here.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_bpcabf41_reserve = new chromatix_bpcabf41_reserveTypeClass(m_parameter.Find("chromatix_bpcabf41_reserve"));
            chromatix_bpcabf41_core = new chromatix_bpcabf41_coreTypeClass(m_parameter.Find("chromatix_bpcabf41_core"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards a change on the bound node as this wrapper's event, with this wrapper as
        /// sender. With no subscribers the null check makes it a no-op. Only the bound node's event
        /// is listened to, not the child wrappers' Modified events.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

    /// <summary>
    /// Leaf-only wrapper that builds no child objects; its three flags are read and written by name
    /// through the bound node on each access, so they track that node's current values.
    /// </summary>
    public class enable_sectionClass
    {
    /// <summary>
    /// Each accessor runs the indexer on every call and needs a bound node; on an unbound wrapper
    /// m_parameter is null and the call throws NullReferenceException.
    /// </summary>
    public Parameter abf_enableParameter { get { return m_parameter["abf_enable"]; } }
    public Parameter sbpc_enableParameter { get { return m_parameter["sbpc_enable"]; } }
    public Parameter bpcbcc_enableParameter { get { return m_parameter["bpcbcc_enable"]; } }
        protected Parameter m_parameter;
        public enable_sectionClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        /// <summary>
        /// Same rebind steps as the parent, but with no children to build, only the event
        /// subscription moves to the new node.
        /// </summary>
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        /// <summary>
        /// The getter casts the node's Value to int, so Value must hold something that cast
        /// accepts; the setter stores the int as given.
        /// </summary>
        public int abf_enable
        {
            get { return (int)abf_enableParameter.Value; }
            set { abf_enableParameter.Value = value; }
        }


        public int sbpc_enable
        {
            get { return (int)sbpc_enableParameter.Value; }
            set { sbpc_enableParameter.Value = value; }
        }


        public int bpcbcc_enable
        {
            get { return (int)bpcbcc_enableParameter.Value; }
            set { bpcbcc_enableParameter.Value = value; }
        }
    }

    /// <summary>
    /// Holds three revision numbers read and written through the bound node; nothing here compares
    /// them with the MAJOR, MINOR and PATCH constants of bpcabf41_opeClass.
    /// </summary>
    public class module_versionClass
    {
    public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
    public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
    public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
        protected Parameter m_parameter;
        public module_versionClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        public int major_revision
        {
            get { return (int)major_revisionParameter.Value; }
            set { major_revisionParameter.Value = value; }
        }


        public int minor_revision
        {
            get { return (int)minor_revisionParameter.Value; }
            set { minor_revisionParameter.Value = value; }
        }


        public int incr_revision
        {
            get { return (int)incr_revisionParameter.Value; }
            set { incr_revisionParameter.Value = value; }
        }
    }

    /// <summary>
    /// Unlike the module revision, this revision is a string; the getter casts Value to string, so
    /// a null Value comes back as null.
    /// </summary>
    public class parameter_versionClass
    {
    public Parameter revisionParameter { get { return m_parameter["revision"]; } }
        protected Parameter m_parameter;
        public parameter_versionClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        public string revision
        {
            get { return (string)revisionParameter.Value; }
            set { revisionParameter.Value = value; }
        }
    }

    /// <summary>
    /// Exposes a single array child, wrapped with System.Enum as the helper's element type rather
    /// than a specific enum type.
    /// </summary>
    public class control_variablesClass
    {
    /// <summary>
    /// The private setter means only Initialize replaces this helper, with a new one on each
    /// rebind.
    /// </summary>
    public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        protected Parameter m_parameter;
        public control_variablesClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Built from whatever Find returns, before the Modified subscription is made.
            control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

    }

    /// <summary>
    /// Two selectors whose types are enums from ispglobalelements; each getter casts Value straight
    /// to its enum type and each setter stores the enum value as given.
    /// </summary>
    public class control_methodClass
    {
    public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
    public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
        protected Parameter m_parameter;
        public control_methodClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
        {
            get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
            set { aec_exp_controlParameter.Value = value; }
        }


        public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
        {
            get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
            set { aec_hdr_controlParameter.Value = value; }
        }
    }

    /// <summary>
    /// Groups two trigger blocks of identical shape, built in Initialize from the children named
    /// abf_enable and bpcbcc_enable and defined by the nested classes below.
    /// </summary>
    public class dynamic_enable_triggersClass
    {
        /// <summary>
        /// These share names with the int flags in enable_sectionClass but are separate nodes under
        /// this group, each a structured block rather than a single value.
        /// </summary>
        public abf_enableClass abf_enable;
        public bpcbcc_enableClass bpcbcc_enable;
        protected Parameter m_parameter;
        public dynamic_enable_triggersClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            abf_enable = new abf_enableClass(m_parameter.Find("abf_enable"));
            bpcbcc_enable = new bpcbcc_enableClass(m_parameter.Find("bpcbcc_enable"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

    /// <summary>
    /// Pairs an int enable value with hysteresis settings: a trigger couplet built as a child
    /// wrapper, plus a control variable and a mode read through the indexer on each access.
    /// </summary>
    public class abf_enableClass
    {
        public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
        public Parameter enableParameter { get { return m_parameter["enable"]; } }
        public Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
        public Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
        protected Parameter m_parameter;
        public abf_enableClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // hyst_trigger is the only member built as an object; being a field rebuilt here, a
            // held reference to it goes stale after a rebind, while the indexer-based members
            // below follow the new node.
            hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        public int enable
        {
            get { return (int)enableParameter.Value; }
            set { enableParameter.Value = value; }
        }


        /// <summary>
        /// The getter casts Value directly to the ispglobalelements enum type, and the setter
        /// stores the enum value unchanged.
        /// </summary>
        public ispglobalelements.control_var_typeEnum hyst_control_var
        {
            get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; }
            set { hyst_control_varParameter.Value = value; }
        }


        public ispglobalelements.hyst_directionEnum hyst_mode
        {
            get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; }
            set { hyst_modeParameter.Value = value; }
        }
    }

    /// <summary>
    /// Same layout as abf_enableClass, bound to the bpcbcc_enable child instead; the two classes
    /// share no code, so a change to one is not carried into the other.
    /// </summary>
    public class bpcbcc_enableClass
    {
        public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
        public Parameter enableParameter { get { return m_parameter["enable"]; } }
        public Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
        public Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
        protected Parameter m_parameter;
        public bpcbcc_enableClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        public int enable
        {
            get { return (int)enableParameter.Value; }
            set { enableParameter.Value = value; }
        }


        public ispglobalelements.control_var_typeEnum hyst_control_var
        {
            get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; }
            set { hyst_control_varParameter.Value = value; }
        }


        public ispglobalelements.hyst_directionEnum hyst_mode
        {
            get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; }
            set { hyst_modeParameter.Value = value; }
        }
    }
    }
    }
}
