namespace lsc_3_5_0
{
    using RalnoZa;
    using System;

    /// <summary>
    /// Generated class for the mod_lsc35_golden_cct_dataType type.
    /// </summary>
    public class mod_lsc35_golden_cct_dataTypeClass
    {
        /// <summary>Create an instance of the mod_lsc35_golden_cct_dataTypeClass class.</summary>
        /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
        public mod_lsc35_golden_cct_dataTypeClass(Parameter parameter = null)
        {
            // Unbound until a Parameter is supplied. The children stay null until then.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            } // if
        } // mod_lsc35_golden_cct_dataTypeClass()

        /// <summary>Get/set the underlying Parameter of the mod_lsc35_golden_cct_dataTypeClass object.</summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            } // get
            set
            {
                Initialize(value);
            } // set
        } // Parameter

        public ispglobalelements.trigger_pt_typeClass cct_trigger;

        public lsc35_golden_rgn_dataTypeClass lsc35_golden_rgn_data;

        /// <summary>The underlying Parameter the class was built around.</summary>
        protected Parameter m_parameter;

        /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
        public event EventHandler Modified;

        /// <summary>Configures the object around the specified Parameter.</summary>
        private void Initialize(Parameter parameter)
        {
            // Unsubscribing first prevents stale forwarding after the wrapper is rebound.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            } // if

            m_parameter = parameter;
            // Find returns null for a missing trigger, which yields an unbound child instead of an
            // exception.
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger")); // Child
            // The region data wrapper builds its four gain-table wrappers when it is bound.
            lsc35_golden_rgn_data = new lsc35_golden_rgn_dataTypeClass(m_parameter.Find("lsc35_golden_rgn_data")); // Child

            // Subscribed after both children exist.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        } // Initialize()

        /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // If anyone's listening...
            if (Modified != null)
            {
                // Forwards only changes on this node. Child changes are raised on the child
                // wrappers.
                Modified(this, new EventArgs());
            } // if
        } // HeaderObject_Modified()
    } // mod_lsc35_golden_cct_dataTypeClass
} // namespace
