namespace xmlheader_fensalix_ipe_main {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_tf10_pass_dataType {
        
        private mod_tf10_pass_dataTypePass_trigger pass_triggerField;
        
        private tf10_rgn_dataType tf10_rgn_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_dataTypePass_trigger pass_trigger {
            get {
                return this.pass_triggerField;
            }
            set {
                this.pass_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataType tf10_rgn_data {
            get {
                return this.tf10_rgn_dataField;
            }
            set {
                this.tf10_rgn_dataField = value;
            }
        }
    }
}
