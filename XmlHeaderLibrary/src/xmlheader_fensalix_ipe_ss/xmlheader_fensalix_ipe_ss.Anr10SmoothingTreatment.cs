namespace xmlheader_fensalix_ipe_ss {
#pragma warning disable 1591

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class anr10_rgn_dataTypeChroma_smoothing_treatment {

        private anr10_rgn_dataTypeChroma_smoothing_treatmentEdge_smoothing_binarization_minflatval edge_smoothing_binarization_minflatvalField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentEdge_smoothing_binarization_maxedgeval edge_smoothing_binarization_maxedgevalField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentEdge_smoothing_agreement_number edge_smoothing_agreement_numberField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_minflatval transition_isotropic_neighbours_binarization_minflatvalField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_minedgeval transition_isotropic_neighbours_binarization_minedgevalField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_maxedgeval transition_isotropic_neighbours_binarization_maxedgevalField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_agreement_sensitivity transition_isotropic_neighbours_agreement_sensitivityField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_agreement_flat_vs_voters transition_isotropic_neighbours_agreement_flat_vs_votersField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_binarization_minflatval flat_isotropic_3x3_neighbours_binarization_minflatvalField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_agreement_sensitivity flat_isotropic_3x3_neighbours_agreement_sensitivityField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_1x1_shift smoothing_kernel_1x1_shiftField;

        private anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_3x3_shift smoothing_kernel_3x3_shiftField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentEdge_smoothing_binarization_minflatval edge_smoothing_binarization_minflatval {
            get {
                return this.edge_smoothing_binarization_minflatvalField;
            }
            set {
                this.edge_smoothing_binarization_minflatvalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentEdge_smoothing_binarization_maxedgeval edge_smoothing_binarization_maxedgeval {
            get {
                return this.edge_smoothing_binarization_maxedgevalField;
            }
            set {
                this.edge_smoothing_binarization_maxedgevalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentEdge_smoothing_agreement_number edge_smoothing_agreement_number {
            get {
                return this.edge_smoothing_agreement_numberField;
            }
            set {
                this.edge_smoothing_agreement_numberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_minflatval transition_isotropic_neighbours_binarization_minflatval {
            get {
                return this.transition_isotropic_neighbours_binarization_minflatvalField;
            }
            set {
                this.transition_isotropic_neighbours_binarization_minflatvalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_minedgeval transition_isotropic_neighbours_binarization_minedgeval {
            get {
                return this.transition_isotropic_neighbours_binarization_minedgevalField;
            }
            set {
                this.transition_isotropic_neighbours_binarization_minedgevalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_binarization_maxedgeval transition_isotropic_neighbours_binarization_maxedgeval {
            get {
                return this.transition_isotropic_neighbours_binarization_maxedgevalField;
            }
            set {
                this.transition_isotropic_neighbours_binarization_maxedgevalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_agreement_sensitivity transition_isotropic_neighbours_agreement_sensitivity {
            get {
                return this.transition_isotropic_neighbours_agreement_sensitivityField;
            }
            set {
                this.transition_isotropic_neighbours_agreement_sensitivityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentTransition_isotropic_neighbours_agreement_flat_vs_voters transition_isotropic_neighbours_agreement_flat_vs_voters {
            get {
                return this.transition_isotropic_neighbours_agreement_flat_vs_votersField;
            }
            set {
                this.transition_isotropic_neighbours_agreement_flat_vs_votersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_binarization_minflatval flat_isotropic_3x3_neighbours_binarization_minflatval {
            get {
                return this.flat_isotropic_3x3_neighbours_binarization_minflatvalField;
            }
            set {
                this.flat_isotropic_3x3_neighbours_binarization_minflatvalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentFlat_isotropic_3x3_neighbours_agreement_sensitivity flat_isotropic_3x3_neighbours_agreement_sensitivity {
            get {
                return this.flat_isotropic_3x3_neighbours_agreement_sensitivityField;
            }
            set {
                this.flat_isotropic_3x3_neighbours_agreement_sensitivityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_1x1_shift smoothing_kernel_1x1_shift {
            get {
                return this.smoothing_kernel_1x1_shiftField;
            }
            set {
                this.smoothing_kernel_1x1_shiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeChroma_smoothing_treatmentSmoothing_kernel_3x3_shift smoothing_kernel_3x3_shift {
            get {
                return this.smoothing_kernel_3x3_shiftField;
            }
            set {
                this.smoothing_kernel_3x3_shiftField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class anr10_rgn_dataTypeLuma_smoothing_treatmentFlat_isotropic_3x3_neighbours_binarization_minflatval {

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

        public anr10_rgn_dataTypeLuma_smoothing_treatmentFlat_isotropic_3x3_neighbours_binarization_minflatval() {
            this.typeField = "uint";
            this.descriptionField = "mininum flat value to define flat for 3x3 additional isotropic filtering featur" +
                "e. ";
            this.default_valueField = "4";
            this.rangeField = "[1, 4]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC1" +
                "6 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and th" +
                "en Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("mininum flat value to define flat for 3x3 additional isotropic filtering featur" +
            "e. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("4")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[1, 4]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16" +
            " and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and the" +
            "n Ceil.")]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class anr10_rgn_dataTypeLuma_smoothing_treatmentFlat_isotropic_3x3_neighbours_agreement_sensitivity {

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

        public anr10_rgn_dataTypeLuma_smoothing_treatmentFlat_isotropic_3x3_neighbours_agreement_sensitivity() {
            this.typeField = "uint";
            this.descriptionField = "agreement_sensitivity of the neighbours, size is 3x3 / 5x5 according to transition_smoothing_filter_size. Sensativity 128 requires" +
                " 100% of neighbours to be flat according to upper threshold. Sensativity 129 is " +
                "disable feature. ";
            this.default_valueField = "129";
            this.rangeField = "[0, 129]";
            this.bit_depthField = "8u, Q7";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC1" +
                "6 and last is for DC64. Linear interpolation.";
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
        [System.ComponentModel.DefaultValueAttribute("agreement_sensitivity of the neighbours, size is 3x3 / 5x5 according to transition_smoothing_filter_size. Sensativity 128 requires" +
            " 100% of neighbours to be flat according to upper threshold. Sensativity 129 is " +
            "disable feature. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("129")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16" +
            " and last is for DC64. Linear interpolation.")]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class anr10_rgn_dataTypeLuma_smoothing_treatmentFlat_isotropic_5x5_neighbours_agreement_sensitivity {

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

        public anr10_rgn_dataTypeLuma_smoothing_treatmentFlat_isotropic_5x5_neighbours_agreement_sensitivity() {
            this.typeField = "uint";
            this.descriptionField = "agreement_sensitivity of the neighbours 5x5 according only if transition_smoothing_filter_size ==2, otherwise not operational.. Sensativity 128 requires" +
                " 100% of neighbours to be flat according to upper threshold. Sensativity 129 is " +
                "disable feature. binarization_minflatval is always 4 for this condition. ";
            this.default_valueField = "129";
            this.rangeField = "[0, 129]";
            this.bit_depthField = "8u, Q7";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC1" +
                "6 and last is for DC64. Linear interpolation.";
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
        [System.ComponentModel.DefaultValueAttribute("agreement_sensitivity of the neighbours 5x5 according only if transition_smoothing_filter_size ==2, otherwise not operational.. Sensativity 128 requires" +
            " 100% of neighbours to be flat according to upper threshold. Sensativity 129 is " +
            "disable feature. binarization_minflatval is always 4 for this condition. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("129")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16" +
            " and last is for DC64. Linear interpolation.")]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class anr10_rgn_dataTypeLuma_smoothing_treatmentSmoothing_kernel_3x3_shift {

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

        public anr10_rgn_dataTypeLuma_smoothing_treatmentSmoothing_kernel_3x3_shift() {
            this.typeField = "uint";
            this.descriptionField = "3x3 (including center) coefficients weight  = 2^kernel_3x3_shift. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC1" +
                "6 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and th" +
                "en Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("3x3 (including center) coefficients weight  = 2^kernel_3x3_shift. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 2]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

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
        [System.ComponentModel.DefaultValueAttribute("often_tune, often_tune, never_tune, never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16" +
            " and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and the" +
            "n Ceil.")]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class anr10_rgn_dataTypeLuma_smoothing_treatmentSmoothing_kernel_5x5_horver_shift {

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

        public anr10_rgn_dataTypeLuma_smoothing_treatmentSmoothing_kernel_5x5_horver_shift() {
            this.typeField = "uint";
            this.descriptionField = "5x5 horizontal, vertical and off-diagonals only coefficients weight  = 2^kernel_5x5_horver_shift. " +
                "5x5 main diagonals are weight = 1. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC1" +
                "6 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and th" +
                "en Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("5x5 horizontal, vertical and off-diagonals only coefficients weight  = 2^kernel_5x5_horver_shift. " +
            "5x5 main diagonals are weight = 1. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 1]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1u")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune, often_tune, never_tune, never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16" +
            " and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and the" +
            "n Ceil.")]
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
#pragma warning restore 1591
}
