namespace hdr_2_3_0{
    using System;
    using RalnoZa;
    /// <summary>
    ///&lt;chromatix_HDR23_reserve&gt;
    ///
    /// the HDR reserve module is shared among different persistent HW
    /// </summary>
    public class chromatix_hdr23_reserveTypeClass{
    
        /// <summary>
        ///Various offsets to tune for re-generating lost info in reconstruction (zonal)
        ///Higher response decreases the noise depending on the scene and the module inputs
        ///0 -&gt; lowest response, 3 -&gt; highest
        /// </summary>
        public uint hdr_recon_en{
            get{
                // The stored value is unboxed with an explicit cast, so the entry must hold a
                // uint; any other boxed type throws InvalidCastException here.
                return (uint)this.hdr_recon_enParameter.Value;
            }
            set{
                // The value is boxed and written to the entry, so it raises that entry's own
                // change notification, which reaches this class's Modified event only through the
                // subscription made in Initialize.
                this.hdr_recon_enParameter.Value = value;
            }
        }
        
        /// <summary>
        ///to select which gauss filter input for g-gradient calculation
        ///LPF of green channel
        ///0 -&gt; 7x7, 1 -&gt; 5x5, 2 -&gt; 3x3
        /// </summary>
        public uint hdr_mac_en{
            get{
                return (uint)this.hdr_mac_enParameter.Value;
            }
            set{
                this.hdr_mac_enParameter.Value = value;
            }
        }
        
