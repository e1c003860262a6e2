/*
 * Binds a node to an hdr_aec_trigger wrapper and an hdr_aec_data wrapper. The hdr_aec_data list
 * holds one mod_lsc40_led_idx_dataTypeClass per mod_lsc40_led_idx_data child, in node order. Each
 * wrapper level forwards only its own node's Modified event. Child wrappers' Modified events are
 * not chained upward by this code, so a listener must subscribe at the level whose node it cares
 * about.
 */
namespace lsc_4_0_0
{
    public class mod_lsc40_hdr_aec_dataTypeClass
    {
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_lsc40_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null node leaves both child fields null until Parameter is assigned.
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
            // hdr_aec_trigger receives Find's result unchecked. With a null node, hdr_aec_data
            // leaves its list null, so its count and array members fail until Parameter is set.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc40_led_idx_dataTypeClass> mod_lsc40_led_idx_dataList;
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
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
                mod_lsc40_led_idx_dataList = new System.Collections.Generic.List<mod_lsc40_led_idx_dataTypeClass>();
                if (m_parameter.Find("mod_lsc40_led_idx_data") != null) mod_lsc40_led_idx_dataCount = (uint)m_parameter.Find("mod_lsc40_led_idx_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public uint mod_lsc40_led_idx_dataCount
            {
                get
                {
                    return (uint)(mod_lsc40_led_idx_dataList.Count);
                }
                set
                {
                    var param = m_parameter["mod_lsc40_led_idx_data"];
                    // Setting 0 empties both: the node count goes to 0, and the first loop then
                    // removes every wrapper from the end.
                    param.Count = (int)value;
                    while (mod_lsc40_led_idx_dataList.Count > param.Count)
                    {
                        mod_lsc40_led_idx_dataList.RemoveAt(mod_lsc40_led_idx_dataList.Count - 1);
                    }
                    while (mod_lsc40_led_idx_dataList.Count < param.Count)
                    {
                        // Each new wrapper builds its own led_idx_data and, through it, the whole
                        // aec, cct and region subtree. Growing this list can therefore create many
                        // wrappers in one call.
                        mod_lsc40_led_idx_dataList.Add(new mod_lsc40_led_idx_dataTypeClass(param[mod_lsc40_led_idx_dataList.Count]));
                    }
                }
            }
            public mod_lsc40_led_idx_dataTypeClass[] mod_lsc40_led_idx_data
            {
                get
                {
                    // The array is a fresh copy on each call, so repeated reads in a loop allocate
                    // each time.
                    return mod_lsc40_led_idx_dataList.ToArray();
                }
            }
            public void mod_lsc40_led_idx_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc40_led_idx_data"];
                param.Insert(index);
                // Example: inserting at 1 in a list of 3 makes node child 1 new and binds a
                // wrapper to it. The old wrappers at 1 and 2 move to 2 and 3 together with their
                // nodes.
                mod_lsc40_led_idx_dataList.Insert(index, new mod_lsc40_led_idx_dataTypeClass(param[index]));
            }
            public void mod_lsc40_led_idx_dataRemoveAt(int index)
            {
                // The node is changed first, so if it throws on a bad index the list is left
                // unchanged.
                m_parameter["mod_lsc40_led_idx_data"].RemoveAt(index);
                mod_lsc40_led_idx_dataList.RemoveAt(index);
            }
        }
    }
}
