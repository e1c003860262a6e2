/*
 * Wraps the core node, which holds a resizable run of drc gain items, and keeps a parallel List of
 * item wrappers in step with the node's item count. Initialize reads that count and pushes it
 * through the count setter, which creates one wrapper per item. Insert and RemoveAt change the
 * node first and then the list at the same index. As long as all changes go through these members,
 * list position i wraps node item i.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace bpcabf_4_1_0 {
    public partial class chromatix_bpcabf41_coreTypeClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Parallel to the node's items; the count getter and the array property read this list,
        /// not the node, so it must only change alongside the node.
        /// </summary>
        List<mod_bpcabf41_drc_gain_dataTypeClass> mod_bpcabf41_drc_gain_dataList;
        public chromatix_bpcabf41_coreTypeClass(Parameter parameter = null)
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
            mod_bpcabf41_drc_gain_dataList = new List<mod_bpcabf41_drc_gain_dataTypeClass>();
            // The count is set only when the child exists; otherwise the list stays empty and the
            // count reads 0. With three items, the setter gets 3, keeps the node at 3 and adds
            // wrappers for p[0], p[1] and p[2].
            if (m_parameter.Find("mod_bpcabf41_drc_gain_data") != null) mod_bpcabf41_drc_gain_dataCount = (uint)m_parameter.Find("mod_bpcabf41_drc_gain_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public uint mod_bpcabf41_drc_gain_dataCount
        {
            get { return (uint)mod_bpcabf41_drc_gain_dataList.Count; }
            // Resizes the node first, then trims or grows the list to p.Count as read back.
            // Example: five wrappers and value 2 keeps the first two and removes three from the
            // end. Kept wrappers are reused; new ones wrap p at the next free index.
            set
            {
                {
                    Parameter p = m_parameter["mod_bpcabf41_drc_gain_data"];
                    p.Count = (int)value;
                    while (mod_bpcabf41_drc_gain_dataList.Count > p.Count)
                    {
                        mod_bpcabf41_drc_gain_dataList.RemoveAt(mod_bpcabf41_drc_gain_dataList.Count - 1);
                    }
                    while (mod_bpcabf41_drc_gain_dataList.Count < p.Count)
                    {
                        mod_bpcabf41_drc_gain_dataList.Add(new mod_bpcabf41_drc_gain_dataTypeClass(p[mod_bpcabf41_drc_gain_dataList.Count]));
                    }
                }
            }
        }
        public mod_bpcabf41_drc_gain_dataTypeClass[] mod_bpcabf41_drc_gain_data
        {
            // Returns a new array on each read; resizing it or assigning its slots does not touch
            // the list or the node, though the wrappers inside are the same objects.
            get { return mod_bpcabf41_drc_gain_dataList.ToArray(); }
        }

        public void mod_bpcabf41_drc_gain_dataInsert(int index)
        {
            Parameter p = m_parameter["mod_bpcabf41_drc_gain_data"];
            // The node gets the new item first so that p[index] exists when its wrapper is built.
            p.Insert(index);
            mod_bpcabf41_drc_gain_dataList.Insert(index, new mod_bpcabf41_drc_gain_dataTypeClass(p[index]));
        }
        public void mod_bpcabf41_drc_gain_dataRemoveAt(int index)
        {
            // Removing at the same index in both shifts later items and wrappers down together,
            // keeping list position i paired with node item i.
            m_parameter["mod_bpcabf41_drc_gain_data"].RemoveAt(index);
            mod_bpcabf41_drc_gain_dataList.RemoveAt(index);
        }
    }
}
