/*
 * Pairs a cct_trigger wrapper with an lsc40_rgn_data wrapper, both built by Find on this node in
 * Initialize. It re-raises the node's Modified event as its own.
 */
namespace lsc_4_0_0
{
    public class mod_lsc40_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public lsc40_rgn_dataTypeClass lsc40_rgn_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_lsc40_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            // A missing child passes null, and lsc40_rgn_dataTypeClass then stays uninitialized,
            // with null tables.
            lsc40_rgn_data = new lsc40_rgn_dataTypeClass(m_parameter.Find("lsc40_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        /// <summary>
        /// The sender becomes this wrapper, and the node's event args are not passed on.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
    }
}
