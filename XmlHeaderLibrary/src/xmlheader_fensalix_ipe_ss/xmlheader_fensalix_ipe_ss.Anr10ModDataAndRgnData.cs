using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_ss {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_pre_scale_ratio_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type pre_scale_ratio_triggerField;
        
        private mod_anr10_pre_scale_ratio_dataTypePre_scale_ratio_data pre_scale_ratio_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type pre_scale_ratio_trigger {
            get {
                return this.pre_scale_ratio_triggerField;
            }
            set {
                this.pre_scale_ratio_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pre_scale_ratio_dataTypePre_scale_ratio_data pre_scale_ratio_data {
            get {
                return this.pre_scale_ratio_dataField;
            }
            set {
                this.pre_scale_ratio_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pre_scale_ratio_dataTypePre_scale_ratio_data {
        
        private mod_anr10_custom_aec2_dataType[] mod_anr10_custom_aec2_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_custom_aec2_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_custom_aec2_dataType[] mod_anr10_custom_aec2_data {
            get {
                return this.mod_anr10_custom_aec2_dataField;
            }
            set {
                this.mod_anr10_custom_aec2_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_custom_aec2_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type custom_aec2_triggerField;
        
        private mod_anr10_custom_aec2_dataTypeCustom_aec2_data custom_aec2_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type custom_aec2_trigger {
            get {
                return this.custom_aec2_triggerField;
            }
            set {
                this.custom_aec2_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_custom_aec2_dataTypeCustom_aec2_data custom_aec2_data {
            get {
                return this.custom_aec2_dataField;
            }
            set {
                this.custom_aec2_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_custom_aec2_dataTypeCustom_aec2_data {
        
        private mod_anr10_aec_dataType[] mod_anr10_aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_aec_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_aec_dataType[] mod_anr10_aec_data {
            get {
                return this.mod_anr10_aec_dataField;
            }
            set {
                this.mod_anr10_aec_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_aec_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec aec_triggerField;
        
        private mod_anr10_aec_dataTypeAec_data aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec aec_trigger {
            get {
                return this.aec_triggerField;
            }
            set {
                this.aec_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_aec_dataTypeAec_data aec_data {
            get {
                return this.aec_dataField;
            }
            set {
                this.aec_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_aec_dataTypeAec_data {
        
        private mod_anr10_drc_gain_dataType[] mod_anr10_drc_gain_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_drc_gain_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_drc_gain_dataType[] mod_anr10_drc_gain_data {
            get {
                return this.mod_anr10_drc_gain_dataField;
            }
            set {
                this.mod_anr10_drc_gain_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_drc_gain_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type drc_gain_triggerField;
        
        private mod_anr10_drc_gain_dataTypeDrc_gain_data drc_gain_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type drc_gain_trigger {
            get {
                return this.drc_gain_triggerField;
            }
            set {
                this.drc_gain_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_drc_gain_dataTypeDrc_gain_data drc_gain_data {
            get {
                return this.drc_gain_dataField;
            }
            set {
                this.drc_gain_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_drc_gain_dataTypeDrc_gain_data {
        
        private mod_anr10_hdr_aec_dataType[] mod_anr10_hdr_aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_hdr_aec_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_hdr_aec_dataType[] mod_anr10_hdr_aec_data {
            get {
                return this.mod_anr10_hdr_aec_dataField;
            }
            set {
                this.mod_anr10_hdr_aec_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_hdr_aec_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec_hdr hdr_aec_triggerField;
        
        private mod_anr10_hdr_aec_dataTypeHdr_aec_data hdr_aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec_hdr hdr_aec_trigger {
            get {
                return this.hdr_aec_triggerField;
            }
            set {
                this.hdr_aec_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_hdr_aec_dataTypeHdr_aec_data hdr_aec_data {
            get {
                return this.hdr_aec_dataField;
            }
            set {
                this.hdr_aec_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_hdr_aec_dataTypeHdr_aec_data {
        
        private mod_anr10_cct_dataType[] mod_anr10_cct_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_cct_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_cct_dataType[] mod_anr10_cct_data {
            get {
                return this.mod_anr10_cct_dataField;
            }
            set {
                this.mod_anr10_cct_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_cct_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type cct_triggerField;
        
        private mod_anr10_cct_dataTypeCct_data cct_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type cct_trigger {
            get {
                return this.cct_triggerField;
            }
            set {
                this.cct_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_cct_dataTypeCct_data cct_data {
            get {
                return this.cct_dataField;
            }
            set {
                this.cct_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_cct_dataTypeCct_data {
        
        private mod_anr10_pass_dataType[] mod_anr10_pass_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_pass_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_dataType[] mod_anr10_pass_data {
            get {
                return this.mod_anr10_pass_dataField;
            }
            set {
                this.mod_anr10_pass_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_pass_dataType {
        
        private mod_anr10_pass_dataTypePass_trigger pass_triggerField;
        
        private anr10_rgn_dataType anr10_rgn_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_dataTypePass_trigger pass_trigger {
            get {
                return this.pass_triggerField;
            }
            set {
                this.pass_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataType anr10_rgn_data {
            get {
                return this.anr10_rgn_dataField;
            }
            set {
                this.anr10_rgn_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_dataTypePass_trigger {
        
        private string default_valueField;
        
        private string tool_hintField;
        
        private trigger_pass valueField;
        
        public mod_anr10_pass_dataTypePass_trigger() {
            this.default_valueField = "PASS_FULL,PASS_DC4,PASS_DC16,PASS_DC64";
            this.tool_hintField = "readonly";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("PASS_FULL,PASS_DC4,PASS_DC16,PASS_DC64")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("readonly")]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public trigger_pass Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class anr10_rgn_dataType {
        
        private anr10_rgn_dataTypeLuma_chroma_filter_config luma_chroma_filter_configField;
        
        private anr10_rgn_dataTypeLuma_filter_config luma_filter_configField;
        
        private anr10_rgn_dataTypeChroma_filter_config chroma_filter_configField;
        
        private anr10_rgn_dataTypeLuma_filter_kernel luma_filter_kernelField;
        
        private anr10_rgn_dataTypeChroma_filter_kernel chroma_filter_kernelField;
        
        private anr10_rgn_dataTypeLuma_peak_management luma_peak_managementField;
        
        private anr10_rgn_dataTypeChroma_peak_management chroma_peak_managementField;
        
        private anr10_rgn_dataTypeInter_length_thr_modification inter_length_thr_modificationField;
        
        private anr10_rgn_dataTypeInter_length_output_indication inter_length_output_indicationField;
        
        private anr10_rgn_dataTypeGrey_treatment grey_treatmentField;
        
        private anr10_rgn_dataTypeChroma_filter_extension chroma_filter_extensionField;
        
        private anr10_rgn_dataTypeLuma_smoothing_treatment luma_smoothing_treatmentField;
        
        private anr10_rgn_dataTypeChroma_smoothing_treatment chroma_smoothing_treatmentField;
        
        private anr10_rgn_dataTypeLnr lnrField;
        
        private anr10_rgn_dataTypeCnr cnrField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholds luma_filter_detection_thresholdsField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholds chroma_filter_detection_thresholdsField;
        
        private anr10_rgn_dataTypeDcblend2 dcblend2Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_chroma_filter_config luma_chroma_filter_config {
            get {
                return this.luma_chroma_filter_configField;
            }
            set {
                this.luma_chroma_filter_configField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_config luma_filter_config {
            get {
                return this.luma_filter_configField;
            }
            set {
                this.luma_filter_configField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_config chroma_filter_config {
            get {
                return this.chroma_filter_configField;
            }
            set {
                this.chroma_filter_configField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernel luma_filter_kernel {
            get {
                return this.luma_filter_kernelField;
            }
            set {
                this.luma_filter_kernelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_kernel chroma_filter_kernel {
            get {
                return this.chroma_filter_kernelField;
            }
            set {
                this.chroma_filter_kernelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_peak_management luma_peak_management {
            get {
                return this.luma_peak_managementField;
            }
            set {
                this.luma_peak_managementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_peak_management chroma_peak_management {
            get {
                return this.chroma_peak_managementField;
            }
            set {
                this.chroma_peak_managementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_thr_modification inter_length_thr_modification {
            get {
                return this.inter_length_thr_modificationField;
            }
            set {
                this.inter_length_thr_modificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indication inter_length_output_indication {
            get {
                return this.inter_length_output_indicationField;
            }
            set {
                this.inter_length_output_indicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatment grey_treatment {
            get {
                return this.grey_treatmentField;
            }
            set {
                this.grey_treatmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_extension chroma_filter_extension {
            get {
                return this.chroma_filter_extensionField;
            }
            set {
                this.chroma_filter_extensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_smoothing_treatment luma_smoothing_treatment {
            get {
                return this.luma_smoothing_treatmentField;
            }
            set {
                this.luma_smoothing_treatmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatment chroma_smoothing_treatment {
            get {
                return this.chroma_smoothing_treatmentField;
            }
            set {
                this.chroma_smoothing_treatmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnr lnr {
            get {
                return this.lnrField;
            }
            set {
                this.lnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnr cnr {
            get {
                return this.cnrField;
            }
            set {
                this.cnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholds luma_filter_detection_thresholds {
            get {
                return this.luma_filter_detection_thresholdsField;
            }
            set {
                this.luma_filter_detection_thresholdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholds chroma_filter_detection_thresholds {
            get {
                return this.chroma_filter_detection_thresholdsField;
            }
            set {
                this.chroma_filter_detection_thresholdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeDcblend2 dcblend2 {
            get {
                return this.dcblend2Field;
            }
            set {
                this.dcblend2Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeLuma_chroma_filter_config {
        
        private anr10_rgn_dataTypeLuma_chroma_filter_configThreshold_lut_control_avg_block_size threshold_lut_control_avg_block_sizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_chroma_filter_configThreshold_lut_control_avg_block_size threshold_lut_control_avg_block_size {
            get {
                return this.threshold_lut_control_avg_block_sizeField;
            }
            set {
                this.threshold_lut_control_avg_block_sizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeLuma_chroma_filter_configThreshold_lut_control_avg_block_size {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private bool lengthFieldSpecified;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private uint valueField;
        
        public anr10_rgn_dataTypeLuma_chroma_filter_configThreshold_lut_control_avg_block_size() {
            this.typeField = "uint";
            this.descriptionField = "yuv average block size for controling the threshold lut entry. . 0-Y3x3/UV1x1 threshold avg support. 1-Y5x5/" +
                "UV3x3 threshold avg support. 2-Y9x9/UV5x5 threshold avg support. ";
            this.default_valueField = "2";
            this.rangeField = "[0, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Nearest neighbor interpolation: discrete values allowed.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("yuv average block size for controling the threshold lut entry. . 0-Y3x3/UV1x1 thre" +
            "shold avg support. 1-Y5x5/UV3x3 threshold avg support. 2-Y9x9/UV5x5 threshold avg sup" +
            "port. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 2]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Nearest neighbor interpolation: discrete values allowed.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public uint Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeLuma_filter_config {
        
        private anr10_rgn_dataTypeLuma_filter_configFilter_isotropic_min_filter_size filter_isotropic_min_filter_sizeField;
        
        private anr10_rgn_dataTypeLuma_filter_configFilter_manual_derivatives_flags filter_manual_derivatives_flagsField;
        
        private anr10_rgn_dataTypeLuma_filter_configDcind_isotropic_min_size dcind_isotropic_min_sizeField;
        
        private anr10_rgn_dataTypeLuma_filter_configDcind_manual_derivatives_flags dcind_manual_derivatives_flagsField;
        
        private anr10_rgn_dataTypeLuma_filter_configSecond_derivative_max_influence_radius_filtering second_derivative_max_influence_radius_filteringField;
        
        private anr10_rgn_dataTypeLuma_filter_configSecond_derivative_max_influence_radius_dc_indication second_derivative_max_influence_radius_dc_indicationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_configFilter_isotropic_min_filter_size filter_isotropic_min_filter_size {
            get {
                return this.filter_isotropic_min_filter_sizeField;
            }
            set {
                this.filter_isotropic_min_filter_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_configFilter_manual_derivatives_flags filter_manual_derivatives_flags {
            get {
                return this.filter_manual_derivatives_flagsField;
            }
            set {
                this.filter_manual_derivatives_flagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_configDcind_isotropic_min_size dcind_isotropic_min_size {
            get {
                return this.dcind_isotropic_min_sizeField;
            }
            set {
                this.dcind_isotropic_min_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_configDcind_manual_derivatives_flags dcind_manual_derivatives_flags {
            get {
                return this.dcind_manual_derivatives_flagsField;
            }
            set {
                this.dcind_manual_derivatives_flagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_configSecond_derivative_max_influence_radius_filtering second_derivative_max_influence_radius_filtering {
            get {
                return this.second_derivative_max_influence_radius_filteringField;
            }
            set {
                this.second_derivative_max_influence_radius_filteringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_configSecond_derivative_max_influence_radius_dc_indication second_derivative_max_influence_radius_dc_indication {
            get {
                return this.second_derivative_max_influence_radius_dc_indicationField;
            }
            set {
                this.second_derivative_max_influence_radius_dc_indicationField = value;
            }
        }
    }
}
