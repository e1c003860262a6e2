/*
 * Binds a node to a drc_gain_trigger wrapper and a drc_gain_data wrapper. drc_gain_data keeps a
 * list of mod_lsc40_hdr_aec_dataTypeClass, and each of these holds led_idx, aec and cct levels
 * down to the region tables. The list and the node's children stay aligned by index. Initialize
 * builds one wrapper per existing child, and the count setter, Insert and RemoveAt change the node
 * before the list.
 */
namespace lsc_4_0_0
{
    public class mod_lsc40_drc_gain_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_lsc40_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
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
        /// Switching nodes replaces both child wrappers outright. They are not retargeted.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            private System.Collections.Generic.List<mod_lsc40_hdr_aec_dataTypeClass> mod_lsc40_hdr_aec_dataList;
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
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
                mod_lsc40_hdr_aec_dataList = new System.Collections.Generic.List<mod_lsc40_hdr_aec_dataTypeClass>();
                // With no mod_lsc40_hdr_aec_data node, the list stays empty instead of failing in
                // the setter's lookup.
                if (m_parameter.Find("mod_lsc40_hdr_aec_data") != null) mod_lsc40_hdr_aec_dataCount = (uint)m_parameter.Find("mod_lsc40_hdr_aec_data").Count;
                m_parameter.Modified += HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }
            public uint mod_lsc40_hdr_aec_dataCount
            {
                get
                {
                    // This reports the wrappers held, not the node's count. Nothing here rebuilds
                    // the list when other code resizes the node, because the Modified handler only
                    // forwards the event.
                    return (uint)(mod_lsc40_hdr_aec_dataList.Count);
                }
                set
                {
                    var param = m_parameter["mod_lsc40_hdr_aec_data"];
                    // The uint-to-int cast is unchecked, so a value above int.MaxValue reaches the
                    // node as a negative count.
                    param.Count = (int)value;
                    while (mod_lsc40_hdr_aec_dataList.Count > param.Count)
                    {
                        mod_lsc40_hdr_aec_dataList.RemoveAt(mod_lsc40_hdr_aec_dataList.Count - 1);
                    }
                    while (mod_lsc40_hdr_aec_dataList.Count < param.Count)
                    {
                        // The index used is the current list length, so each pass binds the next
                        // unwrapped child. Going from 1 wrapper to a count of 3 wraps param[1] and
                        // then param[2].
                        mod_lsc40_hdr_aec_dataList.Add(new mod_lsc40_hdr_aec_dataTypeClass(param[mod_lsc40_hdr_aec_dataList.Count]));
                    }
                }
            }
            public mod_lsc40_hdr_aec_dataTypeClass[] mod_lsc40_hdr_aec_data
            {
                get
                {
                    // ToArray copies the references only, so edits made through the returned
                    // wrappers still reach their nodes.
                    return mod_lsc40_hdr_aec_dataList.ToArray();
                }
            }
            public void mod_lsc40_hdr_aec_dataInsert(int index)
            {
                var param = m_parameter["mod_lsc40_hdr_aec_data"];
                param.Insert(index);
                mod_lsc40_hdr_aec_dataList.Insert(index, new mod_lsc40_hdr_aec_dataTypeClass(param[index]));
            }
            public void mod_lsc40_hdr_aec_dataRemoveAt(int index)
            {
                // Node and list use the same index, which keeps wrapper i bound to child i as long
                // as only these members change the structure.
                m_parameter["mod_lsc40_hdr_aec_data"].RemoveAt(index);
                mod_lsc40_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
