/*
 * Provides a typed view of an entry that pairs a trigger, built by a class from globalelements,
 * with aec_data, a resizable list of cct_data wrappers kept in step with a list child of the node.
 * Both sub-objects are rebuilt from named children on every bind. List changes go to the node
 * first and then to the wrapper list at the same index, which keeps the n-th wrapper bound to the
 * n-th child. Each level forwards only its own node's Modified event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalnoZa;

namespace demuxblklevel_1_4_0
{
	public class mod_demuxblklevel14_aec_dataTypeClass
	{
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		public aec_dataClass aec_data;
		
		protected Parameter m_parameter;
		
		public mod_demuxblklevel14_aec_dataTypeClass(Parameter parameter = null)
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
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
		
		public class aec_dataClass
		{
			protected Parameter m_parameter;
			
			public aec_dataClass(Parameter parameter = null)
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
			/// This list mirrors the list child. The Count getter, the array and the index methods
			/// all read this list rather than the node, so changes made to the node by other means
			/// stay unseen until the next bind.
			/// </summary>
			private List<mod_demuxblklevel14_cct_dataTypeClass> mod_demuxblklevel14_cct_dataList;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				
				m_parameter = parameter;
				// A new list on every bind drops the wrappers that belonged to the old node.
				mod_demuxblklevel14_cct_dataList = new List<mod_demuxblklevel14_cct_dataTypeClass>();
				// Find is null-checked so an absent list starts empty; the Count setter indexes the
				// child, so it is only used when the child exists.
				if (m_parameter.Find("mod_demuxblklevel14_cct_data") != null)
					mod_demuxblklevel14_cct_dataCount = (uint)m_parameter.Find("mod_demuxblklevel14_cct_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
					Modified.Invoke(this, new System.EventArgs());
			}
			
			public uint mod_demuxblklevel14_cct_dataCount
			{
				get
				{
					return (uint)mod_demuxblklevel14_cct_dataList.Count;
				}
				// The setter resizes the node, then trims wrappers from the end or appends
				// wrappers for the new children. For example, with 2 wrappers and a value of 4,
				// the node is sized to 4 and wrappers for parameter[2] and parameter[3] are added;
				// with a value of 1, the last wrapper is removed and the first is kept unchanged.
				set
				{
					Parameter parameter = m_parameter["mod_demuxblklevel14_cct_data"];
					parameter.Count = (int)value;
					while (mod_demuxblklevel14_cct_dataList.Count > parameter.Count)
						mod_demuxblklevel14_cct_dataList.RemoveAt(mod_demuxblklevel14_cct_dataList.Count - 1);
					while (mod_demuxblklevel14_cct_dataList.Count < parameter.Count)
						mod_demuxblklevel14_cct_dataList.Add(new mod_demuxblklevel14_cct_dataTypeClass(parameter[mod_demuxblklevel14_cct_dataList.Count]));
				}
			}
			
			public mod_demuxblklevel14_cct_dataTypeClass[] mod_demuxblklevel14_cct_data
			{
				get
				{
					// ToArray returns a new array on each call, so reordering it changes nothing
					// here, although its elements are the live wrappers.
					return mod_demuxblklevel14_cct_dataList.ToArray();
				}
			}
			
			/// <summary>
			/// The node inserts first, so parameter[index] is already the new child when its
			/// wrapper is built. If the node's Insert throws, the wrapper list is left unchanged.
			/// </summary>
			public void mod_demuxblklevel14_cct_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_demuxblklevel14_cct_data"];
				parameter.Insert(index);
				mod_demuxblklevel14_cct_dataList.Insert(index, new mod_demuxblklevel14_cct_dataTypeClass(parameter[index]));
			}
			
			/// <summary>
			/// Removal runs in the same order: if the node's RemoveAt throws, the wrapper list is
			/// not touched.
			/// </summary>
			public void mod_demuxblklevel14_cct_dataRemoveAt(int index)
			{
				m_parameter["mod_demuxblklevel14_cct_data"].RemoveAt(index);
				mod_demuxblklevel14_cct_dataList.RemoveAt(index);
			}
		}
	}
}
