using System;
using RalnoZa;

namespace hnr_1_0_0
{
    /// <summary>
    /// One exposure-triggered entry: a trigger plus the region data it selects. Both are rebuilt
    /// from named children on every Initialize.
    /// </summary>
    public class mod_hnr10_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public hnr10_rgn_dataTypeClass hnr10_rgn_data;
        /// <summary>
        /// Constructor to initialize the members.
        /// </summary>
        /// <param name="parameter">Type of ParameterList</param>
        public mod_hnr10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        /// <summary>
        /// Type of ParameterList 
        /// </summary>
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
        /// <summary>
        /// VoidDelegate to handle the changes.
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Initializes the members with the given parameter.
        /// </summary>
        /// <param name="parameter">Type of ParameterList</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detach from the old node first, so a replaced node can no longer raise this object's
            // event.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // The region wrapper gets its own subscription to its child. Its Modified is not
            // relayed by this class; only this node's own notices are.
            hnr10_rgn_data = new hnr10_rgn_dataTypeClass(m_parameter.Find("hnr10_rgn_data"));
            // Attached last, so rebuilding the two children raises no event from this object.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        /// <summary>
        /// Method to fire Vvent whenever there is any modification.
        /// </summary>
        /// <param name="sender">Type of Object</param>
        /// <param name="e">Event</param>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        protected RalnoZa.Parameter m_parameter;
    }
}
