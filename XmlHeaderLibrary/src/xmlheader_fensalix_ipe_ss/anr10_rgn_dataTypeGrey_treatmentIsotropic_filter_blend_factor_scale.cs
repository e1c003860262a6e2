namespace xmlheader_fensalix_ipe_ss {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_blend_factor_scale {
        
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
        
        public anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_blend_factor_scale() {
            this.typeField = "uint";
            this.descriptionField = "controls how much blend will be done with the isotropic chroma filtering upto 7x" +
                "7, depends on GreyDCSize and Isotropic_Filter_Size. blend (with isotropic filteri" +
                "ng 7x7) factor fucntion scale as a function of grey edge detection. Function val" +
                "ues are 0:64 and as a function of grey edge detection which is also 0:64. scale " +
                "values are Q4,  7Q4, example 16 == X1 slope. to disable blend with isotropic fil" +
                "ter : isotropic_filter_blend_factor_scale == isotropic_filter_blend_factor_offse" +
                "t == 0 . ";
            this.default_valueField = "16";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, Q4";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, th" +
                "ird for DC16 and last is for DC64. Linear interpolation.";
            this.tool_hintField = "float";
        }
        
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
        
                [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("controls how much blend will be done with the isotropic chroma filtering upto 7x" +
            "7, depends on GreyDCSize and Isotropic_Filter_Size. blend (with isotropic filteri" +
            "ng 7x7) factor fucntion scale as a function of grey edge detection. Function val" +
            "ues are 0:64 and as a function of grey edge detection which is also 0:64. scale " +
            "values are Q4,  7Q4, example 16 == X1 slope. to disable blend with isotropic fil" +
            "ter : isotropic_filter_blend_factor_scale == isotropic_filter_blend_factor_offse" +
            "t == 0 . ")]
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
        
                [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 63]")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, often_tune, never_tune, never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
                [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, th" +
            "ird for DC16 and last is for DC64. Linear interpolation.")]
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
}
