/*
 * Binds one CCT entry: a trigger point, plus lsc35_rgn_data, which holds the four gain tables.
 * Each binding builds both from the children "cct_trigger" and "lsc35_rgn_data" and moves the
 * Modified subscription to the new node.
 */
namespace lsc_3_5_0
{

    public class mod_lsc35_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public lsc35_rgn_dataTypeClass lsc35_rgn_data;

        protected RalnoZa.Parameter m_parameter = null;
        public mod_lsc35_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {

            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            // If Find returns null, the sub-object's constructor skips Initialize and stays
            // unbound.
            m_parameter = parameter;cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
lsc35_rgn_data = new lsc35_rgn_dataTypeClass(m_parameter.Find("lsc35_rgn_data"));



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
