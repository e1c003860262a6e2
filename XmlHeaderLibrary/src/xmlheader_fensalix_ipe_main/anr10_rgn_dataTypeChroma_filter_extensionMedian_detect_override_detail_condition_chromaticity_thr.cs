using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace xmlheader_fensalix_ipe_main {
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_override_detail_condition_chromaticity_thr {
    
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

    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_override_detail_condition_chromaticity_thr() {
      this.typeField = "uint";
      this.descriptionField = "The maximum chromaticity value for which details are disabled. ";
      this.default_valueField = "0";
      this.rangeField = "[0, 182]";
      this.bit_depthField = "8u";
      this.lengthField = ((int)(1));
      this.conversionField = "No Conversion needed ";
      this.tuning_parameter_levelField = "must_tune, must_tune, never_tune, never_tune";
      this.additional_notesField = "In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thi" +
          "rd for DC16 and last is for DC64. Linear interpolation.";
      this.tool_hintField = "float";
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("uint")]
    public string type {
      get {
        return this.typeField;
      }
      set {
        this.typeField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("The maximum chromaticity value for which details are disabled. ")]
    public string description {
      get {
        return this.descriptionField;
      }
      set {
        this.descriptionField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("0")]
    public string default_value {
      get {
        return this.default_valueField;
      }
      set {
        this.default_valueField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("[0, 182]")]
    public string range {
      get {
        return this.rangeField;
      }
      set {
        this.rangeField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("8u")]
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
    [DefaultValue("No Conversion needed ")]
    public string conversion {
      get {
        return this.conversionField;
      }
      set {
        this.conversionField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("must_tune, must_tune, never_tune, never_tune")]
    public string tuning_parameter_level {
      get {
        return this.tuning_parameter_levelField;
      }
      set {
        this.tuning_parameter_levelField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("In tuning_parameter_level, first parmater is for FULL pass, second for DC4, thi" +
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
    [DefaultValue("float")]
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
