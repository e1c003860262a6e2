using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_main {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataBlending_mode blending_mode {
            get {
                return this.blending_modeField;
            }
            set {
                this.blending_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataIs_anr_strength_blender_mode is_anr_strength_blender_mode {
            get {
                return this.is_anr_strength_blender_modeField;
            }
            set {
                this.is_anr_strength_blender_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataDisable_luma_ghost_detection disable_luma_ghost_detection {
            get {
                return this.disable_luma_ghost_detectionField;
            }
            set {
                this.disable_luma_ghost_detectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataDisable_chroma_ghost_detection disable_chroma_ghost_detection {
            get {
                return this.disable_chroma_ghost_detectionField;
            }
            set {
                this.disable_chroma_ghost_detectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_lnr enable_lnr {
            get {
                return this.enable_lnrField;
            }
            set {
                this.enable_lnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataNoise_params_y_uv_limit noise_params_y_uv_limit {
            get {
                return this.noise_params_y_uv_limitField;
            }
            set {
                this.noise_params_y_uv_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataNoise_params_cb_uv_limit noise_params_cb_uv_limit {
            get {
                return this.noise_params_cb_uv_limitField;
            }
            set {
                this.noise_params_cb_uv_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataNoise_params_cr_uv_limit noise_params_cr_uv_limit {
            get {
                return this.noise_params_cr_uv_limitField;
            }
            set {
                this.noise_params_cr_uv_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataUse_anr_for_decisions_y use_anr_for_decisions_y {
            get {
                return this.use_anr_for_decisions_yField;
            }
            set {
                this.use_anr_for_decisions_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataUse_anr_for_decisions_c use_anr_for_decisions_c {
            get {
                return this.use_anr_for_decisions_cField;
            }
            set {
                this.use_anr_for_decisions_cField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_noise_est_by_luma enable_noise_est_by_luma {
            get {
                return this.enable_noise_est_by_lumaField;
            }
            set {
                this.enable_noise_est_by_lumaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_noise_est_by_chroma enable_noise_est_by_chroma {
            get {
                return this.enable_noise_est_by_chromaField;
            }
            set {
                this.enable_noise_est_by_chromaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataPadding_by_reflection_override padding_by_reflection_override {
            get {
                return this.padding_by_reflection_overrideField;
            }
            set {
                this.padding_by_reflection_overrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataPadding_by_reflection padding_by_reflection {
            get {
                return this.padding_by_reflectionField;
            }
            set {
                this.padding_by_reflectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataMorph_erode_en morph_erode_en {
            get {
                return this.morph_erode_enField;
            }
            set {
                this.morph_erode_enField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataMorph_dilate_en morph_dilate_en {
            get {
                return this.morph_dilate_enField;
            }
            set {
                this.morph_dilate_enField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataSmear_inputs_for_decisions smear_inputs_for_decisions {
            get {
                return this.smear_inputs_for_decisionsField;
            }
            set {
                this.smear_inputs_for_decisionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_tf10_pass_reserve_dataTypePass_dataIndications_premultiply_factor indications_premultiply_factor {
            get {
                return this.indications_premultiply_factorField;
            }
            set {
                this.indications_premultiply_factorField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_tf10_pass_reserve_dataTypePass_dataBlending_mode {
        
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
        
        public mod_tf10_pass_reserve_dataTypePass_dataBlending_mode() {
            this.typeField = "uint";
            this.descriptionField = "0 = regular blending. 1 = copy IMG to TFO. 2 = copy ANRO to TFO. 3 = copy MCTFP to TFO. 4" +
                " = use blending with constant factor between ANRO and MCTFP (this mode can not be" +
                " used only when both inputs are available to TF). ";
            this.default_valueField = "0";
            this.rangeField = "[0, 4]";
            this.bit_depthField = "3u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Hide in GUI ! Constant (per pass): no dynamic configuration even when control var" +
                "iable change.";
        }
        
        [System.ComponentModel.DefaultValueAttribute("uint")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0 = regular blending. 1 = copy IMG to TFO. 2 = copy ANRO to TFO. 3 = copy MCTFP to TFO. 4" +
            " = use blending with constant factor between ANRO and MCTFP (this mode can not be" +
            " used only when both inputs are available to TF). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 4]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("3u")]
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.ComponentModel.DefaultValueAttribute("Hide in GUI ! Constant (per pass): no dynamic configuration even when control var" +
            "iable change.")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_tf10_pass_reserve_dataTypePass_dataIs_anr_strength_blender_mode {
        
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
        
        public mod_tf10_pass_reserve_dataTypePass_dataIs_anr_strength_blender_mode() {
            this.typeField = "uint";
            this.descriptionField = "Whether to use TF unit as a strength blender for ANR. When 1 or 2 the TF is used as " +
                "ANR post-processing block and can not be used for temporal noise reduction. Usual" +
                "ly used in still processing or MFNR Post. 0 - use regular mode for Temporal Filte" +
                "ring. 1 - use as strength blender for ANR according to the anr_final_blender par" +
                "ameters. (Basic mode). 2 - use as strength blender for ANR according to regular " +
                "TF parameters and not based on anr_final_blender parameters. (Advanced mode) (Exa" +
                "mple: Use this mode if one wants to blend as a function of brighness or as a func" +
                "tion of LNR). ";
            this.default_valueField = "0";
            this.rangeField = "[0, 2]";
            this.bit_depthField = "2u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "must_tune";
            this.additional_notesField = "Constant (per pass): no dynamic configuration even when control variable change.";
        }
        
        [System.ComponentModel.DefaultValueAttribute("uint")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Whether to use TF unit as a strength blender for ANR. When 1 or 2 the TF is used as " +
            "ANR post-processing block and can not be used for temporal noise reduction. Usual" +
            "ly used in still processing or MFNR Post. 0 - use regular mode for Temporal Filte" +
            "ring. 1 - use as strength blender for ANR according to the anr_final_blender par" +
            "ameters. (Basic mode). 2 - use as strength blender for ANR according to regular " +
            "TF parameters and not based on anr_final_blender parameters. (Advanced mode) (Exa" +
            "mple: Use this mode if one wants to blend as a function of brighness or as a func" +
            "tion of LNR). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 2]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2u")]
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable change.")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_tf10_pass_reserve_dataTypePass_dataDisable_luma_ghost_detection {
        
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
        
        public mod_tf10_pass_reserve_dataTypePass_dataDisable_luma_ghost_detection() {
            this.typeField = "uint";
            this.descriptionField = "Whether ghost detection takes Luma into account. When both disable_luma_ghost_detecti" +
                "on and disable_chroma_ghost_detection are 1, ghost detection is bypassed. (settin" +
                "g filter strength either to indication values or to zeros – depending on indicat" +
                "ions_affect_fs_decision_also_directly flag). ";
            this.default_valueField = "0";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Constant (per pass): no dynamic configuration even when control variable change.";
        }
        
        [System.ComponentModel.DefaultValueAttribute("uint")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Whether ghost detection takes Luma into account. When both disable_luma_ghost_detecti" +
            "on and disable_chroma_ghost_detection are 1, ghost detection is bypassed. (settin" +
            "g filter strength either to indication values or to zeros – depending on indicat" +
            "ions_affect_fs_decision_also_directly flag). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable change.")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_tf10_pass_reserve_dataTypePass_dataDisable_chroma_ghost_detection {
        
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
        
        public mod_tf10_pass_reserve_dataTypePass_dataDisable_chroma_ghost_detection() {
            this.typeField = "uint";
            this.descriptionField = "Whether ghost detection takes Chroma into account. When both disable_luma_ghost_detec" +
                "tion and disable_chroma_ghost_detection are 1, ghost detection is bypassed. (set" +
                "ting filter strength either to indication values or to zeros – depending on indi" +
                "cations_affect_fs_decision_also_directly flag). ";
            this.default_valueField = "0";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "rarely_tune";
            this.additional_notesField = "Constant (per pass): no dynamic configuration even when control variable change.";
        }
        
        [System.ComponentModel.DefaultValueAttribute("uint")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Whether ghost detection takes Chroma into account. When both disable_luma_ghost_detec" +
            "tion and disable_chroma_ghost_detection are 1, ghost detection is bypassed. (set" +
            "ting filter strength either to indication values or to zeros – depending on indi" +
            "cations_affect_fs_decision_also_directly flag). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable change.")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class mod_tf10_pass_reserve_dataTypePass_dataEnable_lnr {
        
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
        
        public mod_tf10_pass_reserve_dataTypePass_dataEnable_lnr() {
            this.typeField = "uint";
            this.descriptionField = "Whether to enable radial update of noise thresholds (due to lens roll-off). ";
            this.default_valueField = "0";
            this.rangeField = "[0, 1]";
            this.bit_depthField = "1u";
            this.lengthField = 1;
            this.conversionField = "No Conversion needed ";
            this.tuning_parameter_levelField = "often_tune";
            this.additional_notesField = "Constant (per pass): no dynamic configuration even when control variable change.";
        }
        
        [System.ComponentModel.DefaultValueAttribute("uint")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Whether to enable radial update of noise thresholds (due to lens roll-off). ")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("[0, 1]")]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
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
        
        [System.ComponentModel.DefaultValueAttribute("No Conversion needed ")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("often_tune")]
        public string tuning_parameter_level {
            get {
                return this.tuning_parameter_levelField;
            }
            set {
                this.tuning_parameter_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Constant (per pass): no dynamic configuration even when control variable change.")]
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
