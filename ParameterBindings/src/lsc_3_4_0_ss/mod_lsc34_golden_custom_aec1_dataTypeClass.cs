/*
 * Pairs a custom_aec1_trigger point with a custom_aec1_data node that holds a resizable array of
 * mod_lsc34_golden_cct_dataTypeClass entries. The outer class only finds its two children and
 * wraps them; the nested custom_aec1_dataClass keeps a list of entry wrappers aligned with the
 * node's children by index. Entries are added and removed through the nested class's Count setter,
 * Insert and RemoveAt, each of which changes the node before the list. Each level re-raises its
 * own node's Modified event with itself as sender.
 */
using System;
using System.Collections.Generic;

namespace lsc_3_4_0_ss
{
    public class mod_lsc34_golden_custom_aec1_dataTypeClass
    {
        public ispglobalelements_ss.trigger_pt_typeClass custom_aec1_trigger;
        public mod_lsc34_golden_custom_aec1_dataTypeClass.custom_aec1_dataClass custom_aec1_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_lsc34_golden_custom_aec1_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            // Skipped on the first bind; on a rebind it detaches from the previous node.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            custom_aec1_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("custom_aec1_trigger"));
            // Find may give null; custom_aec1_dataClass then skips Initialize, leaving its
            // Parameter null and its list unset.
            custom_aec1_data = new mod_lsc34_golden_custom_aec1_dataTypeClass.custom_aec1_dataClass(m_parameter.Find("custom_aec1_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        public class custom_aec1_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            public custom_aec1_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;
            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                // A new list drops wrappers tied to the previous node before the count is
                // reapplied.
                mod_lsc34_golden_cct_dataList = new List<mod_lsc34_golden_cct_dataTypeClass>();
                // A missing node gives 0; the setter indexes the node, so it is only used when the
                // node exists.
                if (m_parameter.Find("mod_lsc34_golden_cct_data") != null) mod_lsc34_golden_cct_dataCount = (uint)m_parameter.Find("mod_lsc34_golden_cct_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            /// <summary>
            /// Entry i wraps child i of the mod_lsc34_golden_cct_data node.
            /// </summary>
            List<mod_lsc34_golden_cct_dataTypeClass> mod_lsc34_golden_cct_dataList;
            /// <summary>
            /// The node is resized first, then the list: going from 2 to 4 adds wrappers for
            /// children 2 and 3, using the list's current Count as the child index; going from 4 to
            /// 1 removes the last three. The getter returns the list size.
            /// </summary>
            public uint mod_lsc34_golden_cct_dataCount
            {
                get { return (uint)mod_lsc34_golden_cct_dataList.Count; }
                set
                {
                    RalnoZa.Parameter param = m_parameter["mod_lsc34_golden_cct_data"];
                    param.Count = (int)value;
                    while (mod_lsc34_golden_cct_dataList.Count > (uint)value) mod_lsc34_golden_cct_dataList.RemoveAt(mod_lsc34_golden_cct_dataList.Count - 1);
                    while (mod_lsc34_golden_cct_dataList.Count < (uint)value) mod_lsc34_golden_cct_dataList.Add(new mod_lsc34_golden_cct_dataTypeClass(param[mod_lsc34_golden_cct_dataList.Count]));
                }
            }

            /// <summary>
            /// Each call copies the list into a new array; its entries are the shared wrapper
            /// objects.
            /// </summary>
            public mod_lsc34_golden_cct_dataTypeClass[] mod_lsc34_golden_cct_data
            {
                get { return mod_lsc34_golden_cct_dataList.ToArray(); }
            }

            /// <summary>
            /// Inserting into the node first lets param[index] reach the new child for its wrapper.
            /// </summary>
            public void mod_lsc34_golden_cct_dataInsert(int index)
            {
                RalnoZa.Parameter param = m_parameter["mod_lsc34_golden_cct_data"];
                param.Insert(index);
                mod_lsc34_golden_cct_dataList.Insert(index, new mod_lsc34_golden_cct_dataTypeClass(param[index]));
            }

            /// <summary>
            /// Removes from the node and the list at the same index so positions stay matched.
            /// </summary>
            public void mod_lsc34_golden_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_lsc34_golden_cct_data"].RemoveAt(index);
                mod_lsc34_golden_cct_dataList.RemoveAt(index);
            }
        }
    }
}
