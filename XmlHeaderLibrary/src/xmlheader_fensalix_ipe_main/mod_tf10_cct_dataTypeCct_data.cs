namespace xmlheader_fensalix_ipe_main {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_tf10_cct_dataTypeCct_data {
        
        private mod_tf10_pass_dataType[] mod_tf10_pass_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_tf10_pass_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_dataType[] mod_tf10_pass_data {
            get {
                return this.mod_tf10_pass_dataField;
            }
            set {
                this.mod_tf10_pass_dataField = value;
            }
        }
    }
}
