using System;
using System.Xml.Serialization;
namespace xmlheader_fensalix_sw_main
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class tmc11_rgn_dataType {
        
        private tmc11_rgn_dataTypeGtm_percentage gtm_percentageField;
        
        private tmc11_rgn_dataTypeLtm_percentage ltm_percentageField;
        
        private tmc11_rgn_dataTypeDark_boost_ratio dark_boost_ratioField;
        
        private tmc11_rgn_dataTypeTone_target_tab tone_target_tabField;
        
        private tmc11_rgn_dataTypeTone_anchors_tab tone_anchors_tabField;
        
        private tmc11_rgn_dataTypeTone_bright_adj tone_bright_adjField;
        
        private tmc11_rgn_dataTypeTone_dark_adj tone_dark_adjField;
        
        private tmc11_rgn_dataTypeStretch_bright_str stretch_bright_strField;
        
        private tmc11_rgn_dataTypeStretch_dark_str stretch_dark_strField;
        
        private tmc11_rgn_dataTypeHist_supr_range_start hist_supr_range_startField;
        
        private tmc11_rgn_dataTypeHist_supr_range_end hist_supr_range_endField;
        
        private tmc11_rgn_dataTypeHist_boost_range_start hist_boost_range_startField;
        
        private tmc11_rgn_dataTypeHist_boost_range_end hist_boost_range_endField;
        
        private tmc11_rgn_dataTypeHist_avg_range_start hist_avg_range_startField;
        
        private tmc11_rgn_dataTypeHist_avg_range_end hist_avg_range_endField;
        
        private tmc11_rgn_dataTypeHist_conv_kernel_tab hist_conv_kernel_tabField;
        
        private tmc11_rgn_dataTypeHist_clip_slope hist_clip_slopeField;
        
        private tmc11_rgn_dataTypeHist_enhance_clamp hist_enhance_clampField;
        
        private tmc11_rgn_dataTypeHist_enhance_ratio_tab hist_enhance_ratio_tabField;
        
        private tmc11_rgn_dataTypeContrast_bright_clip contrast_bright_clipField;
        
        private tmc11_rgn_dataTypeContrast_dark_adj contrast_dark_adjField;
        
        private tmc11_rgn_dataTypeContrast_he_bright contrast_he_brightField;
        
        private tmc11_rgn_dataTypeContrast_he_dark contrast_he_darkField;
        
        private tmc11_rgn_dataTypeCore_rsv_para1 core_rsv_para1Field;
        
        private tmc11_rgn_dataTypeCore_rsv_para2 core_rsv_para2Field;
        
        private tmc11_rgn_dataTypeCore_rsv_para3 core_rsv_para3Field;
        
        private tmc11_rgn_dataTypeCore_rsv_para4 core_rsv_para4Field;
        
        private tmc11_rgn_dataTypeCore_rsv_para5 core_rsv_para5Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeGtm_percentage gtm_percentage {
            get {
                return this.gtm_percentageField;
            }
            set {
                this.gtm_percentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeLtm_percentage ltm_percentage {
            get {
                return this.ltm_percentageField;
            }
            set {
                this.ltm_percentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeDark_boost_ratio dark_boost_ratio {
            get {
                return this.dark_boost_ratioField;
            }
            set {
                this.dark_boost_ratioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeTone_target_tab tone_target_tab {
            get {
                return this.tone_target_tabField;
            }
            set {
                this.tone_target_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeTone_anchors_tab tone_anchors_tab {
            get {
                return this.tone_anchors_tabField;
            }
            set {
                this.tone_anchors_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeTone_bright_adj tone_bright_adj {
            get {
                return this.tone_bright_adjField;
            }
            set {
                this.tone_bright_adjField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeTone_dark_adj tone_dark_adj {
            get {
                return this.tone_dark_adjField;
            }
            set {
                this.tone_dark_adjField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeStretch_bright_str stretch_bright_str {
            get {
                return this.stretch_bright_strField;
            }
            set {
                this.stretch_bright_strField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeStretch_dark_str stretch_dark_str {
            get {
                return this.stretch_dark_strField;
            }
            set {
                this.stretch_dark_strField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_supr_range_start hist_supr_range_start {
            get {
                return this.hist_supr_range_startField;
            }
            set {
                this.hist_supr_range_startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_supr_range_end hist_supr_range_end {
            get {
                return this.hist_supr_range_endField;
            }
            set {
                this.hist_supr_range_endField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_boost_range_start hist_boost_range_start {
            get {
                return this.hist_boost_range_startField;
            }
            set {
                this.hist_boost_range_startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_boost_range_end hist_boost_range_end {
            get {
                return this.hist_boost_range_endField;
            }
            set {
                this.hist_boost_range_endField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_avg_range_start hist_avg_range_start {
            get {
                return this.hist_avg_range_startField;
            }
            set {
                this.hist_avg_range_startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_avg_range_end hist_avg_range_end {
            get {
                return this.hist_avg_range_endField;
            }
            set {
                this.hist_avg_range_endField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_conv_kernel_tab hist_conv_kernel_tab {
            get {
                return this.hist_conv_kernel_tabField;
            }
            set {
                this.hist_conv_kernel_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_clip_slope hist_clip_slope {
            get {
                return this.hist_clip_slopeField;
            }
            set {
                this.hist_clip_slopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_enhance_clamp hist_enhance_clamp {
            get {
                return this.hist_enhance_clampField;
            }
            set {
                this.hist_enhance_clampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeHist_enhance_ratio_tab hist_enhance_ratio_tab {
            get {
                return this.hist_enhance_ratio_tabField;
            }
            set {
                this.hist_enhance_ratio_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeContrast_bright_clip contrast_bright_clip {
            get {
                return this.contrast_bright_clipField;
            }
            set {
                this.contrast_bright_clipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeContrast_dark_adj contrast_dark_adj {
            get {
                return this.contrast_dark_adjField;
            }
            set {
                this.contrast_dark_adjField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeContrast_he_bright contrast_he_bright {
            get {
                return this.contrast_he_brightField;
            }
            set {
                this.contrast_he_brightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeContrast_he_dark contrast_he_dark {
            get {
                return this.contrast_he_darkField;
            }
            set {
                this.contrast_he_darkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeCore_rsv_para1 core_rsv_para1 {
            get {
                return this.core_rsv_para1Field;
            }
            set {
                this.core_rsv_para1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeCore_rsv_para2 core_rsv_para2 {
            get {
                return this.core_rsv_para2Field;
            }
            set {
                this.core_rsv_para2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeCore_rsv_para3 core_rsv_para3 {
            get {
                return this.core_rsv_para3Field;
            }
            set {
                this.core_rsv_para3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeCore_rsv_para4 core_rsv_para4 {
            get {
                return this.core_rsv_para4Field;
            }
            set {
                this.core_rsv_para4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tmc11_rgn_dataTypeCore_rsv_para5 core_rsv_para5 {
            get {
                return this.core_rsv_para5Field;
            }
            set {
                this.core_rsv_para5Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class tmc11_rgn_dataTypeGtm_percentage {
        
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
        
        private float valueField;
        
        /// <remarks/>
        public tmc11_rgn_dataTypeGtm_percentage() {
            this.typeField = "float";
            this.descriptionField = "Percentage of tone mapping curve distributed to GTM";
            this.default_valueField = "0.2";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "sum of all percentages should be 1.0";
        }
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Percentage of tone mapping curve distributed to GTM")]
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
        [System.ComponentModel.DefaultValueAttribute("0.2")]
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
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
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
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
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
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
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
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("sum of all percentages should be 1.0")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class tmc11_rgn_dataTypeLtm_percentage {
        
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
        
        private float valueField;
        
        /// <remarks/>
        public tmc11_rgn_dataTypeLtm_percentage() {
            this.typeField = "float";
            this.descriptionField = "Percentage of tone mapping curve distributed to LTM";
            this.default_valueField = "0.8";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "sum of all percentages should be 1.0";
        }
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Percentage of tone mapping curve distributed to LTM")]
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
        [System.ComponentModel.DefaultValueAttribute("0.8")]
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
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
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
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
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
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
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
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("sum of all percentages should be 1.0")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class tmc11_rgn_dataTypeDark_boost_ratio {
        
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
        
        private float valueField;
        
        /// <remarks/>
        public tmc11_rgn_dataTypeDark_boost_ratio() {
            string oneString = "float";
            this.typeField = oneString;
            this.descriptionField = "Percentage of dark-boosting gain to be applied";
            this.default_valueField = "0.0";
            this.rangeField = "[0.0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "more dark_boost_ratio for brighter image";
            this.tool_hintField = oneString;
        }
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Percentage of dark-boosting gain to be applied")]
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
        [System.ComponentModel.DefaultValueAttribute("0.0")]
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
        [System.ComponentModel.DefaultValueAttribute("[0.0,1.0]")]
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
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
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
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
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
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("more dark_boost_ratio for brighter image")]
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
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class tmc11_rgn_dataTypeTone_target_tab {
        
        private string tone_targetField;
        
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
        
        /// <remarks/>
        public tmc11_rgn_dataTypeTone_target_tab() {
            this.typeField = "float";
            this.descriptionField = "Tone target after gamma";
            this.default_valueField = "0 0.3 0.55 0.7 1.0";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 5;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "none";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tone_target {
            get {
                return this.tone_targetField;
            }
            set {
                this.tone_targetField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Tone target after gamma")]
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
        [System.ComponentModel.DefaultValueAttribute("0 0.3 0.55 0.7 1.0")]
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
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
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
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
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
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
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
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class tmc11_rgn_dataTypeTone_anchors_tab {
        
        private string tone_anchorsField;
        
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
        
        /// <remarks/>
        public tmc11_rgn_dataTypeTone_anchors_tab() {
            this.typeField = "float";
            this.descriptionField = "fixed knee points before gamma";
            this.default_valueField = "0 0.1 0.2 0.7 1.0";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 5;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tone_anchors {
            get {
                return this.tone_anchorsField;
            }
            set {
                this.tone_anchorsField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("fixed knee points before gamma")]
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
        [System.ComponentModel.DefaultValueAttribute("0 0.1 0.2 0.7 1.0")]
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
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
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
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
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
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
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
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
    }
}
