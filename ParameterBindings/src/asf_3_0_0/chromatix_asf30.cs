/*
 * Wraps a tree of Parameter nodes in typed classes so tuning values can be read and written as C#
 * properties. The outer class takes a Parameter, looks up each named child with Find and hands it
 * to a nested wrapper. Each nested wrapper reads its leaf values through the Parameter indexer on
 * every access rather than caching them. Every wrapper subscribes to its own Parameter's Modified
 * event and re-raises it as its own Modified, with itself as sender. A wrapper built without a
 * Parameter stays empty until its Parameter property is assigned; asf30_ipeClass makes that
 * assignment from a named entry in a ParameterSet and records whether it succeeded.
 */
using System;
using RalnoZa;

namespace asf_3_0_0
{
	/// <summary>
	/// The root wrapper. Its eight section fields are created in Initialize and replaced wholesale
	/// whenever Parameter is assigned, so section objects a caller kept from before still point at
	/// the previous node and stay subscribed to it.
	/// </summary>
	public class chromatix_asf30TypeClass
	{
		public chromatix_asf30TypeClass.enable_sectionClass enable_section;
		public chromatix_asf30TypeClass.module_versionClass module_version;
		public chromatix_asf30TypeClass.parameter_versionClass parameter_version;
		public chromatix_asf30TypeClass.control_variablesClass control_variables;
		public chromatix_asf30TypeClass.control_methodClass control_method;
		public chromatix_asf30TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
		public chromatix_asf30_reserveTypeClass chromatix_asf30_reserve;
		public chromatix_asf30_coreTypeClass chromatix_asf30_core;
		/// <summary>
		/// Null until Initialize runs, and the section fields are null in that state too, so a
		/// wrapper made with the default constructor hands back null sections.
		/// </summary>
		protected Parameter m_parameter = (Parameter)null;
		/// <summary>
		/// A null argument returns early without subscribing or building sections; any other value
		/// goes through Initialize, the same path the Parameter setter uses.
		/// </summary>
		public chromatix_asf30TypeClass(Parameter parameter = null)
		{
			if (parameter == null) return;
			this.Initialize(parameter);
		}
		/// <summary>
		/// The setter does more than store the value: it rebinds the whole wrapper, detaching from
		/// the old node, rebuilding every section from the new one and subscribing again.
		/// </summary>
		public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
		/// <summary>
		/// Raised only when the bound Parameter raises Modified; the root does not listen to the
		/// section wrappers' own Modified events.
		/// </summary>
		public event EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			// Detaching first keeps a rebound wrapper from forwarding events for a node it no
			// longer represents. The freshly created delegate removes the earlier one because
			// delegates with the same target and method compare equal.
			if (this.m_parameter != null)
			{
				this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
			}
			// The field is assigned before the section lookups so that Find runs on the new node.
			// If one of the section constructors throws, the field already holds the new node, but
			// the subscription at the end has not been made.
			this.m_parameter = parameter;
			this.enable_section = new chromatix_asf30TypeClass.enable_sectionClass(this.m_parameter.Find("enable_section"));
			this.module_version = new chromatix_asf30TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
			this.parameter_version = new chromatix_asf30TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
			this.control_variables = new chromatix_asf30TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
			this.control_method = new chromatix_asf30TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
			this.dynamic_enable_triggers = new chromatix_asf30TypeClass.dynamic_enable_triggersClass(this.m_parameter.Find("dynamic_enable_triggers"));
			this.chromatix_asf30_reserve = new chromatix_asf30_reserveTypeClass(this.m_parameter.Find("chromatix_asf30_reserve"));
			this.chromatix_asf30_core = new chromatix_asf30_coreTypeClass(this.m_parameter.Find("chromatix_asf30_core"));
			// Subscribing last means events are forwarded only once every section has been built.
			this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			// The original sender and event arguments are dropped; listeners get this wrapper as
			// sender and a fresh EventArgs.
			if (this.Modified != null) this.Modified(this, new EventArgs());
		}
		/// <summary>Class definition for enable_section</summary>
		public class enable_sectionClass
		{
			/// <summary>
			/// Follows the same bind-and-forward pattern as the root, but has no child sections.
			/// Its three int properties look their name up in the indexer on each get and set, so
			/// they always reflect the currently bound node.
			/// </summary>
			protected Parameter m_parameter = (Parameter)null;
			public enable_sectionClass(Parameter parameter = null)
			{
				if (parameter == null) return;
				this.Initialize(parameter);
			}
			public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null) this.Modified(this, new EventArgs());
			}

			/// <summary>asf_enable member definition</summary>
			public Parameter asf_enableParameter { get { return this.m_parameter["asf_enable"]; } }
			/// <summary>
			/// C# type: int
			/// </summary>
			public int asf_enable { get { return (int)this.asf_enableParameter.Value; } set { this.asf_enableParameter.Value = value; } }
			/// <summary>skin_enable member definition</summary>
			public Parameter skin_enableParameter { get { return this.m_parameter["skin_enable"]; } }
			/// <summary>
			/// C# type: int
			/// </summary>
			public int skin_enable { get { return (int)this.skin_enableParameter.Value; } set { this.skin_enableParameter.Value = value; } }
			/// <summary>chroma_gradient_enable member definition</summary>
			public Parameter chroma_gradient_enableParameter { get { return this.m_parameter["chroma_gradient_enable"]; } }
			/// <summary>
			/// C# type: int
			/// </summary>
			public int chroma_gradient_enable { get { return (int)this.chroma_gradient_enableParameter.Value; } set { this.chroma_gradient_enableParameter.Value = value; } }
		}
		/// <summary>Class definition for module_version</summary>
		public class module_versionClass
		{
			/// <summary>
			/// Bound to the node found under "module_version". Its three int entries are each cast
			/// straight from Value, so every getter relies on the stored value already being an
			/// int.
			/// </summary>
			protected Parameter m_parameter = (Parameter)null;
			public module_versionClass(Parameter parameter = null)
			{
				if (parameter == null) return;
				this.Initialize(parameter);
			}
			public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null) this.Modified(this, new EventArgs());
			}

			/// <summary>major_revision member definition</summary>
			public Parameter major_revisionParameter { get { return this.m_parameter["major_revision"]; } }
			/// <summary>
			/// C# type: int
			/// </summary>
			public int major_revision { get { return (int)this.major_revisionParameter.Value; } set { this.major_revisionParameter.Value = value; } }
			/// <summary>minor_revision member definition</summary>
			public Parameter minor_revisionParameter { get { return this.m_parameter["minor_revision"]; } }
			/// <summary>
			/// C# type: int
			/// </summary>
			public int minor_revision { get { return (int)this.minor_revisionParameter.Value; } set { this.minor_revisionParameter.Value = value; } }
			/// <summary>incr_revision member definition</summary>
			public Parameter incr_revisionParameter { get { return this.m_parameter["incr_revision"]; } }
			/// <summary>
			/// C# type: int
			/// </summary>
			public int incr_revision { get { return (int)this.incr_revisionParameter.Value; } set { this.incr_revisionParameter.Value = value; } }
		}
		/// <summary>Class definition for parameter_version</summary>
		public class parameter_versionClass
		{
			/// <summary>
			/// Holds its single revision entry as a string rather than an int; casting a null
			/// reference to string gives null rather than throwing.
			/// </summary>
			protected Parameter m_parameter = (Parameter)null;
			public parameter_versionClass(Parameter parameter = null)
			{
				if (parameter == null) return;
				this.Initialize(parameter);
			}
			public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null) this.Modified(this, new EventArgs());
			}

			/// <summary>revision member definition</summary>
			public Parameter revisionParameter { get { return this.m_parameter["revision"]; } }
			/// <summary>
			/// C# type: string
			/// </summary>
			public string revision { get { return (string)this.revisionParameter.Value; } set { this.revisionParameter.Value = value; } }
		}
		/// <summary>Class definition for control_variables</summary>
		public class control_variablesClass
		{
			protected Parameter m_parameter = (Parameter)null;
			public control_variablesClass(Parameter parameter = null)
			{
				if (parameter == null) return;
				this.Initialize(parameter);
			}
			public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
				}
				this.m_parameter = parameter;
				// Unlike the scalar members, control_var_type is wrapped once here by
				// ParameterSimpleTypeArrayHelper<Enum> and kept in the property, so it is rebuilt
				// only when Parameter is reassigned.
				this.control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(this.m_parameter.Find("control_var_type"));
				this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null) this.Modified(this, new EventArgs());
			}

			/// <summary>
			/// The private setter leaves Initialize as the only place that replaces the helper.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
		}
		/// <summary>Class definition for control_method</summary>
		public class control_methodClass
		{
			/// <summary>
			/// Its two members are cast to enum types from ispglobalelements, and each setter
			/// stores the enum value itself into Value.
			/// </summary>
			protected Parameter m_parameter = (Parameter)null;
			public control_methodClass(Parameter parameter = null)
			{
				if (parameter == null) return;
				this.Initialize(parameter);
			}
			public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
				}
				this.m_parameter = parameter;
				this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null) this.Modified(this, new EventArgs());
			}

			/// <summary>aec_exp_control member definition</summary>
			public Parameter aec_exp_controlParameter { get { return this.m_parameter["aec_exp_control"]; } }
			/// <summary>
			/// C# type: ispglobalelements.tuning_control_aec_typeEnum
			/// 
			/// </summary>
			public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control { get { return (ispglobalelements.tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value; } set { this.aec_exp_controlParameter.Value = value; } }
			/// <summary>aec_hdr_control member definition</summary>
			public Parameter aec_hdr_controlParameter { get { return this.m_parameter["aec_hdr_control"]; } }
			/// <summary>
			/// C# type: ispglobalelements.tuning_control_aec_hdr_typeEnum
			/// 
			/// </summary>
			public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control { get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value; } set { this.aec_hdr_controlParameter.Value = value; } }
		}
		/// <summary>Class definition for dynamic_enable_triggers</summary>
		public class dynamic_enable_triggersClass
		{
			/// <summary>
			/// Null until Initialize runs, then replaced on every rebind together with the nested
			/// wrapper's own hyst_trigger helper.
			/// </summary>
			public chromatix_asf30TypeClass.dynamic_enable_triggersClass.asf_enableClass asf_enable;
			protected Parameter m_parameter = (Parameter)null;
			public dynamic_enable_triggersClass(Parameter parameter = null)
			{
				if (parameter == null) return;
				this.Initialize(parameter);
			}
			public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (this.m_parameter != null)
				{
					this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
				}
				this.m_parameter = parameter;
				// Only the child node found here is passed down; the nested class does its own
				// Find for hyst_trigger, so one assignment of Parameter rebuilds three levels of
				// wrappers.
				this.asf_enable = new chromatix_asf30TypeClass.dynamic_enable_triggersClass.asf_enableClass(this.m_parameter.Find("asf_enable"));
				this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null) this.Modified(this, new EventArgs());
			}
			/// <summary>Class definition for asf_enable</summary>
			public class asf_enableClass
			{
				/// <summary>
				/// Built from the child named "hyst_trigger". The enable, hyst_control_var and
				/// hyst_mode values sit beside it as scalar entries read through the indexer.
				/// </summary>
				public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
				protected Parameter m_parameter = (Parameter)null;
				public asf_enableClass(Parameter parameter = null)
				{
					if (parameter == null) return;
					this.Initialize(parameter);
				}
				public Parameter Parameter { get { return this.m_parameter; } set { this.Initialize(value); } }
				public event EventHandler Modified;
				private void Initialize(Parameter parameter)
				{
					if (this.m_parameter != null)
					{
						this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
					}
					this.m_parameter = parameter;
					this.hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(this.m_parameter.Find("hyst_trigger"));
					this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
				}
				private void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (this.Modified != null) this.Modified(this, new EventArgs());
				}

				/// <summary>enable member definition</summary>
				public Parameter enableParameter { get { return this.m_parameter["enable"]; } }
				/// <summary>
				/// C# type: int
				/// </summary>
				public int enable { get { return (int)this.enableParameter.Value; } set { this.enableParameter.Value = value; } }
				/// <summary>hyst_control_var member definition</summary>
				public Parameter hyst_control_varParameter { get { return this.m_parameter["hyst_control_var"]; } }
				/// <summary>
				/// C# type: ispglobalelements.control_var_typeEnum
				/// 
				/// </summary>
				public ispglobalelements.control_var_typeEnum hyst_control_var { get { return (ispglobalelements.control_var_typeEnum)this.hyst_control_varParameter.Value; } set { this.hyst_control_varParameter.Value = value; } }
				/// <summary>hyst_mode member definition</summary>
				public Parameter hyst_modeParameter { get { return this.m_parameter["hyst_mode"]; } }
				/// <summary>
				/// C# type: ispglobalelements.hyst_directionEnum
				/// 
				/// </summary>
				public ispglobalelements.hyst_directionEnum hyst_mode { get { return (ispglobalelements.hyst_directionEnum)this.hyst_modeParameter.Value; } set { this.hyst_modeParameter.Value = value; } }
			}
		}
	}
	/// <summary>
	/// Binds the root wrapper to the entry named "asf30_ipe" in a pipeline ParameterSet.
	/// </summary>
	public class asf30_ipeClass : chromatix_asf30TypeClass
	{
		/// <summary>
		/// Fixed at 3, 0 and 0; nothing in this class compares them against the bound data.
		/// </summary>
		public const ushort MAJOR = 3;
		public const ushort MINOR = 0;
		public const ushort PATCH = 0;
		private bool m_valid;
		/// <summary>
		/// Passing null to the base constructor skips binding there, so binding happens exactly
		/// once, through the Parameter setter inside the try.
		/// </summary>
		public asf30_ipeClass(ParameterSet pipeline) : base((Parameter)null)
		{
			// Starts true and is cleared only if the lookup or the rebind throws. For example, if
			// pipeline["asf30_ipe"] throws, m_parameter stays null, every section field stays
			// null, and Valid reports false.
			this.m_valid = true;
			try
			{
				this.Parameter = pipeline["asf30_ipe"];
			}
			catch
			{
				// The bare catch takes every exception, including ones thrown while building
				// nested sections after m_parameter was already set, and the exception itself is
				// discarded.
				this.m_valid = false;
			}
		}
		/// <summary>
		/// Read-only; later assignments to Parameter do not update it, so it describes only the
		/// binding made in the constructor.
		/// </summary>
		public bool Valid { get { return this.m_valid; } }
	}
}
