namespace xmlheader_fensalix_bps_main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_pedestal13TypeEnable_section {
        
        private int pedestal_enableField;
        
        public chromatix_pedestal13TypeEnable_section() {
            this.pedestal_enableField = 1;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pedestal_enable {
            get {
                return this.pedestal_enableField;
            }
            set {
                this.pedestal_enableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("pedestal13_bps", Namespace="", IsNullable=false)]
    public class chromatix_pedestal13Type {
        
        private chromatix_pedestal13TypeEnable_section enable_sectionField;
        
        private chromatix_pedestal13TypeModule_version module_versionField;
        
        private chromatix_pedestal13TypeControl_variables control_variablesField;
        
        private chromatix_pedestal13TypeControl_method control_methodField;
        
        private chromatix_pedestal13TypePrivate_information private_informationField;
        
        private chromatix_pedestal13_coreType chromatix_pedestal13_coreField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13TypeEnable_section enable_section {
            get {
                return this.enable_sectionField;
            }
            set {
                this.enable_sectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13TypeModule_version module_version {
            get {
                return this.module_versionField;
            }
            set {
                this.module_versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13TypeControl_variables control_variables {
            get {
                return this.control_variablesField;
            }
            set {
                this.control_variablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13TypeControl_method control_method {
            get {
                return this.control_methodField;
            }
            set {
                this.control_methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13TypePrivate_information private_information {
            get {
                return this.private_informationField;
            }
            set {
                this.private_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13_coreType chromatix_pedestal13_core {
            get {
                return this.chromatix_pedestal13_coreField;
            }
            set {
                this.chromatix_pedestal13_coreField = value;
            }
        }
    }
}
