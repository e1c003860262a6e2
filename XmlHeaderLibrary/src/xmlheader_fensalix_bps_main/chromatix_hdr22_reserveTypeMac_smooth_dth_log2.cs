namespace xmlheader_fensalix_bps_main
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_hdr22_reserveTypeMac_smooth_dth_log2
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type { get; set; } = "uint";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("log2(th2-th1) for motion adaptive smoothing.")]
        public string description { get; set; } = "log2(th2-th1) for motion adaptive smoothing.";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("6")]
        public string default_value { get; set; } = "6";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[2,8]")]
        public string range { get; set; } = "[2,8]";
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("4u")]
        public string bit_depth { get; set; } = "4u";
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
