/*
 * Wraps one aec entry, the innermost level of the table. Initialize looks up the entry's trigger
 * and region children with Find and wraps each one, then relays the node's Modified as its own; if
 * Find returns null, that child wrapper is built unbound.
 */
using System;
using RalnoZa;
using globalelements;

namespace pdpc_1_1_0
{
    public class mod_pdpc11_aec_dataTypeClass
    {
        public trigger_pt_type_aecClass aec_trigger;
        public pdpc11_rgn_dataTypeClass pdpc11_rgn_data;
        protected Parameter m_parameter;
        public mod_pdpc11_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter) Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            if (null != m_parameter)
            {
                // Unhooking first keeps a rebound wrapper from relaying events from its previous
                // node.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            aec_trigger = new trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            pdpc11_rgn_data = new pdpc11_rgn_dataTypeClass(m_parameter.Find("pdpc11_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
