namespace xmlheader_fensalix_ipe_main {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tf10_rgn_dataType {
        
        private tf10_rgn_dataTypeEN enField;
        
        private tf10_rgn_dataTypeNoise_params_y_ytb_tab noise_params_y_ytb_tabField;
        
        private tf10_rgn_dataTypeNoise_params_y_ctb_tab noise_params_y_ctb_tabField;
        
        private tf10_rgn_dataTypeNoise_params_y_top_lim noise_params_y_top_limField;
        
        private tf10_rgn_dataTypeNoise_params_y_bot_lim noise_params_y_bot_limField;
        
        private tf10_rgn_dataTypeNoise_params_cb_ytb_tab noise_params_cb_ytb_tabField;
        
        private tf10_rgn_dataTypeNoise_params_cb_ctb_tab noise_params_cb_ctb_tabField;
        
        private tf10_rgn_dataTypeNoise_params_cb_top_lim noise_params_cb_top_limField;
        
        private tf10_rgn_dataTypeNoise_params_cb_bot_lim noise_params_cb_bot_limField;
        
        private tf10_rgn_dataTypeNoise_params_cr_ytb_tab noise_params_cr_ytb_tabField;
        
        private tf10_rgn_dataTypeNoise_params_cr_ctb_tab noise_params_cr_ctb_tabField;
        
        private tf10_rgn_dataTypeNoise_params_cr_top_lim noise_params_cr_top_limField;
        
        private tf10_rgn_dataTypeNoise_params_cr_bot_lim noise_params_cr_bot_limField;
        
        private tf10_rgn_dataTypeA2_max_y a2_max_yField;
        
        private tf10_rgn_dataTypeA2_min_y a2_min_yField;
        
        private tf10_rgn_dataTypeA2_slope_y a2_slope_yField;
        
        private tf10_rgn_dataTypeA2_max_c a2_max_cField;
        
        private tf10_rgn_dataTypeA2_min_c a2_min_cField;
        
        private tf10_rgn_dataTypeA2_slope_c a2_slope_cField;
        
        private tf10_rgn_dataTypeIs_same_blending_for_all_frequencies is_same_blending_for_all_frequenciesField;
        
        private tf10_rgn_dataTypeFs_to_a1_map_y_tab fs_to_a1_map_y_tabField;
        
        private tf10_rgn_dataTypeFs_to_a1_map_c_tab fs_to_a1_map_c_tabField;
        
        private tf10_rgn_dataTypeFs_to_a4_map_y_tab fs_to_a4_map_y_tabField;
        
        private tf10_rgn_dataTypeFs_to_a4_map_c_tab fs_to_a4_map_c_tabField;
        
        private tf10_rgn_dataTypeDither_y dither_yField;
        
        private tf10_rgn_dataTypeDither_cb dither_cbField;
        
        private tf10_rgn_dataTypeDither_cr dither_crField;
        
        private tf10_rgn_dataTypeLnr_lut_y_tab lnr_lut_y_tabField;
        
        private tf10_rgn_dataTypeLnr_lut_c_tab lnr_lut_c_tabField;
        
        private tf10_rgn_dataTypeLnr_opt_center_x lnr_opt_center_xField;
        
        private tf10_rgn_dataTypeLnr_opt_center_y lnr_opt_center_yField;
        
        private tf10_rgn_dataTypeLnr_ellipses_bounding_rect_w lnr_ellipses_bounding_rect_wField;
        
        private tf10_rgn_dataTypeLnr_ellipses_bounding_rect_h lnr_ellipses_bounding_rect_hField;
        
        private tf10_rgn_dataTypeFs_decision_params_y_c1_tab fs_decision_params_y_c1_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_y_c2_tab fs_decision_params_y_c2_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_y_c3_tab fs_decision_params_y_c3_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_y_c4_tab fs_decision_params_y_c4_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_y_c1 fs_decision_params_oof_y_c1Field;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_y_c2 fs_decision_params_oof_y_c2Field;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_y_c3 fs_decision_params_oof_y_c3Field;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_y_c4 fs_decision_params_oof_y_c4Field;
        
