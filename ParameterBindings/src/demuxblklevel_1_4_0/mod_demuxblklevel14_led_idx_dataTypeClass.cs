/*
 * Provides a typed view of an entry holding an int led_idx_trigger value and led_idx_data, a
 * resizable list of aec_data wrappers mirroring a list child of the node. Binding rebuilds
 * led_idx_data from its named child and rebuilds that list from scratch. Changes to the list go to
 * the node before the wrapper list so that indexes stay aligned. Each wrapper forwards only the
 * Modified event of its own node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalnoZa;

namespace demuxblklevel_1_4_0
{
	
	public class mod_demuxblklevel14_led_idx_dataTypeClass
	{
		public led_idx_dataClass led_idx_data;
		
		protected Parameter m_parameter;
		
		public mod_demuxblklevel14_led_idx_dataTypeClass(Parameter parameter = null)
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
			led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
		
		/// <summary>
		/// The child is looked up by name on every access, so it always belongs to the node that is
		/// currently bound.
		/// </summary>
		public Parameter led_idx_triggerParameter
		{
			get
			{
				return m_parameter["led_idx_trigger"];
			}
		}
		
		/// <summary>
		/// The getter unboxes Value and needs a boxed int; any other stored type throws
		/// InvalidCastException. The setter writes the int boxed.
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
			protected Parameter m_parameter;
			
			public led_idx_dataClass(Parameter parameter = null)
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
			/// Count, the array and the index methods read this list rather than the node, so the
			/// node's count is read only when binding and in the Count setter.
			/// </summary>
			private List<mod_demuxblklevel14_aec_dataTypeClass> mod_demuxblklevel14_aec_dataList;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				
				m_parameter = parameter;
				mod_demuxblklevel14_aec_dataList = new List<mod_demuxblklevel14_aec_dataTypeClass>();
				// Assigning the child's existing count keeps the node's size and fills the new
				// list from index 0. For example, 4 children give wrappers for parameter[0]
				// through parameter[3].
				if (m_parameter.Find("mod_demuxblklevel14_aec_data") != null) mod_demuxblklevel14_aec_dataCount = (uint)m_parameter.Find("mod_demuxblklevel14_aec_data").Count;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
					Modified.Invoke(this, new System.EventArgs());
			}
			
			public uint mod_demuxblklevel14_aec_dataCount
			{
				get
				{
					return (uint)mod_demuxblklevel14_aec_dataList.Count;
				}
				// The node is resized first, then the list is trimmed from the end or extended
				// with wrappers for parameter[list count] until it equals the count the node
				// reports. For example, going from 1 to 3 adds wrappers for parameter[1] and
				// parameter[2].
				set
				{
					Parameter parameter = m_parameter["mod_demuxblklevel14_aec_data"];
					parameter.Count = (int)value;
					while (mod_demuxblklevel14_aec_dataList.Count > parameter.Count)
						mod_demuxblklevel14_aec_dataList.RemoveAt(mod_demuxblklevel14_aec_dataList.Count - 1);
					while (mod_demuxblklevel14_aec_dataList.Count < parameter.Count)
						mod_demuxblklevel14_aec_dataList.Add(new mod_demuxblklevel14_aec_dataTypeClass(parameter[mod_demuxblklevel14_aec_dataList.Count]));
				}
			}
			
			public mod_demuxblklevel14_aec_dataTypeClass[] mod_demuxblklevel14_aec_data
			{
				get
				{
					// Each call copies the list into a new array, so edits to the array do not
					// reach the list, but its elements are the live wrappers.
					return mod_demuxblklevel14_aec_dataList.ToArray();
				}
			}
			
			/// <summary>
			/// The node inserts first, so the wrapper is built over the new child. If the node's
			/// Insert throws, the list is left unchanged.
			/// </summary>
			public void mod_demuxblklevel14_aec_dataInsert(int index)
			{
				Parameter parameter = m_parameter["mod_demuxblklevel14_aec_data"];
				parameter.Insert(index);
				mod_demuxblklevel14_aec_dataList.Insert(index, new mod_demuxblklevel14_aec_dataTypeClass(parameter[index]));
			}
			
			/// <summary>
			/// The node is updated before the list, so if the node's RemoveAt throws, the list
			/// keeps all of its wrappers.
			/// </summary>
			public void mod_demuxblklevel14_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_demuxblklevel14_aec_data"].RemoveAt(index);
				mod_demuxblklevel14_aec_dataList.RemoveAt(index);
			}
		}
	}
}
