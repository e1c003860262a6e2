/*
 * Binds one element of a zoom entry's mod_ica20_aec_data array. Its aec_trigger child goes to a
 * globalelements.trigger_pt_type_aecClass and its ica20_rgn_data child to the region-table
 * wrapper; both are rebuilt each time Parameter is set. Only this element's own Modified event is
 * passed on, with this wrapper as sender.
 */
namespace ica_2_0_0
{
    public class mod_ica20_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public ica20_rgn_dataTypeClass ica20_rgn_data;
        protected RalnoZa.Parameter m_parameter = null;

        public mod_ica20_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            this.m_parameter = parameter;
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            // If the child is missing, ica20_rgn_data is still built, but it is unbound and its
            // table fields stay null.
            this.ica20_rgn_data = new ica20_rgn_dataTypeClass(this.m_parameter.Find("ica20_rgn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
}
