namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_gamma15_led_dataType {
        
        private int led_idx_triggerField;
        
        private mod_gamma15_led_dataTypeLed_idx_data led_idx_dataField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int led_idx_trigger {
            get {
                return this.led_idx_triggerField;
            }
            set {
                this.led_idx_triggerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_led_dataTypeLed_idx_data led_idx_data {
            get {
                return this.led_idx_dataField;
            }
            set {
                this.led_idx_dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_gamma15_led_dataTypeLed_idx_data {
        private mod_gamma15_aec_dataType[] mod_gamma15_aec_dataField;

        [System.Xml.Serialization.XmlElementAttribute("mod_gamma15_aec_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_aec_dataType[] mod_gamma15_aec_data {
            get {
                return this.mod_gamma15_aec_dataField;
            }
            set {
                this.mod_gamma15_aec_dataField = value;
            }
        }
    }
}
