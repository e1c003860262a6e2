/*
 * Binds a node with an hdr_aec_trigger object and hdr_aec_data. hdr_aec_data holds one
 * mod_linearization34_led_idx_dataTypeClass wrapper for each element of the child
 * "mod_linearization34_led_idx_data". The Count setter, Insert and RemoveAt update the Parameter
 * first and the list second, which keeps wrapper i built on element i. Objects of this class are
 * the elements of the list in mod_linearization34_drc_gain_dataTypeClass.
 */
namespace linearization_3_4_0
{
    using RalnoZa;
    using System.Collections.Generic;

    public class mod_linearization34_hdr_aec_dataTypeClass
    {
        public class hdr_aec_dataClass
        {
            protected Parameter m_parameter = null;

            /// <summary>
            /// Holds one wrapper per element of the array child. It is emptied and refilled by
            /// Initialize, then changed only through the Count setter, Insert and RemoveAt.
            /// </summary>
            List<mod_linearization34_led_idx_dataTypeClass> mod_linearization34_led_idx_dataList;

            public hdr_aec_dataClass(Parameter parameter = null)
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

                mod_linearization34_led_idx_dataList = new List<mod_linearization34_led_idx_dataTypeClass>();
                // Uses 0 when the child is absent. Then the setter, which indexes the child by name
                // before resizing, is skipped.
                if (m_parameter.Find("mod_linearization34_led_idx_data") != null) mod_linearization34_led_idx_dataCount = (uint)m_parameter.Find("mod_linearization34_led_idx_data").Count;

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
            /// The getter counts wrappers in the list, not elements in the node; they match while
            /// changes go through this class.
            /// </summary>
            public uint mod_linearization34_led_idx_dataCount
            {
                get { return (uint)mod_linearization34_led_idx_dataList.Count; }
                set
                {
                    Parameter mod_linearization34_led_idx_data = m_parameter["mod_linearization34_led_idx_data"];
                    // value is cast without a check, so a count above int.MaxValue wraps to a
                    // negative number before the node sees it.
                    mod_linearization34_led_idx_data.Count = (int)value;
                    // Trims from the end down to the node's actual Count, read after the
                    // assignment. Example: from 5 to 3, entries 4 and 3 go and the first three
                    // wrappers are kept.
                    while (mod_linearization34_led_idx_dataList.Count > mod_linearization34_led_idx_data.Count)
                    {
                        mod_linearization34_led_idx_dataList.RemoveAt(mod_linearization34_led_idx_dataList.Count - 1);
                    }
                    // Grows by wrapping the element whose index equals the current list length.
                    // Example: from 1 to 3, elements 1 and 2 are wrapped in that order.
                    while (mod_linearization34_led_idx_dataList.Count < mod_linearization34_led_idx_data.Count)
                    {
                        mod_linearization34_led_idx_dataList.Add(new mod_linearization34_led_idx_dataTypeClass(mod_linearization34_led_idx_data[mod_linearization34_led_idx_dataList.Count]));
                    }
                }
            }
            /// <summary>
            /// Each call copies the list into a new array; the array is a snapshot, while the
            /// wrappers in it are shared.
            /// </summary>
            public mod_linearization34_led_idx_dataTypeClass[] mod_linearization34_led_idx_data
            {
                get { return mod_linearization34_led_idx_dataList.ToArray(); }
            }
            public void mod_linearization34_led_idx_dataInsert(int index)
            {
                Parameter mod_linearization34_led_idx_data = m_parameter["mod_linearization34_led_idx_data"];
                // The node gets the new element first, so it can be wrapped and placed at the same
                // index in the list.
                mod_linearization34_led_idx_data.Insert(index);
                mod_linearization34_led_idx_dataList.Insert(index, new mod_linearization34_led_idx_dataTypeClass(mod_linearization34_led_idx_data[index]));
            }
            public void mod_linearization34_led_idx_dataRemoveAt(int index)
            {
                Parameter mod_linearization34_led_idx_data = m_parameter["mod_linearization34_led_idx_data"];
                // Node removal runs first. An exception from it stops the list removal too,
                // keeping both at the same length.
                mod_linearization34_led_idx_data.RemoveAt(index);
                mod_linearization34_led_idx_dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Built from the child named "hdr_aec_trigger"; a rebinding replaces it with a new object.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;

        protected Parameter m_parameter = null;

        public mod_linearization34_hdr_aec_dataTypeClass(Parameter parameter = null)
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

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));

            // Receives the Find result; a null leaves hdr_aec_data unbound and without its list.
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            // Subscribed after both children are rebuilt, so a Modified raised through this
            // wrapper sees the new children.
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
