/*
 * Binds one node holding a cct_trigger object and the region tables in
 * linearization34_rgn_dataTypeClass. It is the element type of the list in
 * mod_linearization34_aec_dataTypeClass. Both children are built in Initialize from Find by name,
 * and the node's Modified is raised again with this wrapper as sender.
 */
namespace linearization_3_4_0
{
    using RalnoZa;

    public class mod_linearization34_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public linearization34_rgn_dataTypeClass linearization34_rgn_data;

        protected Parameter m_parameter = null;

        public mod_linearization34_cct_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));

            // Rebinding creates a new region wrapper, so references to the previous one no longer
            // follow this object.
            linearization34_rgn_data = new linearization34_rgn_dataTypeClass(m_parameter.Find("linearization34_rgn_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
    }
}
