namespace xmlheader_fensalix_ife_ss {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("chromatixIFEData", Namespace="", IsNullable=false)]
    public class chromatixIFEType {
        
        private chromatix_pedestal13Type pedestal13_ifeField;
        
        private chromatix_linearization33Type linearization33_ifeField;
        
        private chromatix_pdpc11Type pdpc11_ifeField;
        
        private chromatix_demux13Type demux13_ifeField;
        
        private chromatix_hdr22Type hdr22_ifeField;
        
        private chromatix_bpcbcc50Type bpcbcc50_ifeField;
        
        private chromatix_abf34Type abf34_ifeField;
        
        private chromatix_bls12Type bls12_ifeField;
        
        private chromatix_lsc34Type lsc34_ifeField;
        
        private chromatix_demosaic36Type demosaic36_ifeField;
        
        private chromatix_cc12Type cc12_ifeField;
        
        private chromatix_gtm10Type gtm10_ifeField;
        
        private chromatix_gamma16Type gamma16_ifeField;
        
        private chromatix_cst12Type cst12_ifeField;
        
        private chromatix_ds4to1v10Type ds4to1v10_ife_full_dc4Field;
        
        private chromatix_ds4to1v10Type ds4to1v10_ife_dc4_dc16Field;
        
        private chromatix_ds4to1v10Type ds4to1v10_ife_disp_full_dc4Field;
        
        private chromatix_ds4to1v10Type ds4to1v10_ife_disp_dc4_dc16Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13Type pedestal13_ife {
            get {
                return this.pedestal13_ifeField;
            }
            set {
                this.pedestal13_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_linearization33Type linearization33_ife {
            get {
                return this.linearization33_ifeField;
            }
            set {
                this.linearization33_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pdpc11_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pdpc11Type PdpcCorrection {
            get {
                return this.pdpc11_ifeField;
            }
            set {
                this.pdpc11_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_demux13Type demux13_ife {
            get {
                return this.demux13_ifeField;
            }
            set {
                this.demux13_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hdr22_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_hdr22Type Hdr {
            get {
                return this.hdr22_ifeField;
            }
            set {
                this.hdr22_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bpcbcc50_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_bpcbcc50Type BpcBcc {
            get {
                return this.bpcbcc50_ifeField;
            }
            set {
                this.bpcbcc50_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("abf34_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_abf34Type Abf {
            get {
                return this.abf34_ifeField;
            }
            set {
                this.abf34_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bls12_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_bls12Type Bls {
            get {
                return this.bls12_ifeField;
            }
            set {
                this.bls12_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lsc34_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_lsc34Type Lsc {
            get {
                return this.lsc34_ifeField;
            }
            set {
                this.lsc34_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_demosaic36Type demosaic36_ife {
            get {
                return this.demosaic36_ifeField;
            }
            set {
                this.demosaic36_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cc12_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cc12Type ColorCorrection {
            get {
                return this.cc12_ifeField;
            }
            set {
                this.cc12_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gtm10_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gtm10Type Gtm {
            get {
                return this.gtm10_ifeField;
            }
            set {
                this.gtm10_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gamma16Type gamma16_ife {
            get {
                return this.gamma16_ifeField;
            }
            set {
                this.gamma16_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cst12_ife", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12Type ColorSpace {
            get {
                return this.cst12_ifeField;
            }
            set {
                this.cst12_ifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_ife_full_dc4 {
            get {
                return this.ds4to1v10_ife_full_dc4Field;
            }
            set {
                this.ds4to1v10_ife_full_dc4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ds4to1v10_ife_dc4_dc16", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type Ds4to1Dc4Dc16 {
            get {
                return this.ds4to1v10_ife_dc4_dc16Field;
            }
            set {
                this.ds4to1v10_ife_dc4_dc16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_ife_disp_full_dc4 {
            get {
                return this.ds4to1v10_ife_disp_full_dc4Field;
            }
            set {
                this.ds4to1v10_ife_disp_full_dc4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_ife_disp_dc4_dc16 {
            get {
                return this.ds4to1v10_ife_disp_dc4_dc16Field;
            }
            set {
                this.ds4to1v10_ife_disp_dc4_dc16Field = value;
            }
        }
    }
}
