#pragma warning disable 1591

namespace xmlheader_fensalix_ife_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_bls12_aec_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec aec_triggerField;
        
        private mod_bls12_aec_dataTypeAec_data aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type_aec aec_trigger {
            get {
                return this.aec_triggerField;
            }
            set {
                this.aec_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_aec_dataTypeAec_data aec_data {
            get {
                return this.aec_dataField;
            }
            set {
                this.aec_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_bls12_aec_dataTypeAec_data {
        
        private mod_bls12_cct_dataType[] mod_bls12_cct_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_bls12_cct_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_cct_dataType[] mod_bls12_cct_data {
            get {
                return this.mod_bls12_cct_dataField;
            }
            set {
                this.mod_bls12_cct_dataField = value;
            }
        }
    }
}

#pragma warning restore 1591
