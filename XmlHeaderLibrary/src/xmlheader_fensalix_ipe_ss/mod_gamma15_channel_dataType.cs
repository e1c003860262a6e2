namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_gamma15_channel_dataType {
        private string channel_typeField;

        private gamma15_rgn_dataType gamma15_rgn_dataField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string channel_type {
            get {
                return this.channel_typeField;
            }
            set {
                this.channel_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gamma15_rgn_dataType gamma15_rgn_data {
            get {
                return this.gamma15_rgn_dataField;
            }
            set {
                this.gamma15_rgn_dataField = value;
            }
        }
    }
}
