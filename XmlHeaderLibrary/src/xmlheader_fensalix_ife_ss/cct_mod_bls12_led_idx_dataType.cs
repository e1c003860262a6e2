#pragma warning disable 1591

namespace xmlheader_fensalix_ife_ss {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_bls12_led_idx_dataType {
        
        private int led_idx_triggerField;
        
        private mod_bls12_led_idx_dataTypeLed_idx_data led_idx_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int led_idx_trigger {
            get {
                return this.led_idx_triggerField;
            }
            set {
                this.led_idx_triggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_led_idx_dataTypeLed_idx_data led_idx_data {
            get {
                return this.led_idx_dataField;
            }
            set {
                this.led_idx_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_bls12_led_idx_dataTypeLed_idx_data {
        
        private mod_bls12_aec_dataType[] mod_bls12_aec_dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mod_bls12_aec_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_bls12_aec_dataType[] mod_bls12_aec_data {
            get {
                return this.mod_bls12_aec_dataField;
            }
            set {
                this.mod_bls12_aec_dataField = value;
            }
        }
    }
}

#pragma warning restore 1591
