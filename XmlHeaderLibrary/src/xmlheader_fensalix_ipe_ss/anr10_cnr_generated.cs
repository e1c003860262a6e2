namespace xmlheader_fensalix_ipe_ss {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeCnr {
        
        private anr10_rgn_dataTypeCnrDetect_angle_start_tab detect_angle_start_tabField;
        
        private anr10_rgn_dataTypeCnrDetect_angle_end_tab detect_angle_end_tabField;
        
        private anr10_rgn_dataTypeCnrDetect_chromaticity_start_tab detect_chromaticity_start_tabField;
        
        private anr10_rgn_dataTypeCnrDetect_chromaticity_end_tab detect_chromaticity_end_tabField;
        
        private anr10_rgn_dataTypeCnrDetect_luma_start_tab detect_luma_start_tabField;
        
        private anr10_rgn_dataTypeCnrDetect_luma_end_tab detect_luma_end_tabField;
        
        private anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_min_y_min detect_color0_skin_saturation_min_y_minField;
        
        private anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_max_y_min detect_color0_skin_saturation_max_y_minField;
        
        private anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_min_y_max detect_color0_skin_saturation_min_y_maxField;
        
        private anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_max_y_max detect_color0_skin_saturation_max_y_maxField;
        
        private anr10_rgn_dataTypeCnrBoundary_weight_tab boundary_weight_tabField;
        
        private anr10_rgn_dataTypeCnrTransition_ratio_tab transition_ratio_tabField;
        
        private anr10_rgn_dataTypeCnrColor0_transition_ratio_external color0_transition_ratio_externalField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_threshold_scale_y_tab luma_filter_threshold_scale_y_tabField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_threshold_scale_uv_tab luma_filter_threshold_scale_uv_tabField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_offset_y_tab luma_filter_offset_y_tabField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_offset_u_tab luma_filter_offset_u_tabField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_offset_v_tab luma_filter_offset_v_tabField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_threshold_scale_y_tab chroma_filter_threshold_scale_y_tabField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_threshold_scale_uv_tab chroma_filter_threshold_scale_uv_tabField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_offset_y_tab chroma_filter_offset_y_tabField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_offset_u_tab chroma_filter_offset_u_tabField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_offset_v_tab chroma_filter_offset_v_tabField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_base_far_modifier_y luma_filter_base_far_modifier_yField;
        
        private anr10_rgn_dataTypeCnrLuma_filter_base_far_modifier_uv luma_filter_base_far_modifier_uvField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_base_far_modifier_y chroma_filter_base_far_modifier_yField;
        
        private anr10_rgn_dataTypeCnrChroma_filter_base_far_modifier_uv chroma_filter_base_far_modifier_uvField;
        
        private anr10_rgn_dataTypeCnrLuma_dcblend2_weight_scale_tab luma_dcblend2_weight_scale_tabField;
        
        private anr10_rgn_dataTypeCnrChroma_dcblend2_weight_restricted_scale_tab chroma_dcblend2_weight_restricted_scale_tabField;
        
        private anr10_rgn_dataTypeCnrLuma_flat_kernel_blend_weight_scale_tab luma_flat_kernel_blend_weight_scale_tabField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_angle_start_tab detect_angle_start_tab {
            get {
                return this.detect_angle_start_tabField;
            }
            set {
                this.detect_angle_start_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_angle_end_tab detect_angle_end_tab {
            get {
                return this.detect_angle_end_tabField;
            }
            set {
                this.detect_angle_end_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_chromaticity_start_tab detect_chromaticity_start_tab {
            get {
                return this.detect_chromaticity_start_tabField;
            }
            set {
                this.detect_chromaticity_start_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_chromaticity_end_tab detect_chromaticity_end_tab {
            get {
                return this.detect_chromaticity_end_tabField;
            }
            set {
                this.detect_chromaticity_end_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_luma_start_tab detect_luma_start_tab {
            get {
                return this.detect_luma_start_tabField;
            }
            set {
                this.detect_luma_start_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_luma_end_tab detect_luma_end_tab {
            get {
                return this.detect_luma_end_tabField;
            }
            set {
                this.detect_luma_end_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_min_y_min detect_color0_skin_saturation_min_y_min {
            get {
                return this.detect_color0_skin_saturation_min_y_minField;
            }
            set {
                this.detect_color0_skin_saturation_min_y_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_max_y_min detect_color0_skin_saturation_max_y_min {
            get {
                return this.detect_color0_skin_saturation_max_y_minField;
            }
            set {
                this.detect_color0_skin_saturation_max_y_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_min_y_max detect_color0_skin_saturation_min_y_max {
            get {
                return this.detect_color0_skin_saturation_min_y_maxField;
            }
            set {
                this.detect_color0_skin_saturation_min_y_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrDetect_color0_skin_saturation_max_y_max detect_color0_skin_saturation_max_y_max {
            get {
                return this.detect_color0_skin_saturation_max_y_maxField;
            }
            set {
                this.detect_color0_skin_saturation_max_y_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrBoundary_weight_tab boundary_weight_tab {
            get {
                return this.boundary_weight_tabField;
            }
            set {
                this.boundary_weight_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrTransition_ratio_tab transition_ratio_tab {
            get {
                return this.transition_ratio_tabField;
            }
            set {
                this.transition_ratio_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrColor0_transition_ratio_external color0_transition_ratio_external {
            get {
                return this.color0_transition_ratio_externalField;
            }
            set {
                this.color0_transition_ratio_externalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_threshold_scale_y_tab luma_filter_threshold_scale_y_tab {
            get {
                return this.luma_filter_threshold_scale_y_tabField;
            }
            set {
                this.luma_filter_threshold_scale_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_threshold_scale_uv_tab luma_filter_threshold_scale_uv_tab {
            get {
                return this.luma_filter_threshold_scale_uv_tabField;
            }
            set {
                this.luma_filter_threshold_scale_uv_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_offset_y_tab luma_filter_offset_y_tab {
            get {
                return this.luma_filter_offset_y_tabField;
            }
            set {
                this.luma_filter_offset_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_offset_u_tab luma_filter_offset_u_tab {
            get {
                return this.luma_filter_offset_u_tabField;
            }
            set {
                this.luma_filter_offset_u_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_offset_v_tab luma_filter_offset_v_tab {
            get {
                return this.luma_filter_offset_v_tabField;
            }
            set {
                this.luma_filter_offset_v_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_threshold_scale_y_tab chroma_filter_threshold_scale_y_tab {
            get {
                return this.chroma_filter_threshold_scale_y_tabField;
            }
            set {
                this.chroma_filter_threshold_scale_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_threshold_scale_uv_tab chroma_filter_threshold_scale_uv_tab {
            get {
                return this.chroma_filter_threshold_scale_uv_tabField;
            }
            set {
                this.chroma_filter_threshold_scale_uv_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_offset_y_tab chroma_filter_offset_y_tab {
            get {
                return this.chroma_filter_offset_y_tabField;
            }
            set {
                this.chroma_filter_offset_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_offset_u_tab chroma_filter_offset_u_tab {
            get {
                return this.chroma_filter_offset_u_tabField;
            }
            set {
                this.chroma_filter_offset_u_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_offset_v_tab chroma_filter_offset_v_tab {
            get {
                return this.chroma_filter_offset_v_tabField;
            }
            set {
                this.chroma_filter_offset_v_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_base_far_modifier_y luma_filter_base_far_modifier_y {
            get {
                return this.luma_filter_base_far_modifier_yField;
            }
            set {
                this.luma_filter_base_far_modifier_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_filter_base_far_modifier_uv luma_filter_base_far_modifier_uv {
            get {
                return this.luma_filter_base_far_modifier_uvField;
            }
            set {
                this.luma_filter_base_far_modifier_uvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_base_far_modifier_y chroma_filter_base_far_modifier_y {
            get {
                return this.chroma_filter_base_far_modifier_yField;
            }
            set {
                this.chroma_filter_base_far_modifier_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_filter_base_far_modifier_uv chroma_filter_base_far_modifier_uv {
            get {
                return this.chroma_filter_base_far_modifier_uvField;
            }
            set {
                this.chroma_filter_base_far_modifier_uvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_dcblend2_weight_scale_tab luma_dcblend2_weight_scale_tab {
            get {
                return this.luma_dcblend2_weight_scale_tabField;
            }
            set {
                this.luma_dcblend2_weight_scale_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrChroma_dcblend2_weight_restricted_scale_tab chroma_dcblend2_weight_restricted_scale_tab {
            get {
                return this.chroma_dcblend2_weight_restricted_scale_tabField;
            }
            set {
                this.chroma_dcblend2_weight_restricted_scale_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeCnrLuma_flat_kernel_blend_weight_scale_tab luma_flat_kernel_blend_weight_scale_tab {
            get {
                return this.luma_flat_kernel_blend_weight_scale_tabField;
            }
            set {
                this.luma_flat_kernel_blend_weight_scale_tabField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeCnrDetect_angle_start_tab {
        
        private string detect_angle_startField;
        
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
        
        public anr10_rgn_dataTypeCnrDetect_angle_start_tab() {
            this.descriptionField = "Angle(U,V) (hue) low limit. ";
            this.default_valueField = "48";
            this.rangeField = "[0, 1440]";
            this.bit_depthField = "11u, Q2";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detect_angle_start {
            get {
                return this.detect_angle_startField;
            }
            set {
                this.detect_angle_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Angle(U,V) (hue) low limit. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("48")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1440]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("11u, Q2")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeCnrDetect_angle_end_tab {
        
        private string detect_angle_endField;
        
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
        
        public anr10_rgn_dataTypeCnrDetect_angle_end_tab() {
            this.descriptionField = "Angle(U,V) (hue) high limit. ";
            this.default_valueField = "256";
            this.rangeField = "[0, 1440]";
            this.bit_depthField = "11u, Q2";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detect_angle_end {
            get {
                return this.detect_angle_endField;
            }
            set {
                this.detect_angle_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Angle(U,V) (hue) high limit. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("256")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1440]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("11u, Q2")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeCnrDetect_chromaticity_start_tab {
        
        private string detect_chromaticity_startField;
        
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
        
        public anr10_rgn_dataTypeCnrDetect_chromaticity_start_tab() {
            this.descriptionField = "Color chromaticity low limit. 1024 is maximal chromaticity chosen according to calc mode. " +
    "";
            this.default_valueField = "0";
            this.rangeField = "[0, 1024]";
            this.bit_depthField = "11u";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detect_chromaticity_start {
            get {
                return this.detect_chromaticity_startField;
            }
            set {
                this.detect_chromaticity_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Color chromaticity low limit. 1024 is maximal chromaticity chosen according to cal" +
            "c mode. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1024]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("11u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeCnrDetect_chromaticity_end_tab {
        
        private string detect_chromaticity_endField;
        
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
        
        public anr10_rgn_dataTypeCnrDetect_chromaticity_end_tab() {
            this.descriptionField = "Color chromaticity high limit. 1024 is maximal chromaticity chosen according to ca" +
    "lc mode. ";
            this.default_valueField = "1024";
            this.rangeField = "[0, 1024]";
            this.bit_depthField = "11u";
            this.lengthField = 5;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detect_chromaticity_end {
            get {
                return this.detect_chromaticity_endField;
            }
            set {
                this.detect_chromaticity_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Color chromaticity high limit. 1024 is maximal chromaticity chosen according to " +
            "calc mode. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1024")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1024]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("11u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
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
}
