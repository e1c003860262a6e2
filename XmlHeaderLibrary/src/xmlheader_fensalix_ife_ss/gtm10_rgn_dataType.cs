namespace xmlheader_fensalix_ife_ss {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gtm10_rgn_dataType {
        
        private gtm10_rgn_dataTypeMaxval_th maxval_thField;

        private gtm10_rgn_dataTypeKey_min_th key_min_thField;

        private gtm10_rgn_dataTypeKey_max_th key_max_thField;

        private gtm10_rgn_dataTypeKey_hist_bin_weight key_hist_bin_weightField;

        private gtm10_rgn_dataTypeYout_maxval yout_maxvalField;

        private gtm10_rgn_dataTypeMinval_th minval_thField;

        private gtm10_rgn_dataTypeA_middletone a_middletoneField;

        private gtm10_rgn_dataTypeMiddletone_w middletone_wField;

        private gtm10_rgn_dataTypeTemporal_w temporal_wField;

        private gtm10_rgn_dataTypeMax_percentile max_percentileField;

        private gtm10_rgn_dataTypeMin_percentile min_percentileField;

        private float reserved_1Field;

        private float reserved_2Field;

        private gtm10_rgn_dataTypeExtra_ratio_factor extra_ratio_factorField;

        private gtm10_rgn_dataTypeDark_index_range dark_index_rangeField;

        private gtm10_rgn_dataTypeYratio_base_manual_tab yratio_base_manual_tabField;

        private gtm10_rgn_dataTypeManual_curve_strength manual_curve_strengthField;

        private gtm10_rgn_dataTypeMidlight_threshold_low midlight_threshold_lowField;

        private gtm10_rgn_dataTypeMidlight_threshold_high midlight_threshold_highField;

        private gtm10_rgn_dataTypeLowlight_w lowlight_wField;

        private gtm10_rgn_dataTypeHighlight_w highlight_wField;

        private gtm10_rgn_dataTypeMax_ratio max_ratioField;

        private gtm10_rgn_dataTypeLuma_peak_th0 luma_peak_th0Field;

        private gtm10_rgn_dataTypeLuma_peak_th1 luma_peak_th1Field;

        private gtm10_rgn_dataTypeStretch_gain_0 stretch_gain_0Field;

        private gtm10_rgn_dataTypeStretch_gain_1 stretch_gain_1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMaxval_th maxval_th {
            get {
                return this.maxval_thField;
            }
            set {
                this.maxval_thField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeKey_min_th key_min_th {
            get {
                return this.key_min_thField;
            }
            set {
                this.key_min_thField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeKey_max_th key_max_th {
            get {
                return this.key_max_thField;
            }
            set {
                this.key_max_thField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeKey_hist_bin_weight key_hist_bin_weight {
            get {
                return this.key_hist_bin_weightField;
            }
            set {
                this.key_hist_bin_weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeYout_maxval yout_maxval {
            get {
                return this.yout_maxvalField;
            }
            set {
                this.yout_maxvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMinval_th minval_th {
            get {
                return this.minval_thField;
            }
            set {
                this.minval_thField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeA_middletone a_middletone {
            get {
                return this.a_middletoneField;
            }
            set {
                this.a_middletoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMiddletone_w middletone_w {
            get {
                return this.middletone_wField;
            }
            set {
                this.middletone_wField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeTemporal_w temporal_w {
            get {
                return this.temporal_wField;
            }
            set {
                this.temporal_wField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMax_percentile max_percentile {
            get {
                return this.max_percentileField;
            }
            set {
                this.max_percentileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMin_percentile min_percentile {
            get {
                return this.min_percentileField;
            }
            set {
                this.min_percentileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float reserved_1 {
            get {
                return this.reserved_1Field;
            }
            set {
                this.reserved_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float reserved_2 {
            get {
                return this.reserved_2Field;
            }
            set {
                this.reserved_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeExtra_ratio_factor extra_ratio_factor {
            get {
                return this.extra_ratio_factorField;
            }
            set {
                this.extra_ratio_factorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeDark_index_range dark_index_range {
            get {
                return this.dark_index_rangeField;
            }
            set {
                this.dark_index_rangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeYratio_base_manual_tab yratio_base_manual_tab {
            get {
                return this.yratio_base_manual_tabField;
            }
            set {
                this.yratio_base_manual_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeManual_curve_strength manual_curve_strength {
            get {
                return this.manual_curve_strengthField;
            }
            set {
                this.manual_curve_strengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMidlight_threshold_low midlight_threshold_low {
            get {
                return this.midlight_threshold_lowField;
            }
            set {
                this.midlight_threshold_lowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMidlight_threshold_high midlight_threshold_high {
            get {
                return this.midlight_threshold_highField;
            }
            set {
                this.midlight_threshold_highField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeLowlight_w lowlight_w {
            get {
                return this.lowlight_wField;
            }
            set {
                this.lowlight_wField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeHighlight_w highlight_w {
            get {
                return this.highlight_wField;
            }
            set {
                this.highlight_wField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMax_ratio max_ratio {
            get {
                return this.max_ratioField;
            }
            set {
                this.max_ratioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeLuma_peak_th0 luma_peak_th0 {
            get {
                return this.luma_peak_th0Field;
            }
            set {
                this.luma_peak_th0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeLuma_peak_th1 luma_peak_th1 {
            get {
                return this.luma_peak_th1Field;
            }
            set {
                this.luma_peak_th1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeStretch_gain_0 stretch_gain_0 {
            get {
                return this.stretch_gain_0Field;
            }
            set {
                this.stretch_gain_0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeStretch_gain_1 stretch_gain_1 {
            get {
                return this.stretch_gain_1Field;
            }
            set {
                this.stretch_gain_1Field = value;
            }
        }
    }
}
