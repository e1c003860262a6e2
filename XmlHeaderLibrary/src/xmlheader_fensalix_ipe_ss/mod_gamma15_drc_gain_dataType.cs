namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_gamma15_drc_gain_dataType {
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type drc_gain_triggerField;
        
        private mod_gamma15_drc_gain_dataTypeDrc_gain_data drc_gain_dataField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type drc_gain_trigger {
            get {
                return this.drc_gain_triggerField;
            }
            set {
                this.drc_gain_triggerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_gamma15_drc_gain_dataTypeDrc_gain_data drc_gain_data {
            get {
                return this.drc_gain_dataField;
            }
            set {
                this.drc_gain_dataField = value;
            }
        }
    }
}
