/*
 * Binds a parameter node and builds two child wrappers from its named children, a trigger wrapper
 * and a region-data wrapper, relaying only the bound node's own change event through Modified.
 */
namespace bpcbcc_5_0_0
{
    using RalnoZa;
    using System;

    public class mod_bpcbcc50_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public bpcbcc50_rgn_dataTypeClass bpcbcc50_rgn_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_bpcbcc50_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Both children are rebuilt on every binding, so references callers held to the
            // previous child wrappers keep pointing at the old nodes; the region-data wrapper
            // stays unbound if Find yields null, because its constructor skips binding on null.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass((RalnoZa.Parameter) this.m_parameter.Find("aec_trigger"));
            this.bpcbcc50_rgn_data = new bpcbcc50_rgn_dataTypeClass((RalnoZa.Parameter) this.m_parameter.Find("bpcbcc50_rgn_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        public event EventHandler Modified;

        public RalnoZa.Parameter Parameter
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
    }
}
