/*
 * Holds one scalar tuning value, a bad-pixel offset for red or blue pixels, as element text with
 * descriptive attributes around it. The attributes carry only metadata. Their initializers match
 * their DefaultValueAttribute, so XmlSerializer leaves them out of the output unless they are
 * changed. The number itself lives in Value, which XmlSerializer parses from and writes to the
 * element text. Unlike the linearization tables, this class has no child text element, and
 * conversion has a default here.
 */
using System;
using System.Xml.Serialization;

namespace xmlheader_fensalix_ife_ss
{
    [XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    public class pdpc11_rgn_dataTypeBp_offset_rb_pixel
    {
        private string typeField = "uint";
        private string descriptionField = "offset used in bad pixel detection for red or blue pixels in regular bayer or T1 in HDR mode.";
        /// <summary>
        /// This is text only. A new instance has Value 0, not 32. Serializing it writes 0 as the
        /// element text and no default_value attribute, because that attribute still equals its
        /// default.
        /// </summary>
        private string default_valueField = "32";
        /// <summary>
        /// Informational. Value is never compared with this range.
        /// </summary>
        private string rangeField = "[0, 32767]";
        private string bit_depthField = "15u";
        private int lengthField = 1;
        /// <summary>
        /// The explicit false is the same as the field's default. While it stays false, the length
        /// of 1 is not written, and reading a length attribute switches it on.
        /// </summary>
        private bool lengthFieldSpecified = false;
        /// <summary>
        /// Matches its DefaultValueAttribute, so it is written only once changed. Assigning null
        /// also drops the attribute.
        /// </summary>
        private string conversionField = "No Conversion needed";
        private string tuning_parameter_levelField = "often_tune";
        private string additional_notesField = "larger values mean less bad pixels detection";
        private string tool_hintField = "float";
        private uint valueField;

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("offset used in bad pixel detection for red or blue pixels in regular bayer or T1 in HDR mode.")]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("32")]
        public string default_value
        {
            get { return this.default_valueField; }
            set { this.default_valueField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0, 32767]")]
        public string range
        {
            get { return this.rangeField; }
            set { this.rangeField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("15u")]
        public string bit_depth
        {
            get { return this.bit_depthField; }
            set { this.bit_depthField = value; }
        }

        [XmlAttribute]
        public int length
        {
            get { return this.lengthField; }
            set { this.lengthField = value; }
        }

        [XmlIgnoreAttribute]
        public bool lengthSpecified
        {
            get { return this.lengthFieldSpecified; }
            set { this.lengthFieldSpecified = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed")]
        public string conversion
        {
            get { return this.conversionField; }
            set { this.conversionField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
        public string tuning_parameter_level
        {
            get { return this.tuning_parameter_levelField; }
            set { this.tuning_parameter_levelField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("larger values mean less bad pixels detection")]
        public string additional_notes
        {
            get { return this.additional_notesField; }
            set { this.additional_notesField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string tool_hint
        {
            get { return this.tool_hintField; }
            set { this.tool_hintField = value; }
        }

        /// <summary>
        /// The element's text is parsed as an unsigned 32-bit integer, so text such as -1, 3.5 or
        /// an empty element makes deserialization fail instead of falling back to a default. Value
        /// has no DefaultValueAttribute and is written on every save.
        /// </summary>
        [XmlTextAttribute()]
        public uint Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
}
