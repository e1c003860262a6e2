namespace xmlheader_fensalix_ife_main {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gtm10_rgn_dataType {
        private gtm10_rgn_dataTypeMaxval_th maxval_thField;
        
        private gtm10_rgn_dataTypeKey_min_th key_min_thField;
        
        private gtm10_rgn_dataTypeKey_max_th key_max_thField;
        
        private gtm10_rgn_dataTypeKey_hist_bin_weight key_hist_bin_weightField;
        
        private gtm10_rgn_dataTypeYout_maxval yout_maxvalField;
        
        private gtm10_rgn_dataTypeMinval_th minval_thField;
        
        private gtm10_rgn_dataTypeA_middletone a_middletoneField;
        
        private gtm10_rgn_dataTypeMiddletone_w middletone_wField;
        
        private gtm10_rgn_dataTypeTemporal_w temporal_wField;
        
        private gtm10_rgn_dataTypeMax_percentile max_percentileField;
        
        private gtm10_rgn_dataTypeMin_percentile min_percentileField;
        
        private float reserved_1Field;
        
        private float reserved_2Field;
        
        private gtm10_rgn_dataTypeExtra_ratio_factor extra_ratio_factorField;
        
        private gtm10_rgn_dataTypeDark_index_range dark_index_rangeField;
        
        private gtm10_rgn_dataTypeYratio_base_manual_tab yratio_base_manual_tabField;
        
        private gtm10_rgn_dataTypeManual_curve_strength manual_curve_strengthField;
        
        private gtm10_rgn_dataTypeMidlight_threshold_low midlight_threshold_lowField;
        
        private gtm10_rgn_dataTypeMidlight_threshold_high midlight_threshold_highField;
        
        private gtm10_rgn_dataTypeLowlight_w lowlight_wField;
        
        private gtm10_rgn_dataTypeHighlight_w highlight_wField;
        
        private gtm10_rgn_dataTypeMax_ratio max_ratioField;
        
        private gtm10_rgn_dataTypeLuma_peak_th0 luma_peak_th0Field;
        
        private gtm10_rgn_dataTypeLuma_peak_th1 luma_peak_th1Field;
        
        private gtm10_rgn_dataTypeStretch_gain_0 stretch_gain_0Field;
        
        private gtm10_rgn_dataTypeStretch_gain_1 stretch_gain_1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMaxval_th maxval_th {
            get {
                return this.maxval_thField;
            }
            set {
                this.maxval_thField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeKey_min_th key_min_th {
            get {
                return this.key_min_thField;
            }
            set {
                this.key_min_thField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeKey_max_th key_max_th {
            get {
                return this.key_max_thField;
            }
            set {
                this.key_max_thField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeKey_hist_bin_weight key_hist_bin_weight {
            get {
                return this.key_hist_bin_weightField;
            }
            set {
                this.key_hist_bin_weightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeYout_maxval yout_maxval {
            get {
                return this.yout_maxvalField;
            }
            set {
                this.yout_maxvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMinval_th minval_th {
            get {
                return this.minval_thField;
            }
            set {
                this.minval_thField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeA_middletone a_middletone {
            get {
                return this.a_middletoneField;
            }
            set {
                this.a_middletoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMiddletone_w middletone_w {
            get {
                return this.middletone_wField;
            }
            set {
                this.middletone_wField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeTemporal_w temporal_w {
            get {
                return this.temporal_wField;
            }
            set {
                this.temporal_wField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMax_percentile max_percentile {
            get {
                return this.max_percentileField;
            }
            set {
                this.max_percentileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMin_percentile min_percentile {
            get {
                return this.min_percentileField;
            }
            set {
                this.min_percentileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float reserved_1 {
            get {
                return this.reserved_1Field;
            }
            set {
                this.reserved_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float reserved_2 {
            get {
                return this.reserved_2Field;
            }
            set {
                this.reserved_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeExtra_ratio_factor extra_ratio_factor {
            get {
                return this.extra_ratio_factorField;
            }
            set {
                this.extra_ratio_factorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeDark_index_range dark_index_range {
            get {
                return this.dark_index_rangeField;
            }
            set {
                this.dark_index_rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeYratio_base_manual_tab yratio_base_manual_tab {
            get {
                return this.yratio_base_manual_tabField;
            }
            set {
                this.yratio_base_manual_tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeManual_curve_strength manual_curve_strength {
            get {
                return this.manual_curve_strengthField;
            }
            set {
                this.manual_curve_strengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMidlight_threshold_low midlight_threshold_low {
            get {
                return this.midlight_threshold_lowField;
            }
            set {
                this.midlight_threshold_lowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMidlight_threshold_high midlight_threshold_high {
            get {
                return this.midlight_threshold_highField;
            }
            set {
                this.midlight_threshold_highField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeLowlight_w lowlight_w {
            get {
                return this.lowlight_wField;
            }
            set {
                this.lowlight_wField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeHighlight_w highlight_w {
            get {
                return this.highlight_wField;
            }
            set {
                this.highlight_wField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeMax_ratio max_ratio {
            get {
                return this.max_ratioField;
            }
            set {
                this.max_ratioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeLuma_peak_th0 luma_peak_th0 {
            get {
                return this.luma_peak_th0Field;
            }
            set {
                this.luma_peak_th0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeLuma_peak_th1 luma_peak_th1 {
            get {
                return this.luma_peak_th1Field;
            }
            set {
                this.luma_peak_th1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeStretch_gain_0 stretch_gain_0 {
            get {
                return this.stretch_gain_0Field;
            }
            set {
                this.stretch_gain_0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gtm10_rgn_dataTypeStretch_gain_1 stretch_gain_1 {
            get {
                return this.stretch_gain_1Field;
            }
            set {
                this.stretch_gain_1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class gtm10_rgn_dataTypeMaxval_th {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private uint valueField;
        
        public gtm10_rgn_dataTypeMaxval_th() {
            this.typeField = "uint";
            this.descriptionField = "Lower bound of input Max value, to avoid non-linear mapping small/low dynami" +
                "c range scenes to full output range.";
            this.default_valueField = "1024";
            this.rangeField = "[0,16383]";
            this.bit_depthField = "N/A";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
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
        [System.ComponentModel.DefaultValueAttribute("Lower bound of input Max value, to avoid non-linear mapping small/low dynami" +
            "c range scenes to full output range.")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1024")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,16383]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N/A")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
    public partial class gtm10_rgn_dataTypeKey_min_th {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private uint valueField;
        
        public gtm10_rgn_dataTypeKey_min_th() {
            this.typeField = "uint";
            this.descriptionField = "Key low threshold, constrain the Key to not fall below this to avoid makin" +
                "g dark scenes too bright.";
            this.default_valueField = "64";
            this.rangeField = "[0,16383]";
            this.bit_depthField = "N/A";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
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
        [System.ComponentModel.DefaultValueAttribute("Key low threshold, constrain the Key to not fall below this to avoid makin" +
            "g dark scenes too bright.")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("64")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,16383]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N/A")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
    public partial class gtm10_rgn_dataTypeKey_max_th {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private uint valueField;
        
        public gtm10_rgn_dataTypeKey_max_th() {
            this.typeField = "uint";
            this.descriptionField = "Key high threshold, constrain the Key to not go above this to avoid making" +
                " bright scenes too dark.";
            this.default_valueField = "4096";
            this.rangeField = "[0,16383]";
            this.bit_depthField = "N/A";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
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
        [System.ComponentModel.DefaultValueAttribute("Key high threshold, constrain the Key to not go above this to avoid making" +
            " bright scenes too dark.")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("4096")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,16383]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N/A")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
    public partial class gtm10_rgn_dataTypeKey_hist_bin_weight {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private float valueField;
        
        public gtm10_rgn_dataTypeKey_hist_bin_weight() {
            string floatTypeName = "float";
            this.typeField = floatTypeName;
            this.descriptionField = "Adjustment for average pixel value within a bin.";
            this.default_valueField = "0.5";
            this.rangeField = "[0.0 ,1.0]";
            this.bit_depthField = "N/A";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
            this.tool_hintField = floatTypeName;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Adjustment for average pixel value within a bin.")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0.5")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0.0 ,1.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N/A")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
        public float Value {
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
    public partial class gtm10_rgn_dataTypeYout_maxval {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private uint valueField;
        
        public gtm10_rgn_dataTypeYout_maxval() {
            this.typeField = "uint";
            this.descriptionField = "output max value, should reflect output bit width.";
            this.default_valueField = "16383";
            this.rangeField = "[0,16383]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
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
        [System.ComponentModel.DefaultValueAttribute("output max value, should reflect output bit width.")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("16383")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,16383]")]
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
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
    public partial class gtm10_rgn_dataTypeMinval_th {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private string tool_hintField;
        
        private uint valueField;
        
        public gtm10_rgn_dataTypeMinval_th() {
            this.typeField = "uint";
            this.descriptionField = "The minimum luma in image is not larger than this threshold. This threshol" +
                "d always keep minimum luma smaller than a preset value";
            this.default_valueField = "128";
            this.rangeField = "[0,1024]";
            this.bit_depthField = "N/A";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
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
        [System.ComponentModel.DefaultValueAttribute("The minimum luma in image is not larger than this threshold. This threshol" +
            "d always keep minimum luma smaller than a preset value")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("128")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,1024]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N/A")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