        /// <summary>
        ///Right, left or symmetric bit alignment, if bit_width greater than 12b. 
        ///0 -&gt; symmetric, 1 -&gt; right, 2 -&gt; left, 3 -&gt; reserved
        /// </summary>
        public uint hdr_msb_align{
            get{
                return (uint)this.hdr_msb_alignParameter.Value;
            }
            set{
                this.hdr_msb_alignParameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Offset value
        ///Higher value gives more smoothing on the range weight
        /// </summary>
        public uint hdr_zrec_g_grad_dth_log2{
            get{
                return (uint)this.hdr_zrec_g_grad_dth_log2Parameter.Value;
            }
            set{
                this.hdr_zrec_g_grad_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Offset value
        ///Higher value gives more smoothing on the range weight
        /// </summary>
        public uint hdr_zrec_rb_grad_dth_log2{
            get{
                return (uint)this.hdr_zrec_rb_grad_dth_log2Parameter.Value;
            }
            set{
                this.hdr_zrec_rb_grad_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR Recon - zonal
        ///Chroma LPF Filter tap for edge demosaic
        ///Increasing the tap values reduces the zipper noise around edges but to a risk to color leakage
        /// </summary>
        public uint recon_edge_lpf_tap0{
            get{
                return (uint)this.recon_edge_lpf_tap0Parameter.Value;
            }
            set{
                this.recon_edge_lpf_tap0Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Value to extend lpf in frame to handle block motion
        ///Higher value gives more removal of ghost trail but will lead to excessive smoothing
        /// </summary>
        public uint mac_motion_dilation{
            get{
                return (uint)this.mac_motion_dilationParameter.Value;
            }
            set{
                this.mac_motion_dilationParameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Threshold on positive differences on gradient to detect crisscross pattern
        /// </summary>
        public uint mac_motion0_dt0{
            get{
                return (uint)this.mac_motion0_dt0Parameter.Value;
            }
            set{
                this.mac_motion0_dt0Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Offset on threshold on positive differences on gradient to detect crisscross pattern in low light condition
        /// </summary>
        public uint mac_low_light_dth_log2{
            get{
                return (uint)this.mac_low_light_dth_log2Parameter.Value;
            }
            set{
                this.mac_low_light_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC - enable smooth ghost detection filter
        ///[1,3]
        /// </summary>
        public uint mac_smooth_enable{
            get{
                return (uint)this.mac_smooth_enableParameter.Value;
            }
            set{
                this.mac_smooth_enableParameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Threshold on graph energy to find smooth ghost frame part 1
        ///Range[0,0x4000]
        /// </summary>
        public uint mac_smooth_th1{
            get{
                return (uint)this.mac_smooth_th1Parameter.Value;
            }
            set{
                this.mac_smooth_th1Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Offset to divide graph energy to find smooth ghost frame part 3
        ///Range[8,10]
        /// </summary>
        public uint mac_smooth_dth_log2{
            get{
                return (uint)this.mac_smooth_dth_log2Parameter.Value;
            }
            set{
                this.mac_smooth_dth_log2Parameter.Value = value;
            }
        }
        
        /// <summary>
        ///HDR MAC
        ///Filter tap for extending smooth ghost filter region
        ///[0, 0x400]
        /// </summary>
        public uint mac_smooth_tap0{
            get{
                return (uint)this.mac_smooth_tap0Parameter.Value;
            }
            set{
                this.mac_smooth_tap0Parameter.Value = value;
            }
        }
        /// <summary>
        /// Holds the subtree this class reads from; it stays null until a parameter is supplied,
        /// and every property and xxxParameter accessor dereferences it.
        /// </summary>
        protected Parameter m_parameter;
    
        /// <summary>
        /// A null argument leaves the instance unbound. Nothing is subscribed, and any property
        /// access fails until Parameter is assigned.
        /// </summary>
        public chromatix_hdr23_reserveTypeClass(Parameter parameter = null)
        {
            // The field is cleared first so that Initialize sees no earlier subtree to unsubscribe
            // from.
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
    
        /// <summary>
        ///&lt;chromatix_HDR23_reserve&gt;
        ///
        /// the HDR reserve module is shared among different persistent HW
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                // Assigning rebinds the whole accessor and moves the change subscription to the
                // new subtree. Assigning null throws in Initialize, after the old subscription has
                // already been removed.
                this.Initialize(value);
            }
        }
    
        /// <summary>
        /// Raised with this accessor as sender whenever the bound subtree reports a change, so
        /// listeners do not need to know which entry changed.
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// The handler is detached from the previous subtree before the new one is attached.
        /// Without this, a rebound accessor would keep firing for edits to a subtree it no longer
        /// exposes. Rebinding to the same subtree still leaves exactly one subscription.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= this.HeaderObject_Modified;
            }
            this.m_parameter = parameter;
            // This is subscribed last, so a null parameter fails here only after the field has
            // been replaced.
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if ((this.Modified != null))
            {
                // The original sender and arguments are replaced with this accessor and a fresh
                // EventArgs.
                this.Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// Each lookup goes through the indexer on every access, so a renamed or missing entry
        /// surfaces when the property is used, not when the accessor is bound.
        /// </summary>
        public Parameter hdr_recon_enParameter{
            get{
                return this.m_parameter["hdr_recon_en"];
            }
        }
        public Parameter hdr_mac_enParameter{
            get{
                return this.m_parameter["hdr_mac_en"];
            }
        }
        public Parameter hdr_msb_alignParameter{
            get{
                return this.m_parameter["hdr_msb_align"];
            }
        }
        public Parameter hdr_zrec_g_grad_dth_log2Parameter{
            get{
                return this.m_parameter["hdr_zrec_g_grad_dth_log2"];
            }
        }
        public Parameter hdr_zrec_rb_grad_dth_log2Parameter{
            get{
                return this.m_parameter["hdr_zrec_rb_grad_dth_log2"];
            }
        }
        public Parameter recon_edge_lpf_tap0Parameter{
            get{
                return this.m_parameter["recon_edge_lpf_tap0"];
            }
        }
        public Parameter mac_motion_dilationParameter{
            get{
                return this.m_parameter["mac_motion_dilation"];
            }
        }
        public Parameter mac_motion0_dt0Parameter{
            get{
                return this.m_parameter["mac_motion0_dt0"];
            }
        }
        public Parameter mac_low_light_dth_log2Parameter{
            get{
                return this.m_parameter["mac_low_light_dth_log2"];
            }
        }
        public Parameter mac_smooth_enableParameter{
            get{
                return this.m_parameter["mac_smooth_enable"];
            }
        }
        public Parameter mac_smooth_th1Parameter{
            get{
                return this.m_parameter["mac_smooth_th1"];
            }
        }
        public Parameter mac_smooth_dth_log2Parameter{
            get{
                return this.m_parameter["mac_smooth_dth_log2"];
            }
        }
        public Parameter mac_smooth_tap0Parameter{
            get{
                return this.m_parameter["mac_smooth_tap0"];
            }
        }
    }
}
