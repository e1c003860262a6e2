/*
 * Wraps a parameter node that holds a trigger and a data section; the data section in turn holds a
 * resizable list of child nodes. Initialize builds one wrapper per named child. aec_dataClass
 * keeps a List of mod_cv12_cct_dataTypeClass wrappers in step with the node's element list. Its
 * Count setter, Insert and RemoveAt each change the node first and then the list at the same
 * index. Each level forwards only its own node's Modified event.
 */
using System;
using RalnoZa;
using System.Collections.Generic;

namespace cv_1_2_0
{
    public class mod_cv12_aec_dataTypeClass
    {
        /// <summary>
        /// Replaced with a new wrapper on every Initialize. References held elsewhere keep pointing
        /// at the wrapper of the previous node.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public mod_cv12_aec_dataTypeClass.aec_dataClass aec_data;
      	protected Parameter m_parameter;

      	public mod_cv12_aec_dataTypeClass(Parameter parameter = null)
      	{
            m_parameter = null;
            if (parameter != null)
      		{
      			Initialize(parameter);
      		}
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
      		{
      			m_parameter.Modified -= HeaderObject_Modified;
      		}
            m_parameter = parameter;
      		// Children are looked up with Find. Where Find yields null, aec_dataClass stays
      		// detached instead of failing here.
      		aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
      		aec_data = new mod_cv12_aec_dataTypeClass.aec_dataClass(m_parameter.Find("aec_data"));
      		m_parameter.Modified += HeaderObject_Modified;
      	}

      	private void HeaderObject_Modified(object sender, EventArgs e)
      	{
      		if (Modified != null)
      			Modified(this, new EventArgs());
      	}
      
        public class aec_dataClass
        {
      		protected Parameter m_parameter;
      		/// <summary>
      		/// Entry i of this list wraps element i of the mod_cv12_cct_data node. Insert, RemoveAt
      		/// and the Count setter keep that pairing.
      		/// </summary>
      		private List<mod_cv12_cct_dataTypeClass> mod_cv12_cct_dataList;

      		public aec_dataClass(Parameter parameter = null)
      		{
                m_parameter = null;
                if (parameter != null)
      			{
      				Initialize(parameter);
      			}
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
      			{
      				m_parameter.Modified -= HeaderObject_Modified;
      			}
                m_parameter = parameter;

      			// A fresh list drops the wrappers built for a previously attached node before the
      			// count is reapplied.
      			mod_cv12_cct_dataList = new List<mod_cv12_cct_dataTypeClass>();
      			// Seeds the list through the setter with the node's current count, for example 3
      			// elements giving 3 wrappers. A missing node gives 0; the setter's indexer needs
      			// the node, so the setter is skipped then.
      			if (m_parameter.Find("mod_cv12_cct_data") != null) mod_cv12_cct_dataCount = (uint)m_parameter.Find("mod_cv12_cct_data").Count;

      			m_parameter.Modified += HeaderObject_Modified;
      		}

      		private void HeaderObject_Modified(object sender, EventArgs e)
      		{
      			if (Modified != null)
      				Modified(this, new EventArgs());
      		}
      
      		public uint mod_cv12_cct_dataCount
      		{
      			get
      			{
                    return (uint)mod_cv12_cct_dataList.Count;
      			}
      			// The node is resized first, and the list then trims or grows to the node's
      			// resulting Count rather than to value. Going from 3 to 1 removes list entries 2
      			// and then 1. Going from 3 to 5 wraps node elements 3 and 4. Surviving wrappers
      			// are kept. The getter reports the list's size, which lags if the node is resized
      			// directly.
      			set
      			{
                    Parameter mod_cv12_cct_dataParameter = m_parameter["mod_cv12_cct_data"];
                    mod_cv12_cct_dataParameter.Count = (int)value;
                    while (mod_cv12_cct_dataList.Count > mod_cv12_cct_dataParameter.Count)
                    {
                        mod_cv12_cct_dataList.RemoveAt(mod_cv12_cct_dataList.Count - 1);
                    }
                    while (mod_cv12_cct_dataList.Count < mod_cv12_cct_dataParameter.Count)
                    {
                        mod_cv12_cct_dataList.Add(new mod_cv12_cct_dataTypeClass(mod_cv12_cct_dataParameter[mod_cv12_cct_dataList.Count]));
                    }
      			}
      		}
      		/// <summary>
      		/// Returns a new array on each call. Replacing its entries does not touch the list, but
      		/// the wrapper objects themselves are shared.
      		/// </summary>
      		public mod_cv12_cct_dataTypeClass[] mod_cv12_cct_data
      		{
      			get
      			{
      				return this.mod_cv12_cct_dataList.ToArray();
      			}
      		}

            /// <summary>
            /// The node gets the new element before it is wrapped, so the indexed element exists
            /// when the wrapper is built. With wrappers [A, B, C], Insert(1) gives [A, new, B, C].
            /// </summary>
            public void mod_cv12_cct_dataInsert(int index)
            {
                Parameter mod_cv12_cct_dataParameter = m_parameter["mod_cv12_cct_data"];
                mod_cv12_cct_dataParameter.Insert(index);
                mod_cv12_cct_dataList.Insert(index, new mod_cv12_cct_dataTypeClass(mod_cv12_cct_dataParameter[index]));
            }

            /// <summary>
            /// Removes from the node first; if that throws, the list is left unchanged and the two
            /// stay aligned.
            /// </summary>
            public void mod_cv12_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_cv12_cct_data"].RemoveAt(index);
                mod_cv12_cct_dataList.RemoveAt(index);
            }
      	}
    }
}
