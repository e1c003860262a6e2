#pragma warning disable 1591

namespace xmlheader_fensalix_ife_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class abf34_rgn_dataType {
        
        private abf34_rgn_dataTypeBpc_fmax bpc_fmaxField;
        
        private abf34_rgn_dataTypeBpc_fmin bpc_fminField;
        
        private abf34_rgn_dataTypeBpc_maxshft bpc_maxshftField;
        
        private abf34_rgn_dataTypeBpc_minshft bpc_minshftField;
        
        private abf34_rgn_dataTypeBpc_offset bpc_offsetField;
        
        private abf34_rgn_dataTypeBlk_pix_matching_rb blk_pix_matching_rbField;
        
        private abf34_rgn_dataTypeBlk_pix_matching_g blk_pix_matching_gField;
        
        private abf34_rgn_dataTypeNoise_stdlut_level_tab noise_stdlut_level_tabField;
        
        private abf34_rgn_dataTypeDistance_ker_tab distance_ker_tabField;
        
        private abf34_rgn_dataTypeCurve_offset_tab curve_offset_tabField;
        
        private abf34_rgn_dataTypeNoise_prsv_anchor_lo noise_prsv_anchor_loField;
        
        private abf34_rgn_dataTypeNoise_prsv_anchor_hi noise_prsv_anchor_hiField;
        
        private abf34_rgn_dataTypeNoise_prsv_lo_tab noise_prsv_lo_tabField;
        
        private abf34_rgn_dataTypeNoise_prsv_hi_tab noise_prsv_hi_tabField;
        
        private abf34_rgn_dataTypeRadial_gain_tab radial_gain_tabField;
        
        private abf34_rgn_dataTypeEdge_softness edge_softnessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBpc_fmax bpc_fmax {
            get {
                return this.bpc_fmaxField;
            }
            set {
                this.bpc_fmaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBpc_fmin bpc_fmin {
            get {
                return this.bpc_fminField;
            }
            set {
                this.bpc_fminField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBpc_maxshft bpc_maxshft {
            get {
                return this.bpc_maxshftField;
            }
            set {
                this.bpc_maxshftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBpc_minshft bpc_minshft {
            get {
                return this.bpc_minshftField;
            }
            set {
                this.bpc_minshftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBpc_offset bpc_offset {
            get {
                return this.bpc_offsetField;
            }
            set {
                this.bpc_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBlk_pix_matching_rb blk_pix_matching_rb {
            get {
                return this.blk_pix_matching_rbField;
            }
            set {
                this.blk_pix_matching_rbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeBlk_pix_matching_g blk_pix_matching_g {
            get {
                return this.blk_pix_matching_gField;
            }
            set {
                this.blk_pix_matching_gField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeNoise_stdlut_level_tab noise_stdlut_level_tab {
            get {
                return this.noise_stdlut_level_tabField;
            }
            set {
                this.noise_stdlut_level_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeDistance_ker_tab distance_ker_tab {
            get {
                return this.distance_ker_tabField;
            }
            set {
                this.distance_ker_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeCurve_offset_tab curve_offset_tab {
            get {
                return this.curve_offset_tabField;
            }
            set {
                this.curve_offset_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeNoise_prsv_anchor_lo noise_prsv_anchor_lo {
            get {
                return this.noise_prsv_anchor_loField;
            }
            set {
                this.noise_prsv_anchor_loField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeNoise_prsv_anchor_hi noise_prsv_anchor_hi {
            get {
                return this.noise_prsv_anchor_hiField;
            }
            set {
                this.noise_prsv_anchor_hiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeNoise_prsv_lo_tab noise_prsv_lo_tab {
            get {
                return this.noise_prsv_lo_tabField;
            }
            set {
                this.noise_prsv_lo_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeNoise_prsv_hi_tab noise_prsv_hi_tab {
            get {
                return this.noise_prsv_hi_tabField;
            }
            set {
                this.noise_prsv_hi_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeRadial_gain_tab radial_gain_tab {
            get {
                return this.radial_gain_tabField;
            }
            set {
                this.radial_gain_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public abf34_rgn_dataTypeEdge_softness edge_softness {
            get {
                return this.edge_softnessField;
            }
            set {
                this.edge_softnessField = value;
            }
        }
    }
}

#pragma warning restore 1591
