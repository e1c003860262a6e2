/*
 * Binds one entry of the aec data array. It builds a trigger wrapper from "cct_trigger" and a
 * gra10_rgn_dataTypeClass from "gra10_rgn_data", then re-raises the entry's own Modified event
 * with itself as sender. Rebinding through Parameter unhooks the old parameter and builds both
 * children again.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gra_1_0_0
{
    public class mod_gra10_cct_dataTypeClass
    {

        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public gra10_rgn_dataTypeClass gra10_rgn_data;


        public mod_gra10_cct_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // If Find returns null, the child constructor receives null. For
            // gra10_rgn_dataTypeClass that leaves the child unbound.
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            gra10_rgn_data = new gra10_rgn_dataTypeClass(m_parameter.Find("gra10_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;
    }
}
