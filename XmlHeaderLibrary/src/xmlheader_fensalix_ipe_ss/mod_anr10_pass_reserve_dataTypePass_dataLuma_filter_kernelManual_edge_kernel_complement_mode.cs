namespace xmlheader_fensalix_ipe_ss
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_kernelManual_edge_kernel_complement_mode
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
        private uint valueField;

        public mod_anr10_pass_reserve_dataTypePass_dataLuma_filter_kernelManual_edge_kernel_complement_mode()
        {
            this.typeField = "uint";
            this.descriptionField = "0: dont include pixels in between main directions, 1 include them only if all" +
                " directions agree. 2- include them only if the two relevant directions (the dire" +
                "ction the pixel is in between) agree. ";
            this.default_valueField = "2";
            this.rangeField = "[0, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "never_tune";
            this.additional_notesField = "Constant (per pass): no dynamic configuration even when control variable cha" +
                "nge.";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0: dont include pixels in between main directions, 1 include them only if all" +
            " directions agree. 2- include them only if the two relevant directions (the dire" +
            "ction the pixel is in between) agree. ")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 2]")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2u")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("never_tune")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable cha" +
            "nge.")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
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
}
