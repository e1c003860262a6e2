namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_tf10_pass_reserve_dataTypePass_data {
        
        private mod_tf10_pass_reserve_dataTypePass_dataBlending_mode blending_modeField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataIs_anr_strength_blender_mode is_anr_strength_blender_modeField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataDisable_luma_ghost_detection disable_luma_ghost_detectionField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataDisable_chroma_ghost_detection disable_chroma_ghost_detectionField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataEnable_lnr enable_lnrField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataNoise_params_y_uv_limit noise_params_y_uv_limitField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataNoise_params_cb_uv_limit noise_params_cb_uv_limitField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataNoise_params_cr_uv_limit noise_params_cr_uv_limitField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataUse_anr_for_decisions_y use_anr_for_decisions_yField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataUse_anr_for_decisions_c use_anr_for_decisions_cField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataEnable_noise_est_by_luma enable_noise_est_by_lumaField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataEnable_noise_est_by_chroma enable_noise_est_by_chromaField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataPadding_by_reflection_override padding_by_reflection_overrideField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataPadding_by_reflection padding_by_reflectionField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataMorph_erode_en morph_erode_enField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataMorph_dilate_en morph_dilate_enField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataSmear_inputs_for_decisions smear_inputs_for_decisionsField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataIndications_premultiply_factor indications_premultiply_factorField;
        
        private mod_tf10_pass_reserve_dataTypePass_dataInvert_temporal_blending_weights invert_temporal_blending_weightsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataBlending_mode blending_mode {
            get {
                return this.blending_modeField;
            }
            set {
                this.blending_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataIs_anr_strength_blender_mode is_anr_strength_blender_mode {
            get {
                return this.is_anr_strength_blender_modeField;
            }
            set {
                this.is_anr_strength_blender_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataDisable_luma_ghost_detection disable_luma_ghost_detection {
            get {
                return this.disable_luma_ghost_detectionField;
            }
            set {
                this.disable_luma_ghost_detectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataDisable_chroma_ghost_detection disable_chroma_ghost_detection {
            get {
                return this.disable_chroma_ghost_detectionField;
            }
            set {
                this.disable_chroma_ghost_detectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_lnr enable_lnr {
            get {
                return this.enable_lnrField;
            }
            set {
                this.enable_lnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataNoise_params_y_uv_limit noise_params_y_uv_limit {
            get {
                return this.noise_params_y_uv_limitField;
            }
            set {
                this.noise_params_y_uv_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataNoise_params_cb_uv_limit noise_params_cb_uv_limit {
            get {
                return this.noise_params_cb_uv_limitField;
            }
            set {
                this.noise_params_cb_uv_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataNoise_params_cr_uv_limit noise_params_cr_uv_limit {
            get {
                return this.noise_params_cr_uv_limitField;
            }
            set {
                this.noise_params_cr_uv_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataUse_anr_for_decisions_y use_anr_for_decisions_y {
            get {
                return this.use_anr_for_decisions_yField;
            }
            set {
                this.use_anr_for_decisions_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataUse_anr_for_decisions_c use_anr_for_decisions_c {
            get {
                return this.use_anr_for_decisions_cField;
            }
            set {
                this.use_anr_for_decisions_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_noise_est_by_luma enable_noise_est_by_luma {
            get {
                return this.enable_noise_est_by_lumaField;
            }
            set {
                this.enable_noise_est_by_lumaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_noise_est_by_chroma enable_noise_est_by_chroma {
            get {
                return this.enable_noise_est_by_chromaField;
            }
            set {
                this.enable_noise_est_by_chromaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataPadding_by_reflection_override padding_by_reflection_override {
            get {
                return this.padding_by_reflection_overrideField;
            }
            set {
                this.padding_by_reflection_overrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataPadding_by_reflection padding_by_reflection {
            get {
                return this.padding_by_reflectionField;
            }
            set {
                this.padding_by_reflectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataMorph_erode_en morph_erode_en {
            get {
                return this.morph_erode_enField;
            }
            set {
                this.morph_erode_enField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataMorph_dilate_en morph_dilate_en {
            get {
                return this.morph_dilate_enField;
            }
            set {
                this.morph_dilate_enField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataSmear_inputs_for_decisions smear_inputs_for_decisions {
            get {
                return this.smear_inputs_for_decisionsField;
            }
            set {
                this.smear_inputs_for_decisionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataIndications_premultiply_factor indications_premultiply_factor {
            get {
                return this.indications_premultiply_factorField;
            }
            set {
                this.indications_premultiply_factorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataInvert_temporal_blending_weights invert_temporal_blending_weights {
            get {
                return this.invert_temporal_blending_weightsField;
            }
            set {
                this.invert_temporal_blending_weightsField = value;
            }
        }
    }
}
