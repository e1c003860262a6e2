/*
 * Typed wrappers over a tree of Parameter nodes for one tuning module. Each class holds one node
 * and builds wrapper objects for named child nodes found with Find. Leaf values are exposed as
 * properties that read and write the node's Value through the string indexer on every access.
 * Binding runs through Initialize, reached from the constructor or the Parameter setter: it drops
 * the Modified subscription on the old node, rebuilds the child wrappers from the new node, then
 * subscribes again. Each wrapper relays its own node's Modified event with itself as sender, and
 * the top class gathers the section wrappers together with the reserve and core wrappers.
 */
using System;
using RalnoZa;

namespace gic_3_0_0
{
	/// <summary>
	/// Wraps one node whose single child, radial_anchor_tab, holds a float array;
	/// chromatix_gic30TypeClass builds it as one of its sections.
	/// </summary>
	public class chromatix_gic30_reserveTypeClass
	{
		/// <summary>
		/// Rebuilt on every Initialize, so a reference kept from before a rebind still points at
		/// the wrapper of the old node.
		/// </summary>
		public chromatix_gic30_reserveTypeClass.radial_anchor_tabClass radial_anchor_tab;

		protected Parameter m_parameter;
		/// <summary>
		/// Passing null binds nothing: m_parameter and the child field stay null until the
		/// Parameter setter is used.
		/// </summary>
		public chromatix_gic30_reserveTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		/// <summary>
		/// Any assignment runs the full rebind, even one that passes the node already held; the
		/// value must not be null, since Initialize calls Find on it without a check.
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
		/// Raised only when the bound node raises its own Modified; the child wrappers' Modified
		/// events are not wired into it.
		/// </summary>
		public event System.EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			// Unsubscribing before the switch stops a replaced node from still raising this
			// wrapper's event, and it means rebinding to the same node leaves one subscription,
			// not two.
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
			}
			m_parameter = parameter;
			// Find can return null, as the count code in the core classes tests for; the child
			// constructor then leaves the wrapper unbound rather than throwing.
			radial_anchor_tab = new chromatix_gic30_reserveTypeClass.radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));
			// Subscribed last, so no event raised while the child fields are still being rebuilt
			// is relayed.
			m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			// With no subscribers the delegate is null, and invoking it would throw
			// NullReferenceException.
			if (Modified != null)
			{
				// Listeners see the wrapper as sender, not the Parameter node, and the empty
				// EventArgs carries no detail of what changed.
				Modified.Invoke(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Same binding pattern one level down; its only content is the float array helper over
		/// radial_anchor.
		/// </summary>
		public class radial_anchor_tabClass
		{
			protected Parameter m_parameter;
			public radial_anchor_tabClass(Parameter parameter = null)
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				// The helper is created over whatever Find returns, so a missing radial_anchor
				// node reaches it as null.
				radial_anchor = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_anchor"));
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			/// <summary>
			/// The private setter leaves Initialize as the only place that replaces the helper, so
			/// after a bind it matches the node last bound.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<float> radial_anchor
			{
				get;
				private set;
			}
		}
	}
	/// <summary>
	/// Top-level wrapper for the module's node. Initialize builds all eight child wrappers in field
	/// order from children named like the fields, and gic30_bpsClass derives from it to bind the
	/// gic30_bps entry of a pipeline.
	/// </summary>
	public class chromatix_gic30TypeClass
	{
		public chromatix_gic30TypeClass.enable_sectionClass enable_section;
		public chromatix_gic30TypeClass.module_versionClass module_version;
		public chromatix_gic30TypeClass.parameter_versionClass parameter_version;
		public chromatix_gic30TypeClass.control_variablesClass control_variables;
		public chromatix_gic30TypeClass.control_methodClass control_method;
		public chromatix_gic30TypeClass.dynamic_enable_triggersClass dynamic_enable_triggers;
		public chromatix_gic30_reserveTypeClass chromatix_gic30_reserve;
		public chromatix_gic30_coreTypeClass chromatix_gic30_core;

		protected Parameter m_parameter;
		/// <summary>
		/// gic30_bpsClass calls this with no argument and binds later through the Parameter setter.
		/// </summary>
		public chromatix_gic30TypeClass(Parameter parameter = null)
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
		public event System.EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
			}
			m_parameter = parameter;
			// Each section is looked up by its own name. A child missing from the node gives an
			// unbound section wrapper rather than an exception here, because each section
			// constructor skips Initialize on null.
			enable_section = new chromatix_gic30TypeClass.enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new chromatix_gic30TypeClass.module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new chromatix_gic30TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new chromatix_gic30TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new chromatix_gic30TypeClass.control_methodClass(m_parameter.Find("control_method"));
			dynamic_enable_triggers = new chromatix_gic30TypeClass.dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
			// The reserve and core sections use top-level wrapper classes rather than nested ones,
			// but they bind the same way.
			chromatix_gic30_reserve = new chromatix_gic30_reserveTypeClass(m_parameter.Find("chromatix_gic30_reserve"));
			chromatix_gic30_core = new chromatix_gic30_coreTypeClass(m_parameter.Find("chromatix_gic30_core"));
			m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified.Invoke(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Sections with no nested groups keep no child fields: Initialize only rebinds and
		/// resubscribes, and each value is fetched from the node by name when it is read or
		/// written.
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			
			/// <summary>
			/// Looked up on every call, so it follows the node currently bound rather than a cached
			/// child.
			/// </summary>
			public Parameter gic_global_enableParameter
			{
				get
				{
					return m_parameter["gic_global_enable"];
				}
			}
			
			public Int32 gic_global_enable
			{
				get
				{
					// The getter casts Value directly, with no type check or conversion of its
					// own.
					return (Int32)gic_global_enableParameter.Value;
				}
				set
				{
					// The setter writes straight into the node; whether that raises Modified
					// depends on Parameter.
					gic_global_enableParameter.Value = value;
				}
			}
		}
		/// <summary>
		/// Three revision numbers, each read and written as Int32 through its own named child.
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			
			public Parameter major_revisionParameter
			{
				get
				{
					return m_parameter["major_revision"];
				}
			}
			
			public Int32 major_revision
			{
				get
				{
					return (Int32)major_revisionParameter.Value;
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
			
			public Int32 minor_revision
			{
				get
				{
					return (Int32)minor_revisionParameter.Value;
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
			
			public Int32 incr_revision
			{
				get
				{
					return (Int32)incr_revisionParameter.Value;
				}
				set
				{
					incr_revisionParameter.Value = value;
				}
			}
		}
		/// <summary>
		/// A single string revision, stored in the node's revision child.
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			
			public Parameter revisionParameter
			{
				get
				{
					return m_parameter["revision"];
				}
			}
			
			public String revision
			{
				get
				{
					return (String)revisionParameter.Value;
				}
				set
				{
					revisionParameter.Value = value;
				}
			}
		}
		/// <summary>
		/// The array helper is typed only as System.Enum, so it does not fix which enum the
		/// elements belong to.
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Holds two values whose getters cast Value to enum types from ispglobalelements.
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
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
		}
		/// <summary>
		/// Adds one more level: gic_global_enable here is a wrapper class, not the Int32 of the
		/// same name in enable_sectionClass.
		/// </summary>
		public class dynamic_enable_triggersClass
		{
			public chromatix_gic30TypeClass.dynamic_enable_triggersClass.gic_global_enableClass gic_global_enable;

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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				gic_global_enable = new chromatix_gic30TypeClass.dynamic_enable_triggersClass.gic_global_enableClass(m_parameter.Find("gic_global_enable"));
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			/// <summary>
			/// Groups an on/off value with hysteresis settings: a control-variable enum, a
			/// direction enum, and the hyst_trigger couplet wrapper, which is rebuilt on each bind.
			/// </summary>
			public class gic_global_enableClass
			{
				public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

				protected Parameter m_parameter;
				public gic_global_enableClass(Parameter parameter = null)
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
				public event System.EventHandler Modified;
				private void Initialize(Parameter parameter)
				{
					if (m_parameter != null)
					{
						m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
					}
					m_parameter = parameter;
					// Built before the subscription below, like every child wrapper in these
					// classes.
					hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
					m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
				}
				private void HeaderObject_Modified(object sender, System.EventArgs e)
				{
					if (Modified != null)
					{
						Modified.Invoke(this, new System.EventArgs());
					}
				}
				
				public Parameter enableParameter
				{
					get
					{
						return m_parameter["enable"];
					}
				}
				
				public Int32 enable
				{
					get
					{
						return (Int32)enableParameter.Value;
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
			}
		}
	}
}
