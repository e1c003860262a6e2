/*
 * Binds one parameter node to two typed child wrappers, each built from the child that Find
 * returns under its key. Binding happens in the constructor when a node is passed, or later
 * through Parameter. Every rebind creates fresh children and moves the change subscription to the
 * new node, whose Modified notifications are re-raised with this wrapper as sender.
 */
namespace tmc_1_1_0
{
    #region Parameter version record classes
    // TYPE: mod_tmc11_aec_dataTypeClass
    // DERIVED: 
    // PATH_PARENT: 
    // PATH: 
    // PATH_INDEXES: 
    public class mod_tmc11_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public tmc11_rgn_dataTypeClass tmc11_rgn_data;

        #region Private data members
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Constructors
        public mod_tmc11_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        #endregion

        #region Parameter field properties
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

        #endregion

        #region Events
        public event System.EventHandler Modified;

        #endregion

        #region Event handlers
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Unsubscribe before replacing, so only the current node drives Modified; rebinding
            // the same node still leaves exactly one subscription.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;

            m_parameter = parameter;

            // The children are rebuilt rather than updated, so references taken earlier keep
            // pointing at the old node's wrappers.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            tmc11_rgn_data = new tmc11_rgn_dataTypeClass(m_parameter.Find("tmc11_rgn_data"));

            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }

        #endregion
    }
    #endregion
}
