/*
 * Binds one hdr_aec array entry, made of a trigger child from ispglobalelements_ss and a child
 * holding region settings wrapped as abf34_rgn_dataTypeClass. Both are located with Find at bind
 * time and rebuilt on every rebind, and Modified relays only this node's own event.
 */
namespace abf_3_4_0_ss
{
    using System;
    using ispglobalelements_ss;
    
    
    public class mod_abf34_hdr_aec_dataTypeClass
    {
        public ispglobalelements_ss.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public abf34_rgn_dataTypeClass abf34_rgn_data;
        protected RalnoZa.Parameter m_parameter;
        public mod_abf34_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((object)parameter != null)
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
            if ((object)this.m_parameter != null)
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.hdr_aec_trigger = new ispglobalelements_ss.trigger_pt_type_aec_hdrClass(this.m_parameter.Find("hdr_aec_trigger"));
            // A null from Find leaves the region wrapper unbound, and its scalar properties then
            // throw NullReferenceException until its Parameter is set.
            this.abf34_rgn_data = new abf34_rgn_dataTypeClass(this.m_parameter.Find("abf34_rgn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified((object)this, new System.EventArgs());
            }
        }
    }
}
