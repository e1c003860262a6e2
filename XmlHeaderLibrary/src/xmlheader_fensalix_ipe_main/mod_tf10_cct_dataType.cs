namespace xmlheader_fensalix_ipe_main {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_tf10_cct_dataType {
        
        private xmlheader_fensalix_ispglobal_main.trigger_pt_type cct_triggerField;
        
        private mod_tf10_cct_dataTypeCct_data cct_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_main.trigger_pt_type cct_trigger {
            get {
                return this.cct_triggerField;
            }
            set {
                this.cct_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_cct_dataTypeCct_data cct_data {
            get {
                return this.cct_dataField;
            }
            set {
                this.cct_dataField = value;
            }
        }
    }
}
