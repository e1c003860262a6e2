/*
 * Wraps a Parameter node as the top of the wnr24 tuning tree and keeps a list of post-scale-ratio
 * wrappers, one per element of its "mod_wnr24_post_scale_ratio_data" child. Initialize builds the
 * list from the bound node. The count property and the insert and remove methods then change the
 * node and the list together, so their lengths and order match. Each of those wrappers nests
 * pre-scale, total-scale, DRC-gain, HDR-AEC and AEC levels in turn. When the bound node raises
 * Modified, this object re-raises it with itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace wnr_2_4_0
{
    public class chromatix_wnr24_coreTypeClass
    {
        protected Parameter m_parameter = null;
        /// <summary>
        /// mod_wnr24_post_scale_ratio_dataList object instance
        /// </summary>
        private List<mod_wnr24_post_scale_ratio_dataTypeClass> mod_wnr24_post_scale_ratio_dataList;

        public chromatix_wnr24_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        /// <summary>
        /// Event to be raised when the header object has been modified.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Detaching from the previous node first keeps its changes from reaching this object. The
        /// list is then built anew, so wrappers obtained before a rebind no longer belong to it.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            mod_wnr24_post_scale_ratio_dataList = new List<mod_wnr24_post_scale_ratio_dataTypeClass>();
            // If Find returns null the list stays empty; otherwise the count setter creates one
            // wrapper per existing element.
            if (m_parameter.Find("mod_wnr24_post_scale_ratio_data") != null) mod_wnr24_post_scale_ratio_dataCount = (uint)m_parameter.Find("mod_wnr24_post_scale_ratio_data").Count;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if(Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        public uint mod_wnr24_post_scale_ratio_dataCount
        {
            get { return (uint)mod_wnr24_post_scale_ratio_dataList.Count; }
            set
            {
                Parameter parameter = m_parameter["mod_wnr24_post_scale_ratio_data"];
                // The loops compare against parameter.Count as read back after this assignment.
                // Example: with 3 wrappers, a value of 1 removes the last two, and a value of 5
                // adds wrappers for elements 3 and 4.
                parameter.Count = (int)value;
                while (mod_wnr24_post_scale_ratio_dataList.Count > parameter.Count)
                {
                    mod_wnr24_post_scale_ratio_dataList.RemoveAt(mod_wnr24_post_scale_ratio_dataList.Count - 1);
                }
                while (mod_wnr24_post_scale_ratio_dataList.Count < parameter.Count)
                {
                    // The list's current length is the index of the next element, so each new
                    // wrapper binds to the element at the same position.
                    mod_wnr24_post_scale_ratio_dataList.Add(new mod_wnr24_post_scale_ratio_dataTypeClass(parameter[mod_wnr24_post_scale_ratio_dataList.Count]));
                }
            }
        }

        public mod_wnr24_post_scale_ratio_dataTypeClass[] mod_wnr24_post_scale_ratio_data
        {
            get { return mod_wnr24_post_scale_ratio_dataList.ToArray(); }
        }
        public void mod_wnr24_post_scale_ratio_dataInsert(int index)
        {
            Parameter parameter = m_parameter["mod_wnr24_post_scale_ratio_data"];
            // The node gets its new element first, so parameter[index] refers to it when the
            // wrapper is built; List.Insert then shifts later wrappers up as the node's elements
            // shift.
            parameter.Insert(index);
            mod_wnr24_post_scale_ratio_dataList.Insert(index, new mod_wnr24_post_scale_ratio_dataTypeClass(parameter[index]));
        }
        public void mod_wnr24_post_scale_ratio_dataRemoveAt(int index)
        {
            m_parameter["mod_wnr24_post_scale_ratio_data"].RemoveAt(index);
            mod_wnr24_post_scale_ratio_dataList.RemoveAt(index);
        }
    }
}
