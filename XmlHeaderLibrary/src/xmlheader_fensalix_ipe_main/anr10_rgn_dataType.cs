using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeLuma_filter_kernel {
        
        private anr10_rgn_dataTypeLuma_filter_kernelEdge_kernel_size edge_kernel_sizeField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelAutomatic_definition_granularity automatic_definition_granularityField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_1x1_center_coefficient manual_edge_kernel_1x1_center_coefficientField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_3x3_horver_shift manual_edge_kernel_3x3_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_3x3_diag_shift manual_edge_kernel_3x3_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_5x5_horver_shift manual_edge_kernel_5x5_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_5x5_diag_shift manual_edge_kernel_5x5_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_5x5_complement_shift manual_edge_kernel_5x5_complement_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_7x7_horver_shift manual_edge_kernel_7x7_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_7x7_diag_shift manual_edge_kernel_7x7_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_7x7_complement_shift manual_edge_kernel_7x7_complement_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_9x9_horver_shift manual_edge_kernel_9x9_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_9x9_diag_shift manual_edge_kernel_9x9_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_9x9_complement_shift manual_edge_kernel_9x9_complement_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_blend_weight manual_flat_kernel_blend_weightField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_size manual_flat_kernel_sizeField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_1x1_center_coefficient manual_flat_kernel_1x1_center_coefficientField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_3x3_horver_shift manual_flat_kernel_3x3_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_3x3_diag_shift manual_flat_kernel_3x3_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_5x5_horver_shift manual_flat_kernel_5x5_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_5x5_diag_shift manual_flat_kernel_5x5_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_5x5_complement_shift manual_flat_kernel_5x5_complement_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_7x7_horver_shift manual_flat_kernel_7x7_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_7x7_diag_shift manual_flat_kernel_7x7_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_7x7_complement_shift manual_flat_kernel_7x7_complement_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_9x9_horver_shift manual_flat_kernel_9x9_horver_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_9x9_diag_shift manual_flat_kernel_9x9_diag_shiftField;
        
        private anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_9x9_complement_shift manual_flat_kernel_9x9_complement_shiftField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelEdge_kernel_size edge_kernel_size {
            get {
                return this.edge_kernel_sizeField;
            }
            set {
                this.edge_kernel_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelAutomatic_definition_granularity automatic_definition_granularity {
            get {
                return this.automatic_definition_granularityField;
            }
            set {
                this.automatic_definition_granularityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_1x1_center_coefficient manual_edge_kernel_1x1_center_coefficient {
            get {
                return this.manual_edge_kernel_1x1_center_coefficientField;
            }
            set {
                this.manual_edge_kernel_1x1_center_coefficientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_3x3_horver_shift manual_edge_kernel_3x3_horver_shift {
            get {
                return this.manual_edge_kernel_3x3_horver_shiftField;
            }
            set {
                this.manual_edge_kernel_3x3_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_3x3_diag_shift manual_edge_kernel_3x3_diag_shift {
            get {
                return this.manual_edge_kernel_3x3_diag_shiftField;
            }
            set {
                this.manual_edge_kernel_3x3_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_5x5_horver_shift manual_edge_kernel_5x5_horver_shift {
            get {
                return this.manual_edge_kernel_5x5_horver_shiftField;
            }
            set {
                this.manual_edge_kernel_5x5_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_5x5_diag_shift manual_edge_kernel_5x5_diag_shift {
            get {
                return this.manual_edge_kernel_5x5_diag_shiftField;
            }
            set {
                this.manual_edge_kernel_5x5_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_5x5_complement_shift manual_edge_kernel_5x5_complement_shift {
            get {
                return this.manual_edge_kernel_5x5_complement_shiftField;
            }
            set {
                this.manual_edge_kernel_5x5_complement_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_7x7_horver_shift manual_edge_kernel_7x7_horver_shift {
            get {
                return this.manual_edge_kernel_7x7_horver_shiftField;
            }
            set {
                this.manual_edge_kernel_7x7_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_7x7_diag_shift manual_edge_kernel_7x7_diag_shift {
            get {
                return this.manual_edge_kernel_7x7_diag_shiftField;
            }
            set {
                this.manual_edge_kernel_7x7_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_7x7_complement_shift manual_edge_kernel_7x7_complement_shift {
            get {
                return this.manual_edge_kernel_7x7_complement_shiftField;
            }
            set {
                this.manual_edge_kernel_7x7_complement_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_9x9_horver_shift manual_edge_kernel_9x9_horver_shift {
            get {
                return this.manual_edge_kernel_9x9_horver_shiftField;
            }
            set {
                this.manual_edge_kernel_9x9_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_9x9_diag_shift manual_edge_kernel_9x9_diag_shift {
            get {
                return this.manual_edge_kernel_9x9_diag_shiftField;
            }
            set {
                this.manual_edge_kernel_9x9_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_9x9_complement_shift manual_edge_kernel_9x9_complement_shift {
            get {
                return this.manual_edge_kernel_9x9_complement_shiftField;
            }
            set {
                this.manual_edge_kernel_9x9_complement_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_blend_weight manual_flat_kernel_blend_weight {
            get {
                return this.manual_flat_kernel_blend_weightField;
            }
            set {
                this.manual_flat_kernel_blend_weightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_size manual_flat_kernel_size {
            get {
                return this.manual_flat_kernel_sizeField;
            }
            set {
                this.manual_flat_kernel_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_1x1_center_coefficient manual_flat_kernel_1x1_center_coefficient {
            get {
                return this.manual_flat_kernel_1x1_center_coefficientField;
            }
            set {
                this.manual_flat_kernel_1x1_center_coefficientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_3x3_horver_shift manual_flat_kernel_3x3_horver_shift {
            get {
                return this.manual_flat_kernel_3x3_horver_shiftField;
            }
            set {
                this.manual_flat_kernel_3x3_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_3x3_diag_shift manual_flat_kernel_3x3_diag_shift {
            get {
                return this.manual_flat_kernel_3x3_diag_shiftField;
            }
            set {
                this.manual_flat_kernel_3x3_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_5x5_horver_shift manual_flat_kernel_5x5_horver_shift {
            get {
                return this.manual_flat_kernel_5x5_horver_shiftField;
            }
            set {
                this.manual_flat_kernel_5x5_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_5x5_diag_shift manual_flat_kernel_5x5_diag_shift {
            get {
                return this.manual_flat_kernel_5x5_diag_shiftField;
            }
            set {
                this.manual_flat_kernel_5x5_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_5x5_complement_shift manual_flat_kernel_5x5_complement_shift {
            get {
                return this.manual_flat_kernel_5x5_complement_shiftField;
            }
            set {
                this.manual_flat_kernel_5x5_complement_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_7x7_horver_shift manual_flat_kernel_7x7_horver_shift {
            get {
                return this.manual_flat_kernel_7x7_horver_shiftField;
            }
            set {
                this.manual_flat_kernel_7x7_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_7x7_diag_shift manual_flat_kernel_7x7_diag_shift {
            get {
                return this.manual_flat_kernel_7x7_diag_shiftField;
            }
            set {
                this.manual_flat_kernel_7x7_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_7x7_complement_shift manual_flat_kernel_7x7_complement_shift {
            get {
                return this.manual_flat_kernel_7x7_complement_shiftField;
            }
            set {
                this.manual_flat_kernel_7x7_complement_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_9x9_horver_shift manual_flat_kernel_9x9_horver_shift {
            get {
                return this.manual_flat_kernel_9x9_horver_shiftField;
            }
            set {
                this.manual_flat_kernel_9x9_horver_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_9x9_diag_shift manual_flat_kernel_9x9_diag_shift {
            get {
                return this.manual_flat_kernel_9x9_diag_shiftField;
            }
            set {
                this.manual_flat_kernel_9x9_diag_shiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeLuma_filter_kernelManual_flat_kernel_9x9_complement_shift manual_flat_kernel_9x9_complement_shift {
            get {
                return this.manual_flat_kernel_9x9_complement_shiftField;
            }
            set {
                this.manual_flat_kernel_9x9_complement_shiftField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeLuma_filter_kernelEdge_kernel_size {
        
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
        
        public anr10_rgn_dataTypeLuma_filter_kernelEdge_kernel_size() {
            this.typeField = "uint";
            this.descriptionField = "size of edge filter, configured both for autoconf and manual configuration. 0 - 1x1 ( luma" +
                " filter bypass). 1 - 3x3. 2 - 5x5. 3 - 7x7. 4 - 9x9. ";
            this.default_valueField = "4";
            this.rangeField = "[0, 4]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("size of edge filter, configured both for autoconf and manual configuration. 0 - 1x1 ( luma" +
            " filter bypass). 1 - 3x3. 2 - 5x5. 3 - 7x7. 4 - 9x9. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 4]")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Linear Ceil Interpolation: Do Linear Interpolation and then Ceil.")]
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
    public partial class anr10_rgn_dataTypeLuma_filter_kernelAutomatic_definition_granularity {
        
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
        
        public anr10_rgn_dataTypeLuma_filter_kernelAutomatic_definition_granularity() {
            this.typeField = "uint";
            this.descriptionField = "luma filter kernel non manual mode, ratio between center and sides. Lower granularit" +
                "y is more smoothing kernel (more rectangle). Higher granularity is less smoothi" +
                "ng kernel (more picky). ";
            this.default_valueField = "0";
            this.rangeField = "[0, 3]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune, rarely_tune, rarely_tune, rarely_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thi" +
                "rd for DC16 and last is for DC64. Linear Floor Interpolation: Do Linear Interpol" +
                "ation and then Floor.";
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
        [System.ComponentModel.DefaultValueAttribute("luma filter kernel non manual mode, ratio between center and sides. Lower granularit" +
            "y is more smoothing kernel (more rectangle). Higher granularity is less smoothi" +
            "ng kernel (more picky). ")]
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
        [System.ComponentModel.DefaultValueAttribute("rarely_tune, rarely_tune, rarely_tune, rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thi" +
            "rd for DC16 and last is for DC64. Linear Floor Interpolation: Do Linear Interpol" +
            "ation and then Floor.")]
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
    public partial class anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_1x1_center_coefficient {
        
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
        
        public anr10_rgn_dataTypeLuma_filter_kernelManual_edge_kernel_1x1_center_coefficient() {
            this.typeField = "uint";
            this.descriptionField = "luma filter middle pixel weight. ";
            this.default_valueField = "4";
            this.rangeField = "[4, 47]";
            this.bit_depthField = "6u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune, rarely_tune, rarely_tune, rarely_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thi" +
                "rd for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpola" +
                "tion and then Ceil.";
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
        [System.ComponentModel.DefaultValueAttribute("luma filter middle pixel weight. ")]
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
        [System.ComponentModel.DefaultValueAttribute("[4, 47]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("6u")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune, rarely_tune, rarely_tune, rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thi" +
            "rd for DC16 and last is for DC64. Linear Ceil Interpolation: Do Linear Interpola" +
            "tion and then Ceil.")]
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
