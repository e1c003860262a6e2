/*
 * Binds one node holding an aec_trigger child and a gtm11_rgn_data child, wrapping each under its
 * own name; this type is the element type of the list kept by hdr_aec_dataClass. Rebinding through
 * Parameter replaces both child wrappers and moves the Modified relay to the new node. Changes
 * raised by the children's own events are not relayed through this object.
 */
using System;

namespace gtm_1_1_0
{
    public class mod_gtm11_aec_dataTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public mod_gtm11_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // Both children are looked up with Find, so an absent region-data child gives a
            // wrapper that skips binding rather than an error here.
            gtm11_rgn_data = new gtm_1_1_0.gtm11_rgn_dataTypeClass(m_parameter.Find("gtm11_rgn_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        public globalelements.trigger_pt_type_aecClass aec_trigger;

        public gtm11_rgn_dataTypeClass gtm11_rgn_data;

    }
}
