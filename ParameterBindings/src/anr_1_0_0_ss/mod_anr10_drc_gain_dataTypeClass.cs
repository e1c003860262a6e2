/*
 * Binds a DRC gain level node, one of the entries held by the AEC data wrapper, into
 * drc_gain_trigger and drc_gain_data. drc_gain_data caches its mod_anr10_hdr_aec_data children as
 * a list of wrappers, one per node element in order, filled when the node is bound. Its count
 * setter, insert and remove change the node first and the list second. As long as changes go
 * through these members, list index i wraps node element i.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using globalelements;
namespace anr_1_0_0_ss {
	public class mod_anr10_drc_gain_dataTypeClass {
		public ispglobalelements_ss.trigger_pt_typeClass drc_gain_trigger;
		public mod_anr10_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;
		protected Parameter m_parameter;
		public mod_anr10_drc_gain_dataTypeClass(Parameter parameter=null) {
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
			drc_gain_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new mod_anr10_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) Modified(this, new EventArgs());
		}

		public class drc_gain_dataClass {
			protected Parameter m_parameter;
			/// <summary>
			/// Cached wrappers for the hdr_aec child elements, in node order. The list is created
			/// anew in each Initialize.
			/// </summary>
			private List<mod_anr10_hdr_aec_dataTypeClass> mod_anr10_hdr_aec_dataList;
			public drc_gain_dataClass(Parameter parameter=null) {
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
				mod_anr10_hdr_aec_dataList = new List<mod_anr10_hdr_aec_dataTypeClass>();
				// Runs only when the child exists. The setter then adds one wrapper per current
				// element, so two elements give wrappers over p[0] and p[1].
				if (m_parameter.Find("mod_anr10_hdr_aec_data") != null) mod_anr10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_anr10_hdr_aec_data").Count;
				m_parameter.Modified += HeaderObject_Modified;
			}

			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) Modified(this, new EventArgs());
			}
			public uint mod_anr10_hdr_aec_dataCount {
				// Size of the cached list. A node resized elsewhere is not reflected until the
				// wrapper is rebound.
				get { return (uint)this.mod_anr10_hdr_aec_dataList.Count; }
				set {
    Parameter p = m_parameter["mod_anr10_hdr_aec_data"];
    // The node is resized before the loops, so the add loop's p[list.Count] reads an element that
    // already exists. Growing from 1 to 3 keeps the first wrapper and adds wrappers for elements 1
    // and 2.
    p.Count = (int)value;
    while (mod_anr10_hdr_aec_dataList.Count > value)
        mod_anr10_hdr_aec_dataList.RemoveAt(mod_anr10_hdr_aec_dataList.Count - 1);
    while (mod_anr10_hdr_aec_dataList.Count < value)
        mod_anr10_hdr_aec_dataList.Add(new mod_anr10_hdr_aec_dataTypeClass(p[mod_anr10_hdr_aec_dataList.Count])); }
			}
			/// <summary>
			/// Returns a new array on each call, filled with the shared cached wrappers.
			/// </summary>
			public mod_anr10_hdr_aec_dataTypeClass[] mod_anr10_hdr_aec_data { get { return mod_anr10_hdr_aec_dataList.ToArray(); } }
			public void mod_anr10_hdr_aec_dataInsert(int index) {
    Parameter p = m_parameter["mod_anr10_hdr_aec_data"];
    // Inserting into the node before wrapping makes p[index] the new element. Inserting into the
    // list at the same index shifts the later wrappers in step with the node.
    p.Insert(index);
    mod_anr10_hdr_aec_dataList.Insert(index, new mod_anr10_hdr_aec_dataTypeClass(p[index])); }
			public void mod_anr10_hdr_aec_dataRemoveAt(int index) {
    // The node element and the wrapper are removed at the same index, which keeps the two aligned.
    m_parameter["mod_anr10_hdr_aec_data"].RemoveAt(index);
    mod_anr10_hdr_aec_dataList.RemoveAt(index); }

		}
	}
}
