/*
 * Gives typed access to a post_scale_ratio parameter node: a trigger wrapper and
 * post_scale_ratio_data, which keeps one mod_tf10_pre_scale_ratio_dataTypeClass per element of the
 * node's mod_tf10_pre_scale_ratio_data array. The cached list and the node's array are kept the
 * same length by shared rules. The count setter resizes both, insert and remove change the node
 * first and then the list, and Initialize rebuilds the list from the node. The outer and inner
 * classes each forward only their own node's Modified event.
 */
namespace tf_1_0_0
{
    public class mod_tf10_post_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass post_scale_ratio_trigger;
        public post_scale_ratio_dataClass post_scale_ratio_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_post_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                // Skipped for a null argument, which leaves m_parameter and both child fields
                // null.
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
                // Goes through Initialize, so assigning the current node again still rebuilds the
                // children.
                Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Detaches from the previous node before the new one is stored.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            post_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("post_scale_ratio_trigger"));
            // The data child is wrapped even if Find returns null; post_scale_ratio_dataClass then
            // stays unbound.
            post_scale_ratio_data = new post_scale_ratio_dataClass(m_parameter.Find("post_scale_ratio_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public class post_scale_ratio_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_tf10_pre_scale_ratio_dataTypeClass> mod_tf10_pre_scale_ratio_dataList;
            public post_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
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
                // The list is recreated so the wrappers of a previous node are dropped.
                mod_tf10_pre_scale_ratio_dataList = new System.Collections.Generic.List<mod_tf10_pre_scale_ratio_dataTypeClass>();
                // When the array child exists, its length is written back through the count setter
                // to wrap every element; for example, 4 elements yield wrappers for 0 to 3.
                if (m_parameter.Find("mod_tf10_pre_scale_ratio_data") != null) mod_tf10_pre_scale_ratio_dataCount = (uint)m_parameter.Find("mod_tf10_pre_scale_ratio_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender , System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this , new System.EventArgs());
                }
            }

            public uint mod_tf10_pre_scale_ratio_dataCount
            {
                get
                {
                    // Reports the list length, which equals the node's array length as long as
                    // edits go through this class.
                    return (uint)mod_tf10_pre_scale_ratio_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_pre_scale_ratio_data"];
                    // The node is resized first so that its Count is the target for both loops
                    // below.
                    arrayParameter.Count = (int)value;
                    while (mod_tf10_pre_scale_ratio_dataList.Count > arrayParameter.Count)
                    {
                        // Trims from the end; for example, going from 5 down to 3 removes the
                        // wrappers at 4 and then 3.
                        mod_tf10_pre_scale_ratio_dataList.RemoveAt(mod_tf10_pre_scale_ratio_dataList.Count - 1);
                    }
                    while (mod_tf10_pre_scale_ratio_dataList.Count < arrayParameter.Count)
                    {
                        mod_tf10_pre_scale_ratio_dataList.Add(new mod_tf10_pre_scale_ratio_dataTypeClass(arrayParameter[mod_tf10_pre_scale_ratio_dataList.Count]));
                    }
                }
            }

            public mod_tf10_pre_scale_ratio_dataTypeClass[] mod_tf10_pre_scale_ratio_data
            {
                get
                {
                    // Returns a new array on each call, holding the cached wrappers.
                    return mod_tf10_pre_scale_ratio_dataList.ToArray();
                }
            }

            public void mod_tf10_pre_scale_ratio_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = m_parameter["mod_tf10_pre_scale_ratio_data"];
                arrayParameter.Insert(index);
                // Wraps the element the node just inserted at index, so both sequences keep
                // matching positions.
                mod_tf10_pre_scale_ratio_dataList.Insert(index , new mod_tf10_pre_scale_ratio_dataTypeClass(arrayParameter[index]));
            }

            public void mod_tf10_pre_scale_ratio_dataRemoveAt(int index)
            {
                // Removes from the node first, then drops the wrapper at the same index.
                m_parameter["mod_tf10_pre_scale_ratio_data"].RemoveAt(index);
                mod_tf10_pre_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }
}
