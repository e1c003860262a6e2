/*
 * Gives typed access to an hdr_aec parameter node: an hdr-specific trigger wrapper and
 * hdr_aec_data, which keeps one mod_tf10_aec_dataTypeClass per element of the node's
 * mod_tf10_aec_data array. The outer class binds the node and re-raises its Modified event with
 * itself as sender. The inner class does the same for its own node and mirrors the array in a
 * list. Bind a non-null node before touching the array members, since they all use state set by
 * Initialize.
 */
namespace tf_1_0_0
{
    public class mod_tf10_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                // Binding happens only when a node is given; otherwise the wrapper stays empty
                // until Parameter is set.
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
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_tf10_aec_dataTypeClass> mod_tf10_aec_dataList;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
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
                mod_tf10_aec_dataList = new System.Collections.Generic.List<mod_tf10_aec_dataTypeClass>();
                // Replays the existing array length through the count setter, which wraps each
                // element in order; with no such child, the list stays empty.
                if (m_parameter.Find("mod_tf10_aec_data") != null) mod_tf10_aec_dataCount = (uint)m_parameter.Find("mod_tf10_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_aec_dataCount
            {
                get
                {
                    return (uint)mod_tf10_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_aec_data"];
                    arrayParameter.Count = (int)value;
                    // Once the node is resized, these two loops bring the list to the node's
                    // length: surplus wrappers go from the end, and missing ones wrap elements
                    // from the list's length upward.
                    while (mod_tf10_aec_dataList.Count > arrayParameter.Count)
                    {
                        mod_tf10_aec_dataList.RemoveAt(mod_tf10_aec_dataList.Count - 1);
                    }
                    while (mod_tf10_aec_dataList.Count < arrayParameter.Count)
                    {
                        mod_tf10_aec_dataList.Add(new mod_tf10_aec_dataTypeClass(arrayParameter[mod_tf10_aec_dataList.Count]));
                    }
                }
            }

            public mod_tf10_aec_dataTypeClass[] mod_tf10_aec_data
            {
                get
                {
                    // Copies the list into a new array; the elements are the same cached wrapper
                    // objects.
                    return mod_tf10_aec_dataList.ToArray();
                }
            }

            public void mod_tf10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_aec_data"];
                // The insert into the node comes first, so arrayParameter[index] is already the
                // new element when it is wrapped.
                arrayParameter.Insert(index);
                mod_tf10_aec_dataList.Insert(index , new mod_tf10_aec_dataTypeClass(arrayParameter[index]));
            }

            public void mod_tf10_aec_dataRemoveAt(int index)
            {
                // The node's element is removed before the list entry so both shift down together;
                // for example, removing index 0 of 3 leaves the wrappers for the old 1 and 2 at
                // positions 0 and 1.
                m_parameter["mod_tf10_aec_data"].RemoveAt(index);
                mod_tf10_aec_dataList.RemoveAt(index);
            }
        }
    }
}
