/*
 * Wraps one entry of the scale-ratio array. Binding a node builds a trigger-point wrapper from its
 * sr_scale_ratio_trigger child and a region wrapper from its dsx10_rgn_data child, then relays the
 * node's own change notifications.
 */
using System;
using RalnoZa;
using ispglobalelements;


namespace dsx_1_0_0
{
    public class mod_dsx10_sr_scale_ratio_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass sr_scale_ratio_trigger;
        /// <summary>
        /// Rebuilt on every bind. The core wrapper creates one of these entries per array element,
        /// so each entry owns its own region tables.
        /// </summary>
        public dsx10_rgn_dataTypeClass dsx10_rgn_data;

        protected Parameter m_parameter;
        public mod_dsx10_sr_scale_ratio_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            sr_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("sr_scale_ratio_trigger"));
            dsx10_rgn_data = new dsx10_rgn_dataTypeClass(m_parameter.Find("dsx10_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
    }
}
