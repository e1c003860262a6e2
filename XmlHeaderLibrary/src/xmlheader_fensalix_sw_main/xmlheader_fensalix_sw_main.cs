using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace xmlheader_fensalix_sw_main {

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeTone_bright_adj {
    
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
    
    public tmc11_rgn_dataTypeTone_bright_adj() {
        this.typeField = "float";
        this.descriptionField = "tone adjustment for bright-dominant scene";
        this.default_valueField = "2.0";
        this.rangeField = "[0,4.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "often_tune";
        this.additional_notesField = "none";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("tone adjustment for bright-dominant scene")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("2.0")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,4.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("often_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeTone_dark_adj {
    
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
    
    public tmc11_rgn_dataTypeTone_dark_adj() {
        this.typeField = "float";
        this.descriptionField = "tone adjustment for dark-dominant scene";
        this.default_valueField = "4.0";
        this.rangeField = "[0,4.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "often_tune";
        this.additional_notesField = "none";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("tone adjustment for dark-dominant scene")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("4.0")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,4.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("often_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeStretch_bright_str {
    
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
    
    public tmc11_rgn_dataTypeStretch_bright_str() {
        this.typeField = "float";
        this.descriptionField = "Stretch bright part for global tone adjustment";
        this.default_valueField = "0";
        this.rangeField = "[0,1.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "never_tune";
        this.additional_notesField = "none";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("Stretch bright part for global tone adjustment")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,1.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("never_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeStretch_dark_str {
    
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
    
    public tmc11_rgn_dataTypeStretch_dark_str() {
        this.typeField = "float";
        this.descriptionField = "Stretch dark part for global tone adjustment";
        this.default_valueField = "0";
        this.rangeField = "[0,1.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "never_tune";
        this.additional_notesField = "none";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("Stretch dark part for global tone adjustment")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,1.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("never_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeHist_supr_range_start {
    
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
    
    public tmc11_rgn_dataTypeHist_supr_range_start() {
        this.typeField = "float";
        this.descriptionField = "The percentage start for bins to be used to calculate bright position";
        this.default_valueField = "0.2";
        this.rangeField = "[0,1.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "rarely_tune";
        this.additional_notesField = "should be smaller than hist_supr_range_end";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("The percentage start for bins to be used to calculate bright position")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0.2")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,1.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("rarely_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("should be smaller than hist_supr_range_end")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeHist_supr_range_end {
    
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
    
    public tmc11_rgn_dataTypeHist_supr_range_end() {
        this.typeField = "float";
        this.descriptionField = "The percentage end for bins to be used to calculate bright position";
        this.default_valueField = "1.0";
        this.rangeField = "[0,1.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "rarely_tune";
        this.additional_notesField = "should be bigger than hist_supr_range_start";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("The percentage end for bins to be used to calculate bright position")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("1.0")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,1.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("rarely_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("should be bigger than hist_supr_range_start")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeHist_boost_range_start {
    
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
    
    public tmc11_rgn_dataTypeHist_boost_range_start() {
        this.typeField = "float";
        this.descriptionField = "The percentage start for bins to be used to calculate dark position";
        this.default_valueField = "0";
        this.rangeField = "[0,1.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "rarely_tune";
        this.additional_notesField = "should be smaller than hist_boost_range_end";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("The percentage start for bins to be used to calculate dark position")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,1.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("rarely_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("should be smaller than hist_boost_range_end")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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

/// <remarks/>
[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType=true)]
public class tmc11_rgn_dataTypeHist_boost_range_end {
    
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
    
    public tmc11_rgn_dataTypeHist_boost_range_end() {
        this.typeField = "float";
        this.descriptionField = "The percentage end for bins to be used to calculate dark position";
        this.default_valueField = "0.4";
        this.rangeField = "[0,1.0]";
        this.bit_depthField = "0uQ0";
        this.lengthField = 1;
        this.conversionField = "no conversion needed";
        this.tuning_parameter_levelField = "rarely_tune";
        this.additional_notesField = "should be bigger than hist_boost_range_start";
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("float")]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("The percentage end for bins to be used to calculate dark position")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0.4")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("[0,1.0]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("0uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    public int length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore]
    public bool lengthSpecified {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("no conversion needed")]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("rarely_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [XmlAttribute]
    [DefaultValue("should be bigger than hist_boost_range_start")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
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
