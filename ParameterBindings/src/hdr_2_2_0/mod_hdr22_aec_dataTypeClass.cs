/*
 * Binds one parameter node to typed child wrappers: Initialize finds the aec_trigger and
 * hdr22_rgn_data children by name and wraps each, then subscribes so the node's Modified event is
 * re-raised with this object as sender.
 */
namespace hdr_2_2_0{
    using System;
    using RalnoZa;
    using globalelements;
    public class mod_hdr22_aec_dataTypeClass{
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        /// <summary>
        /// Like aec_trigger, this is null until a non-null node is bound, and it is replaced by a
        /// fresh wrapper on every bind.
        /// </summary>
        public hdr22_rgn_dataTypeClass hdr22_rgn_data;
        protected Parameter m_parameter;
    
        public mod_hdr22_aec_dataTypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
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
    
        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.hdr22_rgn_data = new hdr22_rgn_dataTypeClass(this.m_parameter.Find("hdr22_rgn_data"));
            // Subscribing after the children are built means a throw from Find or a child
            // constructor leaves this object not listening to the new node.
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new EventArgs());
            }
        }
    }
}
