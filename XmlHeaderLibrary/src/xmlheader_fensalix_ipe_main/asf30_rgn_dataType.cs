using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_main {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class asf30_rgn_dataType {
        
        private asf30_rgn_dataTypeLayer_1_hpf_symmetric_coeff_tab layer_1_hpf_symmetric_coeff_tabField;
        
        private asf30_rgn_dataTypeLayer_1_lpf_symmetric_coeff_tab layer_1_lpf_symmetric_coeff_tabField;
        
        private asf30_rgn_dataTypeLayer_1_activity_band_pass_coeff_tab layer_1_activity_band_pass_coeff_tabField;
        
        private asf30_rgn_dataTypeLayer_1_activity_normalization_lut_tab layer_1_activity_normalization_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_1_weight_modulation_lut_tab layer_1_weight_modulation_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_1_soft_threshold_lut_tab layer_1_soft_threshold_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_1_gain_positive_lut_tab layer_1_gain_positive_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_1_gain_negative_lut_tab layer_1_gain_negative_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_1_gain_weight_lut_tab layer_1_gain_weight_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_1_gamma_corrected_luma_target layer_1_gamma_corrected_luma_targetField;
        
        private asf30_rgn_dataTypeLayer_1_gain_cap layer_1_gain_capField;
        
        private asf30_rgn_dataTypeLayer_1_clamp_ul layer_1_clamp_ulField;
        
        private asf30_rgn_dataTypeLayer_1_clamp_ll layer_1_clamp_llField;
        
        private asf30_rgn_dataTypeLayer_1_norm_scale layer_1_norm_scaleField;
        
        private asf30_rgn_dataTypeLayer_1_activity_clamp_threshold layer_1_activity_clamp_thresholdField;
        
        private asf30_rgn_dataTypeLayer_1_l2_norm_en layer_1_l2_norm_enField;
        
        private asf30_rgn_dataTypeLayer_1_median_blend_upper_offset layer_1_median_blend_upper_offsetField;
        
        private asf30_rgn_dataTypeLayer_1_median_blend_lower_offset layer_1_median_blend_lower_offsetField;
        
        private asf30_rgn_dataTypeLayer_1_sp layer_1_spField;
        
        private asf30_rgn_dataTypeLayer_2_hpf_symmetric_coeff_tab layer_2_hpf_symmetric_coeff_tabField;
        
        private asf30_rgn_dataTypeLayer_2_lpf_symmetric_coeff_tab layer_2_lpf_symmetric_coeff_tabField;
        
        private asf30_rgn_dataTypeLayer_2_activity_band_pass_coeff_tab layer_2_activity_band_pass_coeff_tabField;
        
        private asf30_rgn_dataTypeLayer_2_activity_normalization_lut_tab layer_2_activity_normalization_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_2_weight_modulation_lut_tab layer_2_weight_modulation_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_2_soft_threshold_lut_tab layer_2_soft_threshold_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_2_gain_positive_lut_tab layer_2_gain_positive_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_2_gain_negative_lut_tab layer_2_gain_negative_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_2_gain_weight_lut_tab layer_2_gain_weight_lut_tabField;
        
        private asf30_rgn_dataTypeLayer_2_clamp_ul layer_2_clamp_ulField;
        
        private asf30_rgn_dataTypeLayer_2_clamp_ll layer_2_clamp_llField;
        
        private asf30_rgn_dataTypeLayer_2_norm_scale layer_2_norm_scaleField;
        
        private asf30_rgn_dataTypeLayer_2_activity_clamp_threshold layer_2_activity_clamp_thresholdField;
        
        private asf30_rgn_dataTypeLayer_2_l2_norm_en layer_2_l2_norm_enField;
        
        private asf30_rgn_dataTypeRadial_activity_adj_tab radial_activity_adj_tabField;
        
        private asf30_rgn_dataTypeRadial_gain_adj_tab radial_gain_adj_tabField;
        
        private asf30_rgn_dataTypeSkin_hue_min skin_hue_minField;
        
        private asf30_rgn_dataTypeSkin_hue_max skin_hue_maxField;
        
        private asf30_rgn_dataTypeSkin_y_min skin_y_minField;
        
        private asf30_rgn_dataTypeSkin_y_max skin_y_maxField;
        
        private asf30_rgn_dataTypeSkin_saturation_min_ymax skin_saturation_min_ymaxField;
        
        private asf30_rgn_dataTypeSkin_saturation_max_ymax skin_saturation_max_ymaxField;
        
        private asf30_rgn_dataTypeSkin_saturation_min_ymin skin_saturation_min_yminField;
        
        private asf30_rgn_dataTypeSkin_saturation_max_ymin skin_saturation_max_yminField;
        
        private asf30_rgn_dataTypeSkin_boundary_probability skin_boundary_probabilityField;
        
        private asf30_rgn_dataTypeSkin_percent skin_percentField;
        
        private asf30_rgn_dataTypeSkin_nonskin_to_skin_qratio skin_nonskin_to_skin_qratioField;
        
        private asf30_rgn_dataTypeFlat_thresold flat_thresoldField;
        
        private asf30_rgn_dataTypeMax_smoothing_clamp max_smoothing_clampField;
        
        private asf30_rgn_dataTypeCorner_threshold corner_thresholdField;
        
        private asf30_rgn_dataTypeSmoothing_strength smoothing_strengthField;
        
        private asf30_rgn_dataTypeGain_contrast_positive_tab gain_contrast_positive_tabField;
        
        private asf30_rgn_dataTypeGain_contrast_negative_tab gain_contrast_negative_tabField;
        
        private asf30_rgn_dataTypeSkin_gain_tab skin_gain_tabField;
        
        private asf30_rgn_dataTypeSkin_activity_tab skin_activity_tabField;
        
        private asf30_rgn_dataTypeGain_chroma_positive_tab gain_chroma_positive_tabField;
        
        private asf30_rgn_dataTypeGain_chroma_negative_tab gain_chroma_negative_tabField;
        
        private asf30_rgn_dataTypeFace_boundary face_boundaryField;
        
        private asf30_rgn_dataTypeFace_transition face_transitionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_hpf_symmetric_coeff_tab layer_1_hpf_symmetric_coeff_tab {
            get {
                return this.layer_1_hpf_symmetric_coeff_tabField;
            }
            set {
                this.layer_1_hpf_symmetric_coeff_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_lpf_symmetric_coeff_tab layer_1_lpf_symmetric_coeff_tab {
            get {
                return this.layer_1_lpf_symmetric_coeff_tabField;
            }
            set {
                this.layer_1_lpf_symmetric_coeff_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_activity_band_pass_coeff_tab layer_1_activity_band_pass_coeff_tab {
            get {
                return this.layer_1_activity_band_pass_coeff_tabField;
            }
            set {
                this.layer_1_activity_band_pass_coeff_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_activity_normalization_lut_tab layer_1_activity_normalization_lut_tab {
            get {
                return this.layer_1_activity_normalization_lut_tabField;
            }
            set {
                this.layer_1_activity_normalization_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_weight_modulation_lut_tab layer_1_weight_modulation_lut_tab {
            get {
                return this.layer_1_weight_modulation_lut_tabField;
            }
            set {
                this.layer_1_weight_modulation_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_soft_threshold_lut_tab layer_1_soft_threshold_lut_tab {
            get {
                return this.layer_1_soft_threshold_lut_tabField;
            }
            set {
                this.layer_1_soft_threshold_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_gain_positive_lut_tab layer_1_gain_positive_lut_tab {
            get {
                return this.layer_1_gain_positive_lut_tabField;
            }
            set {
                this.layer_1_gain_positive_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_gain_negative_lut_tab layer_1_gain_negative_lut_tab {
            get {
                return this.layer_1_gain_negative_lut_tabField;
            }
            set {
                this.layer_1_gain_negative_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_gain_weight_lut_tab layer_1_gain_weight_lut_tab {
            get {
                return this.layer_1_gain_weight_lut_tabField;
            }
            set {
                this.layer_1_gain_weight_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_gamma_corrected_luma_target layer_1_gamma_corrected_luma_target {
            get {
                return this.layer_1_gamma_corrected_luma_targetField;
            }
            set {
                this.layer_1_gamma_corrected_luma_targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_gain_cap layer_1_gain_cap {
            get {
                return this.layer_1_gain_capField;
            }
            set {
                this.layer_1_gain_capField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_clamp_ul layer_1_clamp_ul {
            get {
                return this.layer_1_clamp_ulField;
            }
            set {
                this.layer_1_clamp_ulField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_clamp_ll layer_1_clamp_ll {
            get {
                return this.layer_1_clamp_llField;
            }
            set {
                this.layer_1_clamp_llField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_norm_scale layer_1_norm_scale {
            get {
                return this.layer_1_norm_scaleField;
            }
            set {
                this.layer_1_norm_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_activity_clamp_threshold layer_1_activity_clamp_threshold {
            get {
                return this.layer_1_activity_clamp_thresholdField;
            }
            set {
                this.layer_1_activity_clamp_thresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_l2_norm_en layer_1_l2_norm_en {
            get {
                return this.layer_1_l2_norm_enField;
            }
            set {
                this.layer_1_l2_norm_enField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_median_blend_upper_offset layer_1_median_blend_upper_offset {
            get {
                return this.layer_1_median_blend_upper_offsetField;
            }
            set {
                this.layer_1_median_blend_upper_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_median_blend_lower_offset layer_1_median_blend_lower_offset {
            get {
                return this.layer_1_median_blend_lower_offsetField;
            }
            set {
                this.layer_1_median_blend_lower_offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_1_sp layer_1_sp {
            get {
                return this.layer_1_spField;
            }
            set {
                this.layer_1_spField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_hpf_symmetric_coeff_tab layer_2_hpf_symmetric_coeff_tab {
            get {
                return this.layer_2_hpf_symmetric_coeff_tabField;
            }
            set {
                this.layer_2_hpf_symmetric_coeff_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_lpf_symmetric_coeff_tab layer_2_lpf_symmetric_coeff_tab {
            get {
                return this.layer_2_lpf_symmetric_coeff_tabField;
            }
            set {
                this.layer_2_lpf_symmetric_coeff_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_activity_band_pass_coeff_tab layer_2_activity_band_pass_coeff_tab {
            get {
                return this.layer_2_activity_band_pass_coeff_tabField;
            }
            set {
                this.layer_2_activity_band_pass_coeff_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_activity_normalization_lut_tab layer_2_activity_normalization_lut_tab {
            get {
                return this.layer_2_activity_normalization_lut_tabField;
            }
            set {
                this.layer_2_activity_normalization_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_weight_modulation_lut_tab layer_2_weight_modulation_lut_tab {
            get {
                return this.layer_2_weight_modulation_lut_tabField;
            }
            set {
                this.layer_2_weight_modulation_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_soft_threshold_lut_tab layer_2_soft_threshold_lut_tab {
            get {
                return this.layer_2_soft_threshold_lut_tabField;
            }
            set {
                this.layer_2_soft_threshold_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_gain_positive_lut_tab layer_2_gain_positive_lut_tab {
            get {
                return this.layer_2_gain_positive_lut_tabField;
            }
            set {
                this.layer_2_gain_positive_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_gain_negative_lut_tab layer_2_gain_negative_lut_tab {
            get {
                return this.layer_2_gain_negative_lut_tabField;
            }
            set {
                this.layer_2_gain_negative_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_gain_weight_lut_tab layer_2_gain_weight_lut_tab {
            get {
                return this.layer_2_gain_weight_lut_tabField;
            }
            set {
                this.layer_2_gain_weight_lut_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_clamp_ul layer_2_clamp_ul {
            get {
                return this.layer_2_clamp_ulField;
            }
            set {
                this.layer_2_clamp_ulField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_clamp_ll layer_2_clamp_ll {
            get {
                return this.layer_2_clamp_llField;
            }
            set {
                this.layer_2_clamp_llField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_norm_scale layer_2_norm_scale {
            get {
                return this.layer_2_norm_scaleField;
            }
            set {
                this.layer_2_norm_scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_activity_clamp_threshold layer_2_activity_clamp_threshold {
            get {
                return this.layer_2_activity_clamp_thresholdField;
            }
            set {
                this.layer_2_activity_clamp_thresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeLayer_2_l2_norm_en layer_2_l2_norm_en {
            get {
                return this.layer_2_l2_norm_enField;
            }
            set {
                this.layer_2_l2_norm_enField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeRadial_activity_adj_tab radial_activity_adj_tab {
            get {
                return this.radial_activity_adj_tabField;
            }
            set {
                this.radial_activity_adj_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeRadial_gain_adj_tab radial_gain_adj_tab {
            get {
                return this.radial_gain_adj_tabField;
            }
            set {
                this.radial_gain_adj_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_hue_min skin_hue_min {
            get {
                return this.skin_hue_minField;
            }
            set {
                this.skin_hue_minField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_hue_max skin_hue_max {
            get {
                return this.skin_hue_maxField;
            }
            set {
                this.skin_hue_maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_y_min skin_y_min {
            get {
                return this.skin_y_minField;
            }
            set {
                this.skin_y_minField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_y_max skin_y_max {
            get {
                return this.skin_y_maxField;
            }
            set {
                this.skin_y_maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_saturation_min_ymax skin_saturation_min_ymax {
            get {
                return this.skin_saturation_min_ymaxField;
            }
            set {
                this.skin_saturation_min_ymaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_saturation_max_ymax skin_saturation_max_ymax {
            get {
                return this.skin_saturation_max_ymaxField;
            }
            set {
                this.skin_saturation_max_ymaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_saturation_min_ymin skin_saturation_min_ymin {
            get {
                return this.skin_saturation_min_yminField;
            }
            set {
                this.skin_saturation_min_yminField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_saturation_max_ymin skin_saturation_max_ymin {
            get {
                return this.skin_saturation_max_yminField;
            }
            set {
                this.skin_saturation_max_yminField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_boundary_probability skin_boundary_probability {
            get {
                return this.skin_boundary_probabilityField;
            }
            set {
                this.skin_boundary_probabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_percent skin_percent {
            get {
                return this.skin_percentField;
            }
            set {
                this.skin_percentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_nonskin_to_skin_qratio skin_nonskin_to_skin_qratio {
            get {
                return this.skin_nonskin_to_skin_qratioField;
            }
            set {
                this.skin_nonskin_to_skin_qratioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeFlat_thresold flat_thresold {
            get {
                return this.flat_thresoldField;
            }
            set {
                this.flat_thresoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeMax_smoothing_clamp max_smoothing_clamp {
            get {
                return this.max_smoothing_clampField;
            }
            set {
                this.max_smoothing_clampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeCorner_threshold corner_threshold {
            get {
                return this.corner_thresholdField;
            }
            set {
                this.corner_thresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSmoothing_strength smoothing_strength {
            get {
                return this.smoothing_strengthField;
            }
            set {
                this.smoothing_strengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeGain_contrast_positive_tab gain_contrast_positive_tab {
            get {
                return this.gain_contrast_positive_tabField;
            }
            set {
                this.gain_contrast_positive_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeGain_contrast_negative_tab gain_contrast_negative_tab {
            get {
                return this.gain_contrast_negative_tabField;
            }
            set {
                this.gain_contrast_negative_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_gain_tab skin_gain_tab {
            get {
                return this.skin_gain_tabField;
            }
            set {
                this.skin_gain_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeSkin_activity_tab skin_activity_tab {
            get {
                return this.skin_activity_tabField;
            }
            set {
                this.skin_activity_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeGain_chroma_positive_tab gain_chroma_positive_tab {
            get {
                return this.gain_chroma_positive_tabField;
            }
            set {
                this.gain_chroma_positive_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeGain_chroma_negative_tab gain_chroma_negative_tab {
            get {
                return this.gain_chroma_negative_tabField;
            }
            set {
                this.gain_chroma_negative_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeFace_boundary face_boundary {
            get {
                return this.face_boundaryField;
            }
            set {
                this.face_boundaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public asf30_rgn_dataTypeFace_transition face_transition {
            get {
                return this.face_transitionField;
            }
            set {
                this.face_transitionField = value;
            }
        }
    }
}
