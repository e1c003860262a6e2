namespace xmlheader_fensalix_bps_main
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_hdr22_reserveTypeMac_motion0_dt0
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type { get; set; } = "uint";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("An additive term to noise estimate, to avoid dividing by zero.")]
        public string description { get; set; } = "An additive term to noise estimate, to avoid dividing by zero.";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1")]
        public string default_value { get; set; } = "1";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[1,63]")]
        public string range { get; set; } = "[1,63]";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("6u")]
        public string bit_depth { get; set; } = "6u";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int length { get; set; } = 1;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed")]
        public string conversion { get; set; } = "No Conversion needed";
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
        public uint Value { get; set; }
    }
}
