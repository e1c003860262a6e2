namespace xmlheader_fensalix_ispglobal_ss {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class trigger_pt_triplet_type {
        
        private float start1Field;
        
        private float end1Field;
        
        private float start2Field;
        
        private float end2Field;
        
        private float start3Field;
        
        private float end3Field;
        
        public trigger_pt_triplet_type() {
            this.start1Field = 1F;
            this.end1Field = 900F;
            this.start2Field = 1F;
            this.end2Field = 600F;
            this.start3Field = 1F;
            this.end3Field = 600F;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float start1 {
            get {
                return this.start1Field;
            }
            set {
                this.start1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float end1 {
            get {
                return this.end1Field;
            }
            set {
                this.end1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float start2 {
            get {
                return this.start2Field;
            }
            set {
                this.start2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float end2 {
            get {
                return this.end2Field;
            }
            set {
                this.end2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float start3 {
            get {
                return this.start3Field;
            }
            set {
                this.start3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float end3 {
            get {
                return this.end3Field;
            }
            set {
                this.end3Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class trigger_pt_couplet_type {
        
        private float start1Field;
        
        private float end1Field;
        
        private float start2Field;
        
        private float end2Field;
        
        public trigger_pt_couplet_type() {
            this.start1Field = 1F;
            this.end1Field = 900F;
            this.start2Field = 1F;
            this.end2Field = 600F;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float start1 {
            get {
                return this.start1Field;
            }
            set {
                this.start1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float end1 {
            get {
                return this.end1Field;
            }
            set {
                this.end1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float start2 {
            get {
                return this.start2Field;
            }
            set {
                this.start2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float end2 {
            get {
                return this.end2Field;
            }
            set {
                this.end2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class trigger_pt_type {
        
        private float startField;
        
        private float endField;
        
        public trigger_pt_type() {
            this.startField = 1F;
            this.endField = 100F;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class trigger_pt_type_aec_hdr {
        
        private float exp_time_startField;
        
        private float exp_time_endField;
        
        private float aec_sensitivity_startField;
        
        private float aec_sensitivity_endField;
        
        private float exp_gain_startField;
        
        private float exp_gain_endField;
        
        public trigger_pt_type_aec_hdr() {
            this.exp_time_startField = 1F;
            this.exp_time_endField = 64F;
            this.aec_sensitivity_startField = 1F;
            this.aec_sensitivity_endField = 64F;
            this.exp_gain_startField = 1F;
            this.exp_gain_endField = 64F;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float exp_time_start {
            get {
                return this.exp_time_startField;
            }
            set {
                this.exp_time_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float exp_time_end {
            get {
                return this.exp_time_endField;
            }
            set {
                this.exp_time_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float aec_sensitivity_start {
            get {
                return this.aec_sensitivity_startField;
            }
            set {
                this.aec_sensitivity_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float aec_sensitivity_end {
            get {
                return this.aec_sensitivity_endField;
            }
            set {
                this.aec_sensitivity_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float exp_gain_start {
            get {
                return this.exp_gain_startField;
            }
            set {
                this.exp_gain_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float exp_gain_end {
            get {
                return this.exp_gain_endField;
            }
            set {
                this.exp_gain_endField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class trigger_pt_type_aec {
        
        private float lux_idx_startField;
        
        private float lux_idx_endField;
        
        private float gain_startField;
        
        private float gain_endField;
        
        public trigger_pt_type_aec() {
            this.lux_idx_startField = 1F;
            this.lux_idx_endField = 900F;
            this.gain_startField = 1F;
            this.gain_endField = 200F;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float lux_idx_start {
            get {
                return this.lux_idx_startField;
            }
            set {
                this.lux_idx_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float lux_idx_end {
            get {
                return this.lux_idx_endField;
            }
            set {
                this.lux_idx_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float gain_start {
            get {
                return this.gain_startField;
            }
            set {
                this.gain_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float gain_end {
            get {
                return this.gain_endField;
            }
            set {
                this.gain_endField = value;
            }
        }
    }
}
