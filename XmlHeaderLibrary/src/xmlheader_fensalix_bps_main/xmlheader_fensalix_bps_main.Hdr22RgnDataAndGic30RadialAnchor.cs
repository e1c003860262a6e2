namespace xmlheader_fensalix_bps_main
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;

    /// <remarks/> 
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class hdr22_rgn_dataType
    {
        
        private hdr22_rgn_dataTypeRecon_min_factor recon_min_factorField;
        
        private hdr22_rgn_dataTypeRecon_flat_region_th recon_flat_region_thField;
        
        private hdr22_rgn_dataTypeRecon_h_edge_th1 recon_h_edge_th1Field;
        
        private hdr22_rgn_dataTypeRecon_h_edge_dth_log2 recon_h_edge_dth_log2Field;
        
        private hdr22_rgn_dataTypeRecon_motion_th1 recon_motion_th1Field;
        
        private hdr22_rgn_dataTypeRecon_motion_dth_log2 recon_motion_dth_log2Field;
        
        private hdr22_rgn_dataTypeRecon_dark_th1 recon_dark_th1Field;
        
        private hdr22_rgn_dataTypeRecon_dark_dth_log2 recon_dark_dth_log2Field;
        
        private hdr22_rgn_dataTypeHdr_zrec_prefilt_tap0 hdr_zrec_prefilt_tap0Field;
        
        private hdr22_rgn_dataTypeHdr_zrec_g_grad_th1 hdr_zrec_g_grad_th1Field;
        
        private hdr22_rgn_dataTypeHdr_zrec_rb_grad_th1 hdr_zrec_rb_grad_th1Field;
        
        private hdr22_rgn_dataTypeMac_motion0_th1 mac_motion0_th1Field;
        
        private hdr22_rgn_dataTypeMac_motion0_th2 mac_motion0_th2Field;
        
        private hdr22_rgn_dataTypeMac_motion0_strength mac_motion0_strengthField;
        
        private hdr22_rgn_dataTypeMac_low_light_th1 mac_low_light_th1Field;
        
        private hdr22_rgn_dataTypeMac_low_light_strength mac_low_light_strengthField;
        
        private hdr22_rgn_dataTypeMac_high_light_th1 mac_high_light_th1Field;
        
        private hdr22_rgn_dataTypeMac_high_light_dth_log2 mac_high_light_dth_log2Field;

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_min_factor recon_min_factor
        {
            get
            {
                return this.recon_min_factorField;
            }
            set
            {
                this.recon_min_factorField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_flat_region_th recon_flat_region_th
        {
            get
            {
                return this.recon_flat_region_thField;
            }
            set
            {
                this.recon_flat_region_thField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_h_edge_th1 recon_h_edge_th1
        {
            get
            {
                return this.recon_h_edge_th1Field;
            }
            set
            {
                this.recon_h_edge_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_h_edge_dth_log2 recon_h_edge_dth_log2
        {
            get
            {
                return this.recon_h_edge_dth_log2Field;
            }
            set
            {
                this.recon_h_edge_dth_log2Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_motion_th1 recon_motion_th1
        {
            get
            {
                return this.recon_motion_th1Field;
            }
            set
            {
                this.recon_motion_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_motion_dth_log2 recon_motion_dth_log2
        {
            get
            {
                return this.recon_motion_dth_log2Field;
            }
            set
            {
                this.recon_motion_dth_log2Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_dark_th1 recon_dark_th1
        {
            get
            {
                return this.recon_dark_th1Field;
            }
            set
            {
                this.recon_dark_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeRecon_dark_dth_log2 recon_dark_dth_log2
        {
            get
            {
                return this.recon_dark_dth_log2Field;
            }
            set
            {
                this.recon_dark_dth_log2Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeHdr_zrec_prefilt_tap0 hdr_zrec_prefilt_tap0
        {
            get
            {
                return this.hdr_zrec_prefilt_tap0Field;
            }
            set
            {
                this.hdr_zrec_prefilt_tap0Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeHdr_zrec_g_grad_th1 hdr_zrec_g_grad_th1
        {
            get
            {
                return this.hdr_zrec_g_grad_th1Field;
            }
            set
            {
                this.hdr_zrec_g_grad_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeHdr_zrec_rb_grad_th1 hdr_zrec_rb_grad_th1
        {
            get
            {
                return this.hdr_zrec_rb_grad_th1Field;
            }
            set
            {
                this.hdr_zrec_rb_grad_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_motion0_th1 mac_motion0_th1
        {
            get
            {
                return this.mac_motion0_th1Field;
            }
            set
            {
                this.mac_motion0_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_motion0_th2 mac_motion0_th2
        {
            get
            {
                return this.mac_motion0_th2Field;
            }
            set
            {
                this.mac_motion0_th2Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_motion0_strength mac_motion0_strength
        {
            get
            {
                return this.mac_motion0_strengthField;
            }
            set
            {
                this.mac_motion0_strengthField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_low_light_th1 mac_low_light_th1
        {
            get
            {
                return this.mac_low_light_th1Field;
            }
            set
            {
                this.mac_low_light_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_low_light_strength mac_low_light_strength
        {
            get
            {
                return this.mac_low_light_strengthField;
            }
            set
            {
                this.mac_low_light_strengthField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_high_light_th1 mac_high_light_th1
        {
            get
            {
                return this.mac_high_light_th1Field;
            }
            set
            {
                this.mac_high_light_th1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public hdr22_rgn_dataTypeMac_high_light_dth_log2 mac_high_light_dth_log2
        {
            get
            {
                return this.mac_high_light_dth_log2Field;
            }
            set
            {
                this.mac_high_light_dth_log2Field = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class hdr22_rgn_dataTypeRecon_min_factor
    {
        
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
        
        private string tool_hintField;
        
        private uint valueField;

        public hdr22_rgn_dataTypeRecon_min_factor()
        {
            this.typeField = "uint";
            this.descriptionField = "This value represents min to mid factor to force vertical edge direction";
            this.default_valueField = "12";
            this.rangeField = "[0, 31]";
            this.bit_depthField = "5u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "range: 0-16 is meaningful";
            this.tool_hintField = "float";
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("uint")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("This value represents min to mid factor to force vertical edge direction")]
        [XmlAttributeAttribute()]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("12")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("[0, 31]")]
        [XmlAttributeAttribute()]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("5u")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("No Conversion needed")]
        [XmlAttributeAttribute()]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("must_tune")]
        [XmlAttributeAttribute()]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("range: 0-16 is meaningful")]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("float")]
        [XmlAttributeAttribute()]
        public string tool_hint
        {
            get
            {
                return this.tool_hintField;
            }
            set
            {
                this.tool_hintField = value;
            }
        }

        /// <remarks/>
        [XmlTextAttribute()]
        public uint Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_gic30_reserveTypeRadial_anchor_tab
    {
        
        private string radial_anchorField;
        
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

        public chromatix_gic30_reserveTypeRadial_anchor_tab()
        {
            this.typeField = "float";
            this.descriptionField = "radial anchor table (distance percentage)";
            this.default_valueField = "0, 0.2, 0.3, 0.4, 0.6, 0.8, 1.0";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "10u";
            this.lengthField = 7;
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "none";
        }

        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string radial_anchor
        {
            get
            {
                return this.radial_anchorField;
            }
            set
            {
                this.radial_anchorField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("float")]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("radial anchor table (distance percentage)")]
        [XmlAttributeAttribute()]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("0, 0.2, 0.3, 0.4, 0.6, 0.8, 1.0")]
        public string default_value
        {
            get
            {
                return this.default_valueField;
            }
            set
            {
                this.default_valueField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("[0, 1]")]
        [XmlAttributeAttribute()]
        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("10u")]
        public string bit_depth
        {
            get
            {
                return this.bit_depthField;
            }
            set
            {
                this.bit_depthField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool lengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string conversion
        {
            get
            {
                return this.conversionField;
            }
            set
            {
                this.conversionField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("rarely_tune")]
        public string tuning_parameter_level
        {
            get
            {
                return this.tuning_parameter_levelField;
            }
            set
            {
                this.tuning_parameter_levelField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute("none")]
        [XmlAttributeAttribute()]
        public string additional_notes
        {
            get
            {
                return this.additional_notesField;
            }
            set
            {
                this.additional_notesField = value;
            }
        }
    }
}
