/*
 * Builds the two array levels of the module. chromatix_gic30_coreTypeClass keeps a list of HDR
 * trigger entries; each entry holds a trigger wrapper and a hdr_aec_dataClass, whose own list
 * holds mod_gic30_aec_dataTypeClass entries. Each list mirrors an array node with one wrapper per
 * element index, and Count, Insert and RemoveAt change the node first and then the list to match.
 * The array getters hand out copies, so the list changes only through those members.
 */
using System;
using RalnoZa;

namespace gic_3_0_0
{
	public class mod_gic30_hdr_aec_dataTypeClass
	{
		public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		public mod_gic30_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;

		protected Parameter m_parameter;
		public mod_gic30_hdr_aec_dataTypeClass(Parameter parameter = null)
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
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new mod_gic30_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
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
		/// Mirrors the mod_gic30_aec_data array held under the hdr_aec_data node.
		/// </summary>
		public class hdr_aec_dataClass
		{
			protected Parameter m_parameter;
			/// <summary>
			/// Position i holds the wrapper for element i of the array node; Initialize, the Count
			/// setter, Insert and RemoveAt keep that pairing.
			/// </summary>
			private System.Collections.Generic.List<mod_gic30_aec_dataTypeClass> mod_gic30_aec_dataList;
			public hdr_aec_dataClass(Parameter parameter = null)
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
				mod_gic30_aec_dataList = new System.Collections.Generic.List<mod_gic30_aec_dataTypeClass>();
				// An absent array counts as zero; the setter reads it through the indexer, so it is
				// skipped then.
				if (m_parameter.Find("mod_gic30_aec_data") != null) mod_gic30_aec_dataCount = (UInt32)m_parameter.Find("mod_gic30_aec_data").Count;
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			public UInt32 mod_gic30_aec_dataCount
			{
				get
				{
					// Reports the list's size, not the node's; the two match after Initialize and
					// after each change made through this class.
					return (UInt32)mod_gic30_aec_dataList.Count;
				}
				set
				{
					Parameter parameter = m_parameter["mod_gic30_aec_data"];
					// The node is resized first, and the loops then follow parameter.Count rather
					// than value, so the list ends at the size the node reports. For example, with
					// 3 wrappers and value 1 the first loop drops positions 2 and 1; with value 5
					// the second loop adds wrappers for elements 3 and 4. Wrappers at kept
					// positions are not rebuilt.
					parameter.Count = (int)value;
					while (mod_gic30_aec_dataList.Count > parameter.Count)
					{
						mod_gic30_aec_dataList.RemoveAt(mod_gic30_aec_dataList.Count - 1);
					}
					while (mod_gic30_aec_dataList.Count < parameter.Count)
					{
						// parameter[Count] is the first element without a wrapper, since the list
						// grows by one on each pass.
						mod_gic30_aec_dataList.Add(new mod_gic30_aec_dataTypeClass(parameter[mod_gic30_aec_dataList.Count]));
					}
				}
			}
			public mod_gic30_aec_dataTypeClass[] mod_gic30_aec_data
			{
				get
				{
					// ToArray returns a new array of the same wrapper objects: editing the array
					// does not change the list, but the wrappers still bind the live nodes.
					return mod_gic30_aec_dataList.ToArray();
				}
			}
			public void mod_gic30_aec_dataInsert(Int32 index)
			{
				Parameter parameter = m_parameter["mod_gic30_aec_data"];
				// The node gets the new element first so that parameter[index] can be wrapped, and
				// the new wrapper goes to the same index in the list.
				parameter.Insert(index);
				mod_gic30_aec_dataList.Insert(index, new mod_gic30_aec_dataTypeClass(parameter[index]));
			}
			public void mod_gic30_aec_dataRemoveAt(Int32 index)
			{
				// The node is changed before the list, in the same order as Insert, and both drop
				// the same index.
				m_parameter["mod_gic30_aec_data"].RemoveAt(index);
				mod_gic30_aec_dataList.RemoveAt(index);
			}
		}
	}
	/// <summary>
	/// Root of the array levels, built by chromatix_gic30TypeClass from its chromatix_gic30_core
	/// child; it has no named scalars, only the list of HDR entries.
	/// </summary>
	public class chromatix_gic30_coreTypeClass
	{
		protected Parameter m_parameter;
		/// <summary>
		/// Replaced by a new empty list on each bind, so wrappers from a previous node are dropped
		/// and every element is wrapped again.
		/// </summary>
		private System.Collections.Generic.List<mod_gic30_hdr_aec_dataTypeClass> mod_gic30_hdr_aec_dataList;
		public chromatix_gic30_coreTypeClass(Parameter parameter = null)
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
			mod_gic30_hdr_aec_dataList = new System.Collections.Generic.List<mod_gic30_hdr_aec_dataTypeClass>();
			// An absent array counts as zero entries; the setter, which goes through the indexer,
			// is skipped then.
			if (m_parameter.Find("mod_gic30_hdr_aec_data") != null) mod_gic30_hdr_aec_dataCount = (UInt32)m_parameter.Find("mod_gic30_hdr_aec_data").Count;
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
		/// Uses the same resize-then-match logic as hdr_aec_dataClass; growing wraps the elements
		/// from the old count up to the new one.
		/// </summary>
		public UInt32 mod_gic30_hdr_aec_dataCount
		{
			get
			{
				return (UInt32)mod_gic30_hdr_aec_dataList.Count;
			}
			set
			{
				Parameter parameter = m_parameter["mod_gic30_hdr_aec_data"];
				parameter.Count = (int)value;
				while (mod_gic30_hdr_aec_dataList.Count > parameter.Count)
				{
					mod_gic30_hdr_aec_dataList.RemoveAt(mod_gic30_hdr_aec_dataList.Count - 1);
				}
				while (mod_gic30_hdr_aec_dataList.Count < parameter.Count)
				{
					// Each new entry's constructor builds its trigger wrapper and its inner list
					// from the element it is given.
					mod_gic30_hdr_aec_dataList.Add(new mod_gic30_hdr_aec_dataTypeClass(parameter[mod_gic30_hdr_aec_dataList.Count]));
				}
			}
		}
		public mod_gic30_hdr_aec_dataTypeClass[] mod_gic30_hdr_aec_data
		{
			get
			{
				return mod_gic30_hdr_aec_dataList.ToArray();
			}
		}
		/// <summary>
		/// The constructor of the inserted entry builds its own trigger wrapper and inner list from
		/// the new node element.
		/// </summary>
		public void mod_gic30_hdr_aec_dataInsert(Int32 index)
		{
			Parameter parameter = m_parameter["mod_gic30_hdr_aec_data"];
			parameter.Insert(index);
			mod_gic30_hdr_aec_dataList.Insert(index, new mod_gic30_hdr_aec_dataTypeClass(parameter[index]));
		}
		public void mod_gic30_hdr_aec_dataRemoveAt(Int32 index)
		{
			m_parameter["mod_gic30_hdr_aec_data"].RemoveAt(index);
			mod_gic30_hdr_aec_dataList.RemoveAt(index);
		}
	}
}
