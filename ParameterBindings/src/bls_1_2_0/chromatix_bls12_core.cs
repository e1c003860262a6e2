/*
 * Wraps a tree of Parameter nodes in typed classes so tuning data can be read and edited by
 * property instead of by string key. chromatix_bls12_coreTypeClass holds a list of
 * mod_bls12_drc_gain_dataTypeClass entries. Each of those holds a trigger and a list of hdr_aec
 * entries, which hold lists of led_idx entries, then aec entries, then cct entries, ending in
 * bls12_rgn_dataTypeClass with an offset and four thresholds. Every wrapper binds to one Parameter
 * in Initialize, builds its child wrappers from named sub-nodes found with Find, and re-raises
 * that node's Modified event with itself as sender. Leaf values are never cached: each read or
 * write goes through the Parameter indexer, so the values live only in the Parameter tree.
 */
using RalnoZa;

namespace bls_1_2_0
{

#region Type definitions



#region Complex type class definitions

/// <summary>
/// Typed view over one region node whose five uint leaves, offset, threshold_r, threshold_gr,
/// threshold_gb and threshold_b, are read and written through the bound Parameter by key.
/// </summary>
public class bls12_rgn_dataTypeClass
{

	/// <summary>
	/// Node this wrapper reads from. It stays null until a non-null Parameter is passed to the
	/// constructor or assigned, and every property below dereferences it.
	/// </summary>
	protected Parameter m_parameter = null;

	/// <summary>
	/// A null argument leaves the wrapper unbound, so a parent can construct it from a Find result
	/// that may be null without a check of its own.
	/// </summary>
	public bls12_rgn_dataTypeClass(Parameter parameter = null)
	{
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
			// Assigning rebinds the wrapper: Initialize moves the Modified subscription from the
			// old node to the new one.
			Initialize(value);
		}
	}

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			// Detaching from the previous node first means a later change to the old tree no
			// longer raises this wrapper's event. It also means rebinding to the same node leaves
			// one subscription, not two.
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		m_parameter.Modified += HeaderObject_Modified;
	}

	/// <summary>
	/// Forwards a change on the bound node to this wrapper's own subscribers. The incoming sender
	/// and arguments are dropped and replaced with this wrapper and fresh EventArgs, so listeners
	/// see the typed wrapper, not the Parameter.
	/// </summary>
	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

	public Parameter offsetParameter
	{
		get
		{
			// The child is looked up by name on every access rather than stored, so after the
			// Parameter setter rebinds the wrapper, the property reads the new node.
			return m_parameter["offset"];
		}
	}

	public uint offset
	{
		get
		{
			// Casts the node's Value to uint on each read; the setter hands the uint straight back
			// to the same node's Value.
			return (uint)offsetParameter.Value;
		}
		set
		{
			offsetParameter.Value = value;
		}
	}

	/// <summary>
	/// The four thresholds follow the same pattern as offset: each pairs a Parameter accessor keyed
	/// by its own name with a uint property over that accessor's Value.
	/// </summary>
	public Parameter threshold_rParameter
	{
		get
		{
			return m_parameter["threshold_r"];
		}
	}

	public uint threshold_r
	{
		get
		{
			return (uint)threshold_rParameter.Value;
		}
		set
		{
			threshold_rParameter.Value = value;
		}
	}

	public Parameter threshold_grParameter
	{
		get
		{
			return m_parameter["threshold_gr"];
		}
	}

	public uint threshold_gr
	{
		get
		{
			return (uint)threshold_grParameter.Value;
		}
		set
		{
			threshold_grParameter.Value = value;
		}
	}

	public Parameter threshold_gbParameter
	{
		get
		{
			return m_parameter["threshold_gb"];
		}
	}

	public uint threshold_gb
	{
		get
		{
			return (uint)threshold_gbParameter.Value;
		}
		set
		{
			threshold_gbParameter.Value = value;
		}
	}

	public Parameter threshold_bParameter
	{
		get
		{
			return m_parameter["threshold_b"];
		}
	}

	public uint threshold_b
	{
		get
		{
			return (uint)threshold_bParameter.Value;
		}
		set
		{
			threshold_bParameter.Value = value;
		}
	}

} // End of class bls12_rgn_dataTypeClass

/// <summary>
/// Binds one entry that pairs a cct_trigger with a single region of thresholds. Unlike the list
/// classes, it has no elements to count, only two fixed sub-nodes.
/// </summary>
public class mod_bls12_cct_dataTypeClass
{
	/// <summary>
	/// These are public fields, and Initialize replaces both with fresh wrappers on every rebind.
	/// Any reference a caller kept to the old objects still points at the old nodes.
	/// </summary>
	public ispglobalelements.trigger_pt_typeClass cct_trigger;
	public bls12_rgn_dataTypeClass bls12_rgn_data;

