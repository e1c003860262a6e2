/*
 * Describes linearization tuning for one region as XML, with one element per colour channel and
 * per table kind. The outer class only links the eight table elements. The nested table classes
 * hold the table as a plain string, with type, description, default, range, bit depth, length and
 * tuning hints as attributes. XmlSerializer works only through the public properties, so each
 * property's name and attributes decide its XML name and whether it is written. No number is
 * parsed or checked anywhere here: tables and their defaults stay strings from file to object and
 * back.
 */
using System;
using System.Xml.Serialization;

namespace xmlheader_fensalix_ife_ss
{
    /// <summary>
    /// Container with a p_tab and a base_tab per channel prefix (r, gr, gb, b). Going by the
    /// descriptions, p_tab holds knee points and base_tab holds base output values. Unqualified
    /// form writes each child element without a namespace prefix.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class linearization33_rgn_dataType
    {
        /// <summary>
        /// Each field stays null until it is assigned or filled by deserialization. XmlSerializer
        /// omits a null child element, so a region may carry any subset of the eight tables.
        /// </summary>
        private linearization33_rgn_dataTypeR_lut_p_tab r_lut_p_tabField;
        private linearization33_rgn_dataTypeR_lut_base_tab r_lut_base_tabField;
        private linearization33_rgn_dataTypeGr_lut_p_tab gr_lut_p_tabField;
        private linearization33_rgn_dataTypeGr_lut_base_tab gr_lut_base_tabField;
        private linearization33_rgn_dataTypeGb_lut_p_tab gb_lut_p_tabField;
        private linearization33_rgn_dataTypeGb_lut_base_tab gb_lut_base_tabField;
        private linearization33_rgn_dataTypeB_lut_p_tab b_lut_p_tabField;
        private linearization33_rgn_dataTypeB_lut_base_tab b_lut_base_tabField;

        /// <summary>
        /// The element name comes from the property name. Renaming a property changes the XML it
        /// reads and writes, and a file using the old name would then leave the field null.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeR_lut_p_tab r_lut_p_tab
        {
            get { return this.r_lut_p_tabField; }
            set { this.r_lut_p_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeR_lut_base_tab r_lut_base_tab
        {
            get { return this.r_lut_base_tabField; }
            set { this.r_lut_base_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeGr_lut_p_tab gr_lut_p_tab
        {
            get { return this.gr_lut_p_tabField; }
            set { this.gr_lut_p_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeGr_lut_base_tab gr_lut_base_tab
        {
            get { return this.gr_lut_base_tabField; }
            set { this.gr_lut_base_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeGb_lut_p_tab gb_lut_p_tab
        {
            get { return this.gb_lut_p_tabField; }
            set { this.gb_lut_p_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeGb_lut_base_tab gb_lut_base_tab
        {
            get { return this.gb_lut_base_tabField; }
            set { this.gb_lut_base_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeB_lut_p_tab b_lut_p_tab
        {
            get { return this.b_lut_p_tabField; }
            set { this.b_lut_p_tabField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public linearization33_rgn_dataTypeB_lut_base_tab b_lut_base_tab
        {
            get { return this.b_lut_base_tabField; }
            set { this.b_lut_base_tabField = value; }
        }
    }

    /// <summary>
    /// Knee-point table for the R channel, declared inline (anonymous) in the schema rather than as
    /// a named type. The table text sits in the r_lut_p child element; every other member is an
    /// attribute describing it.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class linearization33_rgn_dataTypeR_lut_p_tab
    {
        /// <summary>
        /// Holds the raw table text exactly as read. Nothing here splits it or compares it with
        /// length or range.
        /// </summary>
        private string r_lut_pField;
        /// <summary>
        /// Each initializer must equal its DefaultValueAttribute. XmlSerializer skips an attribute
        /// whose value equals that default, and when reading a file without the attribute the field
        /// keeps its initializer. If the two ever differ, a fresh object writes the attribute and a
        /// save-load round trip can change the value.
        /// </summary>
        private string typeField = "uint";
        /// <summary>
        /// The trailing space belongs to both this value and its DefaultValueAttribute. Trimming
        /// only one of them makes every instance write a description attribute.
        /// </summary>
        private string descriptionField = "R/Gr/Gb/B channel knee points ";
        /// <summary>
        /// Eight entries starting at 256 and rising by 512 each (256, 768, ..., 3840), matching the
        /// length initializer of 8 below.
        /// </summary>
        private string default_valueField = "256, 768, 1280, 1792, 2304, 2816, 3328, 3840";
        private string rangeField = "[0, 16383]";
        private string bit_depthField = "14uQ0";
        /// <summary>
        /// Because lengthSpecified starts false, XmlSerializer leaves length out of the output even
        /// though it holds 8. Reading a file that carries length sets lengthSpecified to true, so
        /// the value is written back on the next save.
        /// </summary>
        private int lengthField = 8;
        private bool lengthFieldSpecified;
        /// <summary>
        /// Starts null with no default value, so no conversion attribute is written until a value
        /// is assigned.
        /// </summary>
        private string conversionField;
        private string tuning_parameter_levelField = "must_tune";
        private string additional_notesField = "none";
        private string tool_hintField = "float";

        /// <summary>
        /// Unlike the metadata, the table itself is a child element rather than an attribute. A
        /// null value is omitted.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string r_lut_p
        {
            get { return this.r_lut_pField; }
            set { this.r_lut_pField = value; }
        }

        /// <summary>
        /// type, range and bit_depth are descriptive text only. No code here checks r_lut_p against
        /// them.
        /// </summary>
        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("R/Gr/Gb/B channel knee points ")]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("256, 768, 1280, 1792, 2304, 2816, 3328, 3840")]
        public string default_value
        {
            get { return this.default_valueField; }
            set { this.default_valueField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("[0, 16383]")]
        public string range
        {
            get { return this.rangeField; }
            set { this.rangeField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("14uQ0")]
        public string bit_depth
        {
            get { return this.bit_depthField; }
            set { this.bit_depthField = value; }
        }

        /// <summary>
        /// length has no DefaultValueAttribute; whether it is written depends only on
        /// lengthSpecified.
        /// </summary>
        [XmlAttribute]
        public int length
        {
            get { return this.lengthField; }
            set { this.lengthField = value; }
        }

        /// <summary>
        /// XmlSerializer pairs this flag with length through its name suffix, and the flag itself
        /// never appears in the XML. Set it to true to force length into the output.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool lengthSpecified
        {
            get { return this.lengthFieldSpecified; }
            set { this.lengthFieldSpecified = value; }
        }

        [XmlAttribute]
        public string conversion
        {
            get { return this.conversionField; }
            set { this.conversionField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level
        {
            get { return this.tuning_parameter_levelField; }
            set { this.tuning_parameter_levelField = value; }
        }

        [XmlAttribute]
        [System.ComponentModel.DefaultValueAttribute("none")]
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
    }

    /// <summary>
    /// Base-output table for the R channel. It has the same attribute set and the same
    /// initializer/default pairing as the knee-point table above. Only the element name, the
    /// description, the default list and the length differ.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class linearization33_rgn_dataTypeR_lut_base_tab
    {
        private string r_lut_baseField;
        private string typeField = "uint";
        private string descriptionField = "R/Gr/Gb/B channel base output value";
        /// <summary>
        /// Nine entries, one more than the knee points: 0 twice, then steps of 512 from 512 up to
        /// 3584. That count is why the length initializer below is 9.
        /// </summary>
        private string default_valueField = "0, 0, 512, 1024, 1536, 2048, 2560, 3072, 3584";
        private string rangeField = "[0, 16383]";
        private string bit_depthField = "14uQ0";
        private int lengthField = 9;
        private bool lengthFieldSpecified;
        private string conversionField;
        private string tuning_parameter_levelField = "must_tune";
        private string additional_notesField = "none";
        private string tool_hintField = "float";

        /// <summary>
        /// r_lut_base carries the table text. Like r_lut_p, it is kept as an unparsed string, and a
        /// null value writes no element.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string r_lut_base
        {
            get
            {
                return this.r_lut_baseField;
            }
            set
            {
                this.r_lut_baseField = value;
            }
        }

        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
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
        [System.ComponentModel.DefaultValueAttribute("R/Gr/Gb/B channel base output value")]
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
        [System.ComponentModel.DefaultValueAttribute("0, 0, 512, 1024, 1536, 2048, 2560, 3072, 3584")]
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
        [System.ComponentModel.DefaultValueAttribute("[0, 16383]")]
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
        [System.ComponentModel.DefaultValueAttribute("14uQ0")]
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

        /// <summary>
        /// Same Specified pairing as on the knee-point table: while this is false, the 9 in length
        /// is not written.
        /// </summary>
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

        /// <summary>
        /// With no DefaultValueAttribute and no initializer, conversion is written only when it is
        /// non-null.
        /// </summary>
        [XmlAttribute()]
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
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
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
        [System.ComponentModel.DefaultValueAttribute("none")]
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
        [System.ComponentModel.DefaultValueAttribute("float")]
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
    }
}
