using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace xmlheader_fensalix_ipe_main
{
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_der2_close3_mod_offset
    {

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

        private int valueField;

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_der2_close3_mod_offset()
        {
            this.typeField = "int";
            this.descriptionField = "Luma filter, 3x3 luma second order derivative offset 11 bits signed (1,10,0). " +
        "";
            this.default_valueField = "0";
            this.rangeField = "[-1024, 1023]";
            this.bit_depthField = "11s";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("int")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Luma filter, 3x3 luma second order derivative offset 11 bits signed (1,10,0). " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("0")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[-1024, 1023]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("11s")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("often_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_scale
    {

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

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_scale()
        {
            this.typeField = "uint";
            this.descriptionField = "luma_filter, 7x7/9x9 _Ythr modifier Far(7,9) scale/offset factors. " +
        "";
            this.default_valueField = "16";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, Q4";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("uint")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("luma_filter, 7x7/9x9 _Ythr modifier Far(7,9) scale/offset factors. " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("16")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[0, 63]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("6u, Q4")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public uint Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_offset
    {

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

        private int valueField;

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_mod_offset()
        {
            this.typeField = "int";
            this.descriptionField = "luma_filter, 7x7/9x9 _Ythr modifier  Far(7,9) scale/offset factors. " +
        "";
            this.default_valueField = "0";
            this.rangeField = "[-1024, 1023]";
            this.bit_depthField = "11s";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("int")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("luma_filter, 7x7/9x9 _Ythr modifier  Far(7,9) scale/offset factors. " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("0")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[-1024, 1023]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("11s")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_scale
    {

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

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_scale()
        {
            this.typeField = "uint";
            this.descriptionField = "luma_filter, 3x3/5x5 _Ythr modifier CloseX (X==External) scale/offset factors. " +
        "";
            this.default_valueField = "16";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, Q4";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("uint")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("luma_filter, 3x3/5x5 _Ythr modifier CloseX (X==External) scale/offset factors. " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("16")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[0, 63]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("6u, Q4")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("never_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public uint Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_offset
    {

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

        private int valueField;

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_close_external_mod_offset()
        {
            this.typeField = "int";
            this.descriptionField = "luma_filter, 3x3/5x5 _Ythr modifier CloseX (X==External) scale/offset factors. " +
        "";
            this.default_valueField = "0";
            this.rangeField = "[-1024, 1023]";
            this.bit_depthField = "11s";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("int")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("luma_filter, 3x3/5x5 _Ythr modifier CloseX (X==External) scale/offset factors. " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("0")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[-1024, 1023]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("11s")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("never_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_scale
    {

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

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_scale()
        {
            this.typeField = "uint";
            this.descriptionField = "luma_filter, 7x7/9x9 _Ythr modifier FarX (X==External) scale/offset factors. " +
        "";
            this.default_valueField = "16";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, Q4";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("uint")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("luma_filter, 7x7/9x9 _Ythr modifier FarX (X==External) scale/offset factors. " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("16")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[0, 63]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("6u, Q4")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("never_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public uint Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable()]
    public class anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_offset
    {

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

        private int valueField;

        public anr10_rgn_dataTypeLuma_filter_detection_thresholdsY_threshold_far_external_mod_offset()
        {
            this.typeField = "int";
            this.descriptionField = "luma_filter, 7x7/9x9 _Ythr modifier FarX (X==External) scale/offset factors. " +
        "";
            this.default_valueField = "0";
            this.rangeField = "[-1024, 1023]";
            this.bit_depthField = "11s";
            this.lengthField = ((int)(1));
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Linear interpolation.";
            this.tool_hintField = "float";
        }

        [XmlAttribute()]
        [DefaultValue("int")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("luma_filter, 7x7/9x9 _Ythr modifier FarX (X==External) scale/offset factors. " +
            "")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("0")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("[-1024, 1023]")]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("11s")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        [XmlAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnore()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("No Conversion needed ")]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("never_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        [XmlAttribute()]
        [DefaultValue("float")]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        [XmlText()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
