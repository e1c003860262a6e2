namespace xmlheader_fensalix_bps_ss
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class hnr10_rgn_dataType
    {
        private hnr10_rgn_dataTypeLnr_gain_arr_tab lnr_gain_arr_tabField;

        private hnr10_rgn_dataTypeLnr_shift lnr_shiftField;

        private hnr10_rgn_dataTypeRadial_noise_prsv_adj_tab radial_noise_prsv_adj_tabField;

        private hnr10_rgn_dataTypeCnr_gain_arr_tab cnr_gain_arr_tabField;

        private hnr10_rgn_dataTypeCnr_low_thrd_u cnr_low_thrd_uField;

        private hnr10_rgn_dataTypeCnr_low_thrd_v cnr_low_thrd_vField;

        private hnr10_rgn_dataTypeCnr_low_gap_u cnr_low_gap_uField;

        private hnr10_rgn_dataTypeCnr_low_gap_v cnr_low_gap_vField;

        private hnr10_rgn_dataTypeCnr_adj_gain cnr_adj_gainField;

        private hnr10_rgn_dataTypeCnr_scale cnr_scaleField;

        private hnr10_rgn_dataTypeFnr_gain_arr_tab fnr_gain_arr_tabField;

        private hnr10_rgn_dataTypeFnr_gain_clamp_arr_tab fnr_gain_clamp_arr_tabField;

        private hnr10_rgn_dataTypeFnr_ac_th_tab fnr_ac_th_tabField;

        private hnr10_rgn_dataTypeFnr_ac_shift fnr_ac_shiftField;

        private hnr10_rgn_dataTypeFiltering_nr_gain_arr_tab filtering_nr_gain_arr_tabField;

        private hnr10_rgn_dataTypeAbs_amp_shift abs_amp_shiftField;

        private hnr10_rgn_dataTypeLpf3_percent lpf3_percentField;

        private hnr10_rgn_dataTypeLpf3_offset lpf3_offsetField;

        private hnr10_rgn_dataTypeLpf3_strength lpf3_strengthField;

        private hnr10_rgn_dataTypeBlend_lnr_gain_arr_tab blend_lnr_gain_arr_tabField;

        private hnr10_rgn_dataTypeBlend_cnr_adj_gain blend_cnr_adj_gainField;

        private hnr10_rgn_dataTypeBlend_snr_gain_arr_tab blend_snr_gain_arr_tabField;

        private hnr10_rgn_dataTypeSkin_hue_min skin_hue_minField;

        private hnr10_rgn_dataTypeSkin_hue_max skin_hue_maxField;

        private hnr10_rgn_dataTypeSkin_y_min skin_y_minField;

        private hnr10_rgn_dataTypeSkin_y_max skin_y_maxField;

        private hnr10_rgn_dataTypeSkin_saturation_min_y_max skin_saturation_min_y_maxField;

        private hnr10_rgn_dataTypeSkin_saturation_max_y_max skin_saturation_max_y_maxField;

        private hnr10_rgn_dataTypeSkin_saturation_min_y_min skin_saturation_min_y_minField;

        private hnr10_rgn_dataTypeSkin_saturation_max_y_min skin_saturation_max_y_minField;

        private hnr10_rgn_dataTypeSkin_boundary_probability skin_boundary_probabilityField;

        private hnr10_rgn_dataTypeSkin_percent skin_percentField;

        private hnr10_rgn_dataTypeSkin_non_skin_to_skin_q_ratio skin_non_skin_to_skin_q_ratioField;

        private hnr10_rgn_dataTypeFace_boundary face_boundaryField;

        private hnr10_rgn_dataTypeFace_transition face_transitionField;

        private hnr10_rgn_dataTypeSnr_gain_arr_tab snr_gain_arr_tabField;

        private hnr10_rgn_dataTypeSnr_skin_smoothing_str snr_skin_smoothing_strField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeLnr_gain_arr_tab lnr_gain_arr_tab
        {
            get
            {
                return this.lnr_gain_arr_tabField;
            }
            set
            {
                this.lnr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeLnr_shift lnr_shift
        {
            get
            {
                return this.lnr_shiftField;
            }
            set
            {
                this.lnr_shiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeRadial_noise_prsv_adj_tab radial_noise_prsv_adj_tab
        {
            get
            {
                return this.radial_noise_prsv_adj_tabField;
            }
            set
            {
                this.radial_noise_prsv_adj_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_gain_arr_tab cnr_gain_arr_tab
        {
            get
            {
                return this.cnr_gain_arr_tabField;
            }
            set
            {
                this.cnr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_low_thrd_u cnr_low_thrd_u
        {
            get
            {
                return this.cnr_low_thrd_uField;
            }
            set
            {
                this.cnr_low_thrd_uField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_low_thrd_v cnr_low_thrd_v
        {
            get
            {
                return this.cnr_low_thrd_vField;
            }
            set
            {
                this.cnr_low_thrd_vField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_low_gap_u cnr_low_gap_u
        {
            get
            {
                return this.cnr_low_gap_uField;
            }
            set
            {
                this.cnr_low_gap_uField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_low_gap_v cnr_low_gap_v
        {
            get
            {
                return this.cnr_low_gap_vField;
            }
            set
            {
                this.cnr_low_gap_vField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_adj_gain cnr_adj_gain
        {
            get
            {
                return this.cnr_adj_gainField;
            }
            set
            {
                this.cnr_adj_gainField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeCnr_scale cnr_scale
        {
            get
            {
                return this.cnr_scaleField;
            }
            set
            {
                this.cnr_scaleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFnr_gain_arr_tab fnr_gain_arr_tab
        {
            get
            {
                return this.fnr_gain_arr_tabField;
            }
            set
            {
                this.fnr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFnr_gain_clamp_arr_tab fnr_gain_clamp_arr_tab
        {
            get
            {
                return this.fnr_gain_clamp_arr_tabField;
            }
            set
            {
                this.fnr_gain_clamp_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFnr_ac_th_tab fnr_ac_th_tab
        {
            get
            {
                return this.fnr_ac_th_tabField;
            }
            set
            {
                this.fnr_ac_th_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFnr_ac_shift fnr_ac_shift
        {
            get
            {
                return this.fnr_ac_shiftField;
            }
            set
            {
                this.fnr_ac_shiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFiltering_nr_gain_arr_tab filtering_nr_gain_arr_tab
        {
            get
            {
                return this.filtering_nr_gain_arr_tabField;
            }
            set
            {
                this.filtering_nr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeAbs_amp_shift abs_amp_shift
        {
            get
            {
                return this.abs_amp_shiftField;
            }
            set
            {
                this.abs_amp_shiftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeLpf3_percent lpf3_percent
        {
            get
            {
                return this.lpf3_percentField;
            }
            set
            {
                this.lpf3_percentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeLpf3_offset lpf3_offset
        {
            get
            {
                return this.lpf3_offsetField;
            }
            set
            {
                this.lpf3_offsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeLpf3_strength lpf3_strength
        {
            get
            {
                return this.lpf3_strengthField;
            }
            set
            {
                this.lpf3_strengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeBlend_lnr_gain_arr_tab blend_lnr_gain_arr_tab
        {
            get
            {
                return this.blend_lnr_gain_arr_tabField;
            }
            set
            {
                this.blend_lnr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeBlend_cnr_adj_gain blend_cnr_adj_gain
        {
            get
            {
                return this.blend_cnr_adj_gainField;
            }
            set
            {
                this.blend_cnr_adj_gainField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeBlend_snr_gain_arr_tab blend_snr_gain_arr_tab
        {
            get
            {
                return this.blend_snr_gain_arr_tabField;
            }
            set
            {
                this.blend_snr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_hue_min skin_hue_min
        {
            get
            {
                return this.skin_hue_minField;
            }
            set
            {
                this.skin_hue_minField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_hue_max skin_hue_max
        {
            get
            {
                return this.skin_hue_maxField;
            }
            set
            {
                this.skin_hue_maxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_y_min skin_y_min
        {
            get
            {
                return this.skin_y_minField;
            }
            set
            {
                this.skin_y_minField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_y_max skin_y_max
        {
            get
            {
                return this.skin_y_maxField;
            }
            set
            {
                this.skin_y_maxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_saturation_min_y_max skin_saturation_min_y_max
        {
            get
            {
                return this.skin_saturation_min_y_maxField;
            }
            set
            {
                this.skin_saturation_min_y_maxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_saturation_max_y_max skin_saturation_max_y_max
        {
            get
            {
                return this.skin_saturation_max_y_maxField;
            }
            set
            {
                this.skin_saturation_max_y_maxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_saturation_min_y_min skin_saturation_min_y_min
        {
            get
            {
                return this.skin_saturation_min_y_minField;
            }
            set
            {
                this.skin_saturation_min_y_minField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_saturation_max_y_min skin_saturation_max_y_min
        {
            get
            {
                return this.skin_saturation_max_y_minField;
            }
            set
            {
                this.skin_saturation_max_y_minField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_boundary_probability skin_boundary_probability
        {
            get
            {
                return this.skin_boundary_probabilityField;
            }
            set
            {
                this.skin_boundary_probabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_percent skin_percent
        {
            get
            {
                return this.skin_percentField;
            }
            set
            {
                this.skin_percentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSkin_non_skin_to_skin_q_ratio skin_non_skin_to_skin_q_ratio
        {
            get
            {
                return this.skin_non_skin_to_skin_q_ratioField;
            }
            set
            {
                this.skin_non_skin_to_skin_q_ratioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFace_boundary face_boundary
        {
            get
            {
                return this.face_boundaryField;
            }
            set
            {
                this.face_boundaryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeFace_transition face_transition
        {
            get
            {
                return this.face_transitionField;
            }
            set
            {
                this.face_transitionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSnr_gain_arr_tab snr_gain_arr_tab
        {
            get
            {
                return this.snr_gain_arr_tabField;
            }
            set
            {
                this.snr_gain_arr_tabField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hnr10_rgn_dataTypeSnr_skin_smoothing_str snr_skin_smoothing_str
        {
            get
            {
                return this.snr_skin_smoothing_strField;
            }
            set
            {
                this.snr_skin_smoothing_strField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class hnr10_rgn_dataTypeLnr_gain_arr_tab
    {
        private string lnr_gain_arrField;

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

        public hnr10_rgn_dataTypeLnr_gain_arr_tab()
        {
            this.typeField = "uint";
            this.descriptionField = "luma based noise reduction gain table";
            this.default_valueField = "32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 3" +
                "2, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32";
            this.rangeField = "[0, 63]";
            this.bit_depthField = "6u, q5";
            this.lengthField = 33;
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "HNR will be stronger as lnr_gain_arr decreases. ";
            this.tool_hintField = "float";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lnr_gain_arr
        {
            get
            {
                return this.lnr_gain_arrField;
            }
            set
            {
                this.lnr_gain_arrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("luma based noise reduction gain table")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, " +
            "32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 63]")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("6u, q5")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("HNR will be stronger as lnr_gain_arr decreases. ")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class hnr10_rgn_dataTypeLnr_shift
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

        public hnr10_rgn_dataTypeLnr_shift()
        {
            this.typeField = "uint";
            this.descriptionField = "LNR right shift used to adjust LNR LUT input value";
            this.default_valueField = "0";
            this.rangeField = "[0, 3]";
            this.bit_depthField = "2";
            this.lengthField = 1;
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "HNR will be stronger as lnr_shift increases.";
            this.tool_hintField = "float";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("uint")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("LNR right shift used to adjust LNR LUT input value")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 3]")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("rarely_tune")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("HNR will be stronger as lnr_shift increases.")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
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

        [System.Xml.Serialization.XmlTextAttribute()]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class hnr10_rgn_dataTypeRadial_noise_prsv_adj_tab
    {
        private string radial_noise_prsv_adjField;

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

        public hnr10_rgn_dataTypeRadial_noise_prsv_adj_tab()
        {
            string floatType = "float";
            this.typeField = floatType;
            this.descriptionField = "radial adjustment for noise preserving percentage";
            this.default_valueField = "1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0";
            this.rangeField = "[0, 1.0]";
            this.bit_depthField = "10uQ9";
            this.lengthField = 7;
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "HNR will be stronger denoising as radial_noise_prsv_adj decreases. In general" +
                ", radial_noise_prsv_adj is a monotonically decreasing curve.";
            this.tool_hintField = floatType;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string radial_noise_prsv_adj
        {
            get
            {
                return this.radial_noise_prsv_adjField;
            }
            set
            {
                this.radial_noise_prsv_adjField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("radial adjustment for noise preserving percentage")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1.0]")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("10uQ9")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("HNR will be stronger denoising as radial_noise_prsv_adj decreases. In general" +
            ", radial_noise_prsv_adj is a monotonically decreasing curve.")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("float")]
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
    }
}
