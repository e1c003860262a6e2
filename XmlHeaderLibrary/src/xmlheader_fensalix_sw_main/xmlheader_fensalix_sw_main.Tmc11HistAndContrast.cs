using System;
using System.Xml.Serialization;

namespace xmlheader_fensalix_sw_main {
    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeHist_avg_range_start {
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

        public tmc11_rgn_dataTypeHist_avg_range_start() {
            this.typeField = "float";
            this.descriptionField = "The percentage start for bins to be used to calculate midtone position";
            this.default_valueField = "0";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "should be smaller than hist_avg_range_end";
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("The percentage start for bins to be used to calculate midtone position")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("should be smaller than hist_avg_range_end")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [XmlText]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeHist_avg_range_end {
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

        public tmc11_rgn_dataTypeHist_avg_range_end() {
            this.typeField = "float";
            this.descriptionField = "The percentage end for bins to be used to calculate midtone position";
            this.default_valueField = "1.0";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "should be bigger than hist_avg_range_start";
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("The percentage end for bins to be used to calculate midtone position")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("1.0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("should be bigger than hist_avg_range_start")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [XmlText]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeHist_conv_kernel_tab {
        private string hist_conv_kernelField;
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

        public tmc11_rgn_dataTypeHist_conv_kernel_tab() {
            this.typeField = "float";
            this.descriptionField = "Convolution kernel used to smooth bins";
            this.default_valueField = "1 0 0 0 0";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 5;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "sum of all coefficients should be 1.0";
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hist_conv_kernel {
            get {
                return this.hist_conv_kernelField;
            }
            set {
                this.hist_conv_kernelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("Convolution kernel used to smooth bins")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("1 0 0 0 0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("sum of all coefficients should be 1.0")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeHist_clip_slope {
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

        public tmc11_rgn_dataTypeHist_clip_slope() {
            this.typeField = "float";
            this.descriptionField = "Clip max bin count to avoid over-boosting";
            this.default_valueField = "16.0";
            this.rangeField = "[0,1023.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("Clip max bin count to avoid over-boosting")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("16.0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,1023.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [XmlText]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeHist_enhance_clamp {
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

        public tmc11_rgn_dataTypeHist_enhance_clamp() {
            this.typeField = "float";
            this.descriptionField = "Max clamping ratio based on histogram";
            this.default_valueField = "1.5";
            this.rangeField = "[0,4.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("Max clamping ratio based on histogram")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("1.5")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,4.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [XmlText]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeHist_enhance_ratio_tab {
        private string hist_enhance_ratioField;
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

        public tmc11_rgn_dataTypeHist_enhance_ratio_tab() {
            this.typeField = "float";
            this.descriptionField = "Histogram enhancing ratio to adjust tone curve by scene";
            this.default_valueField = "0 0 0 0 0";
            this.rangeField = "[0,1.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 5;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "none";
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hist_enhance_ratio {
            get {
                return this.hist_enhance_ratioField;
            }
            set {
                this.hist_enhance_ratioField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("Histogram enhancing ratio to adjust tone curve by scene")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0 0 0 0 0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,1.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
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

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeContrast_bright_clip {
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

        public tmc11_rgn_dataTypeContrast_bright_clip() {
            this.typeField = "float";
            this.descriptionField = "Global contrast adjustment for bright part";
            this.default_valueField = "2.0";
            this.rangeField = "[0,4.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("Global contrast adjustment for bright part")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("2.0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,4.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [XmlText]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tmc11_rgn_dataTypeContrast_dark_adj {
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

        public tmc11_rgn_dataTypeContrast_dark_adj() {
            this.typeField = "float";
            this.descriptionField = "Global contrast adjustment for dark part";
            this.default_valueField = "1.3";
            this.rangeField = "[0,4.0]";
            this.bit_depthField = "0uQ0";
            this.lengthField = 1;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("Global contrast adjustment for dark part")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("1.3")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0,4.0]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("0uQ0")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [XmlIgnore]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [XmlText]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
