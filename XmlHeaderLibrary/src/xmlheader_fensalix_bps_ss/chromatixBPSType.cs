namespace xmlheader_fensalix_bps_ss {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("chromatixBPSData", Namespace="", IsNullable=false)]
    public partial class chromatixBPSType {
        
        private chromatix_pedestal13Type pedestal13_bpsField;
        
        private chromatix_linearization34Type linearization34_bpsField;
        
        private chromatix_pdpc20Type pdpc20_bpsField;
        
        private chromatix_demux13Type demux13_bpsField;
        
        private chromatix_hdr22Type hdr22_bpsField;
        
        private chromatix_gic30Type gic30_bpsField;
        
        private chromatix_abf40Type abf40_bpsField;
        
        private chromatix_bls12Type bls12_bpsField;
        
        private chromatix_lsc34Type lsc34_bpsField;
        
        private chromatix_demosaic36Type demosaic36_bpsField;
        
        private chromatix_cc13Type cc13_bpsField;
        
        private chromatix_gtm10Type gtm10_bpsField;
        
        private chromatix_gamma16Type gamma16_bpsField;
        
        private chromatix_cst12Type cst12_bpsField;
        
        private chromatix_hnr10Type hnr10_bpsField;
        
        private chromatix_ds4to1v10Type ds4to1v10_bps_full_dc4Field;
        
        private chromatix_ds4to1v10Type ds4to1v10_bps_dc4_dc16Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13Type pedestal13_bps {
            get {
                return this.pedestal13_bpsField;
            }
            set {
                this.pedestal13_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_linearization34Type linearization34_bps {
            get {
                return this.linearization34_bpsField;
            }
            set {
                this.linearization34_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pdpc20Type pdpc20_bps {
            get {
                return this.pdpc20_bpsField;
            }
            set {
                this.pdpc20_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_demux13Type demux13_bps {
            get {
                return this.demux13_bpsField;
            }
            set {
                this.demux13_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_hdr22Type hdr22_bps {
            get {
                return this.hdr22_bpsField;
            }
            set {
                this.hdr22_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gic30Type gic30_bps {
            get {
                return this.gic30_bpsField;
            }
            set {
                this.gic30_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_abf40Type abf40_bps {
            get {
                return this.abf40_bpsField;
            }
            set {
                this.abf40_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_bls12Type bls12_bps {
            get {
                return this.bls12_bpsField;
            }
            set {
                this.bls12_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_lsc34Type lsc34_bps {
            get {
                return this.lsc34_bpsField;
            }
            set {
                this.lsc34_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_demosaic36Type demosaic36_bps {
            get {
                return this.demosaic36_bpsField;
            }
            set {
                this.demosaic36_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cc13Type cc13_bps {
            get {
                return this.cc13_bpsField;
            }
            set {
                this.cc13_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gtm10Type gtm10_bps {
            get {
                return this.gtm10_bpsField;
            }
            set {
                this.gtm10_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gamma16Type gamma16_bps {
            get {
                return this.gamma16_bpsField;
            }
            set {
                this.gamma16_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12Type cst12_bps {
            get {
                return this.cst12_bpsField;
            }
            set {
                this.cst12_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_hnr10Type hnr10_bps {
            get {
                return this.hnr10_bpsField;
            }
            set {
                this.hnr10_bpsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_bps_full_dc4 {
            get {
                return this.ds4to1v10_bps_full_dc4Field;
            }
            set {
                this.ds4to1v10_bps_full_dc4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_bps_dc4_dc16 {
            get {
                return this.ds4to1v10_bps_dc4_dc16Field;
            }
            set {
                this.ds4to1v10_bps_dc4_dc16Field = value;
            }
        }
    }
}
