/*
 * Binds one pass entry. anr10_rgn_data wraps the region child found when the node is bound, and
 * pass_trigger reads and writes the value of the pass_trigger child as an enum.
 */
using System;
using RalnoZa;
using globalelements;
namespace anr_1_0_0_ss {
	public class mod_anr10_pass_dataTypeClass {
		public anr10_rgn_dataTypeClass anr10_rgn_data;
		protected Parameter m_parameter;
			public mod_anr10_pass_dataTypeClass(Parameter parameter=null) {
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
				anr10_rgn_data = new anr10_rgn_dataTypeClass(m_parameter.Find("anr10_rgn_data"));
				m_parameter.Modified += HeaderObject_Modified;
			}

			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) Modified(this, new EventArgs());
			}
		/// <summary>
		/// Looked up on every access instead of being stored, so it follows the currently bound
		/// node. It needs a bound wrapper.
		/// </summary>
		public Parameter pass_triggerParameter {
			get { return m_parameter["pass_trigger"]; }
		}
		public ispglobalelements_ss.trigger_passEnum pass_trigger {
			get { return (ispglobalelements_ss.trigger_passEnum)pass_triggerParameter.Value; }
			// The enum value itself is stored into Value, and the getter casts it back to the
			// enum.
			set { pass_triggerParameter.Value = value; }
		}
	}
}