        private tf10_rgn_dataTypeFs_decision_params_c_c1_tab fs_decision_params_c_c1_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_c_c2_tab fs_decision_params_c_c2_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_c_c3_tab fs_decision_params_c_c3_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_c_c4_tab fs_decision_params_c_c4_tabField;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_c_c1 fs_decision_params_oof_c_c1Field;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_c_c2 fs_decision_params_oof_c_c2Field;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_c_c3 fs_decision_params_oof_c_c3Field;
        
        private tf10_rgn_dataTypeFs_decision_params_oof_c_c4 fs_decision_params_oof_c_c4Field;
        
        private tf10_rgn_dataTypeApply_fs_rank_filter apply_fs_rank_filterField;
        
        private tf10_rgn_dataTypeApply_fs_lpf apply_fs_lpfField;
        
        private tf10_rgn_dataTypeSad_y_calc_mode sad_y_calc_modeField;
        
        private tf10_rgn_dataTypeSad_c_calc_mode sad_c_calc_modeField;
        
        private tf10_rgn_dataTypeUse_indications use_indicationsField;
        
        private tf10_rgn_dataTypeIndications_affect_fs_decision_also_directly indications_affect_fs_decision_also_directlyField;
        
        private tf10_rgn_dataTypeMorph_erode_size morph_erode_sizeField;
        
        private tf10_rgn_dataTypeMorph_dilate_size morph_dilate_sizeField;
        
        private tf10_rgn_dataTypeTr_enable tr_enableField;
        
        private tf10_rgn_dataTypeTr_block_num_x tr_block_num_xField;
        
        private tf10_rgn_dataTypeTr_block_num_y tr_block_num_yField;
        
        private tf10_rgn_dataTypeTr_fs_threshold tr_fs_thresholdField;
        
        private tf10_rgn_dataTypeTr_dead_zone tr_dead_zoneField;
        
        private tf10_rgn_dataTypeTr_count_percentage_threshold tr_count_percentage_thresholdField;
        
        private tf10_rgn_dataTypeOut_of_frame_pixels_confidence out_of_frame_pixels_confidenceField;
        
        private tf10_rgn_dataTypeIs_dci_mode is_dci_modeField;
        
        private tf10_rgn_dataTypeA3_t1_scale_y a3_t1_scale_yField;
        
        private tf10_rgn_dataTypeA3_t1_offs_y a3_t1_offs_yField;
        
        private tf10_rgn_dataTypeA3_t2_scale_y a3_t2_scale_yField;
        
        private tf10_rgn_dataTypeA3_t2_offs_y a3_t2_offs_yField;
        
        private tf10_rgn_dataTypeA3_t1_scale_c a3_t1_scale_cField;
        
        private tf10_rgn_dataTypeA3_t1_offs_c a3_t1_offs_cField;
        
        private tf10_rgn_dataTypeA3_t2_scale_c a3_t2_scale_cField;
        
        private tf10_rgn_dataTypeA3_t2_offs_c a3_t2_offs_cField;
        
        private tf10_rgn_dataTypeConstant_blending_factor_y constant_blending_factor_yField;
        
        private tf10_rgn_dataTypeConstant_blending_factor_c constant_blending_factor_cField;
        
        private tf10_rgn_dataTypeVideo_first_frame_spatial_nr_percentage video_first_frame_spatial_nr_percentageField;
        
        private tf10_rgn_dataTypeScene_cut_recovery_time scene_cut_recovery_timeField;
        
        private tf10_rgn_dataTypeAnr_final_blender_luma_min_strength_high_freq anr_final_blender_luma_min_strength_high_freqField;
        
        private tf10_rgn_dataTypeAnr_final_blender_luma_min_strength_low_freq anr_final_blender_luma_min_strength_low_freqField;
        
