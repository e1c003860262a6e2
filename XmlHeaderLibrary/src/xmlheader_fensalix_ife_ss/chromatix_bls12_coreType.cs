#pragma warning disable 1591

namespace xmlheader_fensalix_ife_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class chromatix_bls12_coreType {
        
        private mod_bls12_drc_gain_dataType[] mod_bls12_drc_gain_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_bls12_drc_gain_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_drc_gain_dataType[] mod_bls12_drc_gain_data {
            get {
                return this.mod_bls12_drc_gain_dataField;
            }
            set {
                this.mod_bls12_drc_gain_dataField = value;
            }
        }
    }
}

#pragma warning restore 1591
