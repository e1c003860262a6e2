using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_main {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_thr_modificationLuma_input_indication_thr_modification_scale {
        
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

        public anr10_rgn_dataTypeInter_length_thr_modificationLuma_input_indication_thr_modification_scale() {
            this.typeField = "uint";
            this.descriptionField = "The strength is the maximal thresh gain factor on current PASS assuming fully flat pixel detected by input indication from the lower pass. The thresh gain factor for every pixel will be based on the maximal value and the flatness of the pixel detected by indication of the lower pass. . 7Q4, example 16 == X1. Actual Possible Values are: [16,17,18,20,24,28,30,32,40,48,56,64,72,80] ( == X [ 1, 1.0625, 1.125, 1.25, 1.5, 1.75, 1.875, 2, 2.5, 3, 3.5, 4, 4.5, 5 ] ). all other values will be quantized later to one of the Actual Possible Values. ";
            this.default_valueField = "16";
            this.rangeField = "[16, 80]";
            this.bit_depthField = "7u, Q4";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, must_tune, must_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.";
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
        [System.ComponentModel.DefaultValueAttribute("The strength is the maximal thresh gain factor on current PASS assuming fully flat pixel detected by input indication from the lower pass. The thresh gain factor for every pixel will be based on the maximal value and the flatness of the pixel detected by indication of the lower pass. . 7Q4, example 16 == X1. Actual Possible Values are: [16,17,18,20,24,28,30,32,40,48,56,64,72,80] ( == X [ 1, 1.0625, 1.125, 1.25, 1.5, 1.75, 1.875, 2, 2.5, 3, 3.5, 4, 4.5, 5 ] ). all other values will be quantized later to one of the Actual Possible Values. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[16, 80]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("7u, Q4")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, must_tune, must_tune, never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_thr_modificationChroma_input_indication_thr_modification_scale {
        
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

        public anr10_rgn_dataTypeInter_length_thr_modificationChroma_input_indication_thr_modification_scale() {
            this.typeField = "uint";
            this.descriptionField = "The strength is the maximal thresh gain factor on current PASS assuming fully flat pixel detected by input indication from the lower pass. The thresh gain factor for every pixel will be based on the maximal value and the flatness of the pixel detected by indication of the lower pass. . 7Q4, example 16 == X1. Actual Possible Values are: [16,17,18,20,24,28,30,32,40,48,56,64,72,80] ( == X [ 1, 1.0625, 1.125, 1.25, 1.5, 1.75, 1.875, 2, 2.5, 3, 3.5, 4, 4.5, 5 ] ). all other values will be quantized later to one of the Actual Possible Values. ";
            this.default_valueField = "16";
            this.rangeField = "[16, 80]";
            this.bit_depthField = "7u, Q4";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, must_tune, must_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.";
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
        [System.ComponentModel.DefaultValueAttribute("The strength is the maximal thresh gain factor on current PASS assuming fully flat pixel detected by input indication from the lower pass. The thresh gain factor for every pixel will be based on the maximal value and the flatness of the pixel detected by indication of the lower pass. . 7Q4, example 16 == X1. Actual Possible Values are: [16,17,18,20,24,28,30,32,40,48,56,64,72,80] ( == X [ 1, 1.0625, 1.125, 1.25, 1.5, 1.75, 1.875, 2, 2.5, 3, 3.5, 4, 4.5, 5 ] ). all other values will be quantized later to one of the Actual Possible Values. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[16, 80]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("7u, Q4")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, must_tune, must_tune, never_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_output_indication {
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_center_binarization_minflatval luma_center_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_binarization_minflatval luma_neighbours_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_parallel_dist luma_neighbours_parallel_distField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_perpendicular_dist luma_neighbours_perpendicular_distField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_agreement_sensitivity luma_neighbours_agreement_sensitivityField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_center_binarization_minflatval chroma_center_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_binarization_minflatval chroma_neighbours_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_perpendicular_dist chroma_neighbours_perpendicular_distField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_agreement_sensitivity chroma_neighbours_agreement_sensitivityField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_center_binarization_minflatval luma_center_binarization_minflatval {
            get {
                return this.luma_center_binarization_minflatvalField;
            }
            set {
                this.luma_center_binarization_minflatvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_binarization_minflatval luma_neighbours_binarization_minflatval {
            get {
                return this.luma_neighbours_binarization_minflatvalField;
            }
            set {
                this.luma_neighbours_binarization_minflatvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_parallel_dist luma_neighbours_parallel_dist {
            get {
                return this.luma_neighbours_parallel_distField;
            }
            set {
                this.luma_neighbours_parallel_distField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_perpendicular_dist luma_neighbours_perpendicular_dist {
            get {
                return this.luma_neighbours_perpendicular_distField;
            }
            set {
                this.luma_neighbours_perpendicular_distField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_agreement_sensitivity luma_neighbours_agreement_sensitivity {
            get {
                return this.luma_neighbours_agreement_sensitivityField;
            }
            set {
                this.luma_neighbours_agreement_sensitivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_center_binarization_minflatval chroma_center_binarization_minflatval {
            get {
                return this.chroma_center_binarization_minflatvalField;
            }
            set {
                this.chroma_center_binarization_minflatvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_binarization_minflatval chroma_neighbours_binarization_minflatval {
            get {
                return this.chroma_neighbours_binarization_minflatvalField;
            }
            set {
                this.chroma_neighbours_binarization_minflatvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_perpendicular_dist chroma_neighbours_perpendicular_dist {
            get {
                return this.chroma_neighbours_perpendicular_distField;
            }
            set {
                this.chroma_neighbours_perpendicular_distField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_agreement_sensitivity chroma_neighbours_agreement_sensitivity {
            get {
                return this.chroma_neighbours_agreement_sensitivityField;
            }
            set {
                this.chroma_neighbours_agreement_sensitivityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_output_indicationLuma_center_binarization_minflatval {
        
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

        public anr10_rgn_dataTypeInter_length_output_indicationLuma_center_binarization_minflatval() {
            this.typeField = "uint";
            this.descriptionField = "in case center pixel is flatter than center_binarization_minflatval it will indicate the pixel as flat without any regard to neighbores. If not, the decision will be done according to neighbores decision. ";
            this.default_valueField = "2";
            this.rangeField = "[1, 5]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune, must_tune, must_tune, must_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("in case center pixel is flatter than center_binarization_minflatval it will indicate the pixel as flat without any regard to neighbores. If not, the decision will be done according to neighbores decision. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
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
        [System.ComponentModel.DefaultValueAttribute("never_tune, must_tune, must_tune, must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_binarization_minflatval {
        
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

        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_binarization_minflatval() {
            this.typeField = "uint";
            this.descriptionField = "neighbors are counted as flat if they are flatter than neighbours_binarization_minflatval. ";
            this.default_valueField = "1";
            this.rangeField = "[1, 4]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune, must_tune, must_tune, must_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("neighbors are counted as flat if they are flatter than neighbours_binarization_minflatval. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1")]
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
        [System.ComponentModel.DefaultValueAttribute("never_tune, must_tune, must_tune, must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_parallel_dist {
        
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

        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_parallel_dist() {
            this.typeField = "uint";
            this.descriptionField = "perpendicular neighbourhood size can be 3 or 4. 1- size =3 . 2- size =5. ";
            this.default_valueField = "1";
            this.rangeField = "[1, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune, rarely_tune, rarely_tune, rarely_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("perpendicular neighbourhood size can be 3 or 4. 1- size =3 . 2- size =5. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[1, 2]")]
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
        [System.ComponentModel.DefaultValueAttribute("never_tune, rarely_tune, rarely_tune, rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.")]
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
