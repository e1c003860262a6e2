/*
 * Binds a node with a trigger child and a pedestal13_rgn_data child to typed wrappers; setting
 * Parameter rebuilds both through Find and forwards the node's Modified event as this object's
 * own. It is the element type of the repeated list in aec_dataClass.
 */
using RalnoZa;

namespace pedestal_1_3_0
{
    public class mod_pedestal13_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public pedestal13_rgn_dataTypeClass pedestal13_rgn_data;

        protected Parameter m_parameter = null;

        public mod_pedestal13_cct_dataTypeClass(Parameter parameter = null)
        {
            if(parameter != null) Initialize(parameter);
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set 
            {
                Initialize(value);
            }
        }

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            pedestal13_rgn_data = new pedestal13_rgn_dataTypeClass(m_parameter.Find("pedestal13_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Listeners get this wrapper as sender; handlers attached to Modified stay attached
            // when Parameter is reassigned.
            if (Modified != null) Modified(this, new System.EventArgs());
        }
        
    }
    
}
