namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_gamma15_hdr_aec_dataType {
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec_hdr hdr_aec_triggerField;
        
        private mod_gamma15_hdr_aec_dataTypeHdr_aec_data hdr_aec_dataField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec_hdr hdr_aec_trigger {
            get {
                return this.hdr_aec_triggerField;
            }
            set {
                this.hdr_aec_triggerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_hdr_aec_dataTypeHdr_aec_data hdr_aec_data {
            get {
                return this.hdr_aec_dataField;
            }
            set {
                this.hdr_aec_dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_gamma15_hdr_aec_dataTypeHdr_aec_data {
        private mod_gamma15_led_dataType[] mod_gamma15_led_idx_dataField;

        [System.Xml.Serialization.XmlElementAttribute("mod_gamma15_led_idx_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_led_dataType[] mod_gamma15_led_idx_data {
            get {
                return this.mod_gamma15_led_idx_dataField;
            }
            set {
                this.mod_gamma15_led_idx_dataField = value;
            }
        }
    }
}
