using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Runtime.InteropServices;
 
namespace xmlheader_fensalix_ife_ss {
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class linearization33_rgn_dataTypeGr_lut_p_tab {
    
    private string gr_lut_pField;
    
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
    
    /// <remarks/>
    public linearization33_rgn_dataTypeGr_lut_p_tab() {
        this.typeField = "uint";
        this.descriptionField = "R/Gr/Gb/B channel knee points ";
        this.default_valueField = "256, 768, 1280, 1792, 2304, 2816, 3328, 3840";
        this.rangeField = "[0, 16383]";
        this.bit_depthField = "14uQ0";
        this.lengthField = 8;
        this.tuning_parameter_levelField = "must_tune";
        this.additional_notesField = "none";
        this.tool_hintField = "float";
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string gr_lut_p {
        get {
            return this.gr_lut_pField;
        }
        set {
            this.gr_lut_pField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("R/Gr/Gb/B channel knee points ")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("256, 768, 1280, 1792, 2304, 2816, 3328, 3840")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("[0, 16383]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("14uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("must_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class linearization33_rgn_dataTypeGr_lut_base_tab {
    
    private string gr_lut_baseField;
    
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
    
    /// <remarks/>
    public linearization33_rgn_dataTypeGr_lut_base_tab() {
        this.typeField = "uint";
        this.descriptionField = "R/Gr/Gb/B channel base output value";
        this.default_valueField = "0, 0, 512, 1024, 1536, 2048, 2560, 3072, 3584";
        this.rangeField = "[0, 16383]";
        this.bit_depthField = "14uQ0";
        this.lengthField = 9;
        this.tuning_parameter_levelField = "must_tune";
        this.additional_notesField = "none";
        this.tool_hintField = "float";
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string gr_lut_base {
        get {
            return this.gr_lut_baseField;
        }
        set {
            this.gr_lut_baseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("R/Gr/Gb/B channel base output value")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("0, 0, 512, 1024, 1536, 2048, 2560, 3072, 3584")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("[0, 16383]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("14uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("must_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class linearization33_rgn_dataTypeGb_lut_p_tab {
    
    private string gb_lut_pField;
    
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
    
    /// <remarks/>
    public linearization33_rgn_dataTypeGb_lut_p_tab() {
        this.typeField = "uint";
        this.descriptionField = "R/Gr/Gb/B channel knee points ";
        this.default_valueField = "256, 768, 1280, 1792, 2304, 2816, 3328, 3840";
        this.rangeField = "[0, 16383]";
        this.bit_depthField = "14uQ0";
        this.lengthField = 8;
        this.tuning_parameter_levelField = "must_tune";
        this.additional_notesField = "none";
        this.tool_hintField = "float";
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string gb_lut_p {
        get {
            return this.gb_lut_pField;
        }
        set {
            this.gb_lut_pField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("R/Gr/Gb/B channel knee points ")]
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("256, 768, 1280, 1792, 2304, 2816, 3328, 3840")]
    public string default_value {
        get {
            return this.default_valueField;
        }
        set {
            this.default_valueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("[0, 16383]")]
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("14uQ0")]
    public string bit_depth {
        get {
            return this.bit_depthField;
        }
        set {
            this.bit_depthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get {
            return this.lengthFieldSpecified;
        }
        [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set {
            this.lengthFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    public string conversion {
        get {
            return this.conversionField;
        }
        set {
            this.conversionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("must_tune")]
    public string tuning_parameter_level {
        get {
            return this.tuning_parameter_levelField;
        }
        set {
            this.tuning_parameter_levelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
    [System.ComponentModel.DefaultValueAttribute("none")]
    public string additional_notes {
        get {
            return this.additional_notesField;
        }
        set {
            this.additional_notesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttribute()]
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
