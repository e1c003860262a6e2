/*
 * Wraps one Parameter node that pairs a drc_gain_trigger with a list of
 * mod_asf30_hdr_aec_dataTypeClass entries. drc_gain_dataClass mirrors the mod_asf30_hdr_aec_data
 * child as that list. The list is sized from the child's count when the node is bound, and after
 * that the count setter, Insert and RemoveAt change node and list together. Each level relays only
 * its own node's Modified event.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace asf_3_0_0_ss
{
	public class mod_asf30_drc_gain_dataTypeClass
	{
		public ispglobalelements_ss.trigger_pt_typeClass drc_gain_trigger;
		public drc_gain_dataClass drc_gain_data;

		protected Parameter m_parameter;
		public mod_asf30_drc_gain_dataTypeClass(Parameter parameter = null)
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
		/// Unsubscribes from the old node, rebinds, rebuilds both child wrappers from the new
		/// node's children, and subscribes last, so relaying starts only once the children are in
		/// place.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			drc_gain_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		public class drc_gain_dataClass
		{
			protected Parameter m_parameter;
			private List<mod_asf30_hdr_aec_dataTypeClass> mod_asf30_hdr_aec_dataList;
			public drc_gain_dataClass(Parameter parameter = null)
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
				mod_asf30_hdr_aec_dataList = new List<mod_asf30_hdr_aec_dataTypeClass>();
				// An absent child counts as zero; the setter indexes that child, so it is skipped
				// then.
				if (m_parameter.Find("mod_asf30_hdr_aec_data") != null) mod_asf30_hdr_aec_dataCount = (uint)m_parameter.Find("mod_asf30_hdr_aec_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			/// <summary>
			/// Raises a new EventArgs with this wrapper as sender, so listeners see the wrapper
			/// rather than the node; the null check skips raising when nobody has subscribed.
			/// </summary>
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			public uint mod_asf30_hdr_aec_dataCount
			{
				get { return (uint)mod_asf30_hdr_aec_dataList.Count; }
				// Example: with 3 wrappers and a value of 1, the node count becomes 1, then list
				// items 2 and 1 are removed, leaving the wrapper for entry 0.
				set
				{
					Parameter parameter = m_parameter["mod_asf30_hdr_aec_data"];
					parameter.Count = (int)value;
					while (mod_asf30_hdr_aec_dataList.Count > value)
					{
						mod_asf30_hdr_aec_dataList.RemoveAt(mod_asf30_hdr_aec_dataList.Count - 1);
					}
					while (mod_asf30_hdr_aec_dataList.Count < value)
					{
						mod_asf30_hdr_aec_dataList.Add(new mod_asf30_hdr_aec_dataTypeClass(parameter[mod_asf30_hdr_aec_dataList.Count]));
					}
				}
			}
			public mod_asf30_hdr_aec_dataTypeClass[] mod_asf30_hdr_aec_data { get { return mod_asf30_hdr_aec_dataList.ToArray(); } }
			/// <summary>
			/// On the list side, index may range from zero up to the current count, as List.Insert
			/// allows, so passing the count appends.
			/// </summary>
			public void mod_asf30_hdr_aec_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_asf30_hdr_aec_data"];
				parameter.Insert(index);
				mod_asf30_hdr_aec_dataList.Insert(index, new mod_asf30_hdr_aec_dataTypeClass(parameter[index]));
			}
			public void mod_asf30_hdr_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_asf30_hdr_aec_data"].RemoveAt(index);
				mod_asf30_hdr_aec_dataList.RemoveAt(index);
			}
		}
	}
}
