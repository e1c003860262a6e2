using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace xmlheader_fensalix_sw_main
{
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeTopPre_filtering_strength_chroma {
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

        public mf10_rgn_dataTypeTopPre_filtering_strength_chroma() {
            typeField = "uint";
            descriptionField = "Strength (Q8) of chroma pre-filtering. Strength less than 256 weakens spatial noise reduction for the anchor frame. Strength 0 means no spatial noise reduction. ";
            default_valueField = "256";
            rangeField = "[0, 256]";
            bit_depthField = "9u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Linear interpolation.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("Strength (Q8) of chroma pre-filtering. Strength less than 256 weakens spatial noise reduction for the anchor frame. Strength 0 means no spatial noise reduction. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("256")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 256]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("9u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_picking {
        private mf10_rgn_dataTypeAnchor_pickingMode modeField;
        private mf10_rgn_dataTypeAnchor_pickingAnchor_time_range anchor_time_rangeField;
        private mf10_rgn_dataTypeAnchor_pickingBrightness_tolerance brightness_toleranceField;
        private mf10_rgn_dataTypeAnchor_pickingRemove_expected_bad_images remove_expected_bad_imagesField;
        private mf10_rgn_dataTypeAnchor_pickingMin_histogram_bin min_histogram_binField;
        private mf10_rgn_dataTypeAnchor_pickingMax_histogram_bin max_histogram_binField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public mf10_rgn_dataTypeAnchor_pickingMode mode { get { return modeField; } set { modeField = value; } }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public mf10_rgn_dataTypeAnchor_pickingAnchor_time_range anchor_time_range { get { return anchor_time_rangeField; } set { anchor_time_rangeField = value; } }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public mf10_rgn_dataTypeAnchor_pickingBrightness_tolerance brightness_tolerance { get { return brightness_toleranceField; } set { brightness_toleranceField = value; } }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public mf10_rgn_dataTypeAnchor_pickingRemove_expected_bad_images remove_expected_bad_images { get { return remove_expected_bad_imagesField; } set { remove_expected_bad_imagesField = value; } }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public mf10_rgn_dataTypeAnchor_pickingMin_histogram_bin min_histogram_bin { get { return min_histogram_binField; } set { min_histogram_binField = value; } }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public mf10_rgn_dataTypeAnchor_pickingMax_histogram_bin max_histogram_bin { get { return max_histogram_binField; } set { max_histogram_binField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_pickingMode {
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

        public mf10_rgn_dataTypeAnchor_pickingMode() {
            typeField = "uint";
            descriptionField = "0 - Will use the desired image as anchor; process others in increasing temporal difference. 1 - Process images in order of decreasing sharpness (focus value). 2 - Process images with similar lighting first. ";
            default_valueField = "2";
            rangeField = "[0, 2]";
            bit_depthField = "2u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Nearest neighbor interpolation: discrete values allowed.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("0 - Will use the desired image as anchor; process others in increasing temporal difference. 1 - Process images in order of decreasing sharpness (focus value). 2 - Process images with similar lighting first. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("2")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 2]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("2u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Nearest neighbor interpolation: discrete values allowed.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_pickingAnchor_time_range {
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

        public mf10_rgn_dataTypeAnchor_pickingAnchor_time_range() {
            typeField = "uint";
            descriptionField = "Maximum timestamp difference (nanoseconds) between desired and chosen anchor image. ";
            default_valueField = "200000000";
            rangeField = "[0, 4294967295]";
            bit_depthField = "32u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Linear interpolation.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("Maximum timestamp difference (nanoseconds) between desired and chosen anchor image. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("200000000")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 4294967295]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("32u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_pickingBrightness_tolerance {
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

        public mf10_rgn_dataTypeAnchor_pickingBrightness_tolerance() {
            typeField = "uint";
            descriptionField = "Maximum difference in brightness for which the images are expected to be blended. Possible 256 gray levels. ";
            default_valueField = "3";
            rangeField = "[0, 256]";
            bit_depthField = "9u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Linear interpolation.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("Maximum difference in brightness for which the images are expected to be blended. Possible 256 gray levels. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("3")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 256]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("9u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_pickingRemove_expected_bad_images {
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

        public mf10_rgn_dataTypeAnchor_pickingRemove_expected_bad_images() {
            typeField = "uint";
            descriptionField = "Whether to remove images which will not be blended from the processing list. ";
            default_valueField = "0";
            rangeField = "[0, 1]";
            bit_depthField = "1u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Linear interpolation.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("Whether to remove images which will not be blended from the processing list. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("0")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 1]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("1u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_pickingMin_histogram_bin {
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

        public mf10_rgn_dataTypeAnchor_pickingMin_histogram_bin() {
            typeField = "uint";
            descriptionField = "Minimal histogram bin index; lower bins are ignored. ";
            default_valueField = "0";
            rangeField = "[0, 255]";
            bit_depthField = "8u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Linear interpolation.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("Minimal histogram bin index; lower bins are ignored. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("0")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 255]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("8u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class mf10_rgn_dataTypeAnchor_pickingMax_histogram_bin {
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

        public mf10_rgn_dataTypeAnchor_pickingMax_histogram_bin() {
            typeField = "uint";
            descriptionField = "Maximal histogram bin index; higher bins are ignored. ";
            default_valueField = "255";
            rangeField = "[0, 255]";
            bit_depthField = "8u";
            lengthField = 1;
            conversionField = "No Conversion needed ";
            tuning_parameter_levelField = "must_tune";
            additional_notesField = "Linear interpolation.";
            tool_hintField = "float";
        }

        [XmlAttribute]
        [DefaultValue("uint")]
        public string type { get { return typeField; } set { typeField = value; } }

        [XmlAttribute]
        [DefaultValue("Maximal histogram bin index; higher bins are ignored. ")]
        public string description { get { return descriptionField; } set { descriptionField = value; } }

        [XmlAttribute]
        [DefaultValue("255")]
        public string default_value { get { return default_valueField; } set { default_valueField = value; } }

        [XmlAttribute]
        [DefaultValue("[0, 255]")]
        public string range { get { return rangeField; } set { rangeField = value; } }

        [XmlAttribute]
        [DefaultValue("8u")]
        public string bit_depth { get { return bit_depthField; } set { bit_depthField = value; } }

        [XmlAttribute]
        public int length { get { return lengthField; } set { lengthField = value; } }

        [XmlIgnore]
        public bool lengthSpecified { get { return lengthFieldSpecified; } set { lengthFieldSpecified = value; } }

        [XmlAttribute]
        [DefaultValue("No Conversion needed ")]
        public string conversion { get { return conversionField; } set { conversionField = value; } }

        [XmlAttribute]
        [DefaultValue("must_tune")]
        public string tuning_parameter_level { get { return tuning_parameter_levelField; } set { tuning_parameter_levelField = value; } }

        [XmlAttribute]
        [DefaultValue("Linear interpolation.")]
        public string additional_notes { get { return additional_notesField; } set { additional_notesField = value; } }

        [XmlAttribute]
        [DefaultValue("float")]
        public string tool_hint { get { return tool_hintField; } set { tool_hintField = value; } }

        [XmlText]
        public uint Value { get { return valueField; } set { valueField = value; } }
    }
}
