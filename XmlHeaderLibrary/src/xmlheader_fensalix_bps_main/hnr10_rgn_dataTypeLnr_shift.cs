using System.Xml.Serialization;

namespace xmlheader_fensalix_bps_main {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class hnr10_rgn_dataTypeLnr_shift {
        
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
        
        public hnr10_rgn_dataTypeLnr_shift() {
            this.typeField = "uint";
            this.descriptionField = "LNR right shift used to adjust LNR LUT input value";
            this.default_valueField = "0";
            this.rangeField = "[0, 3]";
            this.bit_depthField = "2";
            this.lengthField = 1;
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "HNR will be stronger as lnr_shift increases.";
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
        [System.ComponentModel.DefaultValueAttribute("LNR right shift used to adjust LNR LUT input value")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 3]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2")]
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
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("HNR will be stronger as lnr_shift increases.")]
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
