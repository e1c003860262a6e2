/*
 * Binds the drc_gain node: a drc_gain_trigger wrapper plus drc_gain_dataClass. The latter keeps a
 * list of mod_gtm11_hdr_aec_dataTypeClass wrappers aligned index for index with the elements of
 * the child node mod_gtm11_hdr_aec_data. The list is filled once during Initialize and afterwards
 * changes only through the Count setter, Insert and RemoveAt, each of which changes the node first
 * and then the list. Each list entry wraps a node that holds further nested lists, so one bind
 * builds the whole tree below it.
 */
using System;
using System.Collections.Generic;

namespace gtm_1_1_0
{
    public class mod_gtm11_drc_gain_dataTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public mod_gtm11_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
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

            // Built from Find results, so a missing child reaches the wrapper constructor as null
            // instead of failing here.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;

        public drc_gain_dataClass drc_gain_data;

        /// <summary>
        /// Keeps wrapper objects for the elements of one list node. The wrappers are rebuilt from
        /// scratch on each bind.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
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

                // A new empty list on every bind, so wrappers from a previously bound node are
                // discarded, not merged.
                mod_gtm11_hdr_aec_dataList = new List<mod_gtm11_hdr_aec_dataTypeClass>();
                // The node's own count is written back through the Count setter, which is how the
                // list gets its first wrappers: with 3 elements it adds wrappers for param[0],
                // param[1] and param[2].
                if (m_parameter.Find("mod_gtm11_hdr_aec_data") != null) mod_gtm11_hdr_aec_dataCount = (uint)m_parameter.Find("mod_gtm11_hdr_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            private List<mod_gtm11_hdr_aec_dataTypeClass> mod_gtm11_hdr_aec_dataList;

            public uint mod_gtm11_hdr_aec_dataCount
            {
                // Reports the length of the wrapper list, not of the node. The two agree as long
                // as elements are changed only through this class.
                get { return (uint)(mod_gtm11_hdr_aec_dataList.Count); }
                set
                {
                    RalnoZa.Parameter param = m_parameter["mod_gtm11_hdr_aec_data"];
                    // The node is resized first, and both loops compare against param.Count as
                    // read back, so the list follows whatever count the node ends up with.
                    // Example: with 2 wrappers, a value of 4 adds wrappers for param[2] and
                    // param[3]; a later value of 1 drops the last three.
                    param.Count = (int)value;
                    // Shrinking removes from the end, so the wrappers kept are those for the
                    // surviving leading elements.
                    while (mod_gtm11_hdr_aec_dataList.Count > param.Count)
                        mod_gtm11_hdr_aec_dataList.RemoveAt(mod_gtm11_hdr_aec_dataList.Count - 1);
                    while (mod_gtm11_hdr_aec_dataList.Count < param.Count)
                        mod_gtm11_hdr_aec_dataList.Add(new mod_gtm11_hdr_aec_dataTypeClass(param[mod_gtm11_hdr_aec_dataList.Count]));
                }
            }

            public mod_gtm11_hdr_aec_dataTypeClass[] mod_gtm11_hdr_aec_data
            {
                // Returns a new array copy on each read. Changing that array leaves the list
                // untouched, but its entries are the same wrapper objects.
                get { return mod_gtm11_hdr_aec_dataList.ToArray(); }
            }

            public void mod_gtm11_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter param = m_parameter["mod_gtm11_hdr_aec_data"];
                // The node must already hold the new element when the wrapper binds to
                // param[index]. After the insert, later entries sit one index higher in both the
                // node and the list.
                param.Insert(index);
                mod_gtm11_hdr_aec_dataList.Insert(index, new mod_gtm11_hdr_aec_dataTypeClass(param[index]));
            }

            public void mod_gtm11_hdr_aec_dataRemoveAt(int index)
            {
                // Removes the element from the node and then from the list at the same index,
                // which keeps positions aligned; if the node's removal throws, the list is not
                // touched.
                m_parameter["mod_gtm11_hdr_aec_data"].RemoveAt(index);
                mod_gtm11_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
