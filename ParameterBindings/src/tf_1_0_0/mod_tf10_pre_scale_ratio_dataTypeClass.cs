/*
 * Gives typed access to a pre_scale_ratio parameter node: a trigger wrapper and
 * pre_scale_ratio_data, which keeps one mod_tf10_drc_gain_dataTypeClass per element of the node's
 * mod_tf10_drc_gain_data array. Initialize, called from the constructor or the Parameter setter,
 * moves the Modified subscription to the new node and rebuilds the children. The inner class
 * mirrors the array in a private list that is sized and edited through its count, insert and
 * remove members.
 */
namespace tf_1_0_0
{
    public class mod_tf10_pre_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass pre_scale_ratio_trigger;
        public pre_scale_ratio_dataClass pre_scale_ratio_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_pre_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Null marks an unbound wrapper; Initialize checks it before unhooking.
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
                // Keeps a replaced node from calling into this wrapper.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Both children are rebuilt on every bind from the nodes that Find returns.
            pre_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("pre_scale_ratio_trigger"));
            pre_scale_ratio_data = new pre_scale_ratio_dataClass(m_parameter.Find("pre_scale_ratio_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class pre_scale_ratio_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_tf10_drc_gain_dataTypeClass> mod_tf10_drc_gain_dataList;
            public pre_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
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
                // Starting from an empty list means the replay below creates a wrapper for every
                // element.
                mod_tf10_drc_gain_dataList = new System.Collections.Generic.List<mod_tf10_drc_gain_dataTypeClass>();
                // Without the array child the list stays empty; with it, 2 elements for example,
                // the count setter wraps elements 0 and 1.
                if (m_parameter.Find("mod_tf10_drc_gain_data") != null) mod_tf10_drc_gain_dataCount = (uint)m_parameter.Find("mod_tf10_drc_gain_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_drc_gain_dataCount
            {
                get
                {
                    return (uint)mod_tf10_drc_gain_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_drc_gain_data"];
                    // The node's length is set first; both loops then compare the list with
                    // arrayParameter.Count, so a count of 0 empties the list.
                    arrayParameter.Count = (int)value;
                    while (mod_tf10_drc_gain_dataList.Count > arrayParameter.Count)
                    {
                        mod_tf10_drc_gain_dataList.RemoveAt(mod_tf10_drc_gain_dataList.Count - 1);
                    }
                    while (mod_tf10_drc_gain_dataList.Count < arrayParameter.Count)
                    {
                        // Adds wrappers in index order, each bound to the element at the list's
                        // current length.
                        mod_tf10_drc_gain_dataList.Add(new mod_tf10_drc_gain_dataTypeClass(arrayParameter[mod_tf10_drc_gain_dataList.Count]));
                    }
                }
            }

            public mod_tf10_drc_gain_dataTypeClass[] mod_tf10_drc_gain_data
            {
                get
                {
                    // The returned array is a copy of the list, but the wrappers in it are shared
                    // with the list.
                    return mod_tf10_drc_gain_dataList.ToArray();
                }
            }

            public void mod_tf10_drc_gain_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_drc_gain_data"];
                // The node gets the new element first, then its wrapper goes in at the same index;
                // for example, inserting at 0 moves every existing wrapper up one position.
                arrayParameter.Insert(index);
                mod_tf10_drc_gain_dataList.Insert(index , new mod_tf10_drc_gain_dataTypeClass(arrayParameter[index]));
            }

            public void mod_tf10_drc_gain_dataRemoveAt(int index)
            {
                // The node and the list lose the entry at the same index, so positions stay
                // matched.
                m_parameter["mod_tf10_drc_gain_data"].RemoveAt(index);
                mod_tf10_drc_gain_dataList.RemoveAt(index);
            }
        }
    }
}
