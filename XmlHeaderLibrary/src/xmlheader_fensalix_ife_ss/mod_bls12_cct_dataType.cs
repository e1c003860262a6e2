#pragma warning disable 1591

namespace xmlheader_fensalix_ife_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_bls12_cct_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type cct_triggerField;
        
        private bls12_rgn_dataType bls12_rgn_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type cct_trigger {
            get {
                return this.cct_triggerField;
            }
            set {
                this.cct_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bls12_rgn_dataType bls12_rgn_data {
            get {
                return this.bls12_rgn_dataField;
            }
            set {
                this.bls12_rgn_dataField = value;
            }
        }
    }
}

#pragma warning restore 1591
