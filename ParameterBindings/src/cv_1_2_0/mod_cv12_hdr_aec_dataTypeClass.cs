/*
 * Wraps a node holding an HDR trigger and a data section whose elements form a resizable list.
 * hdr_aec_dataClass keeps a List of mod_cv12_led_dataTypeClass wrappers whose entries match the
 * node's elements by index. Resizing, inserting and removing each touch the node before the list.
 * Initialize rebuilds both child wrappers from Find and subscribes only to this level's node.
 */
using System;
using RalnoZa;
using System.Collections.Generic;

namespace cv_1_2_0
{
    public class mod_cv12_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public mod_cv12_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;
      	protected Parameter m_parameter;

      	public mod_cv12_hdr_aec_dataTypeClass(Parameter parameter = null)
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
      		// Both child wrappers are recreated on each Initialize, so references to the old ones
      		// keep the previous node.
      		hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
      		hdr_aec_data = new mod_cv12_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
      		m_parameter.Modified += HeaderObject_Modified;
      	}

      	private void HeaderObject_Modified(object sender, EventArgs e)
      	{
      		if (Modified != null)
      			Modified(this, new EventArgs());
      	}
      
        public class hdr_aec_dataClass
        {
      		protected Parameter m_parameter;
      		/// <summary>
      		/// Entry i wraps element i of the mod_cv12_led_data node, and every mutator below keeps
      		/// that index pairing.
      		/// </summary>
      		private List<mod_cv12_led_dataTypeClass> mod_cv12_led_dataList;

      		public hdr_aec_dataClass(Parameter parameter = null)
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

      			// Recreated here so that wrappers from a node attached earlier are discarded.
      			mod_cv12_led_dataList = new List<mod_cv12_led_dataTypeClass>();
      			// Seeds one wrapper per existing element. It is skipped when Find yields null,
      			// since the setter indexes the node by name and would fail.
      			if (m_parameter.Find("mod_cv12_led_data") != null) mod_cv12_led_dataCount = (uint)m_parameter.Find("mod_cv12_led_data").Count;

      			m_parameter.Modified += HeaderObject_Modified;
      		}

      		private void HeaderObject_Modified(object sender, EventArgs e)
      		{
      			if (Modified != null)
      				Modified(this, new EventArgs());
      		}
      
      		public uint mod_cv12_led_dataCount
      		{
      			get
      			{
                    return (uint)mod_cv12_led_dataList.Count;
      			}
      			set
      			{
                    // The node is resized to value first, then the list follows the node's actual
                    // Count. Going from 2 to 4 wraps node elements 2 and 3; going from 4 to 2
                    // drops list entries 3 and 2.
                    Parameter mod_cv12_led_dataParameter = m_parameter["mod_cv12_led_data"];
                    mod_cv12_led_dataParameter.Count = (int)value;
                    while (mod_cv12_led_dataList.Count > mod_cv12_led_dataParameter.Count)
                    {
                        mod_cv12_led_dataList.RemoveAt(mod_cv12_led_dataList.Count - 1);
                    }
                    while (mod_cv12_led_dataList.Count < mod_cv12_led_dataParameter.Count)
                    {
                        mod_cv12_led_dataList.Add(new mod_cv12_led_dataTypeClass(mod_cv12_led_dataParameter[mod_cv12_led_dataList.Count]));
                    }
      			}
      		}
      		/// <summary>
      		/// Each call copies the list into a new array; the contained wrappers are the same
      		/// objects as in the list.
      		/// </summary>
      		public mod_cv12_led_dataTypeClass[] mod_cv12_led_data
      		{
      			get
      			{
      				return this.mod_cv12_led_dataList.ToArray();
      			}
      		}

            public void mod_cv12_led_dataInsert(int index)
            {
                // Inserting into the node first guarantees the element at index exists before it
                // is wrapped.
                Parameter mod_cv12_led_dataParameter = m_parameter["mod_cv12_led_data"];
                mod_cv12_led_dataParameter.Insert(index);
                mod_cv12_led_dataList.Insert(index, new mod_cv12_led_dataTypeClass(mod_cv12_led_dataParameter[index]));
            }

            public void mod_cv12_led_dataRemoveAt(int index)
            {
                // Node before list: a failing node removal leaves the list as it was.
                m_parameter["mod_cv12_led_data"].RemoveAt(index);
                mod_cv12_led_dataList.RemoveAt(index);
            }
      	}
    }
}
