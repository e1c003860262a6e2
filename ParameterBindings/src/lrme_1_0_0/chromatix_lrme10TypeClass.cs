/*
 * Binds the lrme10 configuration node tree to typed C# members. Each nested class wraps one child
 * Parameter, reads and writes its named values through the node's string indexer, and casts them
 * to int, string or an enum. The outer class finds its seven children with Find during Initialize
 * and passes each to a wrapper's constructor, so building the root or assigning it again rebuilds
 * the whole wrapper tree. Each wrapper subscribes to its own node's Modified event and raises its
 * own Modified with itself as sender, so listeners attach to the wrapper rather than to the
 * Parameter.
 */
using System;

using RalnoZa;
using lrme_1_0_0;

namespace lrme_1_0_0
{
    public class chromatix_lrme10TypeClass
    {
 /// <summary>
 /// Wraps the node that holds the single en value. The constructor binds only a non-null node. A
 /// wrapper made without one has m_parameter null, and en has no node to index until Parameter is
 /// assigned.
 /// </summary>
 public class enable_sectionClass
    {
        protected Parameter m_parameter = null;
        public enable_sectionClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        /// <summary>
        /// Unsubscribes from the previous node before replacing it, so binding again through the
        /// Parameter setter leaves no handler on the old node to keep forwarding its changes. The
        /// new node is dereferenced directly, so the argument must not be null.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        /// <summary>
        /// Forwards a change on the bound node as this wrapper's own Modified event with new
        /// EventArgs; the original sender is not passed on.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region enParameter
        public Parameter enParameter
        {
            get { return m_parameter["en"]; }
        }
        /// <summary>
        /// Reads through enParameter on every access, so no value is cached. The cast unboxes
        /// Value, which must hold a boxed int or the read throws InvalidCastException; a write
        /// stores the int boxed into the node.
        /// </summary>
        public int en
        {
            get { return (int)enParameter.Value; }
            set { enParameter.Value = value; }
        }
        #endregion
    }
 /// <summary>
 /// Wraps the three integer revision values of the module_version node, each read and written
 /// through the indexer in the same way as en.
 /// </summary>
 public class module_versionClass
    {
        protected Parameter m_parameter = null;
        public module_versionClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region major_revisionParameter
        public Parameter major_revisionParameter
        {
            get { return m_parameter["major_revision"]; }
        }
        public int major_revision
        {
            get { return (int)major_revisionParameter.Value; }
            set { major_revisionParameter.Value = value; }
        }
        #endregion

        #region minor_revisionParameter
        public Parameter minor_revisionParameter
        {
            get { return m_parameter["minor_revision"]; }
        }
        public int minor_revision
        {
            get { return (int)minor_revisionParameter.Value; }
            set { minor_revisionParameter.Value = value; }
        }
        #endregion

        #region incr_revisionParameter
        public Parameter incr_revisionParameter
        {
            get { return m_parameter["incr_revision"]; }
        }
        public int incr_revision
        {
            get { return (int)incr_revisionParameter.Value; }
            set { incr_revisionParameter.Value = value; }
        }
        #endregion
    }
 /// <summary>
 /// Wraps parameter_version, whose revision value is cast to string, so the node must hold a string
 /// or null there.
 /// </summary>
 public class parameter_versionClass
    {
        protected Parameter m_parameter = null;
        public parameter_versionClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region revisionParameter
        public Parameter revisionParameter
        {
            get { return m_parameter["revision"]; }
        }
        public string revision
        {
            get { return (string)revisionParameter.Value; }
            set { revisionParameter.Value = value; }
        }
        #endregion
    }
 /// <summary>
 /// Wraps control_variables, which holds an array rather than scalars; its only member is a helper
 /// over the control_var_type child.
 /// </summary>
 public class control_variablesClass
    {
        protected Parameter m_parameter = null;
        public control_variablesClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            #region Initialize Parameters
        // The helper is built again on every Initialize from Find's result as given, so a caller
        // holding the old helper still points at the previous node's child.
        control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
            #endregion

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region control_var_typeArrayHelper
            /// <summary>
            /// Assigned only inside Initialize through the private setter; it stays null on a
            /// wrapper that never received a node.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }
        #endregion
    }
 /// <summary>
 /// Wraps control_method, whose two values are exposed as enums from ispglobalelements; each getter
 /// casts the stored Value to the enum type and each setter stores the enum value as given.
 /// </summary>
 public class control_methodClass
    {
        protected Parameter m_parameter = null;
        public control_methodClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #region aec_exp_controlParameter
        public Parameter aec_exp_controlParameter
        {
            get { return m_parameter["aec_exp_control"]; }
        }
        public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
        {
            get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
            set { aec_exp_controlParameter.Value = value; }
        }
        #endregion

        #region aec_hdr_controlParameter
        public Parameter aec_hdr_controlParameter
        {
            get { return m_parameter["aec_hdr_control"]; }
        }
        public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
        {
            get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
            set { aec_hdr_controlParameter.Value = value; }
        }
        #endregion
    }
        /// <summary>
        /// These child wrappers are public fields that each Initialize replaces with new instances,
        /// so references taken before Parameter is reassigned stay bound to the old children and
        /// their Modified subscriptions.
        /// </summary>
        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_lrme10_reserveTypeClass chromatix_lrme10_reserve;
        public chromatix_lrme10_coreTypeClass chromatix_lrme10_core;
	    protected Parameter m_parameter = null;
        public chromatix_lrme10TypeClass(Parameter parameter=null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #region Properties
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        /// <summary>
        /// The old subscription is dropped first, the children are built again from the new node,
        /// and only then does the root subscribe, so the root forwards nothing while its children
        /// are only partly built.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            #region Initialize Parameters
            // When Find returns null for an absent child, enable_section and the other wrappers in
            // this file skip Initialize in their constructors and stay unbound rather than failing
            // here.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_lrme10_reserve = new chromatix_lrme10_reserveTypeClass(m_parameter.Find("chromatix_lrme10_reserve"));
            chromatix_lrme10_core = new chromatix_lrme10_coreTypeClass(m_parameter.Find("chromatix_lrme10_core"));
            #endregion

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        #endregion

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

    }
}
