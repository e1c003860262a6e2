/*
 * Wraps one drc gain entry: a trigger plus a nested drc_gain_data section whose array of hdr aec
 * entries is mirrored as a list of wrappers. The list is filled through the Count setter during
 * Initialize. Count, Insert and RemoveAt then keep it aligned with the node array, and each of
 * them changes the node before the list. Every wrapper relays its own node's Modified event with
 * itself as sender.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using ispglobalelements;

namespace pdpc_1_1_0
{
    public class mod_pdpc11_drc_gain_dataTypeClass
    {
        public trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        protected Parameter m_parameter;
        public mod_pdpc11_drc_gain_dataTypeClass(Parameter parameter = null)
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
            drc_gain_trigger = new trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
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
        /// Holds only the hdr aec list. Its Modified relays this section's node, not the enclosing
        /// entry's node.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected Parameter m_parameter;
            public drc_gain_dataClass(Parameter parameter = null)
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
                // Created before the Count setter runs, since the setter compares against this
                // list's size.
                mod_pdpc11_hdr_aec_dataList = new List<mod_pdpc11_hdr_aec_dataTypeClass>();
                // Builds one wrapper per existing element; an absent array gives a count of zero
                // without the setter, which looks up the child.
                if (null != m_parameter.Find("mod_pdpc11_hdr_aec_data")) mod_pdpc11_hdr_aec_dataCount = (uint)m_parameter.Find("mod_pdpc11_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new EventArgs());
                }
            }
            public uint mod_pdpc11_hdr_aec_dataCount
            {
                // Counts wrappers, which match the node array only as long as resizing goes
                // through this class.
                get { return (uint)mod_pdpc11_hdr_aec_dataList.Count; }
                set
                {
                    Parameter p = m_parameter["mod_pdpc11_hdr_aec_data"];
                    // Resizes the node, then walks the list to p.Count. Going from 2 to 4 wraps
                    // p[2] and p[3]; going from 4 to 2 removes the last two wrappers. The
                    // unchecked cast turns uint values above int.MaxValue negative.
                    p.Count = (int)value;
                    while (p.Count < mod_pdpc11_hdr_aec_dataList.Count) mod_pdpc11_hdr_aec_dataList.RemoveAt(mod_pdpc11_hdr_aec_dataList.Count - 1);
                    while (p.Count > mod_pdpc11_hdr_aec_dataList.Count) mod_pdpc11_hdr_aec_dataList.Add(new mod_pdpc11_hdr_aec_dataTypeClass(p[mod_pdpc11_hdr_aec_dataList.Count]));
                }
            }
            public mod_pdpc11_hdr_aec_dataTypeClass[] mod_pdpc11_hdr_aec_data
            {
                get { return mod_pdpc11_hdr_aec_dataList.ToArray(); }
            }
            public void mod_pdpc11_hdr_aec_dataInsert(int index)
            {
                Parameter p = m_parameter["mod_pdpc11_hdr_aec_data"];
                p.Insert(index);
                // Wraps p[index] after the node insert, so the new wrapper binds the freshly
                // inserted element and the later wrappers keep their nodes, shifted up by one.
                mod_pdpc11_hdr_aec_dataList.Insert(index, new mod_pdpc11_hdr_aec_dataTypeClass(p[index]));
            }
            public void mod_pdpc11_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_pdpc11_hdr_aec_data"].RemoveAt(index);
                // Removes from the node first, then from the list, so both keep the same order.
                mod_pdpc11_hdr_aec_dataList.RemoveAt(index);
            }
            private List<mod_pdpc11_hdr_aec_dataTypeClass> mod_pdpc11_hdr_aec_dataList;
        }
    }
}
