namespace xmlheader_fensalix_ipe_main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("chromatixIPEData", Namespace="", IsNullable=false)]
    public partial class chromatixIPEType {
        
        private chromatix_lrme10Type lrme10_ipeField;
        
        private chromatix_ica20Type ica20_ipe_module1Field;
        
        private chromatix_ica20Type ica20_ipe_module2Field;
        
        private chromatix_anr10Type anr10_ipeField;
        
        private chromatix_tf10Type tf10_ipeField;
        
        private chromatix_ds4to1v10Type ds4to1v10_ipeField;
        
        private chromatix_cac22Type cac22_ipeField;
        
        private chromatix_cst12Type cst12_ipeField;
        
        private chromatix_ltm13Type ltm13_ipeField;
        
        private chromatix_cc13Type cc13_ipeField;
        
        private chromatix_gamma15Type gamma15_ipeField;
        
        private chromatix_tdl10Type tdl10_ipeField;
        
        private chromatix_cv12Type cv12_ipeField;
        
        private chromatix_cs20Type cs20_ipeField;
        
        private chromatix_sce11Type sce11_ipeField;
        
        private chromatix_asf30Type asf30_ipeField;
        
        private chromatix_upscale20Type upscale20_ipeField;
        
        private chromatix_gra10Type gra10_ipeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_lrme10Type lrme10_ipe {
            get {
                return this.lrme10_ipeField;
            }
            set {
                this.lrme10_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ica20Type ica20_ipe_module1 {
            get {
                return this.ica20_ipe_module1Field;
            }
            set {
                this.ica20_ipe_module1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ica20Type ica20_ipe_module2 {
            get {
                return this.ica20_ipe_module2Field;
            }
            set {
                this.ica20_ipe_module2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_anr10Type anr10_ipe {
            get {
                return this.anr10_ipeField;
            }
            set {
                this.anr10_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_tf10Type tf10_ipe {
            get {
                return this.tf10_ipeField;
            }
            set {
                this.tf10_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_ipe {
            get {
                return this.ds4to1v10_ipeField;
            }
            set {
                this.ds4to1v10_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cac22Type cac22_ipe {
            get {
                return this.cac22_ipeField;
            }
            set {
                this.cac22_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12Type cst12_ipe {
            get {
                return this.cst12_ipeField;
            }
            set {
                this.cst12_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ltm13Type ltm13_ipe {
            get {
                return this.ltm13_ipeField;
            }
            set {
                this.ltm13_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cc13Type cc13_ipe {
            get {
                return this.cc13_ipeField;
            }
            set {
                this.cc13_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gamma15Type gamma15_ipe {
            get {
                return this.gamma15_ipeField;
            }
            set {
                this.gamma15_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_tdl10Type tdl10_ipe {
            get {
                return this.tdl10_ipeField;
            }
            set {
                this.tdl10_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cv12Type cv12_ipe {
            get {
                return this.cv12_ipeField;
            }
            set {
                this.cv12_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cs20Type cs20_ipe {
            get {
                return this.cs20_ipeField;
            }
            set {
                this.cs20_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_sce11Type sce11_ipe {
            get {
                return this.sce11_ipeField;
            }
            set {
                this.sce11_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_asf30Type asf30_ipe {
            get {
                return this.asf30_ipeField;
            }
            set {
                this.asf30_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_upscale20Type upscale20_ipe {
            get {
                return this.upscale20_ipeField;
            }
            set {
                this.upscale20_ipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gra10Type gra10_ipe {
            get {
                return this.gra10_ipeField;
            }
            set {
                this.gra10_ipeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class chromatix_gra10TypeDynamic_enable_triggersGra_enableHyst_control_var {
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
            
        private string conversionField;

        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private chromatix_lrme10TypeControl_variablesControl_var_type valueField;

        public chromatix_gra10TypeDynamic_enable_triggersGra_enableHyst_control_var() {
            this.typeField = "xs:string";
            this.descriptionField = "Enable GRA 1.0";
            this.default_valueField = "control_gain";
            this.rangeField = "[0,1]";
            this.bit_depthField = "1u";
            this.lengthField = 0;
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "none";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("xs:string")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Enable GRA 1.0")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("control_gain")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("[0,1]")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("must_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("none")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public chromatix_lrme10TypeControl_variablesControl_var_type Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
