/*
 * Binds a cct-level node: cct_trigger wraps the trigger child, and cct_data exposes the per-pass
 * entries. Pass entries are not cached. The indexer builds a new mod_anr10_pass_dataTypeClass over
 * the chosen element on every access, and the count is read from the node each time. Each wrapper
 * re-raises its own node's Modified with itself as the sender.
 */
using System;
using RalnoZa;
using globalelements;
namespace anr_1_0_0_ss {
	public class mod_anr10_cct_dataTypeClass {
		public ispglobalelements_ss.trigger_pt_typeClass cct_trigger;
		public mod_anr10_cct_dataTypeClass.cct_dataClass cct_data;
		protected Parameter m_parameter;
		public mod_anr10_cct_dataTypeClass(Parameter parameter=null) {
			m_parameter = null;
			if (parameter != null) Initialize(parameter);
		}
		public Parameter Parameter {
			get { return m_parameter; }
			set { Initialize(value); }
		}

		public event EventHandler Modified;
		private void Initialize(Parameter parameter) {
			if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
			m_parameter = parameter;
			cct_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
			cct_data = new mod_anr10_cct_dataTypeClass.cct_dataClass(m_parameter.Find("cct_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) Modified(this, new EventArgs());
		}

		public class cct_dataClass {
			public cct_dataClass.mod_anr10_pass_dataClass mod_anr10_pass_data;
			protected Parameter m_parameter;
			public cct_dataClass(Parameter parameter=null) {
				m_parameter = null;
				if (parameter != null) Initialize(parameter);
			}
			public Parameter Parameter {
				get { return m_parameter; }
				set { Initialize(value); }
			}

			public event EventHandler Modified;
			private void Initialize(Parameter parameter) {
				if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
				m_parameter = parameter;
				mod_anr10_pass_data = new cct_dataClass.mod_anr10_pass_dataClass(m_parameter.Find("mod_anr10_pass_data"));
				m_parameter.Modified += HeaderObject_Modified;
			}

			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) Modified(this, new EventArgs());
			}

			/// <summary>
			/// Read live from the node, so it includes entries added or removed on the node
			/// directly, unlike the cached counts of the list-based levels.
			/// </summary>
			public uint mod_anr10_pass_dataCount {
				get { return (uint)m_parameter["mod_anr10_pass_data"].Count; }
			}
			public class mod_anr10_pass_dataClass {
				protected Parameter m_parameter;
				public mod_anr10_pass_dataClass(Parameter parameter) { m_parameter = parameter; }

				/// <summary>
				/// Each access makes a new wrapper bound to the element at index, so two reads of
				/// the same index return separate objects. Handlers attached to one object's
				/// Modified are not on the other. Keeping the returned object also avoids
				/// rebuilding its anr10_rgn_data binding.
				/// </summary>
				public mod_anr10_pass_dataTypeClass this[int index] {
					get { return new mod_anr10_pass_dataTypeClass(m_parameter[index]); }
				}
				public Parameter Parameter {
					get { return m_parameter; }
				}

			}
		}
	}
}
