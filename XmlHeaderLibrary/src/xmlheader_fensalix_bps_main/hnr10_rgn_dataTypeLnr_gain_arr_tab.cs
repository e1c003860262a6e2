using System.Xml.Serialization;

namespace xmlheader_fensalix_bps_main {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class hnr10_rgn_dataTypeLnr_gain_arr_tab {
        
        private string lnr_gain_arrField;
        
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
        
        public hnr10_rgn_dataTypeLnr_gain_arr_tab() {
            this.typeField = "uint";
            this.descriptionField = "luma based noise reduction gain table";
            this.default_valueField = "32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32," +
                " 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, q5";
            this.lengthField = 33;
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "HNR will be stronger as lnr_gain_arr decreases. ";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lnr_gain_arr {
            get {
                return this.lnr_gain_arrField;
            }
            set {
                this.lnr_gain_arrField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute("luma based noise reduction gain table")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32" +
            ", 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32")]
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
        [System.ComponentModel.DefaultValueAttribute("6u, q5")]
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
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("HNR will be stronger as lnr_gain_arr decreases. ")]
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
