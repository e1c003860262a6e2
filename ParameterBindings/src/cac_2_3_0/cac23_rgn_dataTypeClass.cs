namespace cac_2_3_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for cac23_rgn_dataType.
    /// </summary>
    public class cac23_rgn_dataTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="cac23_rgn_dataTypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public cac23_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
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
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            // This block has no nested sections, so rebinding only moves the Modified subscription
            // to the new parameter.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets cac_en parameter
        /// </summary>
        public RalnoZa.Parameter cac_enParameter
        {
            get
            {
                return m_parameter["cac_en"];
            }
        }
        /// <remarks>
        /// int cac_2_3_0.cac23_rgn_dataType.cac_en
        /// </remarks>
        public int cac_en
        {
            get
            {
                // Unboxing requires a boxed int exactly. A value stored with another numeric type
                // throws InvalidCastException.
                return (int)this.cac_enParameter.Value;
            }
            set
            {
                this.cac_enParameter.Value = value;
            }
        }
        /// <summary>
        /// Gets y_spot_thr parameter
        /// </summary>
        public RalnoZa.Parameter y_spot_thrParameter
        {
            get
            {
                return m_parameter["y_spot_thr"];
            }
        }
        /// <remarks>
        /// uint cac_2_3_0.cac23_rgn_dataType.y_spot_thr
        /// </remarks>
        public uint y_spot_thr
        {
            get
            {
                // Unboxing requires a boxed uint exactly. A value stored as an int throws
                // InvalidCastException, even when it is non-negative.
                return (uint)this.y_spot_thrParameter.Value;
            }
            set
            {
                this.y_spot_thrParameter.Value = value;
            }
        }
        /// <summary>
        /// Gets y_saturation_thr parameter
        /// </summary>
        public RalnoZa.Parameter y_saturation_thrParameter
        {
            get
            {
                return m_parameter["y_saturation_thr"];
            }
        }
        /// <remarks>
        /// uint cac_2_3_0.cac23_rgn_dataType.y_saturation_thr
        /// </remarks>
        public uint y_saturation_thr
        {
            get
            {
                return (uint)this.y_saturation_thrParameter.Value;
            }
            set
            {
                this.y_saturation_thrParameter.Value = value;
            }
        }
        /// <summary>
        /// Gets c_spot_thr parameter
        /// </summary>
        public RalnoZa.Parameter c_spot_thrParameter
        {
            get
            {
                return m_parameter["c_spot_thr"];
            }
        }
        /// <remarks>
        /// uint cac_2_3_0.cac23_rgn_dataType.c_spot_thr
        /// </remarks>
        public uint c_spot_thr
        {
            get
            {
                return (uint)this.c_spot_thrParameter.Value;
            }
            set
            {
                this.c_spot_thrParameter.Value = value;
            }
        }
        /// <summary>
        /// Gets c_saturation_thr parameter
        /// </summary>
        public RalnoZa.Parameter c_saturation_thrParameter
        {
            get
            {
                return m_parameter["c_saturation_thr"];
            }
        }
        /// <remarks>
        /// uint cac_2_3_0.cac23_rgn_dataType.c_saturation_thr
        /// </remarks>
        public uint c_saturation_thr
        {
            get
            {
                return (uint)this.c_saturation_thrParameter.Value;
            }
            set
            {
                this.c_saturation_thrParameter.Value = value;
            }
        }
    }
}
