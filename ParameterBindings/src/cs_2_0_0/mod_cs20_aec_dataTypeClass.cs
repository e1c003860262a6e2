/*
 * Binds a Parameter node that holds a trigger child and a cs20_rgn_data child, wraps each child in
 * its own typed class, and re-raises the node's Modified event with itself as sender. Rebinding
 * through the Parameter setter drops the old subscription and replaces both child wrappers.
 */
using RalnoZa;
using globalelements;
using System;

namespace cs_2_0_0
{
    public class mod_cs20_aec_dataTypeClass
    {
        public trigger_pt_type_aecClass aec_trigger;
        public cs20_rgn_dataTypeClass cs20_rgn_data;
        protected Parameter m_parameter;

        public mod_cs20_aec_dataTypeClass(Parameter parameter = null)
        {
            this.m_parameter = (Parameter)null;
            if (parameter == null)
                return;
            this.Initialize(parameter);
        }

        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (this.m_parameter != null)
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            this.m_parameter = parameter;
            this.aec_trigger = new trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            // When Find returns null, the cs20_rgn_dataTypeClass constructor returns early and
            // this wrapper stays unbound.
            this.cs20_rgn_data = new cs20_rgn_dataTypeClass(this.m_parameter.Find("cs20_rgn_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Skips raising when nothing is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }
    }
}
