/*
 * Holds a single bad-pixel offset for green pixels of the T2 exposure in HDR mode, going by its
 * description. The number sits in the element text and is carried by Value. Every other member is
 * a metadata attribute whose initializer equals its DefaultValueAttribute, so an unchanged
 * attribute is not written and a missing one reads back as that same initializer. length follows
 * XmlSerializer's Specified pattern instead of a default.
 */
using System;
using System.Xml.Serialization;

namespace xmlheader_fensalix_ife_ss
{
    [XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    public class pdpc11_rgn_dataTypeT2_bp_offset_g_pixel
    {
        private string typeField = "uint";
        private string descriptionField = "offset used in bad green pixel detection for T2 in HDR mode.";
        /// <summary>
        /// The 16384 here is only text. A new instance still has Value 0, so code that wants the
        /// documented default must assign it to Value. On save the attribute is left out because it
        /// matches its DefaultValueAttribute.
        /// </summary>
        private string default_valueField = "16384";
        /// <summary>
        /// Descriptive only; nothing stops Value from going above 32767.
        /// </summary>
        private string rangeField = "[0, 32767]";
        private string bit_depthField = "15u";
        private int lengthField = 1;
        /// <summary>
        /// length is written only while this flag is true. Deserializing a file that includes
        /// length sets it, so the attribute survives a round trip.
        /// </summary>
        private bool lengthFieldSpecified = false;
        /// <summary>
        /// Paired with an equal DefaultValueAttribute. Change one without the other and every
        /// instance starts writing a conversion attribute.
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
        [System.ComponentModel.DefaultValueAttribute("offset used in bad green pixel detection for T2 in HDR mode.")]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("16384")]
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
        /// XmlSerializer reads this from the element's text as a uint. Non-numeric, negative or
        /// empty text stops deserialization with an error. Being a value type with no default
        /// attribute, it is always written, even as 0.
        /// </summary>
        [XmlTextAttribute()]
        public uint Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
}
