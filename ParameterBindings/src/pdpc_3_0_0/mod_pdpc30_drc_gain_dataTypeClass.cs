/*
 * Wraps one mod_pdpc30_drc_gain_data list element as a trigger wrapper from ispglobalelements plus
 * a nested drc_gain_data wrapper. That nested wrapper keeps a list of mod_pdpc30_hdr_aec_data
 * element wrappers aligned with its own list node. Initialize builds both from Find results. The
 * nested class keeps its list in step by changing the node first and the wrapper list second in
 * its count setter, Insert and RemoveAt.
 */
namespace pdpc_3_0_0
{
    using System;
    using System.Collections.Generic;
    using RalnoZa;

    public class mod_pdpc30_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Rebuilt on every bind. A missing child gives an unbound wrapper.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;

        protected RalnoZa.Parameter m_parameter = null;

        public mod_pdpc30_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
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
        public event EventHandler Modified;

        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        /// <summary>
        /// List wrapper for the mod_pdpc30_hdr_aec_data entries under one drc_gain_data node.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            private List<mod_pdpc30_hdr_aec_dataTypeClass> mod_pdpc30_hdr_aec_dataList;


            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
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
            public event EventHandler Modified;

            void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_pdpc30_hdr_aec_dataList = new List<mod_pdpc30_hdr_aec_dataTypeClass>();
                // Rebuilds from zero. With a two-element child, the setter writes 2 back to the
                // node and appends wrappers for elements 0 and 1. Without the child, the list
                // stays empty.
                if (m_parameter.Find("mod_pdpc30_hdr_aec_data") != null) mod_pdpc30_hdr_aec_dataCount = (uint)m_parameter.Find("mod_pdpc30_hdr_aec_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }

            public uint mod_pdpc30_hdr_aec_dataCount
            {
                get
                {
                    // Counts wrappers, not node elements, so a resize made directly on the node is
                    // not seen until the next bind.
                    return (uint)mod_pdpc30_hdr_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter parameter = m_parameter["mod_pdpc30_hdr_aec_data"];
                    // The list follows the Count read back from the node after this write, not the
                    // requested value.
                    parameter.Count = (Int32)value;

                    while (mod_pdpc30_hdr_aec_dataList.Count > parameter.Count)
                    {
                        mod_pdpc30_hdr_aec_dataList.RemoveAt(mod_pdpc30_hdr_aec_dataList.Count - 1);
                    }

                    while (mod_pdpc30_hdr_aec_dataList.Count < parameter.Count)
                    {
                        mod_pdpc30_hdr_aec_dataList.Add(new mod_pdpc30_hdr_aec_dataTypeClass(parameter[mod_pdpc30_hdr_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Each call returns a new array. The wrappers in it are shared with the list, but
            /// reordering or replacing array slots leaves the list as it was.
            /// </summary>
            public mod_pdpc30_hdr_aec_dataTypeClass[] mod_pdpc30_hdr_aec_data { get { return mod_pdpc30_hdr_aec_dataList.ToArray(); } }


            public void mod_pdpc30_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_pdpc30_hdr_aec_data"];
                // Changes the node first, then inserts a wrapper built from the element the node
                // now holds at that index.
                parameter.Insert(index);
                mod_pdpc30_hdr_aec_dataList.Insert(index, new mod_pdpc30_hdr_aec_dataTypeClass(parameter[index]));
            }
            public void mod_pdpc30_hdr_aec_dataRemoveAt(int index)
            {
                // If the node's RemoveAt throws, the wrapper list is left untouched.
                m_parameter["mod_pdpc30_hdr_aec_data"].RemoveAt(index);
                mod_pdpc30_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
