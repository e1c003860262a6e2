/*
 * Binds a parameter node whose aec_trigger and ldc10_rgn_data children each get their own typed
 * wrapper, rebuilt on every bind. It re-raises the node's Modified event as this wrapper's own,
 * with this wrapper as sender.
 */
namespace ldc_1_0_0
{
    using System;

    public class mod_ldc10_aec_dataTypeClass 
    {
        protected RalnoZa.Parameter m_parameter;

        public mod_ldc10_aec_dataTypeClass(RalnoZa.Parameter parameter = null) 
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
        
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Detaching the old node first keeps its changes from reaching this wrapper after
                // a rebind.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // If Find yields null here, ldc10_rgn_data is built unbound and its four table fields
            // stay null, rather than the bind failing.
            ldc10_rgn_data = new ldc10_rgn_dataTypeClass(m_parameter.Find("ldc10_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        
        public globalelements.trigger_pt_type_aecClass aec_trigger;

        public ldc10_rgn_dataTypeClass ldc10_rgn_data;
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
