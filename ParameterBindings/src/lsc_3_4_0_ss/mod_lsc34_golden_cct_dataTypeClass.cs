/*
 * Pairs a cct_trigger point with one golden gain region under a single node, building both
 * wrappers from children found by name and re-raising the node's Modified event with itself as
 * sender.
 */
using System;

namespace lsc_3_4_0_ss
{
    public class mod_lsc34_golden_cct_dataTypeClass
    {
        public ispglobalelements_ss.trigger_pt_typeClass cct_trigger;
        public lsc34_golden_rgn_dataTypeClass lsc34_golden_rgn_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_lsc34_golden_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Both children come from Find, so a missing one reaches its wrapper constructor as
            // null; the wrappers' own events are not subscribed here.
            cct_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            lsc34_golden_rgn_data = new lsc34_golden_rgn_dataTypeClass(m_parameter.Find("lsc34_golden_rgn_data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
    }
}
