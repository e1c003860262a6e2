/*
 * Pairs an aec_trigger wrapper with an abf40_rgn_dataTypeClass for one bound node. It builds both
 * from Find results in Initialize and re-raises the node's Modified event with itself as the
 * sender, unhooking any earlier node first.
 */
using System;

namespace abf_4_0_0
{
    public class mod_abf40_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public abf40_rgn_dataTypeClass abf40_rgn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_abf40_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }
        
        public RalnoZa.Parameter Parameter
        {
            get => m_parameter;
            set => Initialize(value);
        }
        
        public event EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Both children are rebuilt on each binding. A null Find result leaves abf40_rgn_data
            // constructed but unbound, as its constructor shows.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            abf40_rgn_data = new abf40_rgn_dataTypeClass(m_parameter.Find("abf40_rgn_data"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
