/*
 * Gives typed access to a drc_gain parameter node: a trigger wrapper and drc_gain_data, which
 * holds one mod_tf10_hdr_aec_dataTypeClass per element of the node's mod_tf10_hdr_aec_data array.
 * Initialize binds the node, builds these children and forwards the node's Modified event.
 * drc_gain_data mirrors the array in a private list that its count, insert and remove members keep
 * in step with the node.
 */
namespace tf_1_0_0
{
    public class mod_tf10_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Null until bound; calling the constructor without a parameter leaves every field
            // unset.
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
                // Stops the old node from still firing this wrapper's event after the Parameter
                // setter switches nodes.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            // The null check avoids invoking an event that has no subscribers; a fresh EventArgs
            // is passed each time.
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_tf10_hdr_aec_dataTypeClass> mod_tf10_hdr_aec_dataList;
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
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Discards any wrappers tied to a previous node before rebuilding.
                mod_tf10_hdr_aec_dataList = new System.Collections.Generic.List<mod_tf10_hdr_aec_dataTypeClass>();
                // Runs only when the array child exists; assigning its current length through the
                // setter creates a wrapper for every element, so 2 elements give wrappers for 0
                // and 1.
                if (m_parameter.Find("mod_tf10_hdr_aec_data") != null) mod_tf10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tf10_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_hdr_aec_dataCount
            {
                get
                {
                    // Reports the cached list's length, which the setter, insert and remove keep
                    // equal to the node's array length.
                    return (uint)mod_tf10_hdr_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_hdr_aec_data"];
                    // The setter needs the array child, read here with the indexer; its length is
                    // set first and then read back to size the list.
                    arrayParameter.Count = (int)value;
                    while (mod_tf10_hdr_aec_dataList.Count > arrayParameter.Count)
                    {
                        mod_tf10_hdr_aec_dataList.RemoveAt(mod_tf10_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_tf10_hdr_aec_dataList.Count < arrayParameter.Count)
                    {
                        mod_tf10_hdr_aec_dataList.Add(new mod_tf10_hdr_aec_dataTypeClass(arrayParameter[mod_tf10_hdr_aec_dataList.Count]));
                    }
                }
            }

            public mod_tf10_hdr_aec_dataTypeClass[] mod_tf10_hdr_aec_data
            {
                get
                {
                    // ToArray returns a new array on each call, but its elements are the same
                    // wrapper objects the list holds; resizing the returned array does not affect
                    // the list.
                    return mod_tf10_hdr_aec_dataList.ToArray();
                }
            }

            public void mod_tf10_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_hdr_aec_data"];
                // The node is changed first so the new element exists before it is wrapped at the
                // same index; for example, inserting at 1 into 3 elements moves the old wrappers
                // for 1 and 2 to positions 2 and 3.
                arrayParameter.Insert(index);
                mod_tf10_hdr_aec_dataList.Insert(index , new mod_tf10_hdr_aec_dataTypeClass(arrayParameter[index]));
            }

            public void mod_tf10_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_tf10_hdr_aec_data"].RemoveAt(index);
                mod_tf10_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
