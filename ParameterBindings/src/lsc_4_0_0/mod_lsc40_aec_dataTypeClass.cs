/*
 * Binds an aec-level node to an aec_trigger wrapper and an aec_data wrapper. The aec_data wrapper
 * holds one mod_lsc40_cct_dataTypeClass per mod_lsc40_cct_data child, in the same order. Edits go
 * into the node first and then into the list at the same index. Each wrapper re-raises its own
 * node's Modified event with itself as sender.
 */
namespace lsc_4_0_0
{
    public class mod_lsc40_aec_dataTypeClass
    {
        /// <summary>
        /// Both children are built from Find, so either receives null when its child is missing.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_lsc40_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event System.EventHandler Modified;
        /// <summary>
        /// Reassigning Parameter builds a new aec_data with a new list. Arrays and wrappers taken
        /// from the previous aec_data stay tied to the old node.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc40_cct_dataTypeClass> mod_lsc40_cct_dataList;
            public aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_lsc40_cct_dataList = new System.Collections.Generic.List<mod_lsc40_cct_dataTypeClass>();
                // A missing node counts as zero children; the count setter looks the node up by
                // name, so it is skipped then.
                if (m_parameter.Find("mod_lsc40_cct_data") != null) mod_lsc40_cct_dataCount = (uint)m_parameter.Find("mod_lsc40_cct_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public uint mod_lsc40_cct_dataCount
            {
                get
                {
                    return (uint)(mod_lsc40_cct_dataList.Count);
                }
                // Example: with 3 children and 3 wrappers, setting 1 first cuts the node to 1
                // child, and the loop then removes the wrappers at 2 and 1. New wrappers read
                // param[i] only after the resize, so they bind to the node's own new children.
                set
                {
                    var param = m_parameter["mod_lsc40_cct_data"];
                    param.Count = (int)value;
                    while (mod_lsc40_cct_dataList.Count > param.Count)
                    {
                        mod_lsc40_cct_dataList.RemoveAt(mod_lsc40_cct_dataList.Count - 1);
                    }
                    while (mod_lsc40_cct_dataList.Count < param.Count)
                    {
                        mod_lsc40_cct_dataList.Add(new mod_lsc40_cct_dataTypeClass(param[mod_lsc40_cct_dataList.Count]));
                    }
                }
            }
            public mod_lsc40_cct_dataTypeClass[] mod_lsc40_cct_data
            {
                get
                {
                    // The caller gets a snapshot copy. Later count changes, inserts or removals do
                    // not show up in it.
                    return mod_lsc40_cct_dataList.ToArray();
                }
            }
            /// <summary>
            /// The node grows first so that param[index] is the new child. The wrapper is then
            /// inserted at the same index, which moves the later wrappers along with their nodes.
            /// If the node rejects the index, the exception comes before the list changes.
            /// </summary>
            public void mod_lsc40_cct_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc40_cct_data"];
                param.Insert(index);
                mod_lsc40_cct_dataList.Insert(index, new mod_lsc40_cct_dataTypeClass(param[index]));
            }
            /// <summary>
            /// The node is changed first. If it throws on a bad index, the list is left as it was.
            /// </summary>
            public void mod_lsc40_cct_dataRemoveAt(int index)
            {
                m_parameter["mod_lsc40_cct_data"].RemoveAt(index);
                mod_lsc40_cct_dataList.RemoveAt(index);
            }
        }
    }
}
