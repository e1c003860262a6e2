/*
 * Binds one element of a "mod_tdl10_cct_data" collection. Initialize looks up the element's
 * "cct_trigger" and "tdl10_rgn_data" children with Find and wraps them, then subscribes to the
 * node's Modified event so it can raise it again as its own. The constructor binds only when given
 * a non-null node, while the Parameter setter always rebinds after dropping the handler from the
 * old node.
 */
namespace tdl_1_0_0
{
    using System.ComponentModel;
    
    
    public class mod_tdl10_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        
        public tdl10_rgn_dataTypeClass tdl10_rgn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        public mod_tdl10_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        [Browsable(false)]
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
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.cct_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("cct_trigger"));
            // A missing "tdl10_rgn_data" child gives null here, which leaves that wrapper unbound
            // with its m_parameter null.
            this.tdl10_rgn_data = new tdl10_rgn_dataTypeClass(this.m_parameter.Find("tdl10_rgn_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
}
