namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.ComponentModel.DesignerCategory("code")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class chromatix_cst12_reserveType {

        private chromatix_cst12_reserveTypeC_x0_tab c_x0_tabField;

        private chromatix_cst12_reserveTypeC_x1_tab c_x1_tabField;

        private chromatix_cst12_reserveTypeM_tab m_tabField;

        private chromatix_cst12_reserveTypeO_tab o_tabField;

        private chromatix_cst12_reserveTypeS_tab s_tabField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12_reserveTypeC_x0_tab c_x0_tab {
            get {
                return this.c_x0_tabField;
            }
            set {
                this.c_x0_tabField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12_reserveTypeC_x1_tab c_x1_tab {
            get {
                return this.c_x1_tabField;
            }
            set {
                this.c_x1_tabField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12_reserveTypeM_tab m_tab {
            get {
                return this.m_tabField;
            }
            set {
                this.m_tabField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12_reserveTypeO_tab o_tab {
            get {
                return this.o_tabField;
            }
            set {
                this.o_tabField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12_reserveTypeS_tab s_tab {
            get {
                return this.s_tabField;
            }
            set {
                this.s_tabField = value;
            }
        }
    }
}
