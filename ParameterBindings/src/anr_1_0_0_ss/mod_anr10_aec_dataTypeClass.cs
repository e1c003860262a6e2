/*
 * Binds an AEC-level node into a trigger wrapper and a data wrapper. The data wrapper keeps its
 * DRC gain entries as a list of typed objects. Unlike the fixed tables, these entries are cached:
 * Initialize builds one mod_anr10_drc_gain_dataTypeClass for each existing child element. The
 * count, insert and remove members change the node and the list together, so positions in both
 * stay aligned. Each wrapper re-raises its own node's Modified with itself as the sender.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using globalelements;
namespace anr_1_0_0_ss {
	public class mod_anr10_aec_dataTypeClass {
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		public mod_anr10_aec_dataTypeClass.aec_dataClass aec_data;
		protected Parameter m_parameter;
		public mod_anr10_aec_dataTypeClass(Parameter parameter=null) {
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
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			aec_data = new mod_anr10_aec_dataTypeClass.aec_dataClass(m_parameter.Find("aec_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) Modified(this, new EventArgs());
		}

		public class aec_dataClass {
			protected Parameter m_parameter;
			/// <summary>
			/// Mirrors the elements of mod_anr10_drc_gain_data, one wrapper per element in the same
			/// order. Only the members below keep it in step with the node.
			/// </summary>
			private List<mod_anr10_drc_gain_dataTypeClass> mod_anr10_drc_gain_dataList;
			public aec_dataClass(Parameter parameter=null) {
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
				// The list is replaced on every bind, so wrappers from an earlier binding are
				// dropped, not reused.
				mod_anr10_drc_gain_dataList = new List<mod_anr10_drc_gain_dataTypeClass>();
				// Setting the count to the node's own count fills the list. For a child with 3
				// entries, the setter leaves the node at 3 and adds wrappers for elements 0, 1 and
				// 2. Without that child the list stays empty.
				if (m_parameter.Find("mod_anr10_drc_gain_data") != null) mod_anr10_drc_gain_dataCount = (uint)m_parameter.Find("mod_anr10_drc_gain_data").Count;
				m_parameter.Modified += HeaderObject_Modified;
			}

			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) Modified(this, new EventArgs());
			}
			public uint mod_anr10_drc_gain_dataCount {
				// Reports the size of the cached list, not of the node. Entries added or removed
				// on the node directly are not seen until the Parameter property is assigned
				// again.
				get { return (uint)this.mod_anr10_drc_gain_dataList.Count; }
				set {
    Parameter p = m_parameter["mod_anr10_drc_gain_data"];
    // The node is resized before the list, so every index the growing loop reads already exists.
    // Shrinking from 5 to 2 drops node entries first and then the last three wrappers.
    p.Count = (int)value;
    while (mod_anr10_drc_gain_dataList.Count > value)
        mod_anr10_drc_gain_dataList.RemoveAt(mod_anr10_drc_gain_dataList.Count - 1);
    while (mod_anr10_drc_gain_dataList.Count < value)
        mod_anr10_drc_gain_dataList.Add(new mod_anr10_drc_gain_dataTypeClass(p[mod_anr10_drc_gain_dataList.Count])); }
			}
			/// <summary>
			/// Each read returns a new array. The wrappers inside it are the cached ones, so edits
			/// made through them reach the node.
			/// </summary>
			public mod_anr10_drc_gain_dataTypeClass[] mod_anr10_drc_gain_data { get { return mod_anr10_drc_gain_dataList.ToArray(); } }
			public void mod_anr10_drc_gain_dataInsert(int index) {
    Parameter p = m_parameter["mod_anr10_drc_gain_data"];
    // The node entry is inserted first, so p[index] is the new element that the wrapper binds to.
    p.Insert(index);
    mod_anr10_drc_gain_dataList.Insert(index, new mod_anr10_drc_gain_dataTypeClass(p[index])); }
			public void mod_anr10_drc_gain_dataRemoveAt(int index) {
    m_parameter["mod_anr10_drc_gain_data"].RemoveAt(index);
    mod_anr10_drc_gain_dataList.RemoveAt(index); }

		}
	}
}
