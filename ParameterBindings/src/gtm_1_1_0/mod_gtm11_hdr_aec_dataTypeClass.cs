/*
 * Binds one hdr_aec entry node: a hdr_aec_trigger wrapper plus hdr_aec_dataClass, whose list keeps
 * one mod_gtm11_aec_dataTypeClass wrapper per element of the child node mod_gtm11_aec_data.
 * Entries of this type are what drc_gain_dataClass keeps in its own list, so the list levels nest
 * below the drc_gain node. Every list change goes to the node first and then to the wrapper list,
 * so list index i stays bound to node element i. Modified is relayed only from each wrapper's own
 * node.
 */
using System;
using System.Collections.Generic;

namespace gtm_1_1_0
{
    public class mod_gtm11_hdr_aec_dataTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public mod_gtm11_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            // Both children come from Find; when hdr_aec_data is absent, hdr_aec_dataClass
            // receives null, skips its Initialize and stays unbound.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;

        public hdr_aec_dataClass hdr_aec_data;

        /// <summary>
        /// Holds the per-element wrappers for one list node, and the Count setter is the only path
        /// that fills the list on bind.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

                m_parameter = parameter;

                // Rebuilt empty on every bind, so entries from a previously bound node never mix
                // with the new node's elements.
                mod_gtm11_aec_dataList = new List<mod_gtm11_aec_dataTypeClass>();
                // A missing list node gives count 0; the setter indexes
                // m_parameter["mod_gtm11_aec_data"], so it is only used when the node exists.
                if (m_parameter.Find("mod_gtm11_aec_data") != null) mod_gtm11_aec_dataCount = (uint)m_parameter.Find("mod_gtm11_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            private List<mod_gtm11_aec_dataTypeClass> mod_gtm11_aec_dataList;

            public uint mod_gtm11_aec_dataCount
            {
                // Read from the wrapper list, so a missing list node reads as 0.
                get { return (uint)(mod_gtm11_aec_dataList.Count); }
                set
                {
                    RalnoZa.Parameter param = m_parameter["mod_gtm11_aec_data"];
                    // Resizes the node before touching the list. The loops then trim from the end
                    // or append wrappers for param[Count] until both lengths match; for example,
                    // going from 0 to 2 appends wrappers for param[0] and param[1].
                    param.Count = (int)value;
                    while (mod_gtm11_aec_dataList.Count > param.Count)
                        mod_gtm11_aec_dataList.RemoveAt(mod_gtm11_aec_dataList.Count - 1);
                    while (mod_gtm11_aec_dataList.Count < param.Count)
                        mod_gtm11_aec_dataList.Add(new mod_gtm11_aec_dataTypeClass(param[mod_gtm11_aec_dataList.Count]));
                }
            }

            public mod_gtm11_aec_dataTypeClass[] mod_gtm11_aec_data
            {
                // A snapshot copy: later Insert or RemoveAt calls do not change an array that has
                // already been returned.
                get { return mod_gtm11_aec_dataList.ToArray(); }
            }

            public void mod_gtm11_aec_dataInsert(int index)
            {
                RalnoZa.Parameter param = m_parameter["mod_gtm11_aec_data"];
                // The order matters because the wrapper binds to param[index], which must already
                // be the inserted element. If param.Insert throws, the list is left as it was.
                param.Insert(index);
                mod_gtm11_aec_dataList.Insert(index, new mod_gtm11_aec_dataTypeClass(param[index]));
            }

            public void mod_gtm11_aec_dataRemoveAt(int index)
            {
                // If the node's RemoveAt throws, the list keeps its entry and the two stay
                // aligned; otherwise the same index leaves the list too.
                m_parameter["mod_gtm11_aec_data"].RemoveAt(index);
                mod_gtm11_aec_dataList.RemoveAt(index);
            }
        }
    }
}
