/*
 * Keeps a typed wrapper list aligned by index with the children of one array node inside a bound
 * parameter node, and re-raises that node's Modified event. The constructor or the Parameter
 * setter runs Initialize, which rebuilds the list through the Count setter. Insert, RemoveAt and
 * the Count setter change the node before the list. XML attributes name the bound node, the count
 * and the elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_6_0
{
/// <summary>
/// Core of the 3.6 stage: the top list of DRC-gain regions, index-aligned with the node's children.
/// </summary>
public class chromatix_demosaic36_coreTypeClass
	 
	{
		
		protected Parameter m_parameter;
		private List<mod_demosaic36_drc_gain_dataTypeClass> mod_demosaic36_drc_gain_dataList;
		public chromatix_demosaic36_coreTypeClass(Parameter parameter = null)
		{
			// Without a parameter the object stays unbound, and members that read m_parameter or
			// the list throw until Parameter is set.
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="chromatix_demosaic36_core_IQData")]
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
				// Unhooking first means a replaced node no longer raises Modified through this
				// wrapper.
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// Wrappers handed out before a rebind stay bound to the old node.
			mod_demosaic36_drc_gain_dataList = new List<mod_demosaic36_drc_gain_dataTypeClass>();
			// Builds the whole nested wrapper tree from the existing children via the Count
			// setter.
			if (m_parameter.Find("mod_demosaic36_drc_gain_data") != null) mod_demosaic36_drc_gain_dataCount = (uint)m_parameter.Find("mod_demosaic36_drc_gain_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
		[XmlAttributeAttribute(AttributeName="mod_demosaic36_drc_gain_data_Count")]
		public uint mod_demosaic36_drc_gain_dataCount
		{
			get
			{
				// Reads the list, not the node, so it matches the node only while every change
				// goes through this class.
				return (uint)mod_demosaic36_drc_gain_dataList.Count;
			}
			set
			{
				Parameter arrayParameter = m_parameter["mod_demosaic36_drc_gain_data"];
				// Growing appends wrappers for new children; shrinking drops wrappers from the
				// end.
				arrayParameter.Count = (int)value;
				while(mod_demosaic36_drc_gain_dataList.Count > arrayParameter.Count)
				{
					mod_demosaic36_drc_gain_dataList.RemoveAt(mod_demosaic36_drc_gain_dataList.Count - 1);
				}
				while(mod_demosaic36_drc_gain_dataList.Count < arrayParameter.Count)
				{
					// The current list length is the next child's index: growing from 2 to 5 wraps
					// children 2, 3 and 4.
					mod_demosaic36_drc_gain_dataList.Add(new mod_demosaic36_drc_gain_dataTypeClass(arrayParameter[mod_demosaic36_drc_gain_dataList.Count]));
				}
			}
		}
		[XmlElementAttribute(ElementName="mod_demosaic36_drc_gain_data")]
		public mod_demosaic36_drc_gain_dataTypeClass[] mod_demosaic36_drc_gain_data
		{
			get
			{
				// Returns a copy, so editing the array adds or removes nothing.
				return mod_demosaic36_drc_gain_dataList.ToArray();
			}
		}
		public void mod_demosaic36_drc_gain_dataInsert(int index)
		{
			Parameter arrayParameter = m_parameter["mod_demosaic36_drc_gain_data"];
			arrayParameter.Insert(index);
			// The node was changed first, so arrayParameter[index] is already the new child.
			mod_demosaic36_drc_gain_dataList.Insert(index, new mod_demosaic36_drc_gain_dataTypeClass(arrayParameter[index]));
		}
		public void mod_demosaic36_drc_gain_dataRemoveAt(int index)
		{
			// Node and list must be removed at the same index to keep them aligned.
			m_parameter["mod_demosaic36_drc_gain_data"].RemoveAt(index);
			// If the node rejects the index, this line is not reached and the list stays as it
			// was.
			mod_demosaic36_drc_gain_dataList.RemoveAt(index);
		}
	}
}
