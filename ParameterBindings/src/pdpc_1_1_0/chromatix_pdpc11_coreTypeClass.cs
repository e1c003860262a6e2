/*
 * Wraps the core node and keeps a list of drc gain entry wrappers in step with the node's array
 * child. The Count setter resizes the node array and then trims or extends the list. Insert and
 * RemoveAt change the node first and then the list at the same index. Initialize fills the list
 * through the Count setter.
 */
using System;
using System.Collections.Generic;
using RalnoZa;

namespace pdpc_1_1_0
{
    public class chromatix_pdpc11_coreTypeClass
    {
        protected Parameter m_parameter;
        public chromatix_pdpc11_coreTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter) Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_pdpc11_drc_gain_dataList = new List<mod_pdpc11_drc_gain_dataTypeClass>();
            // An absent array gives a count of zero; the setter indexes the child, so it is skipped
            // then.
            if (null != m_parameter.Find("mod_pdpc11_drc_gain_data")) mod_pdpc11_drc_gain_dataCount = (uint)m_parameter.Find("mod_pdpc11_drc_gain_data").Count;
            // Attached after sizing, so any Modified the node raises while the list is built is
            // not relayed.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new EventArgs());
            }
        }
        public uint mod_pdpc11_drc_gain_dataCount
        {
            // Reports the list size, not the node array, so the two can differ if the array is
            // resized elsewhere.
            get { return (uint)mod_pdpc11_drc_gain_dataList.Count; }
            set
            {
                Parameter p = m_parameter["mod_pdpc11_drc_gain_data"];
                // The uint is cast to int unchecked, so values above int.MaxValue turn negative.
                // The loops then follow p.Count, not value: with 3 wrappers and value 5 they wrap
                // p[3] and p[4], and with value 1 they drop indices 2 and 1 while keeping the
                // first wrapper.
                p.Count = (int)value;
                while (p.Count < mod_pdpc11_drc_gain_dataList.Count) mod_pdpc11_drc_gain_dataList.RemoveAt(mod_pdpc11_drc_gain_dataList.Count - 1);
                while (p.Count > mod_pdpc11_drc_gain_dataList.Count) mod_pdpc11_drc_gain_dataList.Add(new mod_pdpc11_drc_gain_dataTypeClass(p[mod_pdpc11_drc_gain_dataList.Count]));
            }
        }
        public mod_pdpc11_drc_gain_dataTypeClass[] mod_pdpc11_drc_gain_data
        {
            // Returns a new array on each call; changing it leaves the list alone, but its
            // elements are the live wrappers.
            get { return mod_pdpc11_drc_gain_dataList.ToArray(); }
        }
        public void mod_pdpc11_drc_gain_dataInsert(int index)
        {
            Parameter p = m_parameter["mod_pdpc11_drc_gain_data"];
            // The node element must exist before a wrapper can bind p[index].
            p.Insert(index);
            mod_pdpc11_drc_gain_dataList.Insert(index, new mod_pdpc11_drc_gain_dataTypeClass(p[index]));
        }
        public void mod_pdpc11_drc_gain_dataRemoveAt(int index)
        {
            m_parameter["mod_pdpc11_drc_gain_data"].RemoveAt(index);
            mod_pdpc11_drc_gain_dataList.RemoveAt(index);
        }
        private List<mod_pdpc11_drc_gain_dataTypeClass> mod_pdpc11_drc_gain_dataList;
    }
}
