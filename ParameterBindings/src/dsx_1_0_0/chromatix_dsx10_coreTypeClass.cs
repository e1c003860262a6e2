/*
 * Keeps a list of per-entry wrapper objects in step with an array-like child node of the bound
 * Parameter. Initialize rebuilds the list from the node's current count through the count setter.
 * After that, the count setter, Insert and RemoveAt each change the node first and then mirror the
 * same change in the list, so index i of the list wraps element i of the node. The array property
 * hands out a snapshot copy of that list.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using ispglobalelements;


namespace dsx_1_0_0
{
    public class chromatix_dsx10_coreTypeClass
    {

        protected Parameter m_parameter;
        /// <summary>
        /// Parallel to the node's element list. Every change must go through the members below, or
        /// the two drift apart.
        /// </summary>
        private List<mod_dsx10_sr_scale_ratio_dataTypeClass> mod_dsx10_sr_scale_ratio_dataList;
        public chromatix_dsx10_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // A fresh list on each bind drops the wrappers built for the previous node's elements.
            mod_dsx10_sr_scale_ratio_dataList = new List<mod_dsx10_sr_scale_ratio_dataTypeClass>();
            // Assigning the node's current count fills the wrapper list. An absent node gives 0,
            // and the setter below, which indexes the child by name, is skipped. For example, a
            // node with 3 elements produces 3 wrappers, one for each element 0 to 2.
            if (m_parameter.Find("mod_dsx10_sr_scale_ratio_data") != null) mod_dsx10_sr_scale_ratio_dataCount = (UInt32)m_parameter.Find("mod_dsx10_sr_scale_ratio_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
        #region Count
        /// <summary>
        /// The getter reports the wrapper list's length, not the node's, so the two agree only
        /// while all edits come through this class.
        /// </summary>
        public UInt32 mod_dsx10_sr_scale_ratio_dataCount
        {
            get { return (UInt32)mod_dsx10_sr_scale_ratio_dataList.Count; }
            set
            {
                Parameter mod_dsx10_sr_scale_ratio_dataListParameter = m_parameter["mod_dsx10_sr_scale_ratio_data"];
                // The node is resized first. The loops then compare against the node's resulting
                // Count rather than against value, so the list follows whatever count the node
                // actually ends up with. Trimming removes from the end, and growing wraps element
                // list.Count each pass: going from 2 to 4 adds wrappers for elements 2 and 3.
                mod_dsx10_sr_scale_ratio_dataListParameter.Count = (int)value;

                while (mod_dsx10_sr_scale_ratio_dataList.Count > mod_dsx10_sr_scale_ratio_dataListParameter.Count) mod_dsx10_sr_scale_ratio_dataList.RemoveAt(mod_dsx10_sr_scale_ratio_dataList.Count - 1);
                while (mod_dsx10_sr_scale_ratio_dataList.Count < mod_dsx10_sr_scale_ratio_dataListParameter.Count) mod_dsx10_sr_scale_ratio_dataList.Add(new mod_dsx10_sr_scale_ratio_dataTypeClass(mod_dsx10_sr_scale_ratio_dataListParameter[mod_dsx10_sr_scale_ratio_dataList.Count]));
            }
        }
        #endregion

        #region mod_dsx10_sr_scale_ratio_data Array Access
        /// <summary>
        /// ToArray copies the list, so changing the returned array leaves the list untouched. The
        /// wrapper objects inside it are shared, not copied.
        /// </summary>
        public mod_dsx10_sr_scale_ratio_dataTypeClass[] mod_dsx10_sr_scale_ratio_data { get { return mod_dsx10_sr_scale_ratio_dataList.ToArray(); } }

        public void mod_dsx10_sr_scale_ratio_dataInsert(int index)
        {
            Parameter mod_dsx10_sr_scale_ratio_dataListParameter = m_parameter["mod_dsx10_sr_scale_ratio_data"];
            // The node is changed before wrapping, because the new wrapper must be built from the
            // element now sitting at index. Existing wrappers stay bound to their own elements and
            // simply shift up one slot.
            mod_dsx10_sr_scale_ratio_dataListParameter.Insert(index);
            mod_dsx10_sr_scale_ratio_dataList.Insert(index, new mod_dsx10_sr_scale_ratio_dataTypeClass(mod_dsx10_sr_scale_ratio_dataListParameter[index]));
        }

        public void mod_dsx10_sr_scale_ratio_dataRemoveAt(int index)
        {
            // The node element goes first and then the wrapper, keeping the indices aligned. The
            // dropped wrapper stays subscribed to its element.
            m_parameter["mod_dsx10_sr_scale_ratio_data"].RemoveAt(index);
            mod_dsx10_sr_scale_ratio_dataList.RemoveAt(index);
        }
        #endregion
    }
}
