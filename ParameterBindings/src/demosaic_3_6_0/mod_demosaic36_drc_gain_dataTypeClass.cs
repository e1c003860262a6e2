/*
 * Binds a DRC gain entry to a Parameter node as a trigger wrapper plus a nested
 * drc_gain_dataClass. That nested class keeps a list of HDR AEC entry wrappers index-aligned with
 * the children of one array node. Initialize rebuilds the child wrappers on every bind. The list
 * changes only through the Count setter, Insert and RemoveAt, which update the node first and then
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_6_0
{
public class mod_demosaic36_drc_gain_dataTypeClass
	 
	{
		
		public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
		
		public drc_gain_dataClass drc_gain_data;
		protected Parameter m_parameter;
		public mod_demosaic36_drc_gain_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="mod_demosaic36_drc_gain_dataType_IQData")]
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
			if(m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// Find may return null, in which case the child wrapper holds no node. Each rebind
			// replaces both child wrapper objects.
			drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
			// Only this node's Modified is forwarded; the child wrappers' events are not hooked
			// here.
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
		public class drc_gain_dataClass 
		{
			
			protected Parameter m_parameter;
			/// <summary>
			/// Entry i wraps child i of the array node. The list exists only after Initialize has
			/// run.
			/// </summary>
			private List<mod_demosaic36_hdr_aec_dataTypeClass> mod_demosaic36_hdr_aec_dataList;
			public drc_gain_dataClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="drc_gain_dataType_IQData")]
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
				if(m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				mod_demosaic36_hdr_aec_dataList = new List<mod_demosaic36_hdr_aec_dataTypeClass>();
				// Populates through the Count setter; a missing node yields 0 here and the setter,
				// which needs it, is skipped.
				if (m_parameter.Find("mod_demosaic36_hdr_aec_data") != null) mod_demosaic36_hdr_aec_dataCount = (uint)m_parameter.Find("mod_demosaic36_hdr_aec_data").Count;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			[XmlAttributeAttribute(AttributeName="mod_demosaic36_hdr_aec_data_Count")]
			public uint mod_demosaic36_hdr_aec_dataCount
			{
				get
				{
					return (uint)mod_demosaic36_hdr_aec_dataList.Count;
				}
				set
				{
					Parameter arrayParameter = m_parameter["mod_demosaic36_hdr_aec_data"];
					// The (int) cast runs unchecked, so values above int.MaxValue turn negative.
					// The loops below then follow the node's Count as it stands after assignment.
					arrayParameter.Count = (int)value;
					// Shrinking from 5 to 1 drops the last four wrappers, leaving the survivors on
					// their own children.
					while(mod_demosaic36_hdr_aec_dataList.Count > arrayParameter.Count)
					{
						mod_demosaic36_hdr_aec_dataList.RemoveAt(mod_demosaic36_hdr_aec_dataList.Count - 1);
					}
					// Growing from 2 to 5 appends wrappers for children 2, 3 and 4.
					while(mod_demosaic36_hdr_aec_dataList.Count < arrayParameter.Count)
					{
						mod_demosaic36_hdr_aec_dataList.Add(new mod_demosaic36_hdr_aec_dataTypeClass(arrayParameter[mod_demosaic36_hdr_aec_dataList.Count]));
					}
				}
			}
			[XmlElementAttribute(ElementName="mod_demosaic36_hdr_aec_data")]
			public mod_demosaic36_hdr_aec_dataTypeClass[] mod_demosaic36_hdr_aec_data
			{
				get
				{
					// Returns a new array on each call; replacing its slots leaves the list
					// unchanged.
					return mod_demosaic36_hdr_aec_dataList.ToArray();
				}
			}
			public void mod_demosaic36_hdr_aec_dataInsert(int index)
			{
				Parameter arrayParameter = m_parameter["mod_demosaic36_hdr_aec_data"];
				arrayParameter.Insert(index);
				// The node gets the child first, so the wrapper can be built on it at the same
				// index.
				mod_demosaic36_hdr_aec_dataList.Insert(index, new mod_demosaic36_hdr_aec_dataTypeClass(arrayParameter[index]));
			}
			public void mod_demosaic36_hdr_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_demosaic36_hdr_aec_data"].RemoveAt(index);
				mod_demosaic36_hdr_aec_dataList.RemoveAt(index);
			}
		}
	}
}
