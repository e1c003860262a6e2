/*
 * Wraps a node that holds an int led_trigger value and a led_data section. led_data keeps a
 * resizable list of mod_cv12_aec_dataTypeClass wrappers, and each of those builds its own cct and
 * region wrappers. Attaching one node therefore builds wrappers for every level below it in a
 * single Initialize. The list follows the node's element order, with the node changed before the
 * list on every mutation.
 */
using System;
using RalnoZa;
using System.Collections.Generic;

namespace cv_1_2_0
{
    public class mod_cv12_led_dataTypeClass
    {
        public mod_cv12_led_dataTypeClass.led_dataClass led_data;
      	protected Parameter m_parameter;

      	public mod_cv12_led_dataTypeClass(Parameter parameter = null)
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
      		// Rebuilt from Find on every Initialize. With no led_data child it stays detached and
      		// its list is never created, so its count getter then throws a NullReferenceException.
      		led_data = new mod_cv12_led_dataTypeClass.led_dataClass(m_parameter.Find("led_data"));
      		m_parameter.Modified += HeaderObject_Modified;
      	}

      	private void HeaderObject_Modified(object sender, EventArgs e)
      	{
      		if (Modified != null)
      			Modified(this, new EventArgs());
      	}
      
        public Parameter led_triggerParameter
        {
  			get
  			{
                return m_parameter["led_trigger"];
  			}
        }
        /// <summary>
        /// Read by name on each access and cast to int; the write stores the int without checking
        /// it.
        /// </summary>
        public int led_trigger
        {
  			get
  			{
                return (int)led_triggerParameter.Value;
            }
  			set
  			{
                led_triggerParameter.Value = value;
  			}
        }
        public class led_dataClass
        {
      		protected Parameter m_parameter;
      		/// <summary>
      		/// Entry i wraps element i of the mod_cv12_aec_data node.
      		/// </summary>
      		private List<mod_cv12_aec_dataTypeClass> mod_cv12_aec_dataList;

      		public led_dataClass(Parameter parameter = null)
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

      			// A fresh list drops wrappers tied to a previous node before the count is seeded
      			// again.
      			mod_cv12_aec_dataList = new List<mod_cv12_aec_dataTypeClass>();
      			// A missing node gives 0; the setter indexes the node by name, so it is skipped
      			// then.
      			if (m_parameter.Find("mod_cv12_aec_data") != null) mod_cv12_aec_dataCount = (uint)m_parameter.Find("mod_cv12_aec_data").Count;

      			// Subscribing last means that any Modified the new node raises while the count is
      			// seeded above is not forwarded by this wrapper.
      			m_parameter.Modified += HeaderObject_Modified;
      		}

      		private void HeaderObject_Modified(object sender, EventArgs e)
      		{
      			if (Modified != null)
      				Modified(this, new EventArgs());
      		}
      
      		public uint mod_cv12_aec_dataCount
      		{
      			get
      			{
                    return (uint)mod_cv12_aec_dataList.Count;
      			}
      			set
      			{
                    // Resizes the node to value, then trims or grows the list to the node's
                    // resulting Count. From 1 to 3 it wraps node elements 1 and 2; from 3 to 0 it
                    // empties the list. Wrappers at surviving indexes are kept.
                    Parameter mod_cv12_aec_dataParameter = m_parameter["mod_cv12_aec_data"];
                    mod_cv12_aec_dataParameter.Count = (int)value;
                    while (mod_cv12_aec_dataList.Count > mod_cv12_aec_dataParameter.Count)
                    {
                        mod_cv12_aec_dataList.RemoveAt(mod_cv12_aec_dataList.Count - 1);
                    }
                    while (mod_cv12_aec_dataList.Count < mod_cv12_aec_dataParameter.Count)
                    {
                        mod_cv12_aec_dataList.Add(new mod_cv12_aec_dataTypeClass(mod_cv12_aec_dataParameter[mod_cv12_aec_dataList.Count]));
                    }
      			}
      		}
      		/// <summary>
      		/// A new array is returned on each call, so editing it does not change the list.
      		/// </summary>
      		public mod_cv12_aec_dataTypeClass[] mod_cv12_aec_data
      		{
      			get
      			{
      				return this.mod_cv12_aec_dataList.ToArray();
      			}
      		}

            public void mod_cv12_aec_dataInsert(int index)
            {
                // The node is changed before the list, so the indexed element is present when its
                // wrapper is created.
                Parameter mod_cv12_aec_dataParameter = m_parameter["mod_cv12_aec_data"];
                mod_cv12_aec_dataParameter.Insert(index);
                mod_cv12_aec_dataList.Insert(index, new mod_cv12_aec_dataTypeClass(mod_cv12_aec_dataParameter[index]));
            }

            public void mod_cv12_aec_dataRemoveAt(int index)
            {
                // If the node removal throws, the list keeps its entry and stays aligned with the
                // node.
                m_parameter["mod_cv12_aec_data"].RemoveAt(index);
                mod_cv12_aec_dataList.RemoveAt(index);
            }
      	}
    }
}
