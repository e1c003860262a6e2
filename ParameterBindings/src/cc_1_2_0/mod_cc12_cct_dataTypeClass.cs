/*
 * Binds one entry of the cct list: a trigger wrapper over "cct_trigger" and a
 * cc12_rgn_dataTypeClass over "cc12_rgn_data". Both are rebuilt whenever Parameter is assigned,
 * and the bound node's change notifications are re-raised through Modified with this object as
 * sender.
 */
namespace cc_1_2_0
{
    using System;
    using RalnoZa;

    public class mod_cc12_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public cc12_rgn_dataTypeClass cc12_rgn_data;

        protected Parameter m_parameter = null;

        /// <summary>
        /// aec_dataClass calls this with param[i] when its list grows or when an entry is inserted.
        /// </summary>
        public mod_cc12_cct_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            // Detaches from the old node so that only the current node drives Modified.
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            m_parameter = parameter;

            this.cct_trigger = 
                new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            this.cc12_rgn_data = 
                new cc12_rgn_dataTypeClass(m_parameter.Find("cc12_rgn_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
