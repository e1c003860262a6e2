namespace xmlheader_fensalix_ipe_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeCnrLuma_dcblend2_weight_scale_tab {
        
        private string luma_dcblend2_weight_scaleField;
        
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
        
        public anr10_rgn_dataTypeCnrLuma_dcblend2_weight_scale_tab() {
            this.descriptionField = "Scale Factor for user defined DCBlend2 Y_Dc blend factor. (2048 == X16). ";
            this.default_valueField = "128";
            this.rangeField = "[0, 2048]";
            this.bit_depthField = "12u, Q7";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string luma_dcblend2_weight_scale {
            get {
                return this.luma_dcblend2_weight_scaleField;
            }
            set {
                this.luma_dcblend2_weight_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Scale Factor for user defined DCBlend2 Y_Dc blend factor. (2048 == X16). ")]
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
        [System.ComponentModel.DefaultValueAttribute("128")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 2048]")]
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
        [System.ComponentModel.DefaultValueAttribute("12u, Q7")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("Linear interpolation.")]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeCnrChroma_dcblend2_weight_restricted_scale_tab {
        
        private string chroma_dcblend2_weight_restricted_scaleField;
        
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
        
        public anr10_rgn_dataTypeCnrChroma_dcblend2_weight_restricted_scale_tab() {
            this.descriptionField = "Scale Factor for user defined DCBlend2 C_Dc blend factor. (2048 == X16). this scale " +
                "is limited by chroma_lnr_cnr_dcblend2_target_factor with the following: . chrom" +
                "a_dcblend2_weight_scale (actual cnr scale influence of dcblend 2 blend factor )" +
                " = MIN( MAX(chroma_dcblend2_weight_restricted_scale , 2*128 - chroma_lnr_cnr_dcb" +
                "lend2_target_factor ) , chroma_lnr_cnr_dcblend2_target_factor ). ";
            this.default_valueField = "128";
            this.rangeField = "[0, 2048]";
            this.bit_depthField = "12u, Q7";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chroma_dcblend2_weight_restricted_scale {
            get {
                return this.chroma_dcblend2_weight_restricted_scaleField;
            }
            set {
                this.chroma_dcblend2_weight_restricted_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Scale Factor for user defined DCBlend2 C_Dc blend factor. (2048 == X16). this scale " +
            "is limited by chroma_lnr_cnr_dcblend2_target_factor with the following: . chrom" +
            "a_dcblend2_weight_scale (actual cnr scale influence of dcblend 2 blend factor )" +
            " = MIN( MAX(chroma_dcblend2_weight_restricted_scale , 2*128 - chroma_lnr_cnr_dcb" +
            "lend2_target_factor ) , chroma_lnr_cnr_dcblend2_target_factor ). ")]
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
        [System.ComponentModel.DefaultValueAttribute("128")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 2048]")]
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
        [System.ComponentModel.DefaultValueAttribute("12u, Q7")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("Linear interpolation.")]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeCnrLuma_flat_kernel_blend_weight_scale_tab {
        
        private string luma_flat_kernel_blend_weight_scaleField;
        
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
        
        public anr10_rgn_dataTypeCnrLuma_flat_kernel_blend_weight_scale_tab() {
            this.descriptionField = "Scale Factor for user defined flat kernel blend factor. (2048 == X16). ";
            this.default_valueField = "128";
            this.rangeField = "[0, 2048]";
            this.bit_depthField = "12u, Q7";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string luma_flat_kernel_blend_weight_scale {
            get {
                return this.luma_flat_kernel_blend_weight_scaleField;
            }
            set {
                this.luma_flat_kernel_blend_weight_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Scale Factor for user defined flat kernel blend factor. (2048 == X16). ")]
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
        [System.ComponentModel.DefaultValueAttribute("128")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 2048]")]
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
        [System.ComponentModel.DefaultValueAttribute("12u, Q7")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("Linear interpolation.")]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholds {
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_per_y_tab y_threshold_per_y_tabField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_per_uv_tab y_threshold_per_uv_tabField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_top_limit y_threshold_top_limitField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_bottom_limit y_threshold_bottom_limitField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close3_mod_scale y_threshold_close3_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close3_mod_offset y_threshold_close3_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_der2_close3_mod_scale y_threshold_der2_close3_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_der2_close3_mod_offset y_threshold_der2_close3_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_scale y_threshold_far_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_offset y_threshold_far_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_scale y_threshold_close_external_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_offset y_threshold_close_external_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_scale y_threshold_far_external_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_offset y_threshold_far_external_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_per_y_tab u_threshold_per_y_tabField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_per_uv_tab u_threshold_per_uv_tabField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_top_limit u_threshold_top_limitField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_bottom_limit u_threshold_bottom_limitField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_mod_scale u_threshold_far_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_mod_offset u_threshold_far_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_external_mod_scale u_threshold_far_external_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_external_mod_offset u_threshold_far_external_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_per_y_tab v_threshold_per_y_tabField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_per_uv_tab v_threshold_per_uv_tabField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_top_limit v_threshold_top_limitField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_bottom_limit v_threshold_bottom_limitField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_mod_scale v_threshold_far_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_mod_offset v_threshold_far_mod_offsetField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_scale v_threshold_far_external_mod_scaleField;
        
        private anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_offset v_threshold_far_external_mod_offsetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_per_y_tab y_threshold_per_y_tab {
            get {
                return this.y_threshold_per_y_tabField;
            }
            set {
                this.y_threshold_per_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_per_uv_tab y_threshold_per_uv_tab {
            get {
                return this.y_threshold_per_uv_tabField;
            }
            set {
                this.y_threshold_per_uv_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_top_limit y_threshold_top_limit {
            get {
                return this.y_threshold_top_limitField;
            }
            set {
                this.y_threshold_top_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_bottom_limit y_threshold_bottom_limit {
            get {
                return this.y_threshold_bottom_limitField;
            }
            set {
                this.y_threshold_bottom_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close3_mod_scale y_threshold_close3_mod_scale {
            get {
                return this.y_threshold_close3_mod_scaleField;
            }
            set {
                this.y_threshold_close3_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close3_mod_offset y_threshold_close3_mod_offset {
            get {
                return this.y_threshold_close3_mod_offsetField;
            }
            set {
                this.y_threshold_close3_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_der2_close3_mod_scale y_threshold_der2_close3_mod_scale {
            get {
                return this.y_threshold_der2_close3_mod_scaleField;
            }
            set {
                this.y_threshold_der2_close3_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_der2_close3_mod_offset y_threshold_der2_close3_mod_offset {
            get {
                return this.y_threshold_der2_close3_mod_offsetField;
            }
            set {
                this.y_threshold_der2_close3_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_scale y_threshold_far_mod_scale {
            get {
                return this.y_threshold_far_mod_scaleField;
            }
            set {
                this.y_threshold_far_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_offset y_threshold_far_mod_offset {
            get {
                return this.y_threshold_far_mod_offsetField;
            }
            set {
                this.y_threshold_far_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_scale y_threshold_close_external_mod_scale {
            get {
                return this.y_threshold_close_external_mod_scaleField;
            }
            set {
                this.y_threshold_close_external_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_offset y_threshold_close_external_mod_offset {
            get {
                return this.y_threshold_close_external_mod_offsetField;
            }
            set {
                this.y_threshold_close_external_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_scale y_threshold_far_external_mod_scale {
            get {
                return this.y_threshold_far_external_mod_scaleField;
            }
            set {
                this.y_threshold_far_external_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_offset y_threshold_far_external_mod_offset {
            get {
                return this.y_threshold_far_external_mod_offsetField;
            }
            set {
                this.y_threshold_far_external_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_per_y_tab u_threshold_per_y_tab {
            get {
                return this.u_threshold_per_y_tabField;
            }
            set {
                this.u_threshold_per_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_per_uv_tab u_threshold_per_uv_tab {
            get {
                return this.u_threshold_per_uv_tabField;
            }
            set {
                this.u_threshold_per_uv_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_top_limit u_threshold_top_limit {
            get {
                return this.u_threshold_top_limitField;
            }
            set {
                this.u_threshold_top_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_bottom_limit u_threshold_bottom_limit {
            get {
                return this.u_threshold_bottom_limitField;
            }
            set {
                this.u_threshold_bottom_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_mod_scale u_threshold_far_mod_scale {
            get {
                return this.u_threshold_far_mod_scaleField;
            }
            set {
                this.u_threshold_far_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_mod_offset u_threshold_far_mod_offset {
            get {
                return this.u_threshold_far_mod_offsetField;
            }
            set {
                this.u_threshold_far_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_external_mod_scale u_threshold_far_external_mod_scale {
            get {
                return this.u_threshold_far_external_mod_scaleField;
            }
            set {
                this.u_threshold_far_external_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsU_threshold_far_external_mod_offset u_threshold_far_external_mod_offset {
            get {
                return this.u_threshold_far_external_mod_offsetField;
            }
            set {
                this.u_threshold_far_external_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_per_y_tab v_threshold_per_y_tab {
            get {
                return this.v_threshold_per_y_tabField;
            }
            set {
                this.v_threshold_per_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_per_uv_tab v_threshold_per_uv_tab {
            get {
                return this.v_threshold_per_uv_tabField;
            }
            set {
                this.v_threshold_per_uv_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_top_limit v_threshold_top_limit {
            get {
                return this.v_threshold_top_limitField;
            }
            set {
                this.v_threshold_top_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_bottom_limit v_threshold_bottom_limit {
            get {
                return this.v_threshold_bottom_limitField;
            }
            set {
                this.v_threshold_bottom_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_mod_scale v_threshold_far_mod_scale {
            get {
                return this.v_threshold_far_mod_scaleField;
            }
            set {
                this.v_threshold_far_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_mod_offset v_threshold_far_mod_offset {
            get {
                return this.v_threshold_far_mod_offsetField;
            }
            set {
                this.v_threshold_far_mod_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_scale v_threshold_far_external_mod_scale {
            get {
                return this.v_threshold_far_external_mod_scaleField;
            }
            set {
                this.v_threshold_far_external_mod_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_offset v_threshold_far_external_mod_offset {
            get {
                return this.v_threshold_far_external_mod_offsetField;
            }
            set {
                this.v_threshold_far_external_mod_offsetField = value;
            }
        }
    }
}
