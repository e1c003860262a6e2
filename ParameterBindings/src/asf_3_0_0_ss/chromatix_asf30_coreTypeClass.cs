/*
 * Keeps a list of mod_asf30_total_scale_ratio_dataTypeClass wrappers in step with the same-named
 * child of a Parameter node, so callers edit that node through typed objects. Initialize builds
 * the list from the child's current count through the count setter. After that, Insert, RemoveAt
 * and the setter change the node and the list together, at the same index. Modified events from
 * the bound node are passed on with this wrapper as sender.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace asf_3_0_0_ss
{
	public class chromatix_asf30_coreTypeClass
	{

		protected Parameter m_parameter;
		private List<mod_asf30_total_scale_ratio_dataTypeClass> mod_asf30_total_scale_ratio_dataList;
		/// <summary>
		/// With no parameter the wrapper stays unbound and its list stays null, so Parameter must
		/// be set before the count or the items are read.
		/// </summary>
		public chromatix_asf30_coreTypeClass(Parameter parameter = null)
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
		/// Rebinding first unsubscribes from the old node; removing a newly made delegate works
		/// because delegates to the same method on the same object compare equal.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			mod_asf30_total_scale_ratio_dataList = new List<mod_asf30_total_scale_ratio_dataTypeClass>();
			// The list must already exist here because the count setter fills it; a child holding
			// 3 entries yields wrappers for indices 0, 1 and 2.
			if (m_parameter.Find("mod_asf30_total_scale_ratio_data") != null) mod_asf30_total_scale_ratio_dataCount = (uint)m_parameter.Find("mod_asf30_total_scale_ratio_data").Count;
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		public uint mod_asf30_total_scale_ratio_dataCount
		{
			get { return (uint)mod_asf30_total_scale_ratio_dataList.Count; }
			// Writes the node's count first, then trims from the end or wraps new trailing
			// entries: going from 3 to 5 wraps parameter[3] and parameter[4], and going to 1 drops
			// list items 2 and then 1.
			set
			{
				Parameter parameter = m_parameter["mod_asf30_total_scale_ratio_data"];
				parameter.Count = (int)value;
				while (mod_asf30_total_scale_ratio_dataList.Count > value)
				{
					mod_asf30_total_scale_ratio_dataList.RemoveAt(mod_asf30_total_scale_ratio_dataList.Count - 1);
				}
				while (mod_asf30_total_scale_ratio_dataList.Count < value)
				{
					mod_asf30_total_scale_ratio_dataList.Add(new mod_asf30_total_scale_ratio_dataTypeClass(parameter[mod_asf30_total_scale_ratio_dataList.Count]));
				}
			}
		}
		public mod_asf30_total_scale_ratio_dataTypeClass[] mod_asf30_total_scale_ratio_data { get { return mod_asf30_total_scale_ratio_dataList.ToArray(); } }
		public void mod_asf30_total_scale_ratio_dataInsert(int index)
		{
			Parameter parameter = m_parameter["mod_asf30_total_scale_ratio_data"];
			parameter.Insert(index);
			mod_asf30_total_scale_ratio_dataList.Insert(index, new mod_asf30_total_scale_ratio_dataTypeClass(parameter[index]));
		}
		public void mod_asf30_total_scale_ratio_dataRemoveAt(int index)
		{
			m_parameter["mod_asf30_total_scale_ratio_data"].RemoveAt(index);
			mod_asf30_total_scale_ratio_dataList.RemoveAt(index);
		}
	}
}
