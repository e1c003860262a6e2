namespace xmlheader_fensalix_ipe_ss {

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_minedgeval {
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

        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_minedgeval() {
            this.typeField = "uint";
            this.descriptionField = "binarization_minedgeval, lower value means more areas will be defined as edge whic" +
                "h in turn can give filtering in more areas. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 4]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
                "d for DC16 and last is for DC64. Linear interpolation.";
            this.tool_hintField = "float";
        }
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValue("uint")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("binarization_minedgeval, lower value means more areas will be defined as edge w" +
            "hich in turn can give filtering in more areas. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute]
        [System.ComponentModel.DefaultValue("[0, 4]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("3u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool lengthSpecified {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                return this.lengthFieldSpecified;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                this.lengthFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("No Conversion needed ")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("often_tune, often_tune, never_tune, never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
            "d for DC16 and last is for DC64. Linear interpolation.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        [System.ComponentModel.DefaultValue("float")]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
        [System.Xml.Serialization.XmlText]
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
