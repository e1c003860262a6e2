/*
 * Wraps one mod_pdpc30_hdr_aec_data list element as a trigger wrapper plus a nested hdr_aec_data
 * wrapper. The nested wrapper keeps one mod_pdpc30_aec_data wrapper per element of its list node.
 * These lists nest under chromatix_pdpc30_coreTypeClass: drc_gain entries hold hdr_aec entries,
 * which hold aec entries. The nested class applies each count change, insert or removal to the
 * node before its wrapper list.
 */
namespace pdpc_3_0_0
{
    using System;
    using System.Collections.Generic;
    using RalnoZa;

    public class mod_pdpc30_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// A trigger wrapper of the aec_hdr variant, rebuilt on each bind from the hdr_aec_trigger
        /// child.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;

        protected RalnoZa.Parameter m_parameter = null;

        public mod_pdpc30_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            // If the hdr_aec_data child is missing, the nested wrapper's Initialize does not run
            // and its list stays null, so its count getter would throw.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        /// <summary>
        /// Keeps its private list aligned index for index with the mod_pdpc30_aec_data node.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            /// <summary>
            /// The wrapper at index i wraps element i of the node. Every bind replaces it with a
            /// new empty list.
            /// </summary>
            private List<mod_pdpc30_aec_dataTypeClass> mod_pdpc30_aec_dataList;


            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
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
                mod_pdpc30_aec_dataList = new List<mod_pdpc30_aec_dataTypeClass>();
                // A child with three elements yields wrappers for elements 0, 1 and 2, appended in
                // index order.
                if (m_parameter.Find("mod_pdpc30_aec_data") != null) mod_pdpc30_aec_dataCount = (uint)m_parameter.Find("mod_pdpc30_aec_data").Count;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }

            public uint mod_pdpc30_aec_dataCount
            {
                get
                {
                    // Reflects the wrapper list, which matches the node only while changes go
                    // through this class.
                    return (uint)mod_pdpc30_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter parameter = m_parameter["mod_pdpc30_aec_data"];
                    parameter.Count = (Int32)value;

                    // Trimming from the end keeps the existing wrappers at lower indices in place.
                    while (mod_pdpc30_aec_dataList.Count > parameter.Count)
                    {
                        mod_pdpc30_aec_dataList.RemoveAt(mod_pdpc30_aec_dataList.Count - 1);
                    }

                    while (mod_pdpc30_aec_dataList.Count < parameter.Count)
                    {
                        mod_pdpc30_aec_dataList.Add(new mod_pdpc30_aec_dataTypeClass(parameter[mod_pdpc30_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// A snapshot copy of the list, taken fresh on every read.
            /// </summary>
            public mod_pdpc30_aec_dataTypeClass[] mod_pdpc30_aec_data { get { return mod_pdpc30_aec_dataList.ToArray(); } }


            public void mod_pdpc30_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_pdpc30_aec_data"];
                parameter.Insert(index);
                // Built from parameter[index] after the node insert, so it binds to whatever
                // element the node now holds at that index.
                mod_pdpc30_aec_dataList.Insert(index, new mod_pdpc30_aec_dataTypeClass(parameter[index]));
            }
            public void mod_pdpc30_aec_dataRemoveAt(int index)
            {
                // Same order as insert: the node first, then the wrapper at that index.
                m_parameter["mod_pdpc30_aec_data"].RemoveAt(index);
                mod_pdpc30_aec_dataList.RemoveAt(index);
            }
        }
    }
}
