/*
 * Keeps a list of mod_abf40_drc_gain_dataTypeClass wrappers in step with the
 * "mod_abf40_drc_gain_data" array node, so list entry i wraps array element i. Resizing, inserting
 * and removing change the node first and then repeat the change on the list. Initialize fills the
 * list by assigning the count the array already has.
 */
using System;
using System.Collections.Generic;

using RalnoZa;

namespace abf_4_0_0
{
    public class chromatix_abf40_coreTypeClass
    {
        public uint mod_abf40_drc_gain_dataCount
        {
            get
            {
                return (uint)mod_abf40_drc_gain_dataList.Count;
            }
            // The node is resized first, then the list is trimmed from its end or extended with
            // wrappers for the new elements. For example, with 3 entries, setting 5 makes
            // array.Count 5 and adds wrappers for array[3] and array[4]. Setting 1 instead drops
            // the last two wrappers and keeps the first.
            set
            {
                Parameter array = m_parameter["mod_abf40_drc_gain_data"];
                array.Count = (int)value;
                while (mod_abf40_drc_gain_dataList.Count > array.Count)
                {
                    mod_abf40_drc_gain_dataList.RemoveAt(mod_abf40_drc_gain_dataList.Count - 1);
                }
                while (mod_abf40_drc_gain_dataList.Count < array.Count)
                {
                    mod_abf40_drc_gain_dataList.Add(new mod_abf40_drc_gain_dataTypeClass(array[mod_abf40_drc_gain_dataList.Count]));
                }
            }
        }

        public mod_abf40_drc_gain_dataTypeClass[] mod_abf40_drc_gain_data
        {
            get
            {
                // ToArray makes a new array on every call, so resizing the returned array does not
                // change the list, though its elements are the same wrapper objects.
                return mod_abf40_drc_gain_dataList.ToArray();
            }
        }

        /// <summary>
        /// The node insert comes first, so array[index] is the new element that gets wrapped and
        /// stored at the same list index.
        /// </summary>
        public void mod_abf40_drc_gain_dataInsert(int index)
        {
            Parameter array = m_parameter["mod_abf40_drc_gain_data"];
            array.Insert(index);
            mod_abf40_drc_gain_dataList.Insert(index, new mod_abf40_drc_gain_dataTypeClass(array[index]));
        }

        /// <summary>
        /// Uses the same index on node and list, so entries after it stay aligned by position.
        /// </summary>
        public void mod_abf40_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_abf40_drc_gain_data"].RemoveAt(index);
            mod_abf40_drc_gain_dataList.RemoveAt(index);
        }

        protected Parameter m_parameter = null;

        public chromatix_abf40_coreTypeClass(Parameter parameter = null)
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
            mod_abf40_drc_gain_dataList = new List<mod_abf40_drc_gain_dataTypeClass>();
            // When the array is absent the list stays empty; the setter, which looks the array up
            // by name, is skipped.
            if (m_parameter.Find("mod_abf40_drc_gain_data") != null) mod_abf40_drc_gain_dataCount = (uint)m_parameter.Find("mod_abf40_drc_gain_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Null until Initialize runs, so the count and the array accessors throw on an instance
        /// constructed without a node.
        /// </summary>
        private List<mod_abf40_drc_gain_dataTypeClass> mod_abf40_drc_gain_dataList;
    }
}
