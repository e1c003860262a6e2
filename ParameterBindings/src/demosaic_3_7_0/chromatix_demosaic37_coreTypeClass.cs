/*
 * Binds the core demosaic data to a Parameter node as a list of DRC gain entry wrappers. There is
 * one wrapper per child of the mod_demosaic37_drc_gain_data array node, in the same order. The
 * list is rebuilt on each bind. Entries are added or removed only through the Count setter, Insert
 * and RemoveAt, each changing the node before the list so positions stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_7_0
{
public class chromatix_demosaic37_coreTypeClass
	 
	{
		
		protected Parameter m_parameter;
		/// <summary>
		/// Null until the first bind.
		/// </summary>
		private List<mod_demosaic37_drc_gain_dataTypeClass> mod_demosaic37_drc_gain_dataList;
		public chromatix_demosaic37_coreTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="chromatix_demosaic37_core_IQData")]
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
			mod_demosaic37_drc_gain_dataList = new List<mod_demosaic37_drc_gain_dataTypeClass>();
			// Assigning through the Count setter builds one wrapper per existing child; a missing
			// node gives 0 here, and the setter, which indexes the node, is skipped.
			if (m_parameter.Find("mod_demosaic37_drc_gain_data") != null) mod_demosaic37_drc_gain_dataCount = (uint)m_parameter.Find("mod_demosaic37_drc_gain_data").Count;
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
		[XmlAttributeAttribute(AttributeName="mod_demosaic37_drc_gain_data_Count")]
		public uint mod_demosaic37_drc_gain_dataCount
		{
			get
			{
				return (uint)mod_demosaic37_drc_gain_dataList.Count;
			}
			set
			{
				Parameter arrayParameter = m_parameter["mod_demosaic37_drc_gain_data"];
				// Example: the list holds 3 and value is 1, so the node is set to 1 and the first
				// loop removes wrappers 2 and 1. The (int) cast is unchecked, so values above
				// int.MaxValue come out negative.
				arrayParameter.Count = (int)value;
				while(mod_demosaic37_drc_gain_dataList.Count > arrayParameter.Count)
				{
					mod_demosaic37_drc_gain_dataList.RemoveAt(mod_demosaic37_drc_gain_dataList.Count - 1);
				}
				while(mod_demosaic37_drc_gain_dataList.Count < arrayParameter.Count)
				{
					mod_demosaic37_drc_gain_dataList.Add(new mod_demosaic37_drc_gain_dataTypeClass(arrayParameter[mod_demosaic37_drc_gain_dataList.Count]));
				}
			}
		}
		[XmlElementAttribute(ElementName="mod_demosaic37_drc_gain_data")]
		public mod_demosaic37_drc_gain_dataTypeClass[] mod_demosaic37_drc_gain_data
		{
			get
			{
				// Each call copies the list into a new array.
				return mod_demosaic37_drc_gain_dataList.ToArray();
			}
		}
		public void mod_demosaic37_drc_gain_dataInsert(int index)
		{
			Parameter arrayParameter = m_parameter["mod_demosaic37_drc_gain_data"];
			arrayParameter.Insert(index);
			// The wrapper is built on the node's child at index after the node insert, so it binds
			// the new child rather than the one it displaced.
			mod_demosaic37_drc_gain_dataList.Insert(index, new mod_demosaic37_drc_gain_dataTypeClass(arrayParameter[index]));
		}
		public void mod_demosaic37_drc_gain_dataRemoveAt(int index)
		{
			m_parameter["mod_demosaic37_drc_gain_data"].RemoveAt(index);
			mod_demosaic37_drc_gain_dataList.RemoveAt(index);
		}
	}
}
