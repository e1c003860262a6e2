/*
 * Wraps a tree of RalnoZa Parameter nodes in typed classes so that tuning values can be read and
 * written by name. Each class keeps one node in m_parameter. Its Initialize moves the Modified
 * subscription from the old node to the new one, then builds wrappers for named children through
 * Find. Scalar properties look up their child by name on every access and cast its Value, so only
 * the child wrappers are kept between calls. The two list-holding classes keep a List of element
 * wrappers in step with an array node, changing the node first and the list second.
 */
using System;
using RalnoZa;
using System.Collections.Generic;
namespace tintless_2_0_0
{
	/// <summary>
	/// Groups the region settings: a nested threshold table plus five scalar values that are read
	/// straight from the bound node.
	/// </summary>
	public class tintless20_rgn_dataTypeClass {
		public tintless_threshold_tabClass tintless_threshold_tab;
		public class tintless_threshold_tabClass {
			/// <summary>
			/// The node this wrapper reads from. It stays null when the constructor gets null,
			/// until a node is assigned through the Parameter setter.
			/// </summary>
			protected Parameter m_parameter;
			/// <summary>
			/// A null argument skips Initialize, so no child helper is built and no handler is
			/// attached until a node is assigned.
			/// </summary>
			public tintless_threshold_tabClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			/// <summary>
			/// Assigning rebinds the wrapper: the setter goes through Initialize, which rebuilds
			/// the child helpers for the new node.
			/// </summary>
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				// Detaching first stops the old node from still raising this wrapper's Modified
				// after a rebind. On the first binding there is nothing to detach.
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				// The helper is built once per binding, and rebinding replaces it with one for the
				// new node's child.
				tintless_threshold = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("tintless_threshold"));
				m_parameter.Modified += HeaderObject_Modified;
			}
			/// <summary>
			/// Re-raises the node's change notice with this wrapper as the sender, so listeners see
			/// the wrapper rather than the node.
			/// </summary>
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			/// <summary>
			/// Has a private setter, so only Initialize replaces this helper.
			/// </summary>
			public ParameterSimpleTypeArrayHelper<uint> tintless_threshold { get; private set; }
		}
		protected Parameter m_parameter;
		public tintless20_rgn_dataTypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// The nested table wrapper is rebuilt on each Initialize, and a caller holding the
			// earlier instance keeps its earlier binding.
			tintless_threshold_tab = new tintless20_rgn_dataTypeClass.tintless_threshold_tabClass(m_parameter.Find("tintless_threshold_tab"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
		/// <summary>
		/// Each ...Parameter accessor indexes the node by name on every call. The paired value
		/// property casts that node's Value to the stated type on read and stores the given value
		/// on write.
		/// </summary>
		public Parameter tintless_high_accuracy_modeParameter { get { return m_parameter["tintless_high_accuracy_mode"]; } }
		public uint tintless_high_accuracy_mode { get { return (uint)tintless_high_accuracy_modeParameter.Value; } set { tintless_high_accuracy_modeParameter.Value = value; } }
		public Parameter tintless_update_delayParameter { get { return m_parameter["tintless_update_delay"]; } }
		public uint tintless_update_delay { get { return (uint)tintless_update_delayParameter.Value; } set { tintless_update_delayParameter.Value = value; } }
		public Parameter tintless_trace_percentageParameter { get { return m_parameter["tintless_trace_percentage"]; } }
		public float tintless_trace_percentage { get { return (float)tintless_trace_percentageParameter.Value; } set { tintless_trace_percentageParameter.Value = value; } }
		public Parameter center_weightParameter { get { return m_parameter["center_weight"]; } }
		public float center_weight { get { return (float)center_weightParameter.Value; } set { center_weightParameter.Value = value; } }
		public Parameter corner_weightParameter { get { return m_parameter["corner_weight"]; } }
		public float corner_weight { get { return (float)corner_weightParameter.Value; } set { corner_weightParameter.Value = value; } }
	}
}
namespace tintless_2_0_0
{
	/// <summary>
	/// Pairs an AEC trigger with the region data. Instances of this class are the elements of the
	/// mod_tintless20_aec_data list below.
	/// </summary>
	public class mod_tintless20_aec_dataTypeClass {
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		public tintless20_rgn_dataTypeClass tintless20_rgn_data;
		protected Parameter m_parameter;
		public mod_tintless20_aec_dataTypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// The trigger wrapper comes from globalelements, while the HDR class below uses
			// ispglobalelements. Each child is found by name within this node.
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			tintless20_rgn_data = new tintless20_rgn_dataTypeClass(m_parameter.Find("tintless20_rgn_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
	}
}
namespace tintless_2_0_0
{
	/// <summary>
	/// An HDR trigger together with an hdr_aec_data group that holds the list of AEC entries.
	/// </summary>
	public class mod_tintless20_hdr_aec_dataTypeClass {
		public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		public hdr_aec_dataClass hdr_aec_data;
		public class hdr_aec_dataClass {
			protected Parameter m_parameter;
			/// <summary>
			/// Runs parallel to the node's "mod_tintless20_aec_data" array: entry i wraps node
			/// element i, and the members below keep both at the same length.
			/// </summary>
			List<mod_tintless20_aec_dataTypeClass> mod_tintless20_aec_dataList;
			public hdr_aec_dataClass(Parameter parameter = null) {
				m_parameter = null;
				if (parameter != null) {
					Initialize(parameter);
				}
			}
			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
			public event System.EventHandler Modified;
			void Initialize(Parameter parameter) {
				if (m_parameter != null) {
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				mod_tintless20_aec_dataList = new List<mod_tintless20_aec_dataTypeClass>();
				// A missing array yields zero; the setter indexes "mod_tintless20_aec_data", so it
				// is only used when that child exists.
				if (m_parameter.Find("mod_tintless20_aec_data") != null) mod_tintless20_aec_dataCount = (uint)m_parameter.Find("mod_tintless20_aec_data").Count;
				m_parameter.Modified += HeaderObject_Modified;
			}
			void HeaderObject_Modified(object sender, EventArgs e) {
				if (Modified != null) {
					Modified(this, new EventArgs());
				}
			}
			/// <summary>
			/// Reads the list length, not the node's. The two agree as long as the array is changed
			/// only through these members.
			/// </summary>
			public uint mod_tintless20_aec_dataCount {
				get { return (uint)mod_tintless20_aec_dataList.Count; }
				set {
					// The node is resized first, and the list is then trimmed or grown to the
					// node's resulting Count rather than to value. For example, with 3 wrappers
					// and value 1, the first loop removes entries 2 and 1; with value 5, the
					// second loop adds wrappers for node elements 3 and 4.
					Parameter aecParam = m_parameter["mod_tintless20_aec_data"];
					aecParam.Count = (int)value;
					while (mod_tintless20_aec_dataList.Count > aecParam.Count) {
						mod_tintless20_aec_dataList.RemoveAt(mod_tintless20_aec_dataList.Count - 1);
					}
					while (mod_tintless20_aec_dataList.Count < aecParam.Count) {
						// The next index to wrap equals the current list Count, so each pass wraps
						// the element just past the last wrapped one.
						mod_tintless20_aec_dataList.Add(new mod_tintless20_aec_dataTypeClass(aecParam[mod_tintless20_aec_dataList.Count]));
					}
				}
			}
			/// <summary>
			/// Returns a new array on each call, so changing it does not add to or remove from the
			/// list.
			/// </summary>
			public mod_tintless20_aec_dataTypeClass[] mod_tintless20_aec_data { get { return mod_tintless20_aec_dataList.ToArray(); } }
			public void mod_tintless20_aec_dataInsert(int index) {
				Parameter aecParam = m_parameter["mod_tintless20_aec_data"];
				// The node element has to exist before the wrapper is built, because the wrapper
				// binds to aecParam[index]. Wrappers after index move up by one, as their node
				// elements do.
				aecParam.Insert(index);
				mod_tintless20_aec_dataList.Insert(index, new mod_tintless20_aec_dataTypeClass(aecParam[index]));
			}
			public void mod_tintless20_aec_dataRemoveAt(int index) {
				// Removes from the node and then from the list at the same index, which keeps
				// entry i paired with element i.
				m_parameter["mod_tintless20_aec_data"].RemoveAt(index);
				mod_tintless20_aec_dataList.RemoveAt(index);
			}
		}
		protected Parameter m_parameter;
		public mod_tintless20_hdr_aec_dataTypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
	}
}
namespace tintless_2_0_0
{
	/// <summary>
	/// Holds the array of HDR AEC entries, using the same count, insert and remove scheme as
	/// hdr_aec_dataClass one level down.
	/// </summary>
	public class chromatix_tintless20_coreTypeClass {
		protected Parameter m_parameter;
		List<mod_tintless20_hdr_aec_dataTypeClass> mod_tintless20_hdr_aec_dataList;
		public chromatix_tintless20_coreTypeClass(Parameter parameter = null) {
			m_parameter = null;
			if (parameter != null) {
				Initialize(parameter);
			}
		}
		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
		public event System.EventHandler Modified;
		void Initialize(Parameter parameter) {
			if (m_parameter != null) {
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			mod_tintless20_hdr_aec_dataList = new List<mod_tintless20_hdr_aec_dataTypeClass>();
			// When the child node is absent, the list is left empty and the count setter is not
			// called.
			if (m_parameter.Find("mod_tintless20_hdr_aec_data") != null) mod_tintless20_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tintless20_hdr_aec_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}
		void HeaderObject_Modified(object sender, EventArgs e) {
			if (Modified != null) {
				Modified(this, new EventArgs());
			}
		}
		public uint mod_tintless20_hdr_aec_dataCount {
			get { return (uint)mod_tintless20_hdr_aec_dataList.Count; }
			set {
				Parameter aecParam = m_parameter["mod_tintless20_hdr_aec_data"];
				// For example, with two entries and value 0, the node is emptied and both wrappers
				// are removed from the end.
				aecParam.Count = (int)value;
				while (mod_tintless20_hdr_aec_dataList.Count > aecParam.Count) {
					mod_tintless20_hdr_aec_dataList.RemoveAt(mod_tintless20_hdr_aec_dataList.Count - 1);
				}
				while (mod_tintless20_hdr_aec_dataList.Count < aecParam.Count) {
					mod_tintless20_hdr_aec_dataList.Add(new mod_tintless20_hdr_aec_dataTypeClass(aecParam[mod_tintless20_hdr_aec_dataList.Count]));
				}
			}
		}
		public mod_tintless20_hdr_aec_dataTypeClass[] mod_tintless20_hdr_aec_data { get { return mod_tintless20_hdr_aec_dataList.ToArray(); } }
		public void mod_tintless20_hdr_aec_dataInsert(int index) {
			Parameter aecParam = m_parameter["mod_tintless20_hdr_aec_data"];
			aecParam.Insert(index);
			// The wrapper is built after the node insert, so it binds to the new element at index.
			mod_tintless20_hdr_aec_dataList.Insert(index, new mod_tintless20_hdr_aec_dataTypeClass(aecParam[index]));
		}
		public void mod_tintless20_hdr_aec_dataRemoveAt(int index) {
			m_parameter["mod_tintless20_hdr_aec_data"].RemoveAt(index);
			mod_tintless20_hdr_aec_dataList.RemoveAt(index);
		}
	}
}
