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
    public class anr10_rgn_dataTypeLuma_filter_configFilter_manual_derivatives_flags {
        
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
        
        public anr10_rgn_dataTypeLuma_filter_configFilter_manual_derivatives_flags() {
            this.typeField = "uint";
            this.descriptionField = @"Condition flags for calculating the luma filtering. Di_j == 0 means that filtering of length i is controlled by detection of length j. (0-consider, 1-ignore). D3_3      StartBit:0   Default:0. D3_5      StartBit:1   Default:1. D3_5X     StartBit:2   Default:1. D3_7      StartBit:3   Default:1. D3_9      StartBit:4   Default:1. D3_9X     StartBit:5   Default:1. D5_3      StartBit:6   Default:0. D5_5      StartBit:7   Default:0. D5_5X     StartBit:8   Default:0. D5_7      StartBit:9   Default:1. D5_9      StartBit:10   Default:1. D5_9X     StartBit:11   Default:1. D7_3      StartBit:12   Default:0. D7_5      StartBit:13   Default:0. D7_5X     StartBit:14   Default:0. D7_7      StartBit:15   Default:0. D7_9      StartBit:16   Default:1. D7_9X     StartBit:17   Default:1. D9_3      StartBit:18   Default:0. D9_5      StartBit:19   Default:0. D9_5X     StartBit:20   Default:0. D9_7      StartBit:21   Default:0. D9_9      StartBit:22   Default:0. D9_9X     StartBit:23   Default:0. ";
            this.default_valueField = "9654078";
            this.rangeField = "[0, 16777215]";
            this.bit_depthField = "24u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Nearest neighbor interpolation: discrete values allowed.";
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
        [DefaultValueAttribute(@"Condition flags for calculating the luma filtering. Di_j == 0 means that filtering of length i is controlled by detection of length j. (0-consider, 1-ignore). D3_3      StartBit:0   Default:0. D3_5      StartBit:1   Default:1. D3_5X     StartBit:2   Default:1. D3_7      StartBit:3   Default:1. D3_9      StartBit:4   Default:1. D3_9X     StartBit:5   Default:1. D5_3      StartBit:6   Default:0. D5_5      StartBit:7   Default:0. D5_5X     StartBit:8   Default:0. D5_7      StartBit:9   Default:1. D5_9      StartBit:10   Default:1. D5_9X     StartBit:11   Default:1. D7_3      StartBit:12   Default:0. D7_5      StartBit:13   Default:0. D7_5X     StartBit:14   Default:0. D7_7      StartBit:15   Default:0. D7_9      StartBit:16   Default:1. D7_9X     StartBit:17   Default:1. D9_3      StartBit:18   Default:0. D9_5      StartBit:19   Default:0. D9_5X     StartBit:20   Default:0. D9_7      StartBit:21   Default:0. D9_9      StartBit:22   Default:0. D9_9X     StartBit:23   Default:0. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("9654078")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("[0, 16777215]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("24u")]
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
        [DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("Nearest neighbor interpolation: discrete values allowed.")]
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
