namespace lsc_4_0_0
{
    using RalnoZa;
    using System;

    /// <summary>
    /// Generated class for the chromatix_lsc40_reserveType type.
    /// </summary>
    public class chromatix_lsc40_reserveTypeClass
    {
        /// <summary>Create an instance of the chromatix_lsc40_reserveTypeClass class.</summary>
        /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
        public chromatix_lsc40_reserveTypeClass(Parameter parameter = null)
        {
            // Unbound until a Parameter is supplied. Accessors fail until then.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            } // if
        } // chromatix_lsc40_reserveTypeClass()

        /// <summary>Get/set the underlying Parameter of the chromatix_lsc40_reserveTypeClass object.</summary>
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

        /// <summary>Wrapper around the luma_weight_base_scale parameter.  Float.</summary>
        public Parameter luma_weight_base_scaleParameter
        {
            get
            {
                // Fetched by name on every access, so it always reflects the currently bound node.
                return m_parameter["luma_weight_base_scale"];
            } // get
        } // luma_weight_base_scaleParameter

        /// <summary>The value associated with luma_weight_base_scaleParameter.</summary>
        public float luma_weight_base_scale
        {
            get
            {
                // The unboxing cast requires a boxed float. A stored double or int throws.
                return (float)luma_weight_base_scaleParameter.Value;
            }
            set
            {
                luma_weight_base_scaleParameter.Value = value;
            } // set
        } // luma_weight_base_scale

        /// <summary>Wrapper around the luma_weight_base_min parameter.  Integer.</summary>
        public Parameter luma_weight_base_minParameter
        {
            get
            {
                return m_parameter["luma_weight_base_min"];
            } // get
        } // luma_weight_base_minParameter

        /// <summary>The value associated with luma_weight_base_minParameter.</summary>
        public int luma_weight_base_min
        {
            get
            {
                // The stored value must be exactly an int.
                return (int)luma_weight_base_minParameter.Value;
            }
            set
            {
                luma_weight_base_minParameter.Value = value;
            } // set
        } // luma_weight_base_min

        /// <summary>Wrapper around the lum_weight_min parameter.  Integer.</summary>
        public Parameter lum_weight_minParameter
        {
            get
            {
                return m_parameter["lum_weight_min"];
            } // get
        } // lum_weight_minParameter

        /// <summary>The value associated with lum_weight_minParameter.</summary>
        public int lum_weight_min
        {
            get
            {
                // The stored value must be exactly an int.
                return (int)lum_weight_minParameter.Value;
            }
            set
            {
                lum_weight_minParameter.Value = value;
            } // set
        } // lum_weight_min

        /// <summary>The underlying Parameter the class was built around.</summary>
        protected Parameter m_parameter;

        /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
        public event EventHandler Modified;

        /// <summary>Configures the object around the specified Parameter.</summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // The previous node's handler is removed so that only the current node forwards
                // Modified.
                m_parameter.Modified -= HeaderObject_Modified;
            } // if

            m_parameter = parameter;

            // Attached after the node is stored, so forwarded events refer to the current binding.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        } // Initialize()

        /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // If anyone's listening...
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            } // if
        } // HeaderObject_Modified()
    } // chromatix_lsc40_reserveTypeClass
} // namespace