        private tf10_rgn_dataTypeAnr_final_blender_chroma_min_strength_high_freq anr_final_blender_chroma_min_strength_high_freqField;
        
        private tf10_rgn_dataTypeAnr_final_blender_chroma_min_strength_low_freq anr_final_blender_chroma_min_strength_low_freqField;
        
        private tf10_rgn_dataTypeAnr_final_blender_strength_decision_ythr_low anr_final_blender_strength_decision_ythr_lowField;
        
        private tf10_rgn_dataTypeAnr_final_blender_strength_decision_ythr_high anr_final_blender_strength_decision_ythr_highField;
        
        private tf10_rgn_dataTypeAnr_final_blender_strength_decision_cthr_low anr_final_blender_strength_decision_cthr_lowField;
        
        private tf10_rgn_dataTypeAnr_final_blender_strength_decision_cthr_high anr_final_blender_strength_decision_cthr_highField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeEN en {
            get {
                return this.enField;
            }
            set {
                this.enField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_y_ytb_tab noise_params_y_ytb_tab {
            get {
                return this.noise_params_y_ytb_tabField;
            }
            set {
                this.noise_params_y_ytb_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_y_ctb_tab noise_params_y_ctb_tab {
            get {
                return this.noise_params_y_ctb_tabField;
            }
            set {
                this.noise_params_y_ctb_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_y_top_lim noise_params_y_top_lim {
            get {
                return this.noise_params_y_top_limField;
            }
            set {
                this.noise_params_y_top_limField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_y_bot_lim noise_params_y_bot_lim {
            get {
                return this.noise_params_y_bot_limField;
            }
            set {
                this.noise_params_y_bot_limField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cb_ytb_tab noise_params_cb_ytb_tab {
            get {
                return this.noise_params_cb_ytb_tabField;
            }
            set {
                this.noise_params_cb_ytb_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cb_ctb_tab noise_params_cb_ctb_tab {
            get {
                return this.noise_params_cb_ctb_tabField;
            }
            set {
                this.noise_params_cb_ctb_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cb_top_lim noise_params_cb_top_lim {
            get {
                return this.noise_params_cb_top_limField;
            }
            set {
                this.noise_params_cb_top_limField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cb_bot_lim noise_params_cb_bot_lim {
            get {
                return this.noise_params_cb_bot_limField;
            }
            set {
                this.noise_params_cb_bot_limField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cr_ytb_tab noise_params_cr_ytb_tab {
            get {
                return this.noise_params_cr_ytb_tabField;
            }
            set {
                this.noise_params_cr_ytb_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cr_ctb_tab noise_params_cr_ctb_tab {
            get {
                return this.noise_params_cr_ctb_tabField;
            }
            set {
                this.noise_params_cr_ctb_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cr_top_lim noise_params_cr_top_lim {
            get {
                return this.noise_params_cr_top_limField;
            }
            set {
                this.noise_params_cr_top_limField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeNoise_params_cr_bot_lim noise_params_cr_bot_lim {
            get {
                return this.noise_params_cr_bot_limField;
            }
            set {
                this.noise_params_cr_bot_limField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA2_max_y a2_max_y {
            get {
                return this.a2_max_yField;
            }
            set {
                this.a2_max_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA2_min_y a2_min_y {
            get {
                return this.a2_min_yField;
            }
            set {
                this.a2_min_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA2_slope_y a2_slope_y {
            get {
                return this.a2_slope_yField;
            }
            set {
                this.a2_slope_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA2_max_c a2_max_c {
            get {
                return this.a2_max_cField;
            }
            set {
                this.a2_max_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA2_min_c a2_min_c {
            get {
                return this.a2_min_cField;
            }
            set {
                this.a2_min_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA2_slope_c a2_slope_c {
            get {
                return this.a2_slope_cField;
            }
            set {
                this.a2_slope_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeIs_same_blending_for_all_frequencies is_same_blending_for_all_frequencies {
            get {
                return this.is_same_blending_for_all_frequenciesField;
            }
            set {
                this.is_same_blending_for_all_frequenciesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_to_a1_map_y_tab fs_to_a1_map_y_tab {
            get {
                return this.fs_to_a1_map_y_tabField;
            }
            set {
                this.fs_to_a1_map_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_to_a1_map_c_tab fs_to_a1_map_c_tab {
            get {
                return this.fs_to_a1_map_c_tabField;
            }
            set {
                this.fs_to_a1_map_c_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_to_a4_map_y_tab fs_to_a4_map_y_tab {
            get {
                return this.fs_to_a4_map_y_tabField;
            }
            set {
                this.fs_to_a4_map_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_to_a4_map_c_tab fs_to_a4_map_c_tab {
            get {
                return this.fs_to_a4_map_c_tabField;
            }
            set {
                this.fs_to_a4_map_c_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeDither_y dither_y {
            get {
                return this.dither_yField;
            }
            set {
                this.dither_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeDither_cb dither_cb {
            get {
                return this.dither_cbField;
            }
            set {
                this.dither_cbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeDither_cr dither_cr {
            get {
                return this.dither_crField;
            }
            set {
                this.dither_crField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeLnr_lut_y_tab lnr_lut_y_tab {
            get {
                return this.lnr_lut_y_tabField;
            }
            set {
                this.lnr_lut_y_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeLnr_lut_c_tab lnr_lut_c_tab {
            get {
                return this.lnr_lut_c_tabField;
            }
            set {
                this.lnr_lut_c_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeLnr_opt_center_x lnr_opt_center_x {
            get {
                return this.lnr_opt_center_xField;
            }
            set {
                this.lnr_opt_center_xField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeLnr_opt_center_y lnr_opt_center_y {
            get {
                return this.lnr_opt_center_yField;
            }
            set {
                this.lnr_opt_center_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeLnr_ellipses_bounding_rect_w lnr_ellipses_bounding_rect_w {
            get {
                return this.lnr_ellipses_bounding_rect_wField;
            }
            set {
                this.lnr_ellipses_bounding_rect_wField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeLnr_ellipses_bounding_rect_h lnr_ellipses_bounding_rect_h {
            get {
                return this.lnr_ellipses_bounding_rect_hField;
            }
            set {
                this.lnr_ellipses_bounding_rect_hField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_y_c1_tab fs_decision_params_y_c1_tab {
            get {
                return this.fs_decision_params_y_c1_tabField;
            }
            set {
                this.fs_decision_params_y_c1_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_y_c2_tab fs_decision_params_y_c2_tab {
            get {
                return this.fs_decision_params_y_c2_tabField;
            }
            set {
                this.fs_decision_params_y_c2_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_y_c3_tab fs_decision_params_y_c3_tab {
            get {
                return this.fs_decision_params_y_c3_tabField;
            }
            set {
                this.fs_decision_params_y_c3_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_y_c4_tab fs_decision_params_y_c4_tab {
            get {
                return this.fs_decision_params_y_c4_tabField;
            }
            set {
                this.fs_decision_params_y_c4_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_y_c1 fs_decision_params_oof_y_c1 {
            get {
                return this.fs_decision_params_oof_y_c1Field;
            }
            set {
                this.fs_decision_params_oof_y_c1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_y_c2 fs_decision_params_oof_y_c2 {
            get {
                return this.fs_decision_params_oof_y_c2Field;
            }
            set {
                this.fs_decision_params_oof_y_c2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_y_c3 fs_decision_params_oof_y_c3 {
            get {
                return this.fs_decision_params_oof_y_c3Field;
            }
            set {
                this.fs_decision_params_oof_y_c3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_y_c4 fs_decision_params_oof_y_c4 {
            get {
                return this.fs_decision_params_oof_y_c4Field;
            }
            set {
                this.fs_decision_params_oof_y_c4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_c_c1_tab fs_decision_params_c_c1_tab {
            get {
                return this.fs_decision_params_c_c1_tabField;
            }
            set {
                this.fs_decision_params_c_c1_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_c_c2_tab fs_decision_params_c_c2_tab {
            get {
                return this.fs_decision_params_c_c2_tabField;
            }
            set {
                this.fs_decision_params_c_c2_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_c_c3_tab fs_decision_params_c_c3_tab {
            get {
                return this.fs_decision_params_c_c3_tabField;
            }
            set {
                this.fs_decision_params_c_c3_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_c_c4_tab fs_decision_params_c_c4_tab {
            get {
                return this.fs_decision_params_c_c4_tabField;
            }
            set {
                this.fs_decision_params_c_c4_tabField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_c_c1 fs_decision_params_oof_c_c1 {
            get {
                return this.fs_decision_params_oof_c_c1Field;
            }
            set {
                this.fs_decision_params_oof_c_c1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_c_c2 fs_decision_params_oof_c_c2 {
            get {
                return this.fs_decision_params_oof_c_c2Field;
            }
            set {
                this.fs_decision_params_oof_c_c2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_c_c3 fs_decision_params_oof_c_c3 {
            get {
                return this.fs_decision_params_oof_c_c3Field;
            }
            set {
                this.fs_decision_params_oof_c_c3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeFs_decision_params_oof_c_c4 fs_decision_params_oof_c_c4 {
            get {
                return this.fs_decision_params_oof_c_c4Field;
            }
            set {
                this.fs_decision_params_oof_c_c4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeApply_fs_rank_filter apply_fs_rank_filter {
            get {
                return this.apply_fs_rank_filterField;
            }
            set {
                this.apply_fs_rank_filterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeApply_fs_lpf apply_fs_lpf {
            get {
                return this.apply_fs_lpfField;
            }
            set {
                this.apply_fs_lpfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeSad_y_calc_mode sad_y_calc_mode {
            get {
                return this.sad_y_calc_modeField;
            }
            set {
                this.sad_y_calc_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeSad_c_calc_mode sad_c_calc_mode {
            get {
                return this.sad_c_calc_modeField;
            }
            set {
                this.sad_c_calc_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeUse_indications use_indications {
            get {
                return this.use_indicationsField;
            }
            set {
                this.use_indicationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeIndications_affect_fs_decision_also_directly indications_affect_fs_decision_also_directly {
            get {
                return this.indications_affect_fs_decision_also_directlyField;
            }
            set {
                this.indications_affect_fs_decision_also_directlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeMorph_erode_size morph_erode_size {
            get {
                return this.morph_erode_sizeField;
            }
            set {
                this.morph_erode_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeMorph_dilate_size morph_dilate_size {
            get {
                return this.morph_dilate_sizeField;
            }
            set {
                this.morph_dilate_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeTr_enable tr_enable {
            get {
                return this.tr_enableField;
            }
            set {
                this.tr_enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeTr_block_num_x tr_block_num_x {
            get {
                return this.tr_block_num_xField;
            }
            set {
                this.tr_block_num_xField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeTr_block_num_y tr_block_num_y {
            get {
                return this.tr_block_num_yField;
            }
            set {
                this.tr_block_num_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeTr_fs_threshold tr_fs_threshold {
            get {
                return this.tr_fs_thresholdField;
            }
            set {
                this.tr_fs_thresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeTr_dead_zone tr_dead_zone {
            get {
                return this.tr_dead_zoneField;
            }
            set {
                this.tr_dead_zoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeTr_count_percentage_threshold tr_count_percentage_threshold {
            get {
                return this.tr_count_percentage_thresholdField;
            }
            set {
                this.tr_count_percentage_thresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeOut_of_frame_pixels_confidence out_of_frame_pixels_confidence {
            get {
                return this.out_of_frame_pixels_confidenceField;
            }
            set {
                this.out_of_frame_pixels_confidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeIs_dci_mode is_dci_mode {
            get {
                return this.is_dci_modeField;
            }
            set {
                this.is_dci_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t1_scale_y a3_t1_scale_y {
            get {
                return this.a3_t1_scale_yField;
            }
            set {
                this.a3_t1_scale_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t1_offs_y a3_t1_offs_y {
            get {
                return this.a3_t1_offs_yField;
            }
            set {
                this.a3_t1_offs_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t2_scale_y a3_t2_scale_y {
            get {
                return this.a3_t2_scale_yField;
            }
            set {
                this.a3_t2_scale_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t2_offs_y a3_t2_offs_y {
            get {
                return this.a3_t2_offs_yField;
            }
            set {
                this.a3_t2_offs_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t1_scale_c a3_t1_scale_c {
            get {
                return this.a3_t1_scale_cField;
            }
            set {
                this.a3_t1_scale_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t1_offs_c a3_t1_offs_c {
            get {
                return this.a3_t1_offs_cField;
            }
            set {
                this.a3_t1_offs_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t2_scale_c a3_t2_scale_c {
            get {
                return this.a3_t2_scale_cField;
            }
            set {
                this.a3_t2_scale_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeA3_t2_offs_c a3_t2_offs_c {
            get {
                return this.a3_t2_offs_cField;
            }
            set {
                this.a3_t2_offs_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeConstant_blending_factor_y constant_blending_factor_y {
            get {
                return this.constant_blending_factor_yField;
            }
            set {
                this.constant_blending_factor_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeConstant_blending_factor_c constant_blending_factor_c {
            get {
                return this.constant_blending_factor_cField;
            }
            set {
                this.constant_blending_factor_cField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeVideo_first_frame_spatial_nr_percentage video_first_frame_spatial_nr_percentage {
            get {
                return this.video_first_frame_spatial_nr_percentageField;
            }
            set {
                this.video_first_frame_spatial_nr_percentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeScene_cut_recovery_time scene_cut_recovery_time {
            get {
                return this.scene_cut_recovery_timeField;
            }
            set {
                this.scene_cut_recovery_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_luma_min_strength_high_freq anr_final_blender_luma_min_strength_high_freq {
            get {
                return this.anr_final_blender_luma_min_strength_high_freqField;
            }
            set {
                this.anr_final_blender_luma_min_strength_high_freqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_luma_min_strength_low_freq anr_final_blender_luma_min_strength_low_freq {
            get {
                return this.anr_final_blender_luma_min_strength_low_freqField;
            }
            set {
                this.anr_final_blender_luma_min_strength_low_freqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_chroma_min_strength_high_freq anr_final_blender_chroma_min_strength_high_freq {
            get {
                return this.anr_final_blender_chroma_min_strength_high_freqField;
            }
            set {
                this.anr_final_blender_chroma_min_strength_high_freqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_chroma_min_strength_low_freq anr_final_blender_chroma_min_strength_low_freq {
            get {
                return this.anr_final_blender_chroma_min_strength_low_freqField;
            }
            set {
                this.anr_final_blender_chroma_min_strength_low_freqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_strength_decision_ythr_low anr_final_blender_strength_decision_ythr_low {
            get {
                return this.anr_final_blender_strength_decision_ythr_lowField;
            }
            set {
                this.anr_final_blender_strength_decision_ythr_lowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_strength_decision_ythr_high anr_final_blender_strength_decision_ythr_high {
            get {
                return this.anr_final_blender_strength_decision_ythr_highField;
            }
            set {
                this.anr_final_blender_strength_decision_ythr_highField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_strength_decision_cthr_low anr_final_blender_strength_decision_cthr_low {
            get {
                return this.anr_final_blender_strength_decision_cthr_lowField;
            }
            set {
                this.anr_final_blender_strength_decision_cthr_lowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tf10_rgn_dataTypeAnr_final_blender_strength_decision_cthr_high anr_final_blender_strength_decision_cthr_high {
            get {
                return this.anr_final_blender_strength_decision_cthr_highField;
            }
            set {
                this.anr_final_blender_strength_decision_cthr_highField = value;
            }
        }
    }
}
