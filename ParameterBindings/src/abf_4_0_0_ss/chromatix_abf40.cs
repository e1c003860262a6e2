/*
 * Presents a tree of Parameter nodes as typed C# properties. A view looks up named child nodes
 * with Find and builds a nested view over each one, and reads and writes leaf values through its
 * node's string indexer, casting Value to the declared type. Every view subscribes to its node's
 * Modified event and raises its own Modified with itself as sender, so listeners can attach at any
 * level of the tree. Assigning Parameter rebinds a view, detaching from the old node first and
 * building new nested views. abf40_bpsClass binds the root to the "abf40_bps" entry of a
 * ParameterSet and records whether that binding threw.
 */
using System;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss {
	/// <summary>
	/// Root view; all sub-view fields stay null until a node is bound through the constructor or
	/// the Parameter setter.
	/// </summary>
	public class chromatix_abf40TypeClass {
		public enable_sectionClass enable_section;
		public module_versionClass module_version;
		public parameter_versionClass parameter_version;
		public control_variablesClass control_variables;
		public control_methodClass control_method;
		public dynamic_enable_triggersClass dynamic_enable_triggers;

		public chromatix_abf40_reserveTypeClass chromatix_abf40_reserve;
		public chromatix_abf40_coreTypeClass chromatix_abf40_core;

		public class enable_sectionClass {
			/// <summary>
			/// The key is looked up on every access rather than cached, so the property always
			/// reflects the node currently bound; with no node bound, m_parameter is null and the
			/// access fails.
			/// </summary>
			public Parameter bilateral_enParameter { get { return m_parameter["bilateral_en"]; } }
			public Int32 bilateral_en {
				// The cast assumes the child node's Value holds an Int32; the setter passes the
				// value through unchanged.
				get { return (Int32)bilateral_enParameter.Value; }
				set { bilateral_enParameter.Value = value; }
			}
			public Parameter minmax_enParameter { get { return m_parameter["minmax_en"]; } }
			public Int32 minmax_en {
				get { return (Int32)minmax_enParameter.Value; }
				set { minmax_enParameter.Value = value; }
			}
			public Parameter dirsmth_enParameter { get { return m_parameter["dirsmth_en"]; } }
			public Int32 dirsmth_en {
				get { return (Int32)dirsmth_enParameter.Value; }
				set { dirsmth_enParameter.Value = value; }
			}
			protected Parameter m_parameter;

			/// <summary>
			/// A null argument leaves the view unbound with no event subscription; Initialize runs
			/// only for a real node.
			/// </summary>
			public enable_sectionClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) { Initialize(parameter); }
			}

			public Parameter Parameter {
				get { return m_parameter; }
				// Rebinding goes through Initialize, so the event handler moves from the old node
				// to the new one; a null value is dereferenced when subscribing and is not
				// accepted.
				set { Initialize(value); }
			}
			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				// Detaching first stops this view from re-raising changes of a node it no longer
				// wraps, and avoids a double subscription when the same node is assigned again.
				if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e) {
				// Re-raises with this view as sender and a fresh EventArgs, so listeners learn
				// which view changed, not which node did.
				if (Modified != null) { Modified(this, new EventArgs()); }
			}
		}
		
		public class module_versionClass {
			public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
			public Int32 major_revision {
				get { return (Int32)major_revisionParameter.Value; }
				set { major_revisionParameter.Value = value; }
			}
			public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
			public Int32 minor_revision {
				get { return (Int32)minor_revisionParameter.Value; }
				set { minor_revisionParameter.Value = value; }
			}
			public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
			public Int32 incr_revision {
				get { return (Int32)incr_revisionParameter.Value; }
				set { incr_revisionParameter.Value = value; }
			}
			protected Parameter m_parameter;

			public module_versionClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) { Initialize(parameter); }
			}

			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) { Modified(this, new EventArgs()); }
			}
		}
		
		public class parameter_versionClass {
			public Parameter revisionParameter { get { return m_parameter["revision"]; } }
			/// <summary>
			/// Unlike the integer fields, this value is cast to String.
			/// </summary>
			public String revision {
				get { return (String)revisionParameter.Value; }
				set { revisionParameter.Value = value; }
			}
			protected Parameter m_parameter;

			public parameter_versionClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) { Initialize(parameter); }
			}

			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) { Modified(this, new EventArgs()); }
			}
		}
		
		public class control_variablesClass {
			/// <summary>
			/// Positional wrapper with no event forwarding of its own; changes reach listeners only
			/// through the enclosing view's Modified.
			/// </summary>
			public class control_var_typeClass {
				protected Parameter m_parameter;

				public control_var_typeClass(Parameter parameter) {
					m_parameter = parameter;
				}
				/// <summary>
				/// Elements are read by position and returned as Enum, so the concrete enum type
				/// comes from whatever the stored Value holds; valid indexes are whatever the
				/// node's positional indexer accepts.
				/// </summary>
				public Enum this[Int32 index] {
					get { return (Enum)m_parameter[index].Value; }
					set { m_parameter[index].Value = value; }
				}
				public Parameter Parameter { get { return m_parameter; } }
			}
			public control_var_typeClass control_var_type;
			protected Parameter m_parameter;

			public control_variablesClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) { Initialize(parameter); }
			}

			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
				m_parameter = parameter;
				// The Find result is stored unchecked; if it yields null, the wrapper is still
				// created and only fails when indexed.
				control_var_type = new control_var_typeClass(m_parameter.Find("control_var_type"));
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) { Modified(this, new EventArgs()); }
			}
			/// <summary>
			/// Counts the elements by the string indexer on the bound node rather than through
			/// control_var_type, and converts the count to UInt32.
			/// </summary>
			public UInt32 control_var_typeCount {
				get { return (UInt32)m_parameter["control_var_type"].Count; }
			}
		}
		
		public class control_methodClass {
			public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
			/// <summary>
			/// The stored Value is cast to the enum type on read, and setting stores the enum value
			/// itself rather than its number.
			/// </summary>
			public tuning_control_aec_typeEnum aec_exp_control {
				get { return (tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
				set { aec_exp_controlParameter.Value = value; }
			}
			public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
			public tuning_control_aec_hdr_typeEnum aec_hdr_control {
				get { return (tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
				set { aec_hdr_controlParameter.Value = value; }
			}
			protected Parameter m_parameter;

			public control_methodClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) { Initialize(parameter); }
			}

			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) { Modified(this, new EventArgs()); }
			}
		}
		
		public class dynamic_enable_triggersClass {
			public class bilateral_enClass {
				public Parameter enableParameter { get { return m_parameter["enable"]; } }
				public Int32 enable {
					get { return (Int32)enableParameter.Value; }
					set { enableParameter.Value = value; }
				}
				public Parameter hyst_control_varParameter { get { return m_parameter["hyst_control_var"]; } }
				/// <summary>
				/// Reads and writes the enum value held by the node's "hyst_control_var" child.
				/// </summary>
				public control_var_typeEnum hyst_control_var {
					get { return (control_var_typeEnum)hyst_control_varParameter.Value; }
					set { hyst_control_varParameter.Value = value; }
				}
				public Parameter hyst_modeParameter { get { return m_parameter["hyst_mode"]; } }
				public hyst_directionEnum hyst_mode {
					get { return (hyst_directionEnum)hyst_modeParameter.Value; }
					set { hyst_modeParameter.Value = value; }
				}
				/// <summary>
				/// Rebuilt with a new instance on each Initialize, so a reference held from before
				/// a rebind keeps pointing at the old child node.
				/// </summary>
				public trigger_pt_couplet_typeClass hyst_trigger;
				protected Parameter m_parameter;

				public bilateral_enClass(Parameter parameter = null) {
					m_parameter = null;
					if (parameter != null) { Initialize(parameter); }
				}

				public Parameter Parameter {
					get { return m_parameter; }
					set { Initialize(value); }
				}
				public event EventHandler Modified;
				private void Initialize(Parameter parameter) {
					if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
					m_parameter = parameter;
					// Built before the subscription below, so the nested view exists by the time
					// this view can raise Modified.
					hyst_trigger = new trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));
					m_parameter.Modified += HeaderObject_Modified;
				}
				private void HeaderObject_Modified(object sender, EventArgs e) {
					if (Modified != null) { Modified(this, new EventArgs()); }
				}
			}
			public bilateral_enClass bilateral_en;
			protected Parameter m_parameter;

			public dynamic_enable_triggersClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) { Initialize(parameter); }
			}

			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}
			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
				m_parameter = parameter;
				// Each rebind of this view creates a new bilateral_en view over the child of the
				// newly bound node.
				bilateral_en = new bilateral_enClass(m_parameter.Find("bilateral_en"));
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) { Modified(this, new EventArgs()); }
			}
		}
		protected Parameter m_parameter;

		public chromatix_abf40TypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) { Initialize(parameter); }
		}

		public Parameter Parameter {
			get { return m_parameter; }
			set { Initialize(value); }
		}
		public event EventHandler Modified;
		/// <summary>
		/// All eight sub-views are rebuilt from the new node before the handler is attached, so
		/// code reacting to Modified sees a fully built view.
		/// </summary>
		private void Initialize(Parameter parameter) {
			if (m_parameter != null) { m_parameter.Modified -= HeaderObject_Modified; }
			m_parameter = parameter;
			enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new control_methodClass(m_parameter.Find("control_method"));
			dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
			// The reserve and core views are constructed the same way, from the child nodes with
			// matching names.
			chromatix_abf40_reserve = new chromatix_abf40_reserveTypeClass(m_parameter.Find("chromatix_abf40_reserve"));
			chromatix_abf40_core = new chromatix_abf40_coreTypeClass(m_parameter.Find("chromatix_abf40_core"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) { Modified(this, new EventArgs()); }
		}
	}
	
	/// <summary>
	/// Binds the root view to one named entry of a pipeline ParameterSet.
	/// </summary>
	public class abf40_bpsClass:chromatix_abf40TypeClass {
		/// <summary>
		/// These are const fields, so any code that references them has the values compiled in.
		/// </summary>
		public const UInt16 MAJOR = 4;
		public const UInt16 MINOR = 0;
		public const UInt16 PATCH = 0;
		private Boolean m_valid;

		/// <summary>
		/// base() is called without a node, so the root starts unbound and is bound only by the
		/// assignment below.
		/// </summary>
		public abf40_bpsClass(ParameterSet pipeline)
			: base() {
			m_valid = true;
			// Any exception from the set lookup or from binding is swallowed and only recorded, so
			// callers must check Valid before using the sub-views. If Initialize threw partway
			// through, the view can be left partly built.
			try { Parameter = pipeline["abf40_bps"]; } catch { m_valid = false; }
		}
		/// <summary>
		/// True only when the lookup and the binding both completed without an exception.
		/// </summary>
		public Boolean Valid { get { return m_valid; } }
	}
}
