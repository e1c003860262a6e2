/*
 * Wraps one demosaic parameter node as a set of section wrappers. The sections are an enable flag,
 * module and parameter versions, control variables, a control method and a core section of another
 * class. Initialize looks up each section with Find and builds a nested wrapper for it. Each
 * nested class repeats the same attach pattern: store the node, move the Modified subscription,
 * and read named children on demand. Events are forwarded per level only, so a section's Modified
 * goes to that section's subscribers and not to this object's.
 */
using System;
using RalnoZa;

namespace demosaic_3_6_0
{
    public class chromatix_demosaic36TypeClass
    {
        /// <summary>
        /// All six section fields are null until a node is attached, and each is replaced with a
        /// new wrapper on every Initialize.
        /// </summary>
        public chromatix_demosaic36TypeClass.enable_sectionClass enable_section;
        public chromatix_demosaic36TypeClass.module_versionClass module_version;
        public chromatix_demosaic36TypeClass.parameter_versionClass parameter_version;
        public chromatix_demosaic36TypeClass.control_variablesClass control_variables;
        public chromatix_demosaic36TypeClass.control_methodClass control_method;
        public chromatix_demosaic36_coreTypeClass chromatix_demosaic36_core;
      	protected Parameter m_parameter;

      	/// <summary>
      	/// The derived pipeline classes call this with no node and attach one afterwards through
      	/// Parameter.
      	/// </summary>
      	public chromatix_demosaic36TypeClass(Parameter parameter = null)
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
            // The value must be non-null, because Initialize subscribes to the new node's Modified
            // event.
            set
            {
                Initialize(value);
            }
      	}
      	public event EventHandler Modified;

      	/// <summary>
      	/// If building one of the section wrappers throws, m_parameter has already been replaced.
      	/// The sections after the failing one keep their old wrappers, and no subscription is made
      	/// to the new node.
      	/// </summary>
      	private void Initialize(Parameter parameter)
      	{
      		if (m_parameter != null)
      		{
      			m_parameter.Modified -= HeaderObject_Modified;
      		}
            m_parameter = parameter;
      		enable_section = new chromatix_demosaic36TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
      		module_version = new chromatix_demosaic36TypeClass.module_versionClass(m_parameter.Find("module_version"));
      		parameter_version = new chromatix_demosaic36TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
      		control_variables = new chromatix_demosaic36TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
      		control_method = new chromatix_demosaic36TypeClass.control_methodClass(m_parameter.Find("control_method"));
      		chromatix_demosaic36_core = new chromatix_demosaic36_coreTypeClass(m_parameter.Find("chromatix_demosaic36_core"));
      		m_parameter.Modified += HeaderObject_Modified;
      	}

      	/// <summary>
      	/// Raised only for the top-level node; changes reported by a section's own node go to that
      	/// section's Modified instead.
      	/// </summary>
      	private void HeaderObject_Modified(object sender, EventArgs e)
      	{
      		if (Modified != null)
      			Modified(this, new EventArgs());
      	}
      
        /// <summary>
        /// Carries the single demosaic_enable value; no other child of its node is read.
        /// </summary>
        public class enable_sectionClass
        {
      		protected Parameter m_parameter;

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
      				Modified(this, new EventArgs());
      		}
      
            public Parameter demosaic_enableParameter
            {
      			get
      			{
                    return m_parameter["demosaic_enable"];
      			}
            }
            /// <summary>
            /// The read casts Value to int and the write stores the int. Nothing here limits it to
            /// particular values.
            /// </summary>
            public int demosaic_enable
            {
      			get
      			{
                    return (int)demosaic_enableParameter.Value;
                }
      			set
      			{
                    demosaic_enableParameter.Value = value;
      			}
            }
        }

        /// <summary>
        /// Three int revisions read independently. Nothing here combines them or compares them with
        /// the MAJOR, MINOR and PATCH constants of the pipeline classes.
        /// </summary>
        public class module_versionClass
        {
      		protected Parameter m_parameter;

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
      				Modified(this, new EventArgs());
      		}
      
            public Parameter major_revisionParameter
            {
      			get
      			{
                    return m_parameter["major_revision"];
      			}
            }
            /// <summary>
            /// Like the other revision properties, it looks up its child by name on every read and
            /// write.
            /// </summary>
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
        }

        /// <summary>
        /// Holds a single revision value typed as a string instead of the numeric fields used by
        /// module_versionClass.
        /// </summary>
        public class parameter_versionClass
        {
      		protected Parameter m_parameter;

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
      				Modified(this, new EventArgs());
      		}
      
            public Parameter revisionParameter
            {
      			get
      			{
                    return m_parameter["revision"];
      			}
            }
            /// <summary>
            /// The read casts the node's Value to string and the write stores the string as given.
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
        }

        /// <summary>
        /// Its one member is an array helper built once per Initialize, rather than looked up on
        /// each access like the scalar properties.
        /// </summary>
        public class control_variablesClass
        {
      		protected Parameter m_parameter;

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
                // Built from Find, so the helper's node can be null when the control_var_type
                // child is absent.
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
      			m_parameter.Modified += HeaderObject_Modified;
      		}

      		private void HeaderObject_Modified(object sender, EventArgs e)
      		{
      			if (Modified != null)
      				Modified(this, new EventArgs());
      		}
      
      		/// <summary>
      		/// The private setter means only Initialize replaces it. Callers holding the old helper
      		/// keep the old node after a rebind.
      		/// </summary>
      		public ParameterSimpleTypeArrayHelper<Enum> control_var_type
            {
      			get; private set;
      		}
        }

        /// <summary>
        /// Two enum-typed settings, each cast from the node's Value on read and stored as the enum
        /// on write.
        /// </summary>
        public class control_methodClass
        {
      		protected Parameter m_parameter;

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
      				Modified(this, new EventArgs());
      		}
      
            public Parameter aec_exp_controlParameter
            {
      			get
      			{
                    return m_parameter["aec_exp_control"];
      			}
            }
            /// <summary>
            /// The read fails if Value does not hold something castable to this enum type.
            /// </summary>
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
            /// <summary>
            /// Independent of aec_exp_control; setting one does not change the other in this
            /// wrapper.
            /// </summary>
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
        }
    }
}
