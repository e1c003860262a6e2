/*
 * Wraps one Parameter node that pairs a trigger point with a list of mod_asf30_aec_dataTypeClass
 * entries. Initialize binds custom_aec2_trigger and custom_aec2_data to their children.
 * custom_aec2_dataClass holds one wrapper per entry of its mod_asf30_aec_data child. Its count
 * setter, Insert and RemoveAt update the node first and the list second, at the same index, which
 * keeps list position i on node entry i.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace asf_3_0_0_ss
{
	public class mod_asf30_custom_aec2_dataTypeClass
	{
		public ispglobalelements_ss.trigger_pt_typeClass custom_aec2_trigger;
		public custom_aec2_dataClass custom_aec2_data;

		protected Parameter m_parameter;
		public mod_asf30_custom_aec2_dataTypeClass(Parameter parameter = null)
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
		/// Replacing Parameter builds new child wrappers, so references taken from the old ones
		/// stay bound to the old node.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			custom_aec2_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("custom_aec2_trigger"));
			custom_aec2_data = new custom_aec2_dataClass(m_parameter.Find("custom_aec2_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		public class custom_aec2_dataClass
		{
			protected Parameter m_parameter;
			private List<mod_asf30_aec_dataTypeClass> mod_asf30_aec_dataList;
			public custom_aec2_dataClass(Parameter parameter = null)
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
				mod_asf30_aec_dataList = new List<mod_asf30_aec_dataTypeClass>();
				// Item wrappers are built only when the child exists; otherwise the list stays
				// empty and the count reads as zero.
				if (m_parameter.Find("mod_asf30_aec_data") != null) mod_asf30_aec_dataCount = (uint)m_parameter.Find("mod_asf30_aec_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			/// <summary>
			/// The getter counts wrappers in the list, not entries in the node, so the two agree
			/// only while edits go through this class.
			/// </summary>
			public uint mod_asf30_aec_dataCount
			{
				get { return (uint)mod_asf30_aec_dataList.Count; }
				set
				{
					Parameter parameter = m_parameter["mod_asf30_aec_data"];
					parameter.Count = (int)value;
					while (mod_asf30_aec_dataList.Count > value)
					{
						mod_asf30_aec_dataList.RemoveAt(mod_asf30_aec_dataList.Count - 1);
					}
					while (mod_asf30_aec_dataList.Count < value)
					{
						mod_asf30_aec_dataList.Add(new mod_asf30_aec_dataTypeClass(parameter[mod_asf30_aec_dataList.Count]));
					}
				}
			}
			public mod_asf30_aec_dataTypeClass[] mod_asf30_aec_data { get { return mod_asf30_aec_dataList.ToArray(); } }
			public void mod_asf30_aec_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_asf30_aec_data"];
				parameter.Insert(index);
				mod_asf30_aec_dataList.Insert(index, new mod_asf30_aec_dataTypeClass(parameter[index]));
			}
			/// <summary>
			/// Removes from the node and then from the list at the same index, so later wrappers
			/// shift down along with their entries.
			/// </summary>
			public void mod_asf30_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_asf30_aec_data"].RemoveAt(index);
				mod_asf30_aec_dataList.RemoveAt(index);
			}
		}
	}
}
