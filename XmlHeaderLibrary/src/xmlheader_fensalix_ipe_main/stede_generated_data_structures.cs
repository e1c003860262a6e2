namespace xmlheader_fensalix_ipe_main {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_agreement_flat_vs_voters {
        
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
        
        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_agreement_flat_vs_voters() {
            this.typeField = "uint";
            this.descriptionField = "percentage (out of 128) of flats voters out of all voters, rest of needed voters should be edges. total number of needed voters is determind by transition_isotropic_neighbours_agreement_sensitivity. ";
            this.default_valueField = "92";
            this.rangeField = "[0, 128]";
            this.bit_depthField = "8u, Q7";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("percentage (out of 128) of flats voters out of all voters, rest of needed " +
            "voters should be edges. total number of needed voters is determind by transition" +
            "_isotropic_neighbours_agreement_sensitivity. ")]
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
        [System.ComponentModel.DefaultValueAttribute("92")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 128]")]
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
        [System.ComponentModel.DefaultValueAttribute("8u, Q7")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune, often_tune, never_tune, never_tune")]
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_binarization_minflatval {
        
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
        
        public anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_binarization_minflatval() {
            this.typeField = "uint";
            this.descriptionField = "mininum flat value to define flat for 3x3 additional isotropic filtering feature. ";
            this.default_valueField = "5";
            this.rangeField = "[1, 5]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("mininum flat value to define flat for 3x3 additional isotropic filtering fea" +
            "ture. ")]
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
        [System.ComponentModel.DefaultValueAttribute("5")]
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
        [System.ComponentModel.DefaultValueAttribute("[1, 5]")]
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
        [System.ComponentModel.DefaultValueAttribute("3u")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, often_tune, never_tune, never_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, th" +
            "ird for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpola" +
            "tion and then Ceil.")]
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_agreement_sensitivity {
        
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
        
        public anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_agreement_sensitivity() {
            this.typeField = "uint";
            this.descriptionField = "agreement_sensitivity of the neighbours, size is 3x3. Sensativity 128 requires 100% of neigh" +
                "bours to be flat according to upper threshold.. Sensativity 129 is disable featu" +
                "re. ";
            this.default_valueField = "102";
            this.rangeField = "[0, 129]";
            this.bit_depthField = "8u, Q7";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("agreement_sensitivity of the neighbours, size is 3x3. Sensativity 128 requires" +
            " 100% of neighbours to be flat according to upper threshold.. Sensativity 129 is" +
            " disable feature. ")]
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
        [System.ComponentModel.DefaultValueAttribute("102")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 129]")]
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
        [System.ComponentModel.DefaultValueAttribute("8u, Q7")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, often_tune, never_tune, never_tune")]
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_1x1_shift {
        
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
        
        public anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_1x1_shift() {
            this.typeField = "uint";
            this.descriptionField = "center coefficient weight  = 2^kernel_1x1_shift. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("center coefficient weight  = 2^kernel_1x1_shift. ")]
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
        [System.ComponentModel.DefaultValueAttribute("0")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 2]")]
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
        [System.ComponentModel.DefaultValueAttribute("2u")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune, often_tune, never_tune, never_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, th" +
            "ird for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpol" +
            "ation and then Ceil.")]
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_3x3_shift {
        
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
        
        public anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_3x3_shift() {
            this.typeField = "uint";
            this.descriptionField = "3x3 (not including center) coefficients weight  = 2^kernel_3x3_shift. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
            this.tool_hintField = "float";
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("3x3 (not including center) coefficients weight  = 2^kernel_3x3_shift. ")]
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
        [System.ComponentModel.DefaultValueAttribute("0")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 2]")]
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
        [System.ComponentModel.DefaultValueAttribute("2u")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune, often_tune, never_tune, never_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, th" +
            "ird for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpol" +
            "ation and then Ceil.")]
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anr10_rgn_dataTypeLnr {
        
        private anr10_rgn_dataTypeLnrElliptic_xc elliptic_xcField;
        
        private anr10_rgn_dataTypeLnrElliptic_yc elliptic_ycField;
        
        private anr10_rgn_dataTypeLnrElliptic_a elliptic_aField;
        
        private anr10_rgn_dataTypeLnrLuma_filter_lut_thr_y_tab luma_filter_lut_thr_y_tabField;
        
        private anr10_rgn_dataTypeLnrLuma_filter_lut_thr_uv_tab luma_filter_lut_thr_uv_tabField;
        
        private anr10_rgn_dataTypeLnrChroma_filter_lut_thr_y_tab chroma_filter_lut_thr_y_tabField;
        
        private anr10_rgn_dataTypeLnrChroma_filter_lut_thr_uv_tab chroma_filter_lut_thr_uv_tabField;
        
        private anr10_rgn_dataTypeLnrStrength_modifier_radius_blend_lut_tab strength_modifier_radius_blend_lut_tabField;
        
        private anr10_rgn_dataTypeLnrLuma_lnr_dcblend2_target_factor luma_lnr_dcblend2_target_factorField;
        
        private anr10_rgn_dataTypeLnrLuma_lnr_flat_kernel_weight_target_factor luma_lnr_flat_kernel_weight_target_factorField;
        
        private anr10_rgn_dataTypeLnrChroma_lnr_cnr_dcblend2_target_factor chroma_lnr_cnr_dcblend2_target_factorField;
        
        private anr10_rgn_dataTypeLnrAutomatic_influence_luma_luts automatic_influence_luma_lutsField;
        
        private anr10_rgn_dataTypeLnrAutomatic_influence_chroma_luts automatic_influence_chroma_lutsField;
        
        private anr10_rgn_dataTypeLnrAutomatic_influence_modifier_radius_blend_lut automatic_influence_modifier_radius_blend_lutField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrElliptic_xc elliptic_xc {
            get {
                return this.elliptic_xcField;
            }
            set {
                this.elliptic_xcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrElliptic_yc elliptic_yc {
            get {
                return this.elliptic_ycField;
            }
            set {
                this.elliptic_ycField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrElliptic_a elliptic_a {
            get {
                return this.elliptic_aField;
            }
            set {
                this.elliptic_aField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrLuma_filter_lut_thr_y_tab luma_filter_lut_thr_y_tab {
            get {
                return this.luma_filter_lut_thr_y_tabField;
            }
            set {
                this.luma_filter_lut_thr_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrLuma_filter_lut_thr_uv_tab luma_filter_lut_thr_uv_tab {
            get {
                return this.luma_filter_lut_thr_uv_tabField;
            }
            set {
                this.luma_filter_lut_thr_uv_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrChroma_filter_lut_thr_y_tab chroma_filter_lut_thr_y_tab {
            get {
                return this.chroma_filter_lut_thr_y_tabField;
            }
            set {
                this.chroma_filter_lut_thr_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrChroma_filter_lut_thr_uv_tab chroma_filter_lut_thr_uv_tab {
            get {
                return this.chroma_filter_lut_thr_uv_tabField;
            }
            set {
                this.chroma_filter_lut_thr_uv_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrStrength_modifier_radius_blend_lut_tab strength_modifier_radius_blend_lut_tab {
            get {
                return this.strength_modifier_radius_blend_lut_tabField;
            }
            set {
                this.strength_modifier_radius_blend_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrLuma_lnr_dcblend2_target_factor luma_lnr_dcblend2_target_factor {
            get {
                return this.luma_lnr_dcblend2_target_factorField;
            }
            set {
                this.luma_lnr_dcblend2_target_factorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrLuma_lnr_flat_kernel_weight_target_factor luma_lnr_flat_kernel_weight_target_factor {
            get {
                return this.luma_lnr_flat_kernel_weight_target_factorField;
            }
            set {
                this.luma_lnr_flat_kernel_weight_target_factorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrChroma_lnr_cnr_dcblend2_target_factor chroma_lnr_cnr_dcblend2_target_factor {
            get {
                return this.chroma_lnr_cnr_dcblend2_target_factorField;
            }
            set {
                this.chroma_lnr_cnr_dcblend2_target_factorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrAutomatic_influence_luma_luts automatic_influence_luma_luts {
            get {
                return this.automatic_influence_luma_lutsField;
            }
            set {
                this.automatic_influence_luma_lutsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrAutomatic_influence_chroma_luts automatic_influence_chroma_luts {
            get {
                return this.automatic_influence_chroma_lutsField;
            }
            set {
                this.automatic_influence_chroma_lutsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLnrAutomatic_influence_modifier_radius_blend_lut automatic_influence_modifier_radius_blend_lut {
            get {
                return this.automatic_influence_modifier_radius_blend_lutField;
            }
            set {
                this.automatic_influence_modifier_radius_blend_lutField = value;
            }
        }
    }
}
