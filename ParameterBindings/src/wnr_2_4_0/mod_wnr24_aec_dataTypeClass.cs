/*
 * Wraps one AEC entry, the innermost level of the wnr24 nesting, reached through the HDR-AEC data
 * lists. It binds an AEC trigger wrapper and a region-data wrapper to the "aec_trigger" and
 * "wnr24_rgn_data" children. Rebinding through the Parameter setter detaches from the old node and
 * rebuilds both children, and the bound node's Modified event is re-raised with this object as
 * sender.
 */
using System;
using RalnoZa;

namespace wnr_2_4_0
{
    public class mod_wnr24_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        /// <summary>
        /// wnr24_rgn_data object instance
        /// </summary>
        public wnr24_rgn_dataTypeClass wnr24_rgn_data;

        protected Parameter m_parameter = null;
        public mod_wnr24_aec_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        /// <summary>
        /// Event to be raised when the header object has been modified.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Both child wrappers are replaced on each call, so references taken before a rebind keep
        /// pointing at the old children.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            wnr24_rgn_data = new wnr24_rgn_dataTypeClass(m_parameter.Find("wnr24_rgn_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if(Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
