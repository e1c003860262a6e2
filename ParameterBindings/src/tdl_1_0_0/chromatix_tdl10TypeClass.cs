/*
 * Binds the module's top-level RalnoZa.Parameter node to a typed object with eight section fields,
 * built from its named children during Initialize. Six of them use nested classes defined here,
 * and the other two are chromatix_tdl10_reserveTypeClass and chromatix_tdl10_coreTypeClass. Each
 * section wrapper binds the same way: it unsubscribes from any old node, stores the new one,
 * builds its own children and re-raises the node's Modified event with itself as sender. Scalar
 * properties look up a child node through the indexer on each access and cast its Value to the
 * declared type.
 */
namespace tdl_1_0_0
{
	public class chromatix_tdl10TypeClass
	{
		/// <summary>
		/// Every section field is replaced on each Initialize, so a caller holding a section across
		/// a Parameter assignment keeps the old one.
		/// </summary>
		public chromatix_tdl10TypeClass.enable_sectionClass enable_section;

		public chromatix_tdl10TypeClass.module_versionClass module_version;

		public chromatix_tdl10TypeClass.parameter_versionClass parameter_version;

		public chromatix_tdl10TypeClass.control_variablesClass control_variables;

		public chromatix_tdl10TypeClass.control_methodClass control_method;

		public chromatix_tdl10TypeClass.private_informationClass private_information;

		public chromatix_tdl10_reserveTypeClass chromatix_tdl10_reserve;

		/// <summary>
		/// The core section is the start of the list chain down to the AEC items.
		/// </summary>
		public chromatix_tdl10_coreTypeClass chromatix_tdl10_core;


		protected RalnoZa.Parameter m_parameter;

		/// <summary>
		/// With null nothing is bound and all eight section fields stay null.
		/// </summary>
		public chromatix_tdl10TypeClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			get
			{
				return m_parameter;
			}
			set
			{
				// Rebinding rebuilds all eight sections from the new node and moves the Modified
				// subscription to it.
				Initialize(value);
			}
		}

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				// Removing the old handler keeps a rebound object from forwarding the old node's
				// edits.
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Each section comes from Find, and a section whose child is missing gets null and
			// stays unbound until its own Parameter setter is used.
			enable_section = new chromatix_tdl10TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new chromatix_tdl10TypeClass.module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new chromatix_tdl10TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new chromatix_tdl10TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new chromatix_tdl10TypeClass.control_methodClass(m_parameter.Find("control_method"));
			private_information = new chromatix_tdl10TypeClass.private_informationClass(m_parameter.Find("private_information"));
			chromatix_tdl10_reserve = new chromatix_tdl10_reserveTypeClass(m_parameter.Find("chromatix_tdl10_reserve"));
			chromatix_tdl10_core = new chromatix_tdl10_coreTypeClass(m_parameter.Find("chromatix_tdl10_core"));


			// Only the top node's Modified is forwarded here; the section wrappers raise their own
			// events, which this class does not subscribe to.
			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				// Sender is this wrapper, not the node that raised the event.
				Modified(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Has no child wrappers, so its Initialize only moves the subscription and stores the
		/// node; its value is read by name on each access.
		/// </summary>
		public  class enable_sectionClass
	{
		public enable_sectionClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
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
		/// Declared after the constructor; the order of members does not change when the field is
		/// set.
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		public RalnoZa.Parameter twodlut_enableParameter
		{
			get
			{
				// No caching: each access goes through the indexer to the currently bound node.
				return m_parameter["twodlut_enable"];
			}
		}

		/// <summary>
		/// keep tdl module on while sensor streaming
		/// </summary>
		public int twodlut_enable
		{
			get
			{
				// Value must hold a boxed int exactly, or the unboxing cast throws
				// InvalidCastException.
				return (int)twodlut_enableParameter.Value;
			}
			set
			{
				twodlut_enableParameter.Value = value;
			}
		}
	};
		/// <summary>
		/// Its three revision properties each read a separate child node by name.
		/// </summary>
		public class module_versionClass
	{
		public module_versionClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		public RalnoZa.Parameter major_revisionParameter
		{
			get
			{
				return m_parameter["major_revision"];
			}
		}

		/// <summary>
		/// major revision
		/// </summary>
		public int major_revision
		{
			get
			{
				// Same unboxing rule as the other int properties: a boxed int is needed.
				return (int)major_revisionParameter.Value;
			}
			set
			{
				major_revisionParameter.Value = value;
			}
		}

		public RalnoZa.Parameter minor_revisionParameter
		{
			get
			{
				return m_parameter["minor_revision"];
			}
		}

		/// <summary>
		/// minor revision
		/// </summary>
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

		public RalnoZa.Parameter incr_revisionParameter
		{
			get
			{
				return m_parameter["incr_revision"];
			}
		}

		/// <summary>
		/// incremental revision
		/// </summary>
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
	};
		/// <summary>
		/// Holds one string property read through the "revision" child.
		/// </summary>
		public class parameter_versionClass
	{
		public parameter_versionClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		public RalnoZa.Parameter revisionParameter
		{
			get
			{
				return m_parameter["revision"];
			}
		}

		/// <summary>
		/// TDL Parameter Revision Number
		/// </summary>
		public string revision
		{
			get
			{
				// A reference cast, so a null Value comes back as null and a non-string value
				// throws InvalidCastException.
				return (string)revisionParameter.Value;
			}
			set
			{
				revisionParameter.Value = value;
			}
		}
	};
		public class control_variablesClass
	{

		public control_variablesClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Replaced on every bind and handed the Find result, which is null when the child is
			// missing.
			control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// The private setter means only Initialize replaces the helper.
		/// </summary>
		public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }

	};
		/// <summary>
		/// Its two enum properties each map one child node.
		/// </summary>
		public class control_methodClass
	{
		public control_methodClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		public RalnoZa.Parameter aec_exp_controlParameter
		{
			get
			{
				return m_parameter["aec_exp_control"];
			}
		}

		/// <summary>
		/// Mode of implementing AEC exposure control
		/// </summary>
		public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
		{
			get
			{
				// Value is unboxed to the enum type, so it must be stored as that enum or a
				// compatible boxed value, or the cast throws InvalidCastException.
				return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
			}
			set
			{
				// The setter stores the boxed enum as given, so the getter's cast round-trips it.
				aec_exp_controlParameter.Value = value;
			}
		}

		public RalnoZa.Parameter aec_hdr_controlParameter
		{
			get
			{
				return m_parameter["aec_hdr_control"];
			}
		}

		/// <summary>
		/// Mode of controlling AEC HDR ratio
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
	};
		/// <summary>
		/// Holds only a trigger wrapper and no scalar properties, so rebinding just rebuilds that
		/// trigger from the new node.
		/// </summary>
		public class private_informationClass
	{
		public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;


		public private_informationClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Rebuilt from Find on every bind; a missing child yields a trigger wrapper built with
			// null.
			led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));


			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}
	};
	};
}
