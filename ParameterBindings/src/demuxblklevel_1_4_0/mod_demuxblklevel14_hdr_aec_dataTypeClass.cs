/*
 * Provides a typed view of an entry that pairs a trigger, built by a class from ispglobalelements,
 * with hdr_aec_data, a resizable list of led_idx_data wrappers kept in line with a list child of
 * the node. Every bind discards the old sub-objects and builds new ones from named children. Each
 * list operation updates the node before the wrapper list, keeping wrapper i bound to child i.
 * Every wrapper re-raises Modified only for the node it is bound to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalnoZa;

namespace demuxblklevel_1_4_0
{
	public class mod_demuxblklevel14_hdr_aec_dataTypeClass
	{
		public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		public hdr_aec_dataClass hdr_aec_data;
		
		protected Parameter m_parameter;
		
		public mod_demuxblklevel14_hdr_aec_dataTypeClass(Parameter parameter = null)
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
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
		
		public class hdr_aec_dataClass
		{
			protected Parameter m_parameter;
			
			public hdr_aec_dataClass(Parameter parameter = null)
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
			/// This list is the source for Count, the array and the index methods; edits made
			/// directly on the node are not reflected here until the next bind.
			/// </summary>
			private List<mod_demuxblklevel14_led_idx_dataTypeClass> mod_demuxblklevel14_led_idx_dataList;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				
				m_parameter = parameter;
				mod_demuxblklevel14_led_idx_dataList = new List<mod_demuxblklevel14_led_idx_dataTypeClass>();
				// When the child exists, this sets the node to the count it already has and builds
				// one wrapper per child. For example, 2 children yield wrappers for parameter[0]
				// and parameter[1].
				if (m_parameter.Find("mod_demuxblklevel14_led_idx_data") != null) mod_demuxblklevel14_led_idx_dataCount = (uint)m_parameter.Find("mod_demuxblklevel14_led_idx_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
					Modified.Invoke(this, new System.EventArgs());
			}
			
			public uint mod_demuxblklevel14_led_idx_dataCount
			{
				get
				{
					return (uint)mod_demuxblklevel14_led_idx_dataList.Count;
				}
				// The setter changes the node's count first, then shrinks the list from the end or
				// grows it by wrapping parameter[list count] until the list matches the count the
				// node reports. Wrappers that are already present are not rebuilt.
				set
				{
					Parameter parameter = m_parameter["mod_demuxblklevel14_led_idx_data"];
					parameter.Count = (int)value;
					while (mod_demuxblklevel14_led_idx_dataList.Count > parameter.Count)
						mod_demuxblklevel14_led_idx_dataList.RemoveAt(mod_demuxblklevel14_led_idx_dataList.Count - 1);
					while (mod_demuxblklevel14_led_idx_dataList.Count < parameter.Count)
						mod_demuxblklevel14_led_idx_dataList.Add(new mod_demuxblklevel14_led_idx_dataTypeClass(parameter[mod_demuxblklevel14_led_idx_dataList.Count]));
				}
			}
			
			public mod_demuxblklevel14_led_idx_dataTypeClass[] mod_demuxblklevel14_led_idx_data
			{
				get
				{
					// A new array is returned on each call; replacing its slots has no effect on
					// the list, but its elements are the live wrappers.
					return mod_demuxblklevel14_led_idx_dataList.ToArray();
				}
			}
			
			/// <summary>
			/// The node inserts first, so parameter[index] is already the new child when it is
			/// wrapped. If the node throws, the list is not modified.
			/// </summary>
			public void mod_demuxblklevel14_led_idx_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_demuxblklevel14_led_idx_data"];
				parameter.Insert(index);
				mod_demuxblklevel14_led_idx_dataList.Insert(index, new mod_demuxblklevel14_led_idx_dataTypeClass(parameter[index]));
			}
			
			/// <summary>
			/// The node is modified first, so if its RemoveAt throws for an index, the wrapper list
			/// keeps every entry.
			/// </summary>
			public void mod_demuxblklevel14_led_idx_dataRemoveAt(int index)
			{
				m_parameter["mod_demuxblklevel14_led_idx_data"].RemoveAt(index);
				mod_demuxblklevel14_led_idx_dataList.RemoveAt(index);
			}
		}
	}
}
