#pragma warning disable 1591

namespace xmlheader_fensalix_ife_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_bls12_drc_gain_dataType {
        
        private xmlheader_fensalix_ispglobal_ss.trigger_pt_type drc_gain_triggerField;
        
        private mod_bls12_drc_gain_dataTypeDrc_gain_data drc_gain_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlheader_fensalix_ispglobal_ss.trigger_pt_type drc_gain_trigger {
            get {
                return this.drc_gain_triggerField;
            }
            set {
                this.drc_gain_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_drc_gain_dataTypeDrc_gain_data drc_gain_data {
            get {
                return this.drc_gain_dataField;
            }
            set {
                this.drc_gain_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_bls12_drc_gain_dataTypeDrc_gain_data {
        
        private mod_bls12_hdr_aec_dataType[] mod_bls12_hdr_aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_bls12_hdr_aec_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_hdr_aec_dataType[] mod_bls12_hdr_aec_data {
            get {
                return this.mod_bls12_hdr_aec_dataField;
            }
            set {
                this.mod_bls12_hdr_aec_dataField = value;
            }
        }
    }
}

#pragma warning restore 1591
