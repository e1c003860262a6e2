/*
 * Wraps one Parameter node that pairs a scale-ratio trigger with a list of
 * mod_asf30_custom_aec2_dataTypeClass entries. chromatix_asf30_coreTypeClass holds a list of
 * these, so the nesting below the core runs from here through custom_aec2, aec, drc_gain and
 * hdr_aec data. Each of those levels mirrors one named child as a list of typed wrappers. Each
 * list is built from the child's count at binding time and changed through Count, Insert and
 * RemoveAt.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace asf_3_0_0_ss
{
	public class mod_asf30_total_scale_ratio_dataTypeClass
	{
		public ispglobalelements_ss.trigger_pt_typeClass total_scale_ratio_trigger;
		public total_scalor_ratio_dataClass total_scalor_ratio_data;

		protected Parameter m_parameter;
		public mod_asf30_total_scale_ratio_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

		public event EventHandler Modified;
		/// <summary>
		/// The trigger and data wrappers are built from Find results, and the data wrapper stays
		/// unbound if its child is absent.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			total_scale_ratio_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
			total_scalor_ratio_data = new total_scalor_ratio_dataClass(m_parameter.Find("total_scalor_ratio_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		/// <summary>
		/// Forwards only this node's Modified events; changes reported by nested wrappers are not
		/// passed up from here.
		/// </summary>
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		public class total_scalor_ratio_dataClass
		{
			protected Parameter m_parameter;
			private List<mod_asf30_custom_aec2_dataTypeClass> mod_asf30_custom_aec2_dataList;
			public total_scalor_ratio_dataClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}

			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				mod_asf30_custom_aec2_dataList = new List<mod_asf30_custom_aec2_dataTypeClass>();
				// Assigning the node's own count here is what creates one item wrapper for each
				// existing entry.
				if (m_parameter.Find("mod_asf30_custom_aec2_data") != null) mod_asf30_custom_aec2_dataCount = (uint)m_parameter.Find("mod_asf30_custom_aec2_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			public uint mod_asf30_custom_aec2_dataCount
			{
				get { return (uint)mod_asf30_custom_aec2_dataList.Count; }
				// Because the list is only trimmed from its end, wrappers kept below the new count
				// remain the same objects that callers may already hold.
				set
				{
					Parameter parameter = m_parameter["mod_asf30_custom_aec2_data"];
					parameter.Count = (int)value;
					while (mod_asf30_custom_aec2_dataList.Count > value)
					{
						mod_asf30_custom_aec2_dataList.RemoveAt(mod_asf30_custom_aec2_dataList.Count - 1);
					}
					while (mod_asf30_custom_aec2_dataList.Count < value)
					{
						mod_asf30_custom_aec2_dataList.Add(new mod_asf30_custom_aec2_dataTypeClass(parameter[mod_asf30_custom_aec2_dataList.Count]));
					}
				}
			}
			public mod_asf30_custom_aec2_dataTypeClass[] mod_asf30_custom_aec2_data { get { return mod_asf30_custom_aec2_dataList.ToArray(); } }
			/// <summary>
			/// Index must be valid for both the node and the list; the node is changed first so the
			/// new entry exists when it is wrapped.
			/// </summary>
			public void mod_asf30_custom_aec2_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_asf30_custom_aec2_data"];
				parameter.Insert(index);
				mod_asf30_custom_aec2_dataList.Insert(index, new mod_asf30_custom_aec2_dataTypeClass(parameter[index]));
			}
			/// <summary>
			/// Node removal runs first, so if it throws, the list is left untouched.
			/// </summary>
			public void mod_asf30_custom_aec2_dataRemoveAt(int index)
			{
				m_parameter["mod_asf30_custom_aec2_data"].RemoveAt(index);
				mod_asf30_custom_aec2_dataList.RemoveAt(index);
			}
		}
	}
}
