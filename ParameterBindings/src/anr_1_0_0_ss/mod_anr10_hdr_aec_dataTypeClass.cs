/*
 * Binds an HDR AEC level node, one entry of a DRC gain wrapper's list, into hdr_aec_trigger and
 * hdr_aec_data. hdr_aec_data caches its mod_anr10_cct_data children as wrappers, one per node
 * element, built when the node is bound. Resizing, inserting and removing go through the node
 * first and the list second, so the two stay aligned. Each cached cct wrapper binds its own
 * trigger and data in its constructor.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using globalelements;
namespace anr_1_0_0_ss {
	public class mod_anr10_hdr_aec_dataTypeClass {
		/// <summary>
		/// Uses the HDR variant of the AEC trigger type, unlike the plain AEC level, which uses the
		/// globalelements type.
		/// </summary>
		public ispglobalelements_ss.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		public mod_anr10_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
		protected Parameter m_parameter;
		public mod_anr10_hdr_aec_dataTypeClass(Parameter parameter=null) {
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
			hdr_aec_trigger = new ispglobalelements_ss.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new mod_anr10_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) Modified(this, new EventArgs());
		}

		public class hdr_aec_dataClass {
			protected Parameter m_parameter;
			/// <summary>
			/// One wrapper per mod_anr10_cct_data element, in node order. Callers reach it only
			/// through the array property and the members below.
			/// </summary>
			private List<mod_anr10_cct_dataTypeClass> mod_anr10_cct_dataList;
			public hdr_aec_dataClass(Parameter parameter=null) {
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
				// A new list on every bind discards the wrappers bound to the previous node.
				mod_anr10_cct_dataList = new List<mod_anr10_cct_dataTypeClass>();
				// A missing child gives zero entries here; the Count setter indexes the child, so
				// it is only used when the child exists.
				if (m_parameter.Find("mod_anr10_cct_data") != null) mod_anr10_cct_dataCount = (uint)m_parameter.Find("mod_anr10_cct_data").Count;
				m_parameter.Modified += HeaderObject_Modified;
			}

			private void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) Modified(this, new EventArgs());
			}
			public uint mod_anr10_cct_dataCount {
				// The cached list size. It matches the node only while changes go through this
				// wrapper.
				get { return (uint)this.mod_anr10_cct_dataList.Count; }
				set {
    Parameter p = m_parameter["mod_anr10_cct_data"];
    // Resizing the node before touching the list means the add loop can index p up to value minus
    // 1. Going from 4 to 1 removes node entries, then wrappers 3, 2 and 1, in that order.
    p.Count = (int)value;
    while (mod_anr10_cct_dataList.Count > value)
        mod_anr10_cct_dataList.RemoveAt(mod_anr10_cct_dataList.Count - 1);
    while (mod_anr10_cct_dataList.Count < value)
        mod_anr10_cct_dataList.Add(new mod_anr10_cct_dataTypeClass(p[mod_anr10_cct_dataList.Count])); }
			}
			/// <summary>
			/// A new array per call, holding the same cached wrapper objects.
			/// </summary>
			public mod_anr10_cct_dataTypeClass[] mod_anr10_cct_data { get { return mod_anr10_cct_dataList.ToArray(); } }
			public void mod_anr10_cct_dataInsert(int index) {
    Parameter p = m_parameter["mod_anr10_cct_data"];
    p.Insert(index);
    // Wraps p[index] only after Insert, so the new wrapper binds to the new element and not the
    // one that was shifted up.
    mod_anr10_cct_dataList.Insert(index, new mod_anr10_cct_dataTypeClass(p[index])); }
			public void mod_anr10_cct_dataRemoveAt(int index) {
    m_parameter["mod_anr10_cct_data"].RemoveAt(index);
    // The list removal follows the node removal at the same index.
    mod_anr10_cct_dataList.RemoveAt(index); }

		}
	}
}
