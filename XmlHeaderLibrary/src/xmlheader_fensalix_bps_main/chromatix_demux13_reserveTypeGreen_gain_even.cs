namespace xmlheader_fensalix_bps_main
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_demux13_reserveTypeGreen_gain_even
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string type { get; set; } = "float";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("channel 0 (green) gain for even rows")]
        public string description { get; set; } = "channel 0 (green) gain for even rows";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1.0")]
        public string default_value { get; set; } = "1.0";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0.0, 31.999]")]
        public string range { get; set; } = "[0.0, 31.999]";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float in header, HW parameter is 15uQ10")]
        public string bit_depth { get; set; } = "float in header, HW parameter is 15uQ10";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length { get; set; } = 1;
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified { get; set; } = false;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion { get; set; } = "no conversion needed";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level { get; set; } = "rarely_tune";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes { get; set; } = "none";
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value { get; set; }
    }
}
