/*
 * Wraps one hdr aec entry: its trigger plus an hdr_aec_data section holding a table of aec
 * entries, each with its own region data. Initialize builds the section's list of wrappers through
 * the Count setter. Count, Insert and RemoveAt then keep that list in step with the node array.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using ispglobalelements;

namespace pdpc_1_1_0
{
    public class mod_pdpc11_hdr_aec_dataTypeClass
    {
        public trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter;
        public mod_pdpc11_hdr_aec_dataTypeClass(Parameter parameter = null)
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
            // Both children come from Find; if it returns null, that wrapper stays unbound and its
            // own accessors cannot be used.
            hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Applies the same list mirroring as drc_gain_data one level up, here over aec entries.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter;
            public hdr_aec_dataClass(Parameter parameter = null)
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
                // A fresh list on each bind discards the wrappers for the old node, and those
                // wrappers stay subscribed to their own nodes.
                mod_pdpc11_aec_dataList = new List<mod_pdpc11_aec_dataTypeClass>();
                // Sizing through the setter builds one wrapper per existing element; an absent
                // array leaves the list empty, as the setter, which indexes the child, is skipped.
                if (null != m_parameter.Find("mod_pdpc11_aec_data")) mod_pdpc11_aec_dataCount = (uint)m_parameter.Find("mod_pdpc11_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_pdpc11_aec_dataCount
            {
                // Size of the wrapper list; it is not read back from the node array.
                get { return (uint)mod_pdpc11_aec_dataList.Count; }
                set
                {
                    Parameter p = m_parameter["mod_pdpc11_aec_data"];
                    // With 1 wrapper, setting 3 adds wrappers for p[1] and p[2], and setting 0
                    // afterwards removes all three. The loops compare with p.Count after the
                    // assignment, so the list follows what the node actually holds.
                    p.Count = (int)value;
                    while (p.Count < mod_pdpc11_aec_dataList.Count) mod_pdpc11_aec_dataList.RemoveAt(mod_pdpc11_aec_dataList.Count - 1);
                    while (p.Count > mod_pdpc11_aec_dataList.Count) mod_pdpc11_aec_dataList.Add(new mod_pdpc11_aec_dataTypeClass(p[mod_pdpc11_aec_dataList.Count]));
                }
            }
            public mod_pdpc11_aec_dataTypeClass[] mod_pdpc11_aec_data
            {
                // A copy of the list as an array; the wrappers inside it are shared.
                get { return mod_pdpc11_aec_dataList.ToArray(); }
            }
            public void mod_pdpc11_aec_dataInsert(int index)
            {
                Parameter p = m_parameter["mod_pdpc11_aec_data"];
                p.Insert(index);
                // The index must be valid for both the node and the list. The node changes first
                // so the wrapper can bind p[index].
                mod_pdpc11_aec_dataList.Insert(index, new mod_pdpc11_aec_dataTypeClass(p[index]));
            }
            public void mod_pdpc11_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_pdpc11_aec_data"].RemoveAt(index);
                mod_pdpc11_aec_dataList.RemoveAt(index);
            }
            private List<mod_pdpc11_aec_dataTypeClass> mod_pdpc11_aec_dataList;
        }
    }
}
