/*
 * Gives typed access to a pass parameter node: a region-data wrapper built when the node is bound,
 * and a pass_trigger value stored in the node's pass_trigger child as a trigger_passEnum. Binding,
 * and re-raising the node's Modified event, follow the same Initialize pattern as the other
 * wrappers.
 */
namespace tf_1_0_0
{
    public class mod_tf10_pass_dataTypeClass
    {
        public tf10_rgn_dataTypeClass tf10_rgn_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_tf10_pass_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Built from Find on each bind; references taken earlier keep the old wrapper.
            tf10_rgn_data = new tf10_rgn_dataTypeClass(m_parameter.Find("tf10_rgn_data"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender , System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this , new System.EventArgs());
            }
        }

        public RalnoZa.Parameter pass_triggerParameter
        {
            get
            {
                // Looked up on every access rather than cached.
                return m_parameter["pass_trigger"];
            }
        }

        public ispglobalelements.trigger_passEnum pass_trigger
        {
            get
            {
                // Casts the child's stored Value to the enum; the setter stores the enum value
                // back into the same child.
                return (ispglobalelements.trigger_passEnum)(pass_triggerParameter.Value);
            }
            set
            {
                pass_triggerParameter.Value = value;
            }
        }
    }
}
