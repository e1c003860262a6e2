/*
 * Binds one parameter node and exposes six unsigned integer fields of it as typed properties. A
 * node passed to the constructor, or assigned later to Parameter, goes through Initialize.
 * Initialize moves this wrapper's change subscription from any old node to the new one. Changes
 * the node reports come back out as this object's Modified event, with the wrapper as sender. Each
 * typed property looks its child up by name on every access, so nothing is cached here.
 */
namespace ica_2_0_0
{
    using ispglobalelements;
    
    
    public class chromatix_ica20_reserveTypeClass
    {
        /// <summary>
        /// The node currently bound, or null until a non-null node arrives. Every field accessor
        /// below goes through this reference, so while it is null they throw
        /// NullReferenceException.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// A null argument, which is the default, skips Initialize. The result is an unbound
        /// wrapper that must be bound through Parameter before any field is read or written.
        /// </summary>
        public chromatix_ica20_reserveTypeClass(RalnoZa.Parameter parameter=null)
        {
            m_parameter = null;
            if((parameter != null))
            {
                this.Initialize(parameter);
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
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        /// <summary>
        /// Removing the handler from the old node before switching leaves only the new node wired
        /// to this wrapper. Rebinding the same node twice still ends with a single subscription,
        /// because the removal matches the earlier delegate by target and method. The argument must
        /// be non-null: m_parameter is assigned before the subscription, so null fails on that line
        /// after the old handler has already been removed.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if((m_parameter != null))
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        /// <summary>
        /// Re-raises the node's notification with this wrapper as sender and a fresh EventArgs,
        /// dropping the node's own sender and arguments. With no subscribers it does nothing.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        public RalnoZa.Parameter opg_invalid_output_treatment_calculateParameter
        {
            get
            {
                return m_parameter["opg_invalid_output_treatment_calculate"];
            }
        }
        
        /// <summary>
        /// Reads and writes pass straight through to the child returned by the Parameter property
        /// above, and no copy is held here. A value written to that child by other code is
        /// therefore seen on the next read.
        /// </summary>
        public uint opg_invalid_output_treatment_calculate
        {
            get
            {
                return ((uint)(this.opg_invalid_output_treatment_calculateParameter.Value));
            }
            set
            {
                this.opg_invalid_output_treatment_calculateParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter opg_invalid_output_treatment_yParameter
        {
            get
            {
                return m_parameter["opg_invalid_output_treatment_y"];
            }
        }
        
        public uint opg_invalid_output_treatment_y
        {
            get
            {
                return ((uint)(this.opg_invalid_output_treatment_yParameter.Value));
            }
            set
            {
                this.opg_invalid_output_treatment_yParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter opg_invalid_output_treatment_cbParameter
        {
            get
            {
                return m_parameter["opg_invalid_output_treatment_cb"];
            }
        }
        
        public uint opg_invalid_output_treatment_cb
        {
            get
            {
                return ((uint)(this.opg_invalid_output_treatment_cbParameter.Value));
            }
            set
            {
                this.opg_invalid_output_treatment_cbParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter opg_invalid_output_treatment_crParameter
        {
            get
            {
                return m_parameter["opg_invalid_output_treatment_cr"];
            }
        }
        
        public uint opg_invalid_output_treatment_cr
        {
            get
            {
                return ((uint)(this.opg_invalid_output_treatment_crParameter.Value));
            }
            set
            {
                this.opg_invalid_output_treatment_crParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter distorted_input_to_undistorted_ldc_grid_validParameter
        {
            get
            {
                return m_parameter["distorted_input_to_undistorted_ldc_grid_valid"];
            }
        }
        
        public uint distorted_input_to_undistorted_ldc_grid_valid
        {
            get
            {
                return ((uint)(this.distorted_input_to_undistorted_ldc_grid_validParameter.Value));
            }
            set
            {
                this.distorted_input_to_undistorted_ldc_grid_validParameter.Value = value;
            }
        }
        
        public RalnoZa.Parameter undistorted_to_lens_distorted_output_ld_grid_validParameter
        {
            get
            {
                return m_parameter["undistorted_to_lens_distorted_output_ld_grid_valid"];
            }
        }
        
        public uint undistorted_to_lens_distorted_output_ld_grid_valid
        {
            get
            {
                return ((uint)(this.undistorted_to_lens_distorted_output_ld_grid_validParameter.Value));
            }
            set
            {
                this.undistorted_to_lens_distorted_output_ld_grid_validParameter.Value = value;
            }
        }
    }
}
