/*
 * Mirrors the elements of the node's mod_lsc34_custom_aec1_data child as a list of
 * mod_lsc34_custom_aec1_dataTypeClass wrappers. Initialize empties the list and, if Find locates
 * that child, feeds its element count to the count setter, which wraps elements 0 to Count-1 in
 * order. Count, insert and remove change the node first and the list second, so while edits go
 * through this class, list entry i wraps node element i.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lsc_3_4_0_ss
{
    /// <summary>Backing fields and properties for the class chromatix_lsc34_coreTypeClass</summary>
    public class chromatix_lsc34_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public chromatix_lsc34_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
            
          mod_lsc34_custom_aec1_dataList = new List<mod_lsc34_custom_aec1_dataTypeClass>();
          if (m_parameter.Find("mod_lsc34_custom_aec1_data") != null) mod_lsc34_custom_aec1_dataCount = (uint)m_parameter.Find("mod_lsc34_custom_aec1_data").Count;

          m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
            
        private List<mod_lsc34_custom_aec1_dataTypeClass> mod_lsc34_custom_aec1_dataList;
        /// <summary>
        /// The getter counts wrappers, not node elements.
        /// </summary>
        public uint mod_lsc34_custom_aec1_dataCount
        {
          get
          {
            return (uint)mod_lsc34_custom_aec1_dataList.Count;
          }
          set
          {
            RalnoZa.Parameter parameter = m_parameter["mod_lsc34_custom_aec1_data"]; 
            // Resizing the node first makes sure each parameter[i] wrapped below exists. For
            // example, going from 2 to 5 wraps elements 2, 3 and 4; going from 5 to 1 drops list
            // entries 4 down to 1.
            parameter.Count = (int)value;

            while (mod_lsc34_custom_aec1_dataList.Count > value)
            {
              mod_lsc34_custom_aec1_dataList.RemoveAt(mod_lsc34_custom_aec1_dataList.Count - 1);
            }

            while (mod_lsc34_custom_aec1_dataList.Count < value)
            {
              mod_lsc34_custom_aec1_dataList.Add(new mod_lsc34_custom_aec1_dataTypeClass(parameter[mod_lsc34_custom_aec1_dataList.Count]));
            }
          }
        }

        /// <summary>
        /// Returns a new array on each call; the wrapper objects in it are shared with the list.
        /// </summary>
        public mod_lsc34_custom_aec1_dataTypeClass[] mod_lsc34_custom_aec1_data
        {
          get
          {
            return mod_lsc34_custom_aec1_dataList.ToArray();
          }
        }

        public void mod_lsc34_custom_aec1_dataInsert(int index)
        {
          RalnoZa.Parameter parameter = m_parameter["mod_lsc34_custom_aec1_data"]; 
          // The node is changed first, so parameter[index] is the new element when its wrapper is
          // built.
          parameter.Insert(index);
          mod_lsc34_custom_aec1_dataList.Insert(index, new mod_lsc34_custom_aec1_dataTypeClass(parameter[index]));
        }

        public void mod_lsc34_custom_aec1_dataRemoveAt(int index)
        {
          m_parameter["mod_lsc34_custom_aec1_data"].RemoveAt(index);
          mod_lsc34_custom_aec1_dataList.RemoveAt(index);
        }
    } // End chromatix_lsc34_coreTypeClass
} // End lsc_3_4_0_ss
