using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace xmlheader_fensalix_sw_ss
{
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class chromatix_eis10_reserveTypeTimingRs_offset_1
    {
        public chromatix_eis10_reserveTypeTimingRs_offset_1()
        {
            type = "int";
            description = "offset to adjust the 3D shake gyro interval start/end times to better align with the frame. (Offset between gyro timing and sof timing in ms). ";
            default_value = "5500";
            range = "[-30000, 30000]";
            bit_depth = "32s";
            length = 1;
            conversion = "No Conversion needed ";
            tuning_parameter_level = "must_tune";
            additional_notes = "Constant: no dynamic configuration even when control variable change.";
        }

        [DefaultValue("int")]
        [XmlAttribute]
        public string type { get; set; }

        [DefaultValue("offset to adjust the 3D shake gyro interval start/end times to better align with the frame. (Offset between gyro timing and sof timing in ms). ")]
        [XmlAttribute]
        public string description { get; set; }

        [DefaultValue("5500")]
        [XmlAttribute]
        public string default_value { get; set; }

        [DefaultValue("[-30000, 30000]")]
        [XmlAttribute]
        public string range { get; set; }

        [DefaultValue("32s")]
        [XmlAttribute]
        public string bit_depth { get; set; }

        [XmlAttribute] public int length { get; set; }

        [XmlIgnore] public bool lengthSpecified { get; set; }

        [DefaultValue("No Conversion needed ")]
        [XmlAttribute]
        public string conversion { get; set; }

        [DefaultValue("must_tune")]
        [XmlAttribute]
        public string tuning_parameter_level { get; set; }

        [DefaultValue("Constant: no dynamic configuration even when control variable change.")]
        [XmlAttribute]
        public string additional_notes { get; set; }

        [XmlText] public int Value { get; set; }
    }
}
