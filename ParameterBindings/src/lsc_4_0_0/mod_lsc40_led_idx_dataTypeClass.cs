/*
 * Binds a node holding an integer led_idx_trigger value and a led_idx_data child. led_idx_data
 * keeps one mod_lsc40_aec_dataTypeClass wrapper per mod_lsc40_aec_data child, in node order. The
 * integer is read and written through the node on each access. The aec list is built once in
 * Initialize and afterwards changed only by the count setter, Insert and RemoveAt, each of which
 * edits the node first.
 */
namespace lsc_4_0_0
{
    public class mod_lsc40_led_idx_dataTypeClass
    {
        public led_idx_dataClass led_idx_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_lsc40_led_idx_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            // led_idx_data is built from Find, so a missing child yields a wrapper with no node
            // and a null list.
            led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));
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
        /// The indexer lookup runs on every call, so it needs m_parameter set. A newly assigned
        /// Parameter is seen at once, unlike led_idx_data, which is fixed when Initialize runs.
        /// </summary>
        public RalnoZa.Parameter led_idx_triggerParameter
        {
            get
            {
                return m_parameter["led_idx_trigger"];
            }
        }
        public int led_idx_trigger
        {
            get
            {
                // Reads cast Value to int, and writes store the int unchanged with no range check.
                return (int)led_idx_triggerParameter.Value;
            }
            set
            {
                led_idx_triggerParameter.Value = value;
            }
        }
        public class led_idx_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc40_aec_dataTypeClass> mod_lsc40_aec_dataList;
            public led_idx_dataClass(RalnoZa.Parameter parameter = null)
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
            /// When called again through Parameter, it swaps nodes and discards the old list.
            /// Unsubscribing first stops the old node from still raising this wrapper's Modified.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                mod_lsc40_aec_dataList = new System.Collections.Generic.List<mod_lsc40_aec_dataTypeClass>();
                // The child count read here seeds the setter, which wraps children 0 to Count-1.
                // For example, 2 children give wrappers for param[0] and param[1].
                if (m_parameter.Find("mod_lsc40_aec_data") != null) mod_lsc40_aec_dataCount = (uint)m_parameter.Find("mod_lsc40_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public uint mod_lsc40_aec_dataCount
            {
                get
                {
                    return (uint)(mod_lsc40_aec_dataList.Count);
                }
                set
                {
                    var param = m_parameter["mod_lsc40_aec_data"];
                    // The uint is cast unchecked to int before it reaches the node, so values
                    // above int.MaxValue arrive negative.
                    param.Count = (int)value;
                    while (mod_lsc40_aec_dataList.Count > param.Count)
                    {
                        mod_lsc40_aec_dataList.RemoveAt(mod_lsc40_aec_dataList.Count - 1);
                    }
                    while (mod_lsc40_aec_dataList.Count < param.Count)
                    {
                        mod_lsc40_aec_dataList.Add(new mod_lsc40_aec_dataTypeClass(param[mod_lsc40_aec_dataList.Count]));
                    }
                }
            }
            public mod_lsc40_aec_dataTypeClass[] mod_lsc40_aec_data
            {
                get
                {
                    // Each call returns a new copy of the list, holding the same wrapper objects.
                    return mod_lsc40_aec_dataList.ToArray();
                }
            }
            public void mod_lsc40_aec_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc40_aec_data"];
                // Growing the node first is what makes param[index] exist when the wrapper is
                // built.
                param.Insert(index);
                mod_lsc40_aec_dataList.Insert(index, new mod_lsc40_aec_dataTypeClass(param[index]));
            }
            public void mod_lsc40_aec_dataRemoveAt(int index)
            {
                // Removing by the same index from node and list keeps the remaining wrappers lined
                // up with their children.
                m_parameter["mod_lsc40_aec_data"].RemoveAt(index);
                mod_lsc40_aec_dataList.RemoveAt(index);
            }
        }
    }
}
