/*
 * Wraps one HDR AEC item: a trigger point of the AEC HDR type from ispglobalelements and a data
 * block holding a resizable run of AEC items. This is the level between the drc gain data, whose
 * list holds these wrappers, and the AEC items below. The nested data class keeps a List of item
 * wrappers sized from its node's count when bound. Later changes go through the count setter,
 * Insert and RemoveAt, which change the node first and then the list at the same index.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace bpcabf_4_1_0 {
    public partial class mod_bpcabf41_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// Both children are rebuilt on each Initialize; references taken earlier keep the wrappers
        /// of the old node.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        protected Parameter m_parameter;
        public mod_bpcabf41_hdr_aec_dataTypeClass(Parameter parameter = null)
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
            // Children are built from Find before subscribing; a null result leaves that child
            // unbound.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

    public class hdr_aec_dataClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Parallel list of AEC item wrappers, read by the count getter and array property instead
        /// of the node.
        /// </summary>
        List<mod_bpcabf41_aec_dataTypeClass> mod_bpcabf41_aec_dataList;
        public hdr_aec_dataClass(Parameter parameter = null)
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
            mod_bpcabf41_aec_dataList = new List<mod_bpcabf41_aec_dataTypeClass>();
            // The count is pushed through the setter only when the child exists; with 3 items this
            // builds wrappers for p[0] to p[2], and a missing child leaves the list empty.
            if (m_parameter.Find("mod_bpcabf41_aec_data") != null) mod_bpcabf41_aec_dataCount = (uint)m_parameter.Find("mod_bpcabf41_aec_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public uint mod_bpcabf41_aec_dataCount
        {
            get { return (uint)mod_bpcabf41_aec_dataList.Count; }
            set
            {
                {
                    // The list follows p.Count read back after the assignment: shrinking removes
                    // wrappers from the end, growing wraps each new index in turn, and kept
                    // wrappers are not rebuilt.
                    Parameter p = m_parameter["mod_bpcabf41_aec_data"];
                    p.Count = (int)value;
                    while (mod_bpcabf41_aec_dataList.Count > p.Count)
                    {
                        mod_bpcabf41_aec_dataList.RemoveAt(mod_bpcabf41_aec_dataList.Count - 1);
                    }
                    while (mod_bpcabf41_aec_dataList.Count < p.Count)
                    {
                        mod_bpcabf41_aec_dataList.Add(new mod_bpcabf41_aec_dataTypeClass(p[mod_bpcabf41_aec_dataList.Count]));
                    }
                }
            }
        }
        public mod_bpcabf41_aec_dataTypeClass[] mod_bpcabf41_aec_data
        {
            // A new array on each read; changing it does not change the list or the node.
            get { return mod_bpcabf41_aec_dataList.ToArray(); }
        }

        public void mod_bpcabf41_aec_dataInsert(int index)
        {
            Parameter p = m_parameter["mod_bpcabf41_aec_data"];
            // Node first, so p[index] exists when the wrapper is built for it.
            p.Insert(index);
            mod_bpcabf41_aec_dataList.Insert(index, new mod_bpcabf41_aec_dataTypeClass(p[index]));
        }
        public void mod_bpcabf41_aec_dataRemoveAt(int index)
        {
            // Removing at the same index in both keeps list position i paired with node item i.
            m_parameter["mod_bpcabf41_aec_data"].RemoveAt(index);
            mod_bpcabf41_aec_dataList.RemoveAt(index);
        }
    }
    }
}
