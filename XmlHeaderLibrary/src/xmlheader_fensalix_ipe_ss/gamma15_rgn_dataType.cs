namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class gamma15_rgn_dataType {
        private string tableField;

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

        private string tool_hintField;

        public gamma15_rgn_dataType() {
            this.typeField = "int";
            this.descriptionField = "Gamma table per channel";
            this.default_valueField = "0, 16, 32, 48, 64, 75, 86, 97, 108, 117, 126, 135, 144, 152, 160, 168, 176, 183, 191, " +
                "198, 205, 212, 219, 226, 232, 239, 245, 251, 258, 264, 270, 276, 282, 287, 293, " +
                "299, 304, 310, 315, 321, 326, 331, 336, 342, 347, 352, 357, 362, 367, 372, 377, " +
                "381, 386, 391, 396, 400, 405, 410, 414, 419, 423, 428, 432, 437, 441, 445, 450, " +
                "454, 458, 462, 467, 471, 475, 479, 483, 487, 491, 495, 499, 503, 507, 511, 515, " +
                "519, 523, 527, 531, 534, 538, 542, 546, 550, 553, 557, 561, 564, 568, 572, 575, " +
                "579, 583, 586, 590, 593, 597, 600, 604, 607, 611, 614, 618, 621, 625, 628, 631, " +
                "635, 638, 641, 645, 648, 651, 655, 658, 661, 665, 668, 671, 674, 678, 681, 684, " +
                "687, 690, 693, 697, 700, 703, 706, 709, 712, 715, 718, 722, 725, 728, 731, 734, " +
                "737, 740, 743, 746, 749, 752, 755, 758, 761, 764, 767, 769, 772, 775, 778, 781, " +
                "784, 787, 790, 793, 795, 798, 801, 804, 807, 810, 812, 815, 818, 821, 824, 826, " +
                "829, 832, 835, 837, 840, 843, 846, 848, 851, 854, 856, 859, 862, 865, 867, 870, " +
                "873, 875, 878, 881, 883, 886, 888, 891, 894, 896, 899, 901, 904, 907, 909, 912, " +
                "914, 917, 919, 922, 925, 927, 930, 932, 935, 937, 940, 942, 945, 947, 950, 952, " +
                "955, 957, 960, 962, 965, 967, 969, 972, 974, 977, 979, 982, 984, 987, 989, 991, " +
                "994, 996, 999, 1001, 1003, 1006, 1008, 1010, 1013, 1015, 1018, 1020, 1022, 1023";
            this.rangeField = "[0,1023]";
            this.bit_depthField = "(16+2*b) bit, signed. (8+b) LSBs base (unsigned), (8+b) MSBs delta (signed).";
            this.lengthField = 257;
            this.conversionField = "no conversion needed";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "none";
            this.tool_hintField = "float";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string table {
            get {
                return this.tableField;
            }
            set {
                this.tableField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("int")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Gamma table per channel")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0, 16, 32, 48, 64, 75, 86, 97, 108, 117, 126, 135, 144, 152, 160, 168, 176, 18" +
            "3, 191, 198, 205, 212, 219, 226, 232, 239, 245, 251, 258, 264, 270, 276, 282, 287, " +
            "293, 299, 304, 310, 315, 321, 326, 331, 336, 342, 347, 352, 357, 362, 367, 372, 3" +
            "77, 381, 386, 391, 396, 400, 405, 410, 414, 419, 423, 428, 432, 437, 441, 445, 45" +
            "0, 454, 458, 462, 467, 471, 475, 479, 483, 487, 491, 495, 499, 503, 507, 511, 515," +
            " 519, 523, 527, 531, 534, 538, 542, 546, 550, 553, 557, 561, 564, 568, 572, 575, 5" +
            "79, 583, 586, 590, 593, 597, 600, 604, 607, 611, 614, 618, 621, 625, 628, 631, 635" +
            ", 638, 641, 645, 648, 651, 655, 658, 661, 665, 668, 671, 674, 678, 681, 684, 687, " +
            "690, 693, 697, 700, 703, 706, 709, 712, 715, 718, 722, 725, 728, 731, 734, 737, 740" +
            ", 743, 746, 749, 752, 755, 758, 761, 764, 767, 769, 772, 775, 778, 781, 784, 787, " +
            "790, 793, 795, 798, 801, 804, 807, 810, 812, 815, 818, 821, 824, 826, 829, 832, 835" +
            ", 837, 840, 843, 846, 848, 851, 854, 856, 859, 862, 865, 867, 870, 873, 875, 878, " +
            "881, 883, 886, 888, 891, 894, 896, 899, 901, 904, 907, 909, 912, 914, 917, 919, 922" +
            ", 925, 927, 930, 932, 935, 937, 940, 942, 945, 947, 950, 952, 955, 957, 960, 962, " +
            "965, 967, 969, 972, 974, 977, 979, 982, 984, 987, 989, 991, 994, 996, 999, 1001, 1" +
            "003, 1006, 1008, 1010, 1013, 1015, 1018, 1020, 1022, 1023")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0,1023]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("(16+2*b) bit, signed. (8+b) LSBs base (unsigned), (8+b) MSBs delta (signed).")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("no conversion needed")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
    }
}
