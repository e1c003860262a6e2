/*
 * Binds an HDR AEC entry to a Parameter node as a trigger wrapper of the AEC HDR kind plus a
 * nested hdr_aec_dataClass. The nested class keeps one AEC data wrapper per child of a single
 * array node, in the same order. Binding a node through the constructor or the Parameter setter
 * rebuilds the nested wrappers. Each level re-raises only its own node's Modified event, with
 * itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_6_0
{
public class mod_demosaic36_hdr_aec_dataTypeClass
	 
	{
		
		public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		
		public hdr_aec_dataClass hdr_aec_data;
		protected Parameter m_parameter;
		public mod_demosaic36_hdr_aec_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="mod_demosaic36_hdr_aec_dataType_IQData")]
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
			// Each bind builds new child wrappers from Find's results. A null result leaves that
			// wrapper without a node.
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
		public class hdr_aec_dataClass 
		{
			
			protected Parameter m_parameter;
			/// <summary>
			/// Kept index-aligned with the array node. It is replaced, not cleared, on every bind,
			/// so wrappers from an earlier node are dropped.
			/// </summary>
			private List<demosaic_3_6_0.mod_demosaic36_aec_dataTypeClass> mod_demosaic36_aec_dataList;
			public hdr_aec_dataClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="hdr_aec_dataType_IQData")]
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
				mod_demosaic36_aec_dataList = new List<demosaic_3_6_0.mod_demosaic36_aec_dataTypeClass>();
				// The Count setter fills the fresh list from the existing children; it needs the
				// node itself, so it is skipped when the node is missing.
				if (m_parameter.Find("mod_demosaic36_aec_data") != null) mod_demosaic36_aec_dataCount = (uint)m_parameter.Find("mod_demosaic36_aec_data").Count;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			[XmlAttributeAttribute(AttributeName="mod_demosaic36_aec_data_Count")]
			public uint mod_demosaic36_aec_dataCount
			{
				// Counts wrappers, not node children. The two differ only if the node is changed
				// outside this class.
				get
				{
					return (uint)mod_demosaic36_aec_dataList.Count;
				}
				set
				{
					Parameter arrayParameter = m_parameter["mod_demosaic36_aec_data"];
					// Setting the node first lets the loops below size the list to the node's
					// resulting Count rather than to the raw requested value.
					arrayParameter.Count = (int)value;
					while(mod_demosaic36_aec_dataList.Count > arrayParameter.Count)
					{
						mod_demosaic36_aec_dataList.RemoveAt(mod_demosaic36_aec_dataList.Count - 1);
					}
					while(mod_demosaic36_aec_dataList.Count < arrayParameter.Count)
					{
						// Each new wrapper takes the child at the list's current length, so going
						// from 0 to 3 wraps children 0, 1 and 2 in order.
						mod_demosaic36_aec_dataList.Add(new mod_demosaic36_aec_dataTypeClass(arrayParameter[mod_demosaic36_aec_dataList.Count]));
					}
				}
			}
			[XmlElementAttribute(ElementName="mod_demosaic36_aec_data")]
			public mod_demosaic36_aec_dataTypeClass[] mod_demosaic36_aec_data
			{
				get
				{
					// Copies the list, so writing to the returned array changes nothing here.
					// Entries change only through the Count setter, Insert and RemoveAt.
					return mod_demosaic36_aec_dataList.ToArray();
				}
			}
			public void mod_demosaic36_aec_dataInsert(int index)
			{
				Parameter arrayParameter = m_parameter["mod_demosaic36_aec_data"];
				arrayParameter.Insert(index);
				mod_demosaic36_aec_dataList.Insert(index, new mod_demosaic36_aec_dataTypeClass(arrayParameter[index]));
			}
			public void mod_demosaic36_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_demosaic36_aec_data"].RemoveAt(index);
				// Removed from the node before the list, mirroring Insert, so later entries shift
				// down by one in both.
				mod_demosaic36_aec_dataList.RemoveAt(index);
			}
		}
	}
}
