namespace xmlheader_fensalix_ipe_ss {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_scale {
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
        
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_scale() {
            this.typeField = "uint";
            this.descriptionField = "luma_filter, 7x7/9x9 _Vthr modifier FarX (X==External) scale/offset factors. ";
            this.default_valueField = "16";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, Q4";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.ComponentModel.DefaultValueAttribute("uint")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("luma_filter, 7x7/9x9 _Vthr modifier FarX (X==External) scale/offset factors. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("16")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("[0, 63]")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("6u, Q4")]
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("never_tune")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_offset {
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
        
        private int valueField;
        
        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsV_threshold_far_external_mod_offset() {
            this.typeField = "int";
            this.descriptionField = "luma_filter, 7x7/9x9 _Vthr modifier FarX (X==External) scale/offset factors. ";
            this.default_valueField = "0";
            this.rangeField = "[-256, 255]";
            this.bit_depthField = "9s";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("int")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("luma_filter, 7x7/9x9 _Vthr modifier FarX (X==External) scale/offset factors. ")]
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
        
        [System.ComponentModel.DefaultValueAttribute("[-256, 255]")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("9s")]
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("never_tune")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeChroma_filter_detection_thresholds {
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_y_tab y_threshold_per_y_tabField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_uv_tab y_threshold_per_uv_tabField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_top_limit y_threshold_top_limitField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_bottom_limit y_threshold_bottom_limitField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_far_mod_scale y_threshold_far_mod_scaleField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_far_mod_offset y_threshold_far_mod_offsetField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_per_y_tab u_threshold_per_y_tabField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_per_uv_tab u_threshold_per_uv_tabField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_top_limit u_threshold_top_limitField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_bottom_limit u_threshold_bottom_limitField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_far_mod_scale u_threshold_far_mod_scaleField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_far_mod_offset u_threshold_far_mod_offsetField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_distant_mod_scale u_threshold_distant_mod_scaleField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_distant_mod_offset u_threshold_distant_mod_offsetField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_per_y_tab v_threshold_per_y_tabField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_per_uv_tab v_threshold_per_uv_tabField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_top_limit v_threshold_top_limitField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_bottom_limit v_threshold_bottom_limitField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_far_mod_scale v_threshold_far_mod_scaleField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_far_mod_offset v_threshold_far_mod_offsetField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_distant_mod_scale v_threshold_distant_mod_scaleField;
        
        private anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_distant_mod_offset v_threshold_distant_mod_offsetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_y_tab y_threshold_per_y_tab {
            get {
                return this.y_threshold_per_y_tabField;
            }
            set {
                this.y_threshold_per_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_uv_tab y_threshold_per_uv_tab {
            get {
                return this.y_threshold_per_uv_tabField;
            }
            set {
                this.y_threshold_per_uv_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_top_limit y_threshold_top_limit {
            get {
                return this.y_threshold_top_limitField;
            }
            set {
                this.y_threshold_top_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_bottom_limit y_threshold_bottom_limit {
            get {
                return this.y_threshold_bottom_limitField;
            }
            set {
                this.y_threshold_bottom_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_far_mod_scale y_threshold_far_mod_scale {
            get {
                return this.y_threshold_far_mod_scaleField;
            }
            set {
                this.y_threshold_far_mod_scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_far_mod_offset y_threshold_far_mod_offset {
            get {
                return this.y_threshold_far_mod_offsetField;
            }
            set {
                this.y_threshold_far_mod_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_per_y_tab u_threshold_per_y_tab {
            get {
                return this.u_threshold_per_y_tabField;
            }
            set {
                this.u_threshold_per_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_per_uv_tab u_threshold_per_uv_tab {
            get {
                return this.u_threshold_per_uv_tabField;
            }
            set {
                this.u_threshold_per_uv_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_top_limit u_threshold_top_limit {
            get {
                return this.u_threshold_top_limitField;
            }
            set {
                this.u_threshold_top_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_bottom_limit u_threshold_bottom_limit {
            get {
                return this.u_threshold_bottom_limitField;
            }
            set {
                this.u_threshold_bottom_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_far_mod_scale u_threshold_far_mod_scale {
            get {
                return this.u_threshold_far_mod_scaleField;
            }
            set {
                this.u_threshold_far_mod_scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_far_mod_offset u_threshold_far_mod_offset {
            get {
                return this.u_threshold_far_mod_offsetField;
            }
            set {
                this.u_threshold_far_mod_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_distant_mod_scale u_threshold_distant_mod_scale {
            get {
                return this.u_threshold_distant_mod_scaleField;
            }
            set {
                this.u_threshold_distant_mod_scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsU_threshold_distant_mod_offset u_threshold_distant_mod_offset {
            get {
                return this.u_threshold_distant_mod_offsetField;
            }
            set {
                this.u_threshold_distant_mod_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_per_y_tab v_threshold_per_y_tab {
            get {
                return this.v_threshold_per_y_tabField;
            }
            set {
                this.v_threshold_per_y_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_per_uv_tab v_threshold_per_uv_tab {
            get {
                return this.v_threshold_per_uv_tabField;
            }
            set {
                this.v_threshold_per_uv_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_top_limit v_threshold_top_limit {
            get {
                return this.v_threshold_top_limitField;
            }
            set {
                this.v_threshold_top_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_bottom_limit v_threshold_bottom_limit {
            get {
                return this.v_threshold_bottom_limitField;
            }
            set {
                this.v_threshold_bottom_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_far_mod_scale v_threshold_far_mod_scale {
            get {
                return this.v_threshold_far_mod_scaleField;
            }
            set {
                this.v_threshold_far_mod_scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_far_mod_offset v_threshold_far_mod_offset {
            get {
                return this.v_threshold_far_mod_offsetField;
            }
            set {
                this.v_threshold_far_mod_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_distant_mod_scale v_threshold_distant_mod_scale {
            get {
                return this.v_threshold_distant_mod_scaleField;
            }
            set {
                this.v_threshold_distant_mod_scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsV_threshold_distant_mod_offset v_threshold_distant_mod_offset {
            get {
                return this.v_threshold_distant_mod_offsetField;
            }
            set {
                this.v_threshold_distant_mod_offsetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_y_tab {
        
        private string y_threshold_per_yField;
        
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
        
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_y_tab() {
            this.descriptionField = "chroma_filter, _Y threshold LutY. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 1023]";
            this.bit_depthField = "10u";
            this.lengthField = 17;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string y_threshold_per_y {
            get {
                return this.y_threshold_per_yField;
            }
            set {
                this.y_threshold_per_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("chroma_filter, _Y threshold LutY. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 1023]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("10u")]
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
    public class anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_uv_tab {
        
        private string y_threshold_per_uvField;
        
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
        
        public anr10_rgn_dataTypeChroma_filter_detection_thresholdsY_threshold_per_uv_tab() {
            this.descriptionField = "threshold LutUV, points are located at the end of uv space (-128,127). Input uv values to" +
                " the lut interpulation are limited with control_per_uv_limit. u_limited = min(u," +
                " control_per_uv_limit), v_limited = min(u, control_per_uv_limit). Output value =i" +
                "nterp2( y_threshold_per_uv, (u_limited,v_limited) ). ";
            this.default_valueField = "0";
            this.rangeField = "[-128, 127]";
            this.bit_depthField = "8s";
            this.lengthField = 8;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string y_threshold_per_uv {
            get {
                return this.y_threshold_per_uvField;
            }
            set {
                this.y_threshold_per_uvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("threshold LutUV, points are located at the end of uv space (-128,127). Input" +
            " uv values to the lut interpulation are limited with control_per_uv_limit. u_lim" +
            "ited = min(u, control_per_uv_limit), v_limited = min(u, control_per_uv_limit). Ou" +
            "tput value =interp2( y_threshold_per_uv, (u_limited,v_limited) ). ")]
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
        [System.ComponentModel.DefaultValueAttribute("[-128, 127]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8s")]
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
