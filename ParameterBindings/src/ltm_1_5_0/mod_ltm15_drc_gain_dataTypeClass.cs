/*
 * Wraps one gain-data entry node: a trigger section built from a shared type and a gain-data
 * section holding a variable-length list of mod_ltm15_hdr_aec_data entries. Both levels detach
 * from the old node, rebuild their child wrappers and subscribe to the new node's Modified event,
 * relaying it with themselves as sender. The nested list class keeps one wrapper per element and
 * changes the node first and the wrapper list second, so positions line up.
 */
namespace ltm_1_5_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalnoZa;

    public class mod_ltm15_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_ltm15_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            // Rebuilt from the Find result on each bind; if that result is null its constructor
            // skips binding and its list stays null.
            this.drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Same list handling as chromatix_ltm15_coreTypeClass, applied to mod_ltm15_hdr_aec_data
        /// elements.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private List<mod_ltm15_hdr_aec_dataTypeClass> mod_ltm15_hdr_aec_dataList;
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                mod_ltm15_hdr_aec_dataList = new List<mod_ltm15_hdr_aec_dataTypeClass>();
                // When the child is missing the count setter is skipped, because that setter
                // indexes the child by name, and the list stays empty.
                if (m_parameter.Find("mod_ltm15_hdr_aec_data") != null)
                {
                    this.mod_ltm15_hdr_aec_dataCount = (uint)m_parameter.Find("mod_ltm15_hdr_aec_data").Count;
                }
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_ltm15_hdr_aec_dataCount
            {
                get
                {
                    return (uint)mod_ltm15_hdr_aec_dataList.Count;
                }
                // Example: with 2 wrappers and value 4, the node is set to 4 elements and wrappers
                // for elements 2 and 3 are added; value 0 empties the list from the end. The uint
                // value is converted to int before it reaches the node.
                set
                {
                    RalnoZa.Parameter p = m_parameter["mod_ltm15_hdr_aec_data"];
                    p.Count = (int)value;
                    while(mod_ltm15_hdr_aec_dataList.Count > p.Count)
                    {
                        mod_ltm15_hdr_aec_dataList.RemoveAt(mod_ltm15_hdr_aec_dataList.Count-1);
                    }
                    while (mod_ltm15_hdr_aec_dataList.Count < p.Count)
                    {
                        mod_ltm15_hdr_aec_dataList.Add(new mod_ltm15_hdr_aec_dataTypeClass(p[mod_ltm15_hdr_aec_dataList.Count]));
                    }
                }
            }

            public mod_ltm15_hdr_aec_dataTypeClass[] mod_ltm15_hdr_aec_data
            {
                get
                {
                    // A new array on each call; the wrappers in it are shared with the list.
                    return mod_ltm15_hdr_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// The node grows first so p[index] exists when its wrapper is created; the wrapper
            /// then goes in at the same list position, keeping list positions in step with element
            /// positions.
            /// </summary>
            public void mod_ltm15_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter p = m_parameter["mod_ltm15_hdr_aec_data"];
                p.Insert(index);
                mod_ltm15_hdr_aec_dataList.Insert(index, new mod_ltm15_hdr_aec_dataTypeClass(p[index]));
            }
            /// <summary>
            /// Removes from the node, then from the list, so both shrink by one at the same index.
            /// </summary>
            public void mod_ltm15_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_ltm15_hdr_aec_data"].RemoveAt(index);
                mod_ltm15_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
