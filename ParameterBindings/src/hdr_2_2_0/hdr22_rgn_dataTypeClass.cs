namespace hdr_2_2_0{
    using System;
    using RalnoZa;
    /// <summary>
    /// Per-region HDR 2.2 tuning values, read from the hdr22_rgn_data entry under an AEC-triggered
    /// block.
    /// </summary>
    public class hdr22_rgn_dataTypeClass{
    
        /// <summary>
        ///Prevent over denoise at high gain level by limit the amount of smooth filters
        ///0 -&gt; most denoise, 7-&gt; least denoise
        /// </summary>
        public uint recon_min_factor{
            get{
                // The cast assumes the entry holds a uint; the range 0 to 7 is not enforced here.
                return (uint)this.recon_min_factorParameter.Value;
            }
            set{
                this.recon_min_factorParameter.Value = value;
            }
        }
        
        /// <summary>
        ///Determinize flat region and texture- and frequency-active region in image
        ///reserved for future usage
        /// </summary>
        public uint recon_flat_region_th{
            get{
                return (uint)this.recon_flat_region_thParameter.Value;
            }
            set{
                this.recon_flat_region_thParameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Threshold value
        ///Higher value will reduce edge chroma bleeding more aggressively
        /// </summary>
        public uint recon_h_edge_th1{
            get{
                return (uint)this.recon_h_edge_th1Parameter.Value;
            }
            set{
                this.recon_h_edge_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Offset value
        ///Higher value gives more smoothing on the range weight
        /// </summary>
        public uint recon_h_edge_dth_log2{
            get{
                return (uint)this.recon_h_edge_dth_log2Parameter.Value;
            }
            set{
                this.recon_h_edge_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Threshold to blend HDR and non-HDR pixels
        /// </summary>
        public uint recon_motion_th1{
            get{
                return (uint)this.recon_motion_th1Parameter.Value;
            }
            set{
                this.recon_motion_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Offset to avoid musta-like noise in dynamic areas
        /// </summary>
        public uint recon_motion_dth_log2{
            get{
                return (uint)this.recon_motion_dth_log2Parameter.Value;
            }
            set{
                this.recon_motion_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Threshold to detect dark zones
        /// </summary>
        public uint recon_dark_th1{
            get{
                return (uint)this.recon_dark_th1Parameter.Value;
            }
            set{
                this.recon_dark_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Offset in log to avoid hard switching between Normal and Switch HDR
        /// </summary>
        public uint recon_dark_dth_log2{
            get{
                return (uint)this.recon_dark_dth_log2Parameter.Value;
            }
            set{
                this.recon_dark_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Tap value for pre-filtering
        ///Filtered RGB are used as inputs for G-gradient and RB-gradient calculation
        /// </summary>
        public uint hdr_zrec_prefilt_tap0{
            get{
                return (uint)this.hdr_zrec_prefilt_tap0Parameter.Value;
            }
            set{
                this.hdr_zrec_prefilt_tap0Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Threshold to get close candidates fot G-gradient
        ///Higher value gives bigger search window for G-gradient
        /// </summary>
        public uint hdr_zrec_g_grad_th1{
            get{
                return (uint)this.hdr_zrec_g_grad_th1Parameter.Value;
            }
            set{
                this.hdr_zrec_g_grad_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Threshold to get close candidates fot RB-gradient
        ///Higher value gives bigger search window for RB-gradient
        /// </summary>
        public uint hdr_zrec_rb_grad_th1{
            get{
                return (uint)this.hdr_zrec_rb_grad_th1Parameter.Value;
            }
            set{
                this.hdr_zrec_rb_grad_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Upper threshold to configure red color for ghost frame
        ///Higher value reduce red color in ghost frame
        /// </summary>
        public uint mac_motion0_th1{
            get{
                return (uint)this.mac_motion0_th1Parameter.Value;
            }
            set{
                this.mac_motion0_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Higher threshold to configure red color for ghost frame
        ///Higher value reduce red color in ghost frame
        /// </summary>
        public uint mac_motion0_th2{
            get{
                return (uint)this.mac_motion0_th2Parameter.Value;
            }
            set{
                this.mac_motion0_th2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Ghost frame strength
        ///[0, 0x100]
        /// </summary>
        public uint mac_motion0_strength{
            // The range 0 to 0x100 is documentation only; the setter stores any uint unchanged.
            get{
                return (uint)this.mac_motion0_strengthParameter.Value;
            }
            set{
                this.mac_motion0_strengthParameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Threshold on edges (error between lpf data) in the ghost frame to detect low light mode
        /// </summary>
        public uint mac_low_light_th1{
            get{
                return (uint)this.mac_low_light_th1Parameter.Value;
            }
            set{
                this.mac_low_light_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Ghost frame strength in low light
        ///[0, 0x100]
        /// </summary>
        public uint mac_low_light_strength{
            get{
                return (uint)this.mac_low_light_strengthParameter.Value;
            }
            set{
                this.mac_low_light_strengthParameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Threshold on alternating differences in the ghost frame to detect double edge artifacts in high light scenario
        /// </summary>
        public uint mac_high_light_th1{
            get{
                return (uint)this.mac_high_light_th1Parameter.Value;
            }
            set{
                this.mac_high_light_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Offset to divide alternating differences to find one right threshold for all sensor gain
        ///Range[4,7]
        /// </summary>
        public uint mac_high_light_dth_log2{
            get{
                return (uint)this.mac_high_light_dth_log2Parameter.Value;
            }
            set{
                // The 4 to 7 range is not checked here. Each step of this log2 offset doubles the
                // divisor, so 4 gives 16 and 7 gives 128.
                this.mac_high_light_dth_log2Parameter.Value = value;
            }
        }
        protected Parameter m_parameter;
    
        /// <summary>
        /// A null argument leaves the region data unbound until Parameter is set.
        /// </summary>
        public hdr22_rgn_dataTypeClass(Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
    
        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }
    
        public event System.EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // Subscribing after the swap means only edits to the current subtree raise Modified.
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new EventArgs());
            }
        }
        public Parameter recon_min_factorParameter{
            get{
                return this.m_parameter["recon_min_factor"];
            }
        }
        public Parameter recon_flat_region_thParameter{
            get{
                return this.m_parameter["recon_flat_region_th"];
            }
        }
        public Parameter recon_h_edge_th1Parameter{
            get{
                return this.m_parameter["recon_h_edge_th1"];
            }
        }
        public Parameter recon_h_edge_dth_log2Parameter{
            get{
                return this.m_parameter["recon_h_edge_dth_log2"];
            }
        }
        public Parameter recon_motion_th1Parameter{
            get{
                return this.m_parameter["recon_motion_th1"];
            }
        }
        public Parameter recon_motion_dth_log2Parameter{
            get{
                return this.m_parameter["recon_motion_dth_log2"];
            }
        }
        public Parameter recon_dark_th1Parameter{
            get{
                return this.m_parameter["recon_dark_th1"];
            }
        }
        public Parameter recon_dark_dth_log2Parameter{
            get{
                return this.m_parameter["recon_dark_dth_log2"];
            }
        }
        public Parameter hdr_zrec_prefilt_tap0Parameter{
            get{
                return this.m_parameter["hdr_zrec_prefilt_tap0"];
            }
        }
        public Parameter hdr_zrec_g_grad_th1Parameter{
            get{
                return this.m_parameter["hdr_zrec_g_grad_th1"];
            }
        }
        public Parameter hdr_zrec_rb_grad_th1Parameter{
            get{
                return this.m_parameter["hdr_zrec_rb_grad_th1"];
            }
        }
        public Parameter mac_motion0_th1Parameter{
            get{
                return this.m_parameter["mac_motion0_th1"];
            }
        }
        public Parameter mac_motion0_th2Parameter{
            get{
                return this.m_parameter["mac_motion0_th2"];
            }
        }
        public Parameter mac_motion0_strengthParameter{
            get{
                return this.m_parameter["mac_motion0_strength"];
            }
        }
        public Parameter mac_low_light_th1Parameter{
            get{
                return this.m_parameter["mac_low_light_th1"];
            }
        }
        public Parameter mac_low_light_strengthParameter{
            get{
                return this.m_parameter["mac_low_light_strength"];
            }
        }
        public Parameter mac_high_light_th1Parameter{
            get{
                return this.m_parameter["mac_high_light_th1"];
            }
        }
        public Parameter mac_high_light_dth_log2Parameter{
            get{
                return this.m_parameter["mac_high_light_dth_log2"];
            }
        }
    }
}
