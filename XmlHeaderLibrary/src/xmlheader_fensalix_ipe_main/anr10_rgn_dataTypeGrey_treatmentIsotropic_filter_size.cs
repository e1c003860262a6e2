using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_main {

  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_size {
    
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

    public anr10_rgn_dataTypeGrey_treatmentIsotropic_filter_size() {
      this.typeField = "uint";
      this.descriptionField = "0- isotropic filter is 3x3. 1- isotropic filter is 5x5. 2- isotropic filter is" +
          " adaptive (1x1/3x3/5x5/7x7) depends on GreyDCSize (0/1/2/3). 3- isotropic filter " +
          "is 7x7. ";
      this.default_valueField = "2";
      this.rangeField = "[0, 3]";
      this.bit_depthField = "2u";
      this.lengthField = ((int)(1));
      this.conversionField = "No Conversion needed ";
      this.tuning_parameter_levelField = "rarely_tune";
      this.additional_notesField = "Nearest neighbor interpolation: discrete values allowed.";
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
    [DefaultValue("0- isotropic filter is 3x3. 1- isotropic filter is 5x5. 2- isotropic filter is" +
        " adaptive (1x1/3x3/5x5/7x7) depends on GreyDCSize (0/1/2/3). 3- isotropic filter " +
        "is 7x7. ")]
    public string description {
      get {
        return this.descriptionField;
      }
      set {
        this.descriptionField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("2")]
    public string default_value {
      get {
        return this.default_valueField;
      }
      set {
        this.default_valueField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("[0, 3]")]
    public string range {
      get {
        return this.rangeField;
      }
      set {
        this.rangeField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("2u")]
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
    [DefaultValue("rarely_tune")]
    public string tuning_parameter_level {
      get {
        return this.tuning_parameter_levelField;
      }
      set {
        this.tuning_parameter_levelField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DefaultValue("Nearest neighbor interpolation: discrete values allowed.")]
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