	protected Parameter m_parameter = null;

	public mod_bls12_cct_dataTypeClass(Parameter parameter = null)
	{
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

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		// If Find returns null for a sub-node, the child wrapper is built with null and stays
		// unbound instead of failing here.
		cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
		bls12_rgn_data = new bls12_rgn_dataTypeClass(m_parameter.Find("bls12_rgn_data"));
		// Each wrapper subscribes only to its own node; it does not listen to the Modified events
		// of the child wrappers it just built.
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

} // End of class mod_bls12_cct_dataTypeClass

public class mod_bls12_aec_dataTypeClass
{
	public globalelements.trigger_pt_type_aecClass aec_trigger;

	/// <summary>
	/// Holds the aec_data sub-node and keeps mod_bls12_cct_dataList in step with that node's
	/// mod_bls12_cct_data list, one wrapper per element at the same index.
	/// </summary>
	public class aec_dataClass
	{

		protected Parameter m_parameter = null;
		/// <summary>
		/// Initialize the parameter container list.
		/// The strongly typed list is initialized along with the header itself.
		/// </summary>
		public aec_dataClass(Parameter parameter = null)
		{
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

		/// <summary>
		/// Event is generated when its contents are modified
		/// </summary>
		public event System.EventHandler Modified;

		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// A new list is created on every Initialize, so rebinding drops all wrappers built for
			// the previous node before the list is rebuilt.
			mod_bls12_cct_dataList = new System.Collections.Generic.List<mod_bls12_cct_dataTypeClass>();
			// Populates the wrapper list by assigning the node's current element count to the
			// Count setter; with the list empty, the grow loop adds one wrapper per existing
			// element. If the sub-node is absent, the list stays empty and the count reads 0.
			if (m_parameter.Find("mod_bls12_cct_data") != null) mod_bls12_cct_dataCount = (uint)m_parameter.Find("mod_bls12_cct_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Private mirror of the Parameter list. Its order and length must match the node's, so
		/// that index i here wraps element i there.
		/// </summary>
		System.Collections.Generic.List<mod_bls12_cct_dataTypeClass> mod_bls12_cct_dataList;
		public uint mod_bls12_cct_dataCount
		{
			get
			{
				return (uint)mod_bls12_cct_dataList.Count;
			}
			set
			{
				// Resizes the Parameter list first, then trims or grows the wrapper list to
				// list.Count, the node's resulting length.
				Parameter list = m_parameter["mod_bls12_cct_data"];
				list.Count = (int)value;
				// Surplus wrappers are removed from the end: with 3 wrappers and a value of 1,
				// this loop runs twice and keeps the wrapper for element 0.
				while (mod_bls12_cct_dataList.Count > list.Count)
				{
					mod_bls12_cct_dataList.RemoveAt(mod_bls12_cct_dataList.Count - 1);
				}
				// Each new wrapper binds to the element at the wrapper list's current length, so
				// going from 1 to 4 adds wrappers for elements 1, 2 and 3 in order.
				while (mod_bls12_cct_dataList.Count < list.Count)
				{
					mod_bls12_cct_dataList.Add(new mod_bls12_cct_dataTypeClass(list[mod_bls12_cct_dataList.Count]));
				}
			}
		}
		public mod_bls12_cct_dataTypeClass[] mod_bls12_cct_data
		{
			get
			{
				// ToArray returns a new array on each call, so changing the array does not change
				// the list. Its elements are the same wrapper objects, though, so edits made
				// through them reach the nodes.
				return mod_bls12_cct_dataList.ToArray();
			}
		}
		public void mod_bls12_cct_dataInsert(int index)
		{
			Parameter list = m_parameter["mod_bls12_cct_data"];
			// The node gets its new element first so that list[index] exists when its wrapper is
			// built and inserted at the same index, keeping both sides aligned.
			list.Insert(index);
			mod_bls12_cct_dataList.Insert(index, new mod_bls12_cct_dataTypeClass(list[index]));
		}
		public void mod_bls12_cct_dataRemoveAt(int index)
		{
			// Removes the element from the node and then the wrapper at the same index; doing only
			// one of these would shift every later index out of step.
			m_parameter["mod_bls12_cct_data"].RemoveAt(index);
			mod_bls12_cct_dataList.RemoveAt(index);
		}

	}

	/// <summary>
	/// Container for the aec_data sub-node; Initialize replaces it on each rebind, like
	/// aec_trigger.
	/// </summary>
	public aec_dataClass aec_data;
	protected Parameter m_parameter = null;

	public mod_bls12_aec_dataTypeClass(Parameter parameter = null)
	{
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

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
		aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

} // End of class mod_bls12_aec_dataTypeClass

/// <summary>
/// Entry with an int led_idx_trigger read straight from its node, with no trigger wrapper, plus a
/// led_idx_data container that lists aec entries.
/// </summary>
public class mod_bls12_led_idx_dataTypeClass
{

	/// <summary>
	/// Used by led_idx_trigger below. It reads the m_parameter field declared further down, which
	/// is null until Initialize runs.
	/// </summary>
	public Parameter led_idx_triggerParameter
	{
		get
		{
			return m_parameter["led_idx_trigger"];
		}
	}

	/// <summary>
	/// This is a signed int, unlike the uint leaves of the region class; reads cast Value to int
	/// and writes store the int as given.
	/// </summary>
	public int led_idx_trigger
	{
		get
		{
			return (int)led_idx_triggerParameter.Value;
		}
		set
		{
			led_idx_triggerParameter.Value = value;
		}
	}

	public class led_idx_dataClass
	{

		protected Parameter m_parameter = null;
		/// <summary>
		/// Initialize the parameter container list.
		/// The strongly typed list is initialized along with the header itself.
		/// </summary>
		public led_idx_dataClass(Parameter parameter = null)
		{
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

		/// <summary>
		/// Event is generated when its contents are modified
		/// </summary>
		public event System.EventHandler Modified;

		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			mod_bls12_aec_dataList = new System.Collections.Generic.List<mod_bls12_aec_dataTypeClass>();
			// As with the cct list, an absent mod_bls12_aec_data sub-node leaves the list empty
			// and the count at 0. The Count setter, Insert and RemoveAt still index the node by
			// name.
			if (m_parameter.Find("mod_bls12_aec_data") != null) mod_bls12_aec_dataCount = (uint)m_parameter.Find("mod_bls12_aec_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		System.Collections.Generic.List<mod_bls12_aec_dataTypeClass> mod_bls12_aec_dataList;
		public uint mod_bls12_aec_dataCount
		{
			get
			{
				return (uint)mod_bls12_aec_dataList.Count;
			}
			set
			{
				Parameter list = m_parameter["mod_bls12_aec_data"];
				list.Count = (int)value;
				while (mod_bls12_aec_dataList.Count > list.Count)
				{
					mod_bls12_aec_dataList.RemoveAt(mod_bls12_aec_dataList.Count - 1);
				}
				while (mod_bls12_aec_dataList.Count < list.Count)
				{
					// When the element is non-null, each added aec wrapper runs its own
					// Initialize, so growing this list also builds that entry's nested cct
					// wrappers.
					mod_bls12_aec_dataList.Add(new mod_bls12_aec_dataTypeClass(list[mod_bls12_aec_dataList.Count]));
				}
			}
		}
		public mod_bls12_aec_dataTypeClass[] mod_bls12_aec_data
		{
			get
			{
				return mod_bls12_aec_dataList.ToArray();
			}
		}
		public void mod_bls12_aec_dataInsert(int index)
		{
			Parameter list = m_parameter["mod_bls12_aec_data"];
			list.Insert(index);
			mod_bls12_aec_dataList.Insert(index, new mod_bls12_aec_dataTypeClass(list[index]));
		}
		public void mod_bls12_aec_dataRemoveAt(int index)
		{
			m_parameter["mod_bls12_aec_data"].RemoveAt(index);
			mod_bls12_aec_dataList.RemoveAt(index);
		}

	}

	public led_idx_dataClass led_idx_data;
	protected Parameter m_parameter = null;

	public mod_bls12_led_idx_dataTypeClass(Parameter parameter = null)
	{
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

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

} // End of class mod_bls12_led_idx_dataTypeClass

/// <summary>
/// Entry pairing an hdr_aec_trigger with hdr_aec_data, whose list holds led_idx entries.
/// </summary>
public class mod_bls12_hdr_aec_dataTypeClass
{
	public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;

	public class hdr_aec_dataClass
	{

		protected Parameter m_parameter = null;
		/// <summary>
		/// Initialize the parameter container list.
		/// The strongly typed list is initialized along with the header itself.
		/// </summary>
		public hdr_aec_dataClass(Parameter parameter = null)
		{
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

		/// <summary>
		/// Event is generated when its contents are modified
		/// </summary>
		public event System.EventHandler Modified;

		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// Rebuilding this list reconstructs the whole subtree below it, down to the region
			// wrappers, because each led_idx entry builds its own aec list and each aec entry
			// builds its cct list.
			mod_bls12_led_idx_dataList = new System.Collections.Generic.List<mod_bls12_led_idx_dataTypeClass>();
			if (m_parameter.Find("mod_bls12_led_idx_data") != null) mod_bls12_led_idx_dataCount = (uint)m_parameter.Find("mod_bls12_led_idx_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		System.Collections.Generic.List<mod_bls12_led_idx_dataTypeClass> mod_bls12_led_idx_dataList;
		public uint mod_bls12_led_idx_dataCount
		{
			get
			{
				return (uint)mod_bls12_led_idx_dataList.Count;
			}
			set
			{
				Parameter list = m_parameter["mod_bls12_led_idx_data"];
				list.Count = (int)value;
				while (mod_bls12_led_idx_dataList.Count > list.Count)
				{
					mod_bls12_led_idx_dataList.RemoveAt(mod_bls12_led_idx_dataList.Count - 1);
				}
				while (mod_bls12_led_idx_dataList.Count < list.Count)
				{
					mod_bls12_led_idx_dataList.Add(new mod_bls12_led_idx_dataTypeClass(list[mod_bls12_led_idx_dataList.Count]));
				}
			}
		}
		public mod_bls12_led_idx_dataTypeClass[] mod_bls12_led_idx_data
		{
			get
			{
				return mod_bls12_led_idx_dataList.ToArray();
			}
		}
		public void mod_bls12_led_idx_dataInsert(int index)
		{
			Parameter list = m_parameter["mod_bls12_led_idx_data"];
			list.Insert(index);
			mod_bls12_led_idx_dataList.Insert(index, new mod_bls12_led_idx_dataTypeClass(list[index]));
		}
		public void mod_bls12_led_idx_dataRemoveAt(int index)
		{
			m_parameter["mod_bls12_led_idx_data"].RemoveAt(index);
			mod_bls12_led_idx_dataList.RemoveAt(index);
		}

	}

	public hdr_aec_dataClass hdr_aec_data;
	protected Parameter m_parameter = null;

	public mod_bls12_hdr_aec_dataTypeClass(Parameter parameter = null)
	{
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

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		// Both children take Find results, so an absent sub-node leaves the matching child as an
		// unbound wrapper.
		hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
		hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

} // End of class mod_bls12_hdr_aec_dataTypeClass

/// <summary>
/// Entry pairing a drc_gain_trigger with drc_gain_data, whose list holds hdr_aec entries; the root
/// class holds a list of these.
/// </summary>
public class mod_bls12_drc_gain_dataTypeClass
{
	public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;

	public class drc_gain_dataClass
	{

		protected Parameter m_parameter = null;
		/// <summary>
		/// Initialize the parameter container list.
		/// The strongly typed list is initialized along with the header itself.
		/// </summary>
		public drc_gain_dataClass(Parameter parameter = null)
		{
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

		/// <summary>
		/// Event is generated when its contents are modified
		/// </summary>
		public event System.EventHandler Modified;

		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			mod_bls12_hdr_aec_dataList = new System.Collections.Generic.List<mod_bls12_hdr_aec_dataTypeClass>();
			if (m_parameter.Find("mod_bls12_hdr_aec_data") != null) mod_bls12_hdr_aec_dataCount = (uint)m_parameter.Find("mod_bls12_hdr_aec_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		System.Collections.Generic.List<mod_bls12_hdr_aec_dataTypeClass> mod_bls12_hdr_aec_dataList;
		public uint mod_bls12_hdr_aec_dataCount
		{
			get
			{
				return (uint)mod_bls12_hdr_aec_dataList.Count;
			}
			set
			{
				Parameter list = m_parameter["mod_bls12_hdr_aec_data"];
				list.Count = (int)value;
				while (mod_bls12_hdr_aec_dataList.Count > list.Count)
				{
					mod_bls12_hdr_aec_dataList.RemoveAt(mod_bls12_hdr_aec_dataList.Count - 1);
				}
				while (mod_bls12_hdr_aec_dataList.Count < list.Count)
				{
					mod_bls12_hdr_aec_dataList.Add(new mod_bls12_hdr_aec_dataTypeClass(list[mod_bls12_hdr_aec_dataList.Count]));
				}
			}
		}
		public mod_bls12_hdr_aec_dataTypeClass[] mod_bls12_hdr_aec_data
		{
			get
			{
				return mod_bls12_hdr_aec_dataList.ToArray();
			}
		}
		public void mod_bls12_hdr_aec_dataInsert(int index)
		{
			Parameter list = m_parameter["mod_bls12_hdr_aec_data"];
			list.Insert(index);
			mod_bls12_hdr_aec_dataList.Insert(index, new mod_bls12_hdr_aec_dataTypeClass(list[index]));
		}
		public void mod_bls12_hdr_aec_dataRemoveAt(int index)
		{
			m_parameter["mod_bls12_hdr_aec_data"].RemoveAt(index);
			mod_bls12_hdr_aec_dataList.RemoveAt(index);
		}

	}

	public drc_gain_dataClass drc_gain_data;
	protected Parameter m_parameter = null;

	public mod_bls12_drc_gain_dataTypeClass(Parameter parameter = null)
	{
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

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
		drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

} // End of class mod_bls12_drc_gain_dataTypeClass


#endregion // Complex type class definitions


#region Feature tuning parameter definitions

/// <summary>
/// Root of the tree. It binds the top-level node and holds its mod_bls12_drc_gain_data list
/// directly, without a container class, using the same count, insert and remove rules as the nested
/// lists.
/// </summary>
public class chromatix_bls12_coreTypeClass
{

	protected Parameter m_parameter = null;
	/// <summary>
	/// Initialize the parameter container list.
	/// The strongly typed list is initialized along with the header itself.
	/// </summary>
	public chromatix_bls12_coreTypeClass(Parameter parameter = null)
	{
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

	/// <summary>
	/// Event is generated when its contents are modified
	/// </summary>
	public event System.EventHandler Modified;

	private void Initialize(Parameter parameter)
	{
		if (m_parameter != null)
		{
			m_parameter.Modified -= HeaderObject_Modified;
		}
		m_parameter = parameter;
		// Building the root's list builds every level beneath it, so one Initialize or Parameter
		// assignment constructs wrappers for the whole tree as it stands. Elements added to the
		// node later without going through this class are not picked up until the next rebind.
		mod_bls12_drc_gain_dataList = new System.Collections.Generic.List<mod_bls12_drc_gain_dataTypeClass>();
		if (m_parameter.Find("mod_bls12_drc_gain_data") != null) mod_bls12_drc_gain_dataCount = (uint)m_parameter.Find("mod_bls12_drc_gain_data").Count;
		m_parameter.Modified += HeaderObject_Modified;
	}

	private void HeaderObject_Modified(object sender, System.EventArgs e)
	{
		if (Modified != null)
		{
			Modified(this, new System.EventArgs());
		}
	}

	System.Collections.Generic.List<mod_bls12_drc_gain_dataTypeClass> mod_bls12_drc_gain_dataList;
	/// <summary>
	/// The getter reports the wrapper list's length, not the node's, so it reflects only changes
	/// made through this class or at the last Initialize.
	/// </summary>
	public uint mod_bls12_drc_gain_dataCount
	{
		get
		{
			return (uint)mod_bls12_drc_gain_dataList.Count;
		}
		set
		{
			Parameter list = m_parameter["mod_bls12_drc_gain_data"];
			list.Count = (int)value;
			while (mod_bls12_drc_gain_dataList.Count > list.Count)
			{
				mod_bls12_drc_gain_dataList.RemoveAt(mod_bls12_drc_gain_dataList.Count - 1);
			}
			while (mod_bls12_drc_gain_dataList.Count < list.Count)
			{
				mod_bls12_drc_gain_dataList.Add(new mod_bls12_drc_gain_dataTypeClass(list[mod_bls12_drc_gain_dataList.Count]));
			}
		}
	}
	public mod_bls12_drc_gain_dataTypeClass[] mod_bls12_drc_gain_data
	{
		get
		{
			return mod_bls12_drc_gain_dataList.ToArray();
		}
	}
	/// <summary>
	/// On the wrapper side, index follows List.Insert rules: 0 up to the current count, where the
	/// count itself appends at the end.
	/// </summary>
	public void mod_bls12_drc_gain_dataInsert(int index)
	{
		Parameter list = m_parameter["mod_bls12_drc_gain_data"];
		list.Insert(index);
		mod_bls12_drc_gain_dataList.Insert(index, new mod_bls12_drc_gain_dataTypeClass(list[index]));
	}
	/// <summary>
	/// Example: with entries A, B and C, RemoveAt(1) removes B from both the node and the wrapper
	/// list, leaving A at 0 and C at 1 on each side.
	/// </summary>
	public void mod_bls12_drc_gain_dataRemoveAt(int index)
	{
		m_parameter["mod_bls12_drc_gain_data"].RemoveAt(index);
		mod_bls12_drc_gain_dataList.RemoveAt(index);
	}
} // End of class chromatix_bls12_coreTypeClass


#endregion // Feature tuning parameter definitions



#endregion // Type definitions

} // End of namespace
