using System.Xml.Serialization;

namespace xmlheader_fensalix_bps_main {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pedestal13Type pedestal13_bps {
            get {
                return this.pedestal13_bpsField;
            }
            set {
                this.pedestal13_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_linearization34Type linearization34_bps {
            get {
                return this.linearization34_bpsField;
            }
            set {
                this.linearization34_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_pdpc20Type pdpc20_bps {
            get {
                return this.pdpc20_bpsField;
            }
            set {
                this.pdpc20_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_demux13Type demux13_bps {
            get {
                return this.demux13_bpsField;
            }
            set {
                this.demux13_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_hdr22Type hdr22_bps {
            get {
                return this.hdr22_bpsField;
            }
            set {
                this.hdr22_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gic30Type gic30_bps {
            get {
                return this.gic30_bpsField;
            }
            set {
                this.gic30_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_abf40Type abf40_bps {
            get {
                return this.abf40_bpsField;
            }
            set {
                this.abf40_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_bls12Type bls12_bps {
            get {
                return this.bls12_bpsField;
            }
            set {
                this.bls12_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_lsc34Type lsc34_bps {
            get {
                return this.lsc34_bpsField;
            }
            set {
                this.lsc34_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_demosaic36Type demosaic36_bps {
            get {
                return this.demosaic36_bpsField;
            }
            set {
                this.demosaic36_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cc13Type cc13_bps {
            get {
                return this.cc13_bpsField;
            }
            set {
                this.cc13_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gtm10Type gtm10_bps {
            get {
                return this.gtm10_bpsField;
            }
            set {
                this.gtm10_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_gamma16Type gamma16_bps {
            get {
                return this.gamma16_bpsField;
            }
            set {
                this.gamma16_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_cst12Type cst12_bps {
            get {
                return this.cst12_bpsField;
            }
            set {
                this.cst12_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_hnr10Type hnr10_bps {
            get {
                return this.hnr10_bpsField;
            }
            set {
                this.hnr10_bpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public chromatix_ds4to1v10Type ds4to1v10_bps_full_dc4 {
            get {
                return this.ds4to1v10_bps_full_dc4Field;
            }
            set {
                this.ds4to1v10_bps_full_dc4Field = value;
            }
        }
        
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

namespace xmlheader_fensalix_bps_ss {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class chromatix_ds4to1v10_reserveType {
        
        private mod_ds4to1v10_pass_reserve_dataType[] mod_ds4to1v10_pass_reserve_dataField;
        
        [System.Xml.Serialization.XmlElementAttribute("mod_ds4to1v10_pass_reserve_data", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_ds4to1v10_pass_reserve_dataType[] mod_ds4to1v10_pass_reserve_data {
            get {
                return this.mod_ds4to1v10_pass_reserve_dataField;
            }
            set {
                this.mod_ds4to1v10_pass_reserve_dataField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mod_ds4to1v10_pass_reserve_dataType {
        
        private mod_ds4to1v10_pass_reserve_dataTypePass_trigger pass_triggerField;
        
        private mod_ds4to1v10_pass_reserve_dataTypePass_data pass_dataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_ds4to1v10_pass_reserve_dataTypePass_trigger pass_trigger {
            get {
                return this.pass_triggerField;
            }
            set {
                this.pass_triggerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_ds4to1v10_pass_reserve_dataTypePass_data pass_data {
            get {
                return this.pass_dataField;
            }
            set {
                this.pass_dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_ds4to1v10_pass_reserve_dataTypePass_trigger {
        
        private string default_valueField;
        
        private string tool_hintField;
        
        private trigger_pass valueField;
        
        public mod_ds4to1v10_pass_reserve_dataTypePass_trigger() {
            this.default_valueField = "PASS_FULL,PASS_DC4,PASS_DC16,PASS_DC64";
            this.tool_hintField = "readonly";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("PASS_FULL,PASS_DC4,PASS_DC16,PASS_DC64")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("readonly")]
        public string tool_hint {
            get {
                return this.tool_hintField;
            }
            set {
                this.tool_hintField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public trigger_pass Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_ds4to1v10_pass_reserve_dataTypePass_data {
        
        private mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_07 coeff_07Field;
        
        private mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_16 coeff_16Field;
        
        private mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_25 coeff_25Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_07 coeff_07 {
            get {
                return this.coeff_07Field;
            }
            set {
                this.coeff_07Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_16 coeff_16 {
            get {
                return this.coeff_16Field;
            }
            set {
                this.coeff_16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_25 coeff_25 {
            get {
                return this.coeff_25Field;
            }
            set {
                this.coeff_25Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_07 {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private bool lengthFieldSpecified;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private uint valueField;
        
        public mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_07() {
            this.typeField = "uint";
            this.descriptionField = "8-Tap coefficient for pixels at locations 0 and 7. . For both Horizontal and vertical filters. Default value (for 8-Tap typical) = 125. Typical value for binning option = 0. Coefficients values must comply with:. coeff_xx ≤ 256  (xx can be 07, 16 or 25). coeff_07+coeff_16+coeff_25 ≤ 512. coeff_07+coeff_16+coeff_25 ≥ 256. ";
            this.default_valueField = "125";
            this.rangeField = "[0, 256]";
            this.bit_depthField = "9u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Hide in GUI ! Constant (per pass): no dynamic configuration even when control varia" +
                "ble change.";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8-Tap coefficient for pixels at locations 0 and 7. . For both Horizontal and vertical f" +
            "ilters. Default value (for 8-Tap typical) = 125. Typical value for binning option" +
            " = 0. Coefficients values must comply with:. coeff_xx ≤ 256  (xx can be 07, 16 o" +
            "r 25). coeff_07+coeff_16+coeff_25 ≤ 512. coeff_07+coeff_16+coeff_25 ≥ 256. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("125")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 256]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("9u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Hide in GUI ! Constant (per pass): no dynamic configuration even when control varia" +
            "ble change.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public uint Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_16 {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private bool lengthFieldSpecified;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private uint valueField;
        
        public mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_16() {
            this.typeField = "uint";
            this.descriptionField = "8-Tap coefficient for pixels at locations 1 and 6. For both Horizontal and vertical fi" +
                "lters. Default value (for 8-Tap typical) = 91. Typical value for binning option " +
                "= 0. Value must comply same rules as in coeff_07. ";
            this.default_valueField = "91";
            this.rangeField = "[0, 256]";
            this.bit_depthField = "9u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Hide in GUI ! Constant (per pass): no dynamic configuration even when control varia" +
                "ble change.";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8-Tap coefficient for pixels at locations 1 and 6. For both Horizontal and vertical " +
            "filters. Default value (for 8-Tap typical) = 91. Typical value for binning optio" +
            "n = 0. Value must comply same rules as in coeff_07. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("91")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 256]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("9u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Hide in GUI ! Constant (per pass): no dynamic configuration even when control varia" +
            "ble change.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public uint Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_25 {
        
        private string typeField;
        
        private string descriptionField;
        
        private string default_valueField;
        
        private string rangeField;
        
        private string bit_depthField;
        
        private int lengthField;
        
        private bool lengthFieldSpecified;
        
        private string conversionField;
        
        private string tuning_parameter_levelField;
        
        private string additional_notesField;
        
        private uint valueField;
        
        public mod_ds4to1v10_pass_reserve_dataTypePass_dataCoeff_25() {
            this.typeField = "uint";
            this.descriptionField = "8-Tap coefficient for pixels at locations 2 and 5. . For both Horizontal and vertical " +
                "filters. Default value (for 8-Tap typical) = 144. Typical value for binning opti" +
                "on = 256. Value must comply same rules as in coeff_07. ";
            this.default_valueField = "144";
            this.rangeField = "[0, 256]";
            this.bit_depthField = "9u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Hide in GUI ! Constant (per pass): no dynamic configuration even when control varia" +
                "ble change.";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8-Tap coefficient for pixels at locations 2 and 5. . For both Horizontal and vertical " +
            "filters. Default value (for 8-Tap typical) = 144. Typical value for binning optio" +
            "n = 256. Value must comply same rules as in coeff_07. ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("144")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 256]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("9u")]
        public string bit_depth {
            get {
                return this.bit_depthField;
            }
            set {
                this.bit_depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Hide in GUI ! Constant (per pass): no dynamic configuration even when control varia" +
            "ble change.")]
        public string additional_notes {
            get {
                return this.additional_notesField;
            }
            set {
                this.additional_notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public uint Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
