namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_gamma15_cct_dataType {
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type cct_triggerField;
        
        private mod_gamma15_cct_dataTypeCct_data cct_dataField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type cct_trigger {
            get {
                return this.cct_triggerField;
            }
            set {
                this.cct_triggerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_cct_dataTypeCct_data cct_data {
            get {
                return this.cct_dataField;
            }
            set {
                this.cct_dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_gamma15_cct_dataTypeCct_data {
        private mod_gamma15_channel_dataType[] mod_gamma15_channel_dataField;

        [System.Xml.Serialization.XmlElementAttribute("mod_gamma15_channel_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_channel_dataType[] mod_gamma15_channel_data {
            get {
                return this.mod_gamma15_channel_dataField;
            }
            set {
                this.mod_gamma15_channel_dataField = value;
            }
        }
    }
}
