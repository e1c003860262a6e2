namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatment {
        
        private anr10_rgn_dataTypeGrey_treatmentEnable_grey_treatment_dcblend2_chroma_modification enable_grey_treatment_dcblend2_chroma_modificationField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_radius detect_grey_condition_chromaticity_radiusField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_low detect_grey_condition_chromaticity_thr_lowField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_high detect_grey_condition_chromaticity_thr_highField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_radius detect_grey_condition_y_max_derivative_radiusField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_thr_low detect_grey_condition_y_max_derivative_thr_lowField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_thr_high detect_grey_condition_y_max_derivative_thr_highField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_greydcsize_neighbors_chromaticity_thr detect_greydcsize_neighbors_chromaticity_thrField;
        
        private anr10_rgn_dataTypeGrey_treatmentDetect_greydcsize_center_detail_chromaticity_thr detect_greydcsize_center_detail_chromaticity_thrField;
        
        private anr10_rgn_dataTypeGrey_treatmentThr_modification_target_y thr_modification_target_yField;
        
        private anr10_rgn_dataTypeGrey_treatmentThr_modification_target_u thr_modification_target_uField;
        
        private anr10_rgn_dataTypeGrey_treatmentThr_modification_target_v thr_modification_target_vField;
        
        private anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_blend_factor_scale isotropic_filter_blend_factor_scaleField;
        
        private anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_blend_factor_offset isotropic_filter_blend_factor_offsetField;
        
        private anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_size isotropic_filter_sizeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentEnable_grey_treatment_dcblend2_chroma_modification enable_grey_treatment_dcblend2_chroma_modification {
            get {
                return this.enable_grey_treatment_dcblend2_chroma_modificationField;
            }
            set {
                this.enable_grey_treatment_dcblend2_chroma_modificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_radius detect_grey_condition_chromaticity_radius {
            get {
                return this.detect_grey_condition_chromaticity_radiusField;
            }
            set {
                this.detect_grey_condition_chromaticity_radiusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_low detect_grey_condition_chromaticity_thr_low {
            get {
                return this.detect_grey_condition_chromaticity_thr_lowField;
            }
            set {
                this.detect_grey_condition_chromaticity_thr_lowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_high detect_grey_condition_chromaticity_thr_high {
            get {
                return this.detect_grey_condition_chromaticity_thr_highField;
            }
            set {
                this.detect_grey_condition_chromaticity_thr_highField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_radius detect_grey_condition_y_max_derivative_radius {
            get {
                return this.detect_grey_condition_y_max_derivative_radiusField;
            }
            set {
                this.detect_grey_condition_y_max_derivative_radiusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_thr_low detect_grey_condition_y_max_derivative_thr_low {
            get {
                return this.detect_grey_condition_y_max_derivative_thr_lowField;
            }
            set {
                this.detect_grey_condition_y_max_derivative_thr_lowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_thr_high detect_grey_condition_y_max_derivative_thr_high {
            get {
                return this.detect_grey_condition_y_max_derivative_thr_highField;
            }
            set {
                this.detect_grey_condition_y_max_derivative_thr_highField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_greydcsize_neighbors_chromaticity_thr detect_greydcsize_neighbors_chromaticity_thr {
            get {
                return this.detect_greydcsize_neighbors_chromaticity_thrField;
            }
            set {
                this.detect_greydcsize_neighbors_chromaticity_thrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentDetect_greydcsize_center_detail_chromaticity_thr detect_greydcsize_center_detail_chromaticity_thr {
            get {
                return this.detect_greydcsize_center_detail_chromaticity_thrField;
            }
            set {
                this.detect_greydcsize_center_detail_chromaticity_thrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentThr_modification_target_y thr_modification_target_y {
            get {
                return this.thr_modification_target_yField;
            }
            set {
                this.thr_modification_target_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentThr_modification_target_u thr_modification_target_u {
            get {
                return this.thr_modification_target_uField;
            }
            set {
                this.thr_modification_target_uField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentThr_modification_target_v thr_modification_target_v {
            get {
                return this.thr_modification_target_vField;
            }
            set {
                this.thr_modification_target_vField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_blend_factor_scale isotropic_filter_blend_factor_scale {
            get {
                return this.isotropic_filter_blend_factor_scaleField;
            }
            set {
                this.isotropic_filter_blend_factor_scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_blend_factor_offset isotropic_filter_blend_factor_offset {
            get {
                return this.isotropic_filter_blend_factor_offsetField;
            }
            set {
                this.isotropic_filter_blend_factor_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_size isotropic_filter_size {
            get {
                return this.isotropic_filter_sizeField;
            }
            set {
                this.isotropic_filter_sizeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatmentEnable_grey_treatment_dcblend2_chroma_modification {

        private uint valueField;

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
        
        public anr10_rgn_dataTypeGrey_treatmentEnable_grey_treatment_dcblend2_chroma_modification() {
            this.typeField = "uint";
            this.descriptionField = "dcblend2 will blend as a function of max(greyDCSize,cDCSize) instead of just cDC" +
                "Size in case that the chromaticity of the lower pass is lower than the chromaticit" +
                "y of the current pass for the current pixel. ";
            this.default_valueField = "0";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, often_tune, never_tune, never_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
                "d for DC16 and last is for DC64. Nearest neighbor interpolation: discrete values " +
                "allowed.";
            this.tool_hintField = "float";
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
        [System.ComponentModel.DefaultValueAttribute("dcblend2 will blend as a function of max(greyDCSize,cDCSize) instead of just cD" +
            "CSize in case that the chromaticity of the lower pass is lower than the chromatic" +
            "ity of the current pass for the current pixel. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.ComponentModel.DefaultValueAttribute("1u")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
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
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
            "d for DC16 and last is for DC64. Nearest neighbor interpolation: discrete values " +
            "allowed.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("float")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_radius {

        private uint valueField;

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
        
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_radius() {
            this.typeField = "uint";
            this.descriptionField = "chromaticity is estimated using : 0 - 3x3 circle, 1- 5x5 circle. ";
            this.default_valueField = "1";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Nearest neighbor interpolation: discrete values allowed.";
            this.tool_hintField = "float";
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
        [System.ComponentModel.DefaultValueAttribute("chromaticity is estimated using : 0 - 3x3 circle, 1- 5x5 circle. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("1")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.ComponentModel.DefaultValueAttribute("1u")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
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
        [System.ComponentModel.DefaultValueAttribute("Nearest neighbor interpolation: discrete values allowed.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("float")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_low {

        private uint valueField;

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
        
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_low() {
            this.typeField = "uint";
            this.descriptionField = "Define the conditions for identifying areas as grey - chroma threshold p1 (100" +
                "% weight), Linear in between p1,p2 (start,end). ";
            this.default_valueField = "2";
            this.rangeField = "[0, 182]";
            this.bit_depthField = "8u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, must_tune, rarely_tune, rarely_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
                "d for DC16 and last is for DC64. Linear interpolation.";
            this.tool_hintField = "float";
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
        [System.ComponentModel.DefaultValueAttribute("Define the conditions for identifying areas as grey - chroma threshold p1 (100" +
            "% weight), Linear in between p1,p2 (start,end). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("2")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 182]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8u")]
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

        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, must_tune, rarely_tune, rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
            "d for DC16 and last is for DC64. Linear interpolation.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("float")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_high {

        private uint valueField;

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
        
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_chromaticity_thr_high() {
            this.typeField = "uint";
            this.descriptionField = "Define the conditions for identifying areas as grey - chroma threshold p2 (0% w" +
                "eight), Linear in between p1,p2 (start,end). ";
            this.default_valueField = "3";
            this.rangeField = "[0, 182]";
            this.bit_depthField = "8u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune, must_tune, rarely_tune, rarely_tune";
            this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
                "d for DC16 and last is for DC64. Linear interpolation.";
            this.tool_hintField = "float";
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
        [System.ComponentModel.DefaultValueAttribute("Define the conditions for identifying areas as grey - chroma threshold p2 (0% w" +
            "eight), Linear in between p1,p2 (start,end). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("3")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("[0, 182]")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8u")]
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

        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, must_tune, rarely_tune, rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thir" +
            "d for DC16 and last is for DC64. Linear interpolation.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("float")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_radius {

        private uint valueField;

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
        
        public anr10_rgn_dataTypeGrey_treatmentDetect_grey_condition_y_max_derivative_radius() {
            this.typeField = "uint";
            this.descriptionField = "y max derivative is calculated using : 0- 3x3 , 1- 5x5. ";
            this.default_valueField = "1";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Nearest neighbor interpolation: discrete values allowed.";
            this.tool_hintField = "float";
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
        [System.ComponentModel.DefaultValueAttribute("y max derivative is calculated using : 0- 3x3 , 1- 5x5. ")]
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
        [System.ComponentModel.DefaultValueAttribute("Nearest neighbor interpolation: discrete values allowed.")]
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
