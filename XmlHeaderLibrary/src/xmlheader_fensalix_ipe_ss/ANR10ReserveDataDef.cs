namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class anr10_rgn_dataTypeDcblend2Dcblend2_chroma_strength_function_tab {
        
        private string dcblend2_chroma_strength_functionField;
        
        private string descriptionField = "Controls the strength of DCBlend2. Lut of how much to blend as a function CDCSize. (in case of filter2 ind extenstion interp is off, these values will be interpulated to [0,3] instead of [0,5]). Higher values reduce chromatic noise significantly, at the expense of texture, granularity and sharpness. Lower values maintain the chromatic noise levels, while preserving texture, granularity and sharpness. ";
        
        private string default_valueField = "0,0,0,0,0,0";
        
        private string rangeField = "[0, 128]";
        
        private string bit_depthField = "8u, Q7";
        
        private int lengthField = 6;
        
        private bool lengthFieldSpecified;
        
        private string conversionField = "No Conversion needed ";
        
        private string tuning_parameter_levelField = "must_tune, never_tune, never_tune, never_tune";
        
        private string additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, third for DC16 and last is for DC64. Linear interpolation.";
        
        private string tool_hintField = "float";
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dcblend2_chroma_strength_function {
            get {
                return this.dcblend2_chroma_strength_functionField;
            }
            set {
                this.dcblend2_chroma_strength_functionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Controls the strength of DCBlend2. Lut of how much to blend as a function CDCSize. (in case" +
            " of filter2 ind extenstion interp is off, these values will be interpulated to [0" +
            ",3] instead of [0,5]). Higher values reduce chromatic noise significantly, at the" +
            " expense of texture, granularity and sharpness. Lower values maintain the chromat" +
            "ic noise levels, while preserving texture, granularity and sharpness. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0,0,0,0,0,0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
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
        [System.ComponentModel.DefaultValueAttribute("must_tune, never_tune, never_tune, never_tune")]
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
            "rd for DC16 and last is for DC64. Linear interpolation.")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class chromatix_anr10_reserveType {
        
        private mod_anr10_pass_reserve_dataType[] mod_anr10_pass_reserve_dataField;
        
        [System.Xml.Serialization.XmlElementAttribute("mod_anr10_pass_reserve_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataType[] mod_anr10_pass_reserve_data {
            get {
                return this.mod_anr10_pass_reserve_dataField;
            }
            set {
                this.mod_anr10_pass_reserve_dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_anr10_pass_reserve_dataType {
        
        private mod_anr10_pass_reserve_dataTypePass_trigger pass_triggerField;
        
        private mod_anr10_pass_reserve_dataTypePass_data pass_dataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_trigger pass_trigger {
            get {
                return this.pass_triggerField;
            }
            set {
                this.pass_triggerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_data pass_data {
            get {
                return this.pass_dataField;
            }
            set {
                this.pass_dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_reserve_dataTypePass_trigger {
        
        private string default_valueField = "PASS_FULL,PASS_DC4,PASS_DC16,PASS_DC64";
        
        private string tool_hintField = "readonly";
        
        private trigger_pass valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("PASS_FULL,PASS_DC4,PASS_DC16,PASS_DC64")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("readonly")]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public trigger_pass Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_reserve_dataTypePass_data {
        
        private mod_anr10_pass_reserve_dataTypePass_dataTop topField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_control power_controlField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_config luma_filter_configField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataChroma_filter_config chroma_filter_configField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_kernel luma_filter_kernelField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataLuma_peak_management luma_peak_managementField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataChroma_peak_management chroma_peak_managementField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indication inter_length_output_indicationField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataGrey_treatment grey_treatmentField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataChroma_filter_extension chroma_filter_extensionField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataLuma_smoothing_treatment luma_smoothing_treatmentField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataChroma_smoothing_treatment chroma_smoothing_treatmentField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataLnr lnrField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataCnr cnrField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_detection_thresholds luma_filter_detection_thresholdsField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataChroma_filter_detection_thresholds chroma_filter_detection_thresholdsField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataDcblend1 dcblend1Field;
        
        private mod_anr10_pass_reserve_dataTypePass_dataDcblend2 dcblend2Field;
        
        private mod_anr10_pass_reserve_dataTypePass_dataDithering ditheringField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataTop top {
            get {
                return this.topField;
            }
            set {
                this.topField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_control power_control {
            get {
                return this.power_controlField;
            }
            set {
                this.power_controlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_config luma_filter_config {
            get {
                return this.luma_filter_configField;
            }
            set {
                this.luma_filter_configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataChroma_filter_config chroma_filter_config {
            get {
                return this.chroma_filter_configField;
            }
            set {
                this.chroma_filter_configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_kernel luma_filter_kernel {
            get {
                return this.luma_filter_kernelField;
            }
            set {
                this.luma_filter_kernelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLuma_peak_management luma_peak_management {
            get {
                return this.luma_peak_managementField;
            }
            set {
                this.luma_peak_managementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataChroma_peak_management chroma_peak_management {
            get {
                return this.chroma_peak_managementField;
            }
            set {
                this.chroma_peak_managementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indication inter_length_output_indication {
            get {
                return this.inter_length_output_indicationField;
            }
            set {
                this.inter_length_output_indicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataGrey_treatment grey_treatment {
            get {
                return this.grey_treatmentField;
            }
            set {
                this.grey_treatmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataChroma_filter_extension chroma_filter_extension {
            get {
                return this.chroma_filter_extensionField;
            }
            set {
                this.chroma_filter_extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLuma_smoothing_treatment luma_smoothing_treatment {
            get {
                return this.luma_smoothing_treatmentField;
            }
            set {
                this.luma_smoothing_treatmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataChroma_smoothing_treatment chroma_smoothing_treatment {
            get {
                return this.chroma_smoothing_treatmentField;
            }
            set {
                this.chroma_smoothing_treatmentField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLnr lnr {
            get {
                return this.lnrField;
            }
            set {
                this.lnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataCnr cnr {
            get {
                return this.cnrField;
            }
            set {
                this.cnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_detection_thresholds luma_filter_detection_thresholds {
            get {
                return this.luma_filter_detection_thresholdsField;
            }
            set {
                this.luma_filter_detection_thresholdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataChroma_filter_detection_thresholds chroma_filter_detection_thresholds {
            get {
                return this.chroma_filter_detection_thresholdsField;
            }
            set {
                this.chroma_filter_detection_thresholdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataDcblend1 dcblend1 {
            get {
                return this.dcblend1Field;
            }
            set {
                this.dcblend1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataDcblend2 dcblend2 {
            get {
                return this.dcblend2Field;
            }
            set {
                this.dcblend2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataDithering dithering {
            get {
                return this.ditheringField;
            }
            set {
                this.ditheringField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_reserve_dataTypePass_dataTop {

        private mod_anr10_pass_reserve_dataTypePass_dataTopEnable_luma_noise_reduction_pass enable_luma_noise_reduction_passField;

        private mod_anr10_pass_reserve_dataTypePass_dataTopEnable_chroma_noise_reduction_pass enable_chroma_noise_reduction_passField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataTopEnable_luma_noise_reduction_pass enable_luma_noise_reduction_pass {
            get {
                return this.enable_luma_noise_reduction_passField;
            }
            set {
                this.enable_luma_noise_reduction_passField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataTopEnable_chroma_noise_reduction_pass enable_chroma_noise_reduction_pass {
            get {
                return this.enable_chroma_noise_reduction_passField;
            }
            set {
                this.enable_chroma_noise_reduction_passField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_reserve_dataTypePass_dataTopEnable_luma_noise_reduction_pass {

        private string typeField = "uint";

        private string descriptionField = "Enable Luma filtering for current PASS. ";

        private string default_valueField = "1";

        private string rangeField = "[0, 1]";

        private string bit_depthField = "1u";

        private int lengthField = 1;

        private bool lengthFieldSpecified;

        private string conversionField = "No Conversion needed ";

        private string tuning_parameter_levelField = "must_tune";

        private string additional_notesField = "Constant (per pass): no dynamic configuration even when control variable change.";

        private uint valueField;
        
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
        [System.ComponentModel.DefaultValueAttribute("Enable Luma filtering for current PASS. ")]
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
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable change.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_reserve_dataTypePass_dataTopEnable_chroma_noise_reduction_pass {

        private string typeField = "uint";

        private string descriptionField = "Enable Chroma filtering for current PASS. ";

        private string default_valueField = "1";

        private string rangeField = "[0, 1]";

        private string bit_depthField = "1u";

        private int lengthField = 1;

        private bool lengthFieldSpecified;

        private string conversionField = "No Conversion needed ";

        private string tuning_parameter_levelField = "must_tune";

        private string additional_notesField = "Constant (per pass): no dynamic configuration even when control variable change.";

        private uint valueField;
        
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
        [System.ComponentModel.DefaultValueAttribute("Enable Chroma filtering for current PASS. ")]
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
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable change.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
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
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_anr10_pass_reserve_dataTypePass_dataPower_control {
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_chroma_filter_extension enable_chroma_filter_extensionField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_smoothing_treatment_and_peak_treatment enable_luma_smoothing_treatment_and_peak_treatmentField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_chroma_smoothing_treatment_and_peak_treatment enable_chroma_smoothing_treatment_and_peak_treatmentField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_chroma_filter_all_thresholds_per_uv enable_luma_chroma_filter_all_thresholds_per_uvField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_chroma_filter_uv_thresholds_per_yuv enable_luma_chroma_filter_uv_thresholds_per_yuvField;
        
        private mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_filter_uv_thresholds enable_luma_filter_uv_thresholdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_chroma_filter_extension enable_chroma_filter_extension {
            get {
                return this.enable_chroma_filter_extensionField;
            }
            set {
                this.enable_chroma_filter_extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_smoothing_treatment_and_peak_treatment enable_luma_smoothing_treatment_and_peak_treatment {
            get {
                return this.enable_luma_smoothing_treatment_and_peak_treatmentField;
            }
            set {
                this.enable_luma_smoothing_treatment_and_peak_treatmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_chroma_smoothing_treatment_and_peak_treatment enable_chroma_smoothing_treatment_and_peak_treatment {
            get {
                return this.enable_chroma_smoothing_treatment_and_peak_treatmentField;
            }
            set {
                this.enable_chroma_smoothing_treatment_and_peak_treatmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_chroma_filter_all_thresholds_per_uv enable_luma_chroma_filter_all_thresholds_per_uv {
            get {
                return this.enable_luma_chroma_filter_all_thresholds_per_uvField;
            }
            set {
                this.enable_luma_chroma_filter_all_thresholds_per_uvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_chroma_filter_uv_thresholds_per_yuv enable_luma_chroma_filter_uv_thresholds_per_yuv {
            get {
                return this.enable_luma_chroma_filter_uv_thresholds_per_yuvField;
            }
            set {
                this.enable_luma_chroma_filter_uv_thresholds_per_yuvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataPower_controlEnable_luma_filter_uv_thresholds enable_luma_filter_uv_thresholds {
            get {
                return this.enable_luma_filter_uv_thresholdsField;
            }
            set {
                this.enable_luma_filter_uv_thresholdsField = value;
            }
        }
    }
}
