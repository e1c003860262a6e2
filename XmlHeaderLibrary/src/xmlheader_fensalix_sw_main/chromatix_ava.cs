namespace xmlheader_fensalix_sw_main {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class chromatix_eis10_reserveType {
        
        private chromatix_eis10_reserveTypeGeneral generalField;
        
        private chromatix_eis10_reserveTypeTiming timingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneral general {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeTiming timing {
            get {
                return this.timingField;
            }
            set {
                this.timingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class chromatix_eis10_reserveTypeGeneral {
        
        private chromatix_eis10_reserveTypeGeneralVirtual_margin virtual_marginField;
        
        private chromatix_eis10_reserveTypeGeneralFocal_length focal_lengthField;
        
        private chromatix_eis10_reserveTypeGeneralGyro_frequency gyro_frequencyField;
        
        private chromatix_eis10_reserveTypeGeneralGyro_noise_floor gyro_noise_floorField;
        
        private chromatix_eis10_reserveTypeGeneralGyro_pixel_scale gyro_pixel_scaleField;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_1 res_param_1Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_2 res_param_2Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_3 res_param_3Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_4 res_param_4Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_5 res_param_5Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_6 res_param_6Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_7 res_param_7Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_8 res_param_8Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_9 res_param_9Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_param_10 res_param_10Field;
        
        private chromatix_eis10_reserveTypeGeneralRes_lut_param_1_tab res_lut_param_1_tabField;
        
        private chromatix_eis10_reserveTypeGeneralRes_lut_param_2_tab res_lut_param_2_tabField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralVirtual_margin virtual_margin {
            get {
                return this.virtual_marginField;
            }
            set {
                this.virtual_marginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralFocal_length focal_length {
            get {
                return this.focal_lengthField;
            }
            set {
                this.focal_lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralGyro_frequency gyro_frequency {
            get {
                return this.gyro_frequencyField;
            }
            set {
                this.gyro_frequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralGyro_noise_floor gyro_noise_floor {
            get {
                return this.gyro_noise_floorField;
            }
            set {
                this.gyro_noise_floorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralGyro_pixel_scale gyro_pixel_scale {
            get {
                return this.gyro_pixel_scaleField;
            }
            set {
                this.gyro_pixel_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_1 res_param_1 {
            get {
                return this.res_param_1Field;
            }
            set {
                this.res_param_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_2 res_param_2 {
            get {
                return this.res_param_2Field;
            }
            set {
                this.res_param_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_3 res_param_3 {
            get {
                return this.res_param_3Field;
            }
            set {
                this.res_param_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_4 res_param_4 {
            get {
                return this.res_param_4Field;
            }
            set {
                this.res_param_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_5 res_param_5 {
            get {
                return this.res_param_5Field;
            }
            set {
                this.res_param_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_6 res_param_6 {
            get {
                return this.res_param_6Field;
            }
            set {
                this.res_param_6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_7 res_param_7 {
            get {
                return this.res_param_7Field;
            }
            set {
                this.res_param_7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_8 res_param_8 {
            get {
                return this.res_param_8Field;
            }
            set {
                this.res_param_8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_9 res_param_9 {
            get {
                return this.res_param_9Field;
            }
            set {
                this.res_param_9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_param_10 res_param_10 {
            get {
                return this.res_param_10Field;
            }
            set {
                this.res_param_10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_lut_param_1_tab res_lut_param_1_tab {
            get {
                return this.res_lut_param_1_tabField;
            }
            set {
                this.res_lut_param_1_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_eis10_reserveTypeGeneralRes_lut_param_2_tab res_lut_param_2_tab {
            get {
                return this.res_lut_param_2_tabField;
            }
            set {
                this.res_lut_param_2_tabField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class chromatix_eis10_reserveTypeGeneralVirtual_margin {
        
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
        
        private float valueField;
        
        public chromatix_eis10_reserveTypeGeneralVirtual_margin() {
            string floatString = "float";
            this.typeField = floatString;
            this.descriptionField = "Extra margin that allows the IS algorithm to operate on a margin that is larger than the actual physical margin provided by the sensor. (sum of both sides). ";
            this.default_valueField = "0.0";
            this.rangeField = "[0, 0.75]";
            this.bit_depthField = floatString;
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Constant: no dynamic configuration even when control variable change.";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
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
        [System.ComponentModel.DefaultValueAttribute("Extra margin that allows the IS algorithm to operate on a margin that is larger than the actual physical margin provided by the sensor. (sum of both sides). ")]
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
        [System.ComponentModel.DefaultValueAttribute("0.0")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 0.75]")]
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
        [System.ComponentModel.DefaultValueAttribute("float")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("Constant: no dynamic configuration even when control variable change.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
