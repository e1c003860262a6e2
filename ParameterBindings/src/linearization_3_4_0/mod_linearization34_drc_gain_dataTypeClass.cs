/*
 * Binds a node with a drc_gain_trigger object and drc_gain_data. drc_gain_data keeps one
 * mod_linearization34_hdr_aec_dataTypeClass wrapper per element of the child
 * "mod_linearization34_hdr_aec_data". Every change of size or position is made on the Parameter
 * before the list, so list position i always wraps node element i. Each element wrapper nests
 * further lists in the same way, so building this object builds wrappers for the whole subtree
 * under the node.
 */
namespace linearization_3_4_0
{
    using RalnoZa;
    using System.Collections.Generic;

    public class mod_linearization34_drc_gain_dataTypeClass
    {
        public class drc_gain_dataClass
        {
            protected Parameter m_parameter = null;

            /// <summary>
            /// Kept in step with the array child. Initialize recreates it empty, and only the Count
            /// setter, Insert and RemoveAt change it afterwards.
            /// </summary>
            List<mod_linearization34_hdr_aec_dataTypeClass> mod_linearization34_hdr_aec_dataList;

            public drc_gain_dataClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                mod_linearization34_hdr_aec_dataList = new List<mod_linearization34_hdr_aec_dataTypeClass>();
                // Counts the elements already present, or 0 if the child is missing. The setter
                // looks the child up by name, so it is skipped then.
                if (m_parameter.Find("mod_linearization34_hdr_aec_data") != null) mod_linearization34_hdr_aec_dataCount = (uint)m_parameter.Find("mod_linearization34_hdr_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Reading gives the list's length, which equals the node's only while all changes pass
            /// through this class.
            /// </summary>
            public uint mod_linearization34_hdr_aec_dataCount
            {
                get { return (uint)mod_linearization34_hdr_aec_dataList.Count; }
                set
                {
                    Parameter mod_linearization34_hdr_aec_data = m_parameter["mod_linearization34_hdr_aec_data"];
                    // An unchecked cast: values past int.MaxValue arrive as negative counts.
                    mod_linearization34_hdr_aec_data.Count = (int)value;
                    // The loops compare with the node's Count after the assignment, so the list
                    // matches what the node holds even if that differs from value. Example: going
                    // from 4 to 2 removes list entries 3 and 2, and the wrappers at 0 and 1 stay
                    // the same objects; going from 2 to 4 wraps node elements 2 and 3.
                    while (mod_linearization34_hdr_aec_dataList.Count > mod_linearization34_hdr_aec_data.Count)
                    {
                        mod_linearization34_hdr_aec_dataList.RemoveAt(mod_linearization34_hdr_aec_dataList.Count - 1);
                    }
                    // Each pass wraps the element at the current list length, so elements are
                    // taken in order and none is skipped.
                    while (mod_linearization34_hdr_aec_dataList.Count < mod_linearization34_hdr_aec_data.Count)
                    {
                        mod_linearization34_hdr_aec_dataList.Add(new mod_linearization34_hdr_aec_dataTypeClass(mod_linearization34_hdr_aec_data[mod_linearization34_hdr_aec_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Returns a fresh copy each call. Reordering that array does not reorder the list or
            /// the node.
            /// </summary>
            public mod_linearization34_hdr_aec_dataTypeClass[] mod_linearization34_hdr_aec_data
            {
                get { return mod_linearization34_hdr_aec_dataList.ToArray(); }
            }
            public void mod_linearization34_hdr_aec_dataInsert(int index)
            {
                Parameter mod_linearization34_hdr_aec_data = m_parameter["mod_linearization34_hdr_aec_data"];
                // The element must exist in the node before it can be wrapped, hence the node
                // change comes first and the wrapper goes into the same index.
                mod_linearization34_hdr_aec_data.Insert(index);
                mod_linearization34_hdr_aec_dataList.Insert(index, new mod_linearization34_hdr_aec_dataTypeClass(mod_linearization34_hdr_aec_data[index]));
            }
            public void mod_linearization34_hdr_aec_dataRemoveAt(int index)
            {
                Parameter mod_linearization34_hdr_aec_data = m_parameter["mod_linearization34_hdr_aec_data"];
                // If the node refuses the removal, the exception leaves the list untouched, so the
                // list and node stay the same length.
                mod_linearization34_hdr_aec_data.RemoveAt(index);
                mod_linearization34_hdr_aec_dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Built from the child named "drc_gain_trigger" and replaced on each rebinding.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;

        protected Parameter m_parameter = null;

        public mod_linearization34_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));

            // Given the Find result directly; if that is null, drc_gain_data stays unbound and has
            // no list.
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            // Only this object's own node is watched; changes signalled by drc_gain_data do not
            // pass through this handler.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
    }
}
