/*
 * Wraps one drc gain item: a trigger point from ispglobalelements and a data block that in turn
 * holds a resizable run of HDR AEC items. The nested data class keeps a List of item wrappers in
 * step with its node's item count. It fills that list from the node's count when bound, then
 * changes it only through its count setter, Insert and RemoveAt, each of which changes the node
 * before the list. One wrapper is built per node item, so list position i wraps node item i.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace bpcabf_4_1_0 {
    public partial class mod_bpcabf41_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Both children are rebuilt on each Initialize, so references taken earlier keep the
        /// wrappers of the previously bound node.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        protected Parameter m_parameter;
        public mod_bpcabf41_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Children are built from Find before subscribing; if Find returns null for one, its
            // constructor leaves it unbound.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

    public class drc_gain_dataClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Parallel list of item wrappers; the count getter and the array property read it, not the
        /// node.
        /// </summary>
        List<mod_bpcabf41_hdr_aec_dataTypeClass> mod_bpcabf41_hdr_aec_dataList;
        public drc_gain_dataClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            mod_bpcabf41_hdr_aec_dataList = new List<mod_bpcabf41_hdr_aec_dataTypeClass>();
            // Sets the node to the count it already has, which fills the empty list: for a node
            // with 2 items the setter adds wrappers for p[0] and p[1]. A missing child leaves the
            // count at 0.
            if (m_parameter.Find("mod_bpcabf41_hdr_aec_data") != null) mod_bpcabf41_hdr_aec_dataCount = (uint)m_parameter.Find("mod_bpcabf41_hdr_aec_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public uint mod_bpcabf41_hdr_aec_dataCount
        {
            get { return (uint)mod_bpcabf41_hdr_aec_dataList.Count; }
            set
            {
                {
                    // The list follows p.Count as read back after the assignment. With 4 wrappers
                    // and value 1, the wrappers for items 1 to 3 go from the end and item 0's is
                    // kept; growing builds wrappers only for the new indexes.
                    Parameter p = m_parameter["mod_bpcabf41_hdr_aec_data"];
                    p.Count = (int)value;
                    while (mod_bpcabf41_hdr_aec_dataList.Count > p.Count)
                    {
                        mod_bpcabf41_hdr_aec_dataList.RemoveAt(mod_bpcabf41_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_bpcabf41_hdr_aec_dataList.Count < p.Count)
                    {
                        mod_bpcabf41_hdr_aec_dataList.Add(new mod_bpcabf41_hdr_aec_dataTypeClass(p[mod_bpcabf41_hdr_aec_dataList.Count]));
                    }
                }
            }
        }
        public mod_bpcabf41_hdr_aec_dataTypeClass[] mod_bpcabf41_hdr_aec_data
        {
            // A new array on each read; the wrappers in it are shared with the list.
            get { return mod_bpcabf41_hdr_aec_dataList.ToArray(); }
        }

        public void mod_bpcabf41_hdr_aec_dataInsert(int index)
        {
            Parameter p = m_parameter["mod_bpcabf41_hdr_aec_data"];
            // Node first, so p[index] exists when the wrapper is built for the same position.
            p.Insert(index);
            mod_bpcabf41_hdr_aec_dataList.Insert(index, new mod_bpcabf41_hdr_aec_dataTypeClass(p[index]));
        }
        public void mod_bpcabf41_hdr_aec_dataRemoveAt(int index)
        {
            // Same index in node and list, so both shift down together and stay paired.
            m_parameter["mod_bpcabf41_hdr_aec_data"].RemoveAt(index);
            mod_bpcabf41_hdr_aec_dataList.RemoveAt(index);
        }
    }
    }
}
