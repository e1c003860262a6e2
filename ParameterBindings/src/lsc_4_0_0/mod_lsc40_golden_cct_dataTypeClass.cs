/*
 * Wraps a node that pairs a trigger point with golden region data. Initialize, reached from the
 * constructor or the Parameter setter, looks up the two children by name and builds a fresh
 * wrapper for each, and that wrapper in turn builds its own nested table wrappers. The outer
 * Modified event only relays the bound node's own Modified event, with this object as sender.
 */
using System;
using RalnoZa;

namespace lsc_4_0_0
{
    public class mod_lsc40_golden_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public lsc40_golden_rgn_dataTypeClass lsc40_golden_rgn_data;
    
        protected RalnoZa.Parameter m_parameter;
        public mod_lsc40_golden_cct_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            m_parameter = parameter;
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            lsc40_golden_rgn_data = new lsc40_golden_rgn_dataTypeClass(m_parameter.Find("lsc40_golden_rgn_data"));
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
}
