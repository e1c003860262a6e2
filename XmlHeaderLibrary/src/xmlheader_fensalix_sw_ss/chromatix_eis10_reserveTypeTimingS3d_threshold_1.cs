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
    public class chromatix_eis10_reserveTypeTimingS3d_threshold_1
    {
        public chromatix_eis10_reserveTypeTimingS3d_threshold_1()
        {
            type = "float";
            description = "threshold whereby exposure times above and below this threshold results in a different offset getting applied to the 3D shake gyro time interval. Thresholding for deciding s3d_offset based on integration time in seconds). ";
            default_value = "0.005";
            range = "[0, 0.03]";
            bit_depth = "float";
            length = 1;
            conversion = "No Conversion needed ";
            tuning_parameter_level = "must_tune";
            additional_notes = "Constant: no dynamic configuration even when control variable change.";
        }

        [DefaultValue("float")]
        [XmlAttribute]
        public string type { get; set; }

        [DefaultValue("threshold whereby exposure times above and below this threshold results in a different offset getting applied to the 3D shake gyro time interval. Thresholding for deciding s3d_offset based on integration time in seconds). ")]
        [XmlAttribute]
        public string description { get; set; }

        [DefaultValue("0.005")]
        [XmlAttribute]
        public string default_value { get; set; }

        [DefaultValue("[0, 0.03]")]
        [XmlAttribute]
        public string range { get; set; }

        [DefaultValue("float")]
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

        [XmlText] public float Value { get; set; }
    }
}
