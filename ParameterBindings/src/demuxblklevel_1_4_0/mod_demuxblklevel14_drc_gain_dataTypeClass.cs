/*
 * Provides a typed view of an entry that pairs a trigger, built by a class from ispglobalelements,
 * with drc_gain_data, a resizable list of hdr_aec_data wrappers mirroring a list child of the
 * node. Binding rebuilds both sub-objects from named children and rebuilds the wrapper list from
 * scratch. Resizing, inserting and removing change the node first and the wrapper list second, so
 * wrapper positions match child positions. No level subscribes to another level's Modified event;
 * each forwards only its own node's.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalnoZa;

namespace demuxblklevel_1_4_0
{
	public class mod_demuxblklevel14_drc_gain_dataTypeClass
	{
		public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
		public drc_gain_dataClass drc_gain_data;
		
		protected Parameter m_parameter;
		
		public mod_demuxblklevel14_drc_gain_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
				Initialize(parameter);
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
		
		public event EventHandler Modified;
		
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			
			m_parameter = parameter;
			drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
		
		public class drc_gain_dataClass
		{
			protected Parameter m_parameter;
			
			public drc_gain_dataClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
					Initialize(parameter);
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
			
			public event EventHandler Modified;
			
			/// <summary>
			/// The Count getter, the array and the index methods all read this list, not the node,
			/// so the node's own count is consulted only at bind time and inside the Count setter.
			/// </summary>
			private List<mod_demuxblklevel14_hdr_aec_dataTypeClass> mod_demuxblklevel14_hdr_aec_dataList;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				
				m_parameter = parameter;
				mod_demuxblklevel14_hdr_aec_dataList = new List<mod_demuxblklevel14_hdr_aec_dataTypeClass>();
				// Assigning the child's own count leaves parameter.Count as it was and fills the
				// empty list from index 0. For example, 3 children give wrappers for parameter[0]
				// through parameter[2].
				if (m_parameter.Find("mod_demuxblklevel14_hdr_aec_data") != null) mod_demuxblklevel14_hdr_aec_dataCount = (uint)m_parameter.Find("mod_demuxblklevel14_hdr_aec_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
					Modified.Invoke(this, new System.EventArgs());
			}
			
			public uint mod_demuxblklevel14_hdr_aec_dataCount
			{
				get
				{
					return (uint)mod_demuxblklevel14_hdr_aec_dataList.Count;
				}
				// Both loops test parameter.Count as read back after the assignment, so the list
				// ends at whatever size the node reports. For example, with 5 wrappers and a value
				// of 3, the wrappers at 4 and then 3 are removed, and the first three remain the
				// same objects.
				set
				{
					Parameter parameter = m_parameter["mod_demuxblklevel14_hdr_aec_data"];
					parameter.Count = (int)value;
					while (mod_demuxblklevel14_hdr_aec_dataList.Count > parameter.Count)
						mod_demuxblklevel14_hdr_aec_dataList.RemoveAt(mod_demuxblklevel14_hdr_aec_dataList.Count - 1);
					while (mod_demuxblklevel14_hdr_aec_dataList.Count < parameter.Count)
						mod_demuxblklevel14_hdr_aec_dataList.Add(new mod_demuxblklevel14_hdr_aec_dataTypeClass(parameter[mod_demuxblklevel14_hdr_aec_dataList.Count]));
				}
			}
			
			public mod_demuxblklevel14_hdr_aec_dataTypeClass[] mod_demuxblklevel14_hdr_aec_data
			{
				get
				{
					// The array is a fresh copy on each call, so changing its length or order does
					// not touch the list, although its elements are the live wrappers.
					return mod_demuxblklevel14_hdr_aec_dataList.ToArray();
				}
			}
			
			/// <summary>
			/// The node inserts before the wrapper is built, so the new wrapper binds to the
			/// inserted child. Later wrappers move up one place in the list, just as their children
			/// move up in the node.
			/// </summary>
			public void mod_demuxblklevel14_hdr_aec_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_demuxblklevel14_hdr_aec_data"];
				parameter.Insert(index);
				mod_demuxblklevel14_hdr_aec_dataList.Insert(index, new mod_demuxblklevel14_hdr_aec_dataTypeClass(parameter[index]));
			}
			
			/// <summary>
			/// The node is changed first, so if its RemoveAt throws, the wrapper list is left as it
			/// was.
			/// </summary>
			public void mod_demuxblklevel14_hdr_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_demuxblklevel14_hdr_aec_data"].RemoveAt(index);
				mod_demuxblklevel14_hdr_aec_dataList.RemoveAt(index);
			}
		}
	}
}
