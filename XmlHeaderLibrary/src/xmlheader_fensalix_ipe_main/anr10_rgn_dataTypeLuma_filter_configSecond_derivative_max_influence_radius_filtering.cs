namespace xmlheader_fensalix_ipe_main {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics; 
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeLuma_filter_configSecond_derivative_max_influence_radius_filtering {
        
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
        
        public anr10_rgn_dataTypeLuma_filter_configSecond_derivative_max_influence_radius_filtering() {
            this.typeField = "uint";
            this.descriptionField = "Controls the influence radius of the 2nd derivative on the filtering (consider der2" +
                " evaluation upto this radius). Demux to registers: FULL_IPU_CYLPF_YFilter_Der2Fla" +
                "gsDCInd_D3_*. ";
            this.default_valueField = "4";
            this.rangeField = "[0, 4]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("uint")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("Controls the influence radius of the 2nd derivative on the filtering (consider der2" +
            " evaluation upto this radius). Demux to registers: FULL_IPU_CYLPF_YFilter_Der2Fla" +
            "gsDCInd_D3_*. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("4")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("[0, 4]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("3u")]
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
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get {
                return this.lengthFieldSpecified;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("No Conversion needed ")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("Linear interpolation.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("float")]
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
