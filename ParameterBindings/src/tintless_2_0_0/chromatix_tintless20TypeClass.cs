/*
 * Binds a tintless 2.0 parameter tree to typed wrappers. The root Initialize builds seven section
 * wrappers, each from Find on a named child, and the nested sections expose int, string, enum and
 * array values read and written through the Parameter indexer. Every wrapper subscribes to its own
 * node's Modified event and re-raises it with itself as sender; sections do not chain their events
 * into the root. tintless20_swClass derives from the root, binds itself to the "tintless20_sw"
 * entry of a ParameterSet and records whether that binding succeeded.
 */
using RalnoZa;
using System;
using ispglobalelements;

namespace tintless_2_0_0
{
	public class chromatix_tintless20TypeClass
	{
		/// <summary>
		/// The seven section fields are replaced on every Initialize, so references held from
		/// before a rebind still point at the old child nodes.
		/// </summary>
		public chromatix_tintless20TypeClass.enable_sectionClass enable_section;
		public chromatix_tintless20TypeClass.module_versionClass module_version;
		public chromatix_tintless20TypeClass.parameter_versionClass parameter_version;
		public chromatix_tintless20TypeClass.control_variablesClass control_variables;
		public chromatix_tintless20TypeClass.control_methodClass control_method;
		public chromatix_tintless20TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
		public chromatix_tintless20_coreTypeClass chromatix_tintless20_core;
		protected Parameter m_parameter;
		/// <summary>
		/// A null argument leaves every section field null; they are only filled once Parameter is
		/// assigned.
		/// </summary>
		public chromatix_tintless20TypeClass(Parameter parameter = null)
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
		/// The old subscription is dropped and m_parameter is replaced before any Find runs, so a
		/// null value throws at the first Find after the previous binding is already gone.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			enable_section = new chromatix_tintless20TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new chromatix_tintless20TypeClass.module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new chromatix_tintless20TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new chromatix_tintless20TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new chromatix_tintless20TypeClass.control_methodClass(m_parameter.Find("control_method"));
			dynamic_enable_triggers = new chromatix_tintless20TypeClass.dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
			// The core section is a top-level type but is built the same way, from the
			// "chromatix_tintless20_core" child of the same node.
			chromatix_tintless20_core = new chromatix_tintless20_coreTypeClass(m_parameter.Find("chromatix_tintless20_core"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (this.Modified != null)
			{
				// Re-raised with this wrapper as sender and a new EventArgs, so the root never
				// exposes which Parameter changed.
				this.Modified(this, new EventArgs());
			}
		}
		#region Nested types
		#region enable_sectionClass
		/// <summary>
		/// Holds the section's tintless_en as a plain int; it is unrelated to the tintless_en
		/// object under dynamic_enable_triggers, which lives under a different node.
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
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
				}
			}
			public RalnoZa.Parameter tintless_enParameter
			{
				get
				{
					return m_parameter["tintless_en"];
				}
			}
			public int tintless_en
			{
				get
				{
					// Read with a direct int cast and written as an int, with no check that the
					// value is limited to any range.
					return (int)tintless_enParameter.Value;
				}
				set
				{
					tintless_enParameter.Value = value;
				}
			}
		}
		#endregion
		#region module_versionClass
		/// <summary>
		/// Major, minor and incremental revisions are three separate int nodes; no combined version
		/// value is built here.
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
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
				}
			}
			public RalnoZa.Parameter major_revisionParameter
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
			public RalnoZa.Parameter minor_revisionParameter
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
			public RalnoZa.Parameter incr_revisionParameter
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
		#endregion
		#region parameter_versionClass
		/// <summary>
		/// Unlike module_versionClass, this section carries its revision as a single string value.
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
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
				}
			}
			public RalnoZa.Parameter revisionParameter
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
					// Read with a string cast, so the stored value has to be a string for this
					// getter to work.
					return (string)revisionParameter.Value;
				}
				set
				{
					revisionParameter.Value = value;
				}
			}
		}
		#endregion
		#region control_variablesClass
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
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				// Built before the subscription is added; the Enum type argument leaves the
				// concrete element enum type unfixed at this level.
				this.control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
				}
			}

			/// <summary>
			/// The private setter means only Initialize replaces the helper; it is null until a
			/// Parameter has been bound.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
		}
		#endregion
		#region control_methodClass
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
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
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
			/// Both control fields cast Value straight to their own enum types, and the setters
			/// store the enums as given.
			/// </summary>
			public tuning_control_aec_typeEnum aec_exp_control
			{
				get
				{
					return (tuning_control_aec_typeEnum)aec_exp_controlParameter.Value;
				}
				set
				{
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
			public tuning_control_aec_hdr_typeEnum aec_hdr_control
			{
				get
				{
					return (tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value;
				}
				set
				{
					aec_hdr_controlParameter.Value = value;
				}
			}
		}
		#endregion
		#region dynamic_enable_triggersClass
		public class dynamic_enable_triggersClass
		{
			/// <summary>
			/// Nested trigger object for tintless enabling, rebuilt from the "tintless_en" child
			/// each time this section is bound.
			/// </summary>
			public chromatix_tintless20TypeClass.dynamic_enable_triggersClass.tintless_enClass tintless_en;
			protected Parameter m_parameter;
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
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				// Shares the key "tintless_en" with the int in enable_section, but Find is called
				// on this section's node, so the two never resolve to the same child.
				tintless_en = new chromatix_tintless20TypeClass.dynamic_enable_triggersClass.tintless_enClass(m_parameter.Find("tintless_en"));
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
				}
			}
			#region tintless_enClass
			public class tintless_enClass
			{
				/// <summary>
				/// Trigger point pair built from the "hyst_trigger" child in Initialize and
				/// replaced on every rebind.
				/// </summary>
				public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
				protected Parameter m_parameter;
				public tintless_enClass(Parameter parameter = null)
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
						m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
					}
					m_parameter = parameter;
					// Built before the subscription, in the same order as every other Initialize
					// in this tree.
					hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
					m_parameter.Modified += new EventHandler(HeaderObject_Modified);
				}
				private void HeaderObject_Modified(object sender, EventArgs e)
				{
					if (this.Modified != null)
					{
						this.Modified(this, new EventArgs());
					}
				}
				public RalnoZa.Parameter enableParameter
				{
					get
					{
						return m_parameter["enable"];
					}
				}
				/// <summary>
				/// The enable flag is an int here, read and written with no range check.
				/// </summary>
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
				public RalnoZa.Parameter hyst_control_varParameter
				{
					get
					{
						return m_parameter["hyst_control_var"];
					}
				}
				/// <summary>
				/// Chooses the control variable through control_var_typeEnum, cast directly from
				/// the node's Value.
				/// </summary>
				public control_var_typeEnum hyst_control_var
				{
					get
					{
						return (control_var_typeEnum)hyst_control_varParameter.Value;
					}
					set
					{
						hyst_control_varParameter.Value = value;
					}
				}
				public RalnoZa.Parameter hyst_modeParameter
				{
					get
					{
						return m_parameter["hyst_mode"];
					}
				}
				/// <summary>
				/// The hysteresis direction is stored as a hyst_directionEnum and read back with a
				/// direct cast.
				/// </summary>
				public hyst_directionEnum hyst_mode
				{
					get
					{
						return (hyst_directionEnum)hyst_modeParameter.Value;
					}
					set
					{
						hyst_modeParameter.Value = value;
					}
				}
			}
			#endregion
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Binds the root wrapper to the "tintless20_sw" entry of a pipeline ParameterSet and records
	/// in Valid whether that binding worked.
	/// </summary>
	public class tintless20_swClass : chromatix_tintless20TypeClass
	{
		/// <summary>
		/// Being const, these 2.0.0 values are copied into calling code when it is compiled.
		/// </summary>
		public const ushort MAJOR = 2;
		public const ushort MINOR = 0;
		public const ushort PATCH = 0;
		private bool m_valid;
		/// <summary>
		/// base(null) skips the base Initialize, so the only binding attempt is the Parameter
		/// assignment below, where a failure can be caught.
		/// </summary>
		public tintless20_swClass(ParameterSet pipeline) : base(null)
		{
			m_valid = true;
			try
			{
				// The bare catch takes any exception from the pipeline lookup or from Initialize,
				// including a null pipeline; if Initialize throws partway through, some section
				// fields may already have been replaced.
				this.Parameter = pipeline["tintless20_sw"];
			}
			catch
			{
				m_valid = false;
			}
		}
		public bool Valid
		{
			// Reflects only the constructor's outcome; later assignments to Parameter do not
			// change it.
			get { return m_valid; }
		}
	}
}
