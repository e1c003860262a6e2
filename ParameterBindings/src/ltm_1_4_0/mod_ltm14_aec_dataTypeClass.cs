/*
 * Wraps one AEC entry as two typed children, a trigger built from "aec_trigger" and region
 * settings built from "ltm14_rgn_data", and rebuilds both each time a node is bound. The node's
 * Modified event is re-raised with this object as sender. If either Find returns null, that child
 * wrapper is still created, only unbound.
 */
using RalnoZa;
using System;

namespace ltm_1_4_0
{
    /// <summary>mod_ltm14_aec_dataType</summary>
    public class mod_ltm14_aec_dataTypeClass
    {
        /// <summary>aec_triggerType</summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        /// <summary>ltm14_rgn_dataType</summary>
        public ltm14_rgn_dataTypeClass ltm14_rgn_data;

        /// <summary>mod_ltm14_aec_dataTypeClass constructor</summary>
        public mod_ltm14_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>mod_ltm14_aec_dataTypeClass parameter</summary>
        public RalnoZa.Parameter Parameter
        {
            set { Initialize(value); }
            get { return m_parameter; }
        }

        /// <summary>Occurs when parameter changes</summary>
        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            // The old subscription has already been removed, so the new node can be bound without
            // a second forwarding path.
            m_parameter = parameter;

            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));     // trigger_pt_type_aecType
            ltm14_rgn_data = new ltm14_rgn_dataTypeClass(m_parameter.Find("ltm14_rgn_data"));     // ltm14_rgn_dataType
            
            // The subscription is made after both children are rebuilt. Their own Modified events
            // are not forwarded by this class.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        protected RalnoZa.Parameter m_parameter;
    }
}
