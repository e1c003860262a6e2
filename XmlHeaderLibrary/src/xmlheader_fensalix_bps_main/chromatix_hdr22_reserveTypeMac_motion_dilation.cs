namespace xmlheader_fensalix_bps_main
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_hdr22_reserveTypeMac_motion_dilation
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type { get; set; } = "uint";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Size of motion dilation max filter, 5 means -5 to 5, i.e. 11-tap filter.")]
        public string description { get; set; } = "Size of motion dilation max filter, 5 means -5 to 5, i.e. 11-tap filter.";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("5")]
        public string default_value { get; set; } = "5";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,5]")]
        public string range { get; set; } = "[0,5]";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("3u")]
        public string bit_depth { get; set; } = "3u";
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
