/*
 * Exposes a parameter tree node as typed properties. The outer class holds a trigger value and a
 * nested pass_dataClass wrapper bound to the node's "pass_data" child, and pass_dataClass holds a
 * flat set of uint settings. Each typed getter and setter goes through its matching Parameter
 * accessor, which looks the child up by name in m_parameter on every call, so no value is cached
 * in the wrapper. Initialize binds a node, rebuilds the nested wrapper and subscribes to the
 * node's Modified event, which each class re-raises as its own Modified with itself as sender.
 * Assigning Parameter rebinds the same wrapper to another node.
 */
namespace tf_1_0_0_ss
{
    /// <summary>
    /// Construct with a node, or construct empty and assign Parameter later; every accessor
    /// dereferences m_parameter, so using one while it is null throws NullReferenceException.
    /// </summary>
    public class mod_tf10_pass_reserve_dataTypeClass
    {
        public RalnoZa.Parameter pass_triggerParameter {get {return m_parameter["pass_trigger"];}}
        /// <summary>
        /// On read, the stored Value is cast straight to the enum type; on write, the enum value
        /// itself is stored in Value.
        /// </summary>
        public ispglobalelements_ss.trigger_passEnum pass_trigger {get {return (ispglobalelements_ss.trigger_passEnum)pass_triggerParameter.Value;} set {pass_triggerParameter.Value = value;}}
        public class pass_dataClass
        {
            /// <summary>
            /// Every uint pair below follows one pattern: the ...Parameter accessor finds the child
            /// by its string literal on each call, and the typed property casts or assigns that
            /// child's Value. A child's name in the tree must match the literal exactly.
            /// </summary>
            public RalnoZa.Parameter blending_modeParameter {get {return m_parameter["blending_mode"];}}
            public uint blending_mode {get {return (uint)blending_modeParameter.Value;} set {blending_modeParameter.Value = value;}}
            public RalnoZa.Parameter is_anr_strength_blender_modeParameter {get {return m_parameter["is_anr_strength_blender_mode"];}}
            public uint is_anr_strength_blender_mode {get {return (uint)is_anr_strength_blender_modeParameter.Value;} set {is_anr_strength_blender_modeParameter.Value = value;}}
            public RalnoZa.Parameter disable_luma_ghost_detectionParameter {get {return m_parameter["disable_luma_ghost_detection"];}}
            public uint disable_luma_ghost_detection {get {return (uint)disable_luma_ghost_detectionParameter.Value;} set {disable_luma_ghost_detectionParameter.Value = value;}}
            public RalnoZa.Parameter disable_chroma_ghost_detectionParameter {get {return m_parameter["disable_chroma_ghost_detection"];}}
            public uint disable_chroma_ghost_detection {get {return (uint)disable_chroma_ghost_detectionParameter.Value;} set {disable_chroma_ghost_detectionParameter.Value = value;}}
            public RalnoZa.Parameter enable_lnrParameter {get {return m_parameter["enable_lnr"];}}
            public uint enable_lnr {get {return (uint)enable_lnrParameter.Value;} set {enable_lnrParameter.Value = value;}}
            public RalnoZa.Parameter noise_params_y_uv_limitParameter {get {return m_parameter["noise_params_y_uv_limit"];}}
            public uint noise_params_y_uv_limit {get {return (uint)noise_params_y_uv_limitParameter.Value;} set {noise_params_y_uv_limitParameter.Value = value;}}
            public RalnoZa.Parameter noise_params_cb_uv_limitParameter {get {return m_parameter["noise_params_cb_uv_limit"];}}
            public uint noise_params_cb_uv_limit {get {return (uint)noise_params_cb_uv_limitParameter.Value;} set {noise_params_cb_uv_limitParameter.Value = value;}}
            public RalnoZa.Parameter noise_params_cr_uv_limitParameter {get {return m_parameter["noise_params_cr_uv_limit"];}}
            public uint noise_params_cr_uv_limit {get {return (uint)noise_params_cr_uv_limitParameter.Value;} set {noise_params_cr_uv_limitParameter.Value = value;}}
            public RalnoZa.Parameter use_anr_for_decisions_yParameter {get {return m_parameter["use_anr_for_decisions_y"];}}
            public uint use_anr_for_decisions_y {get {return (uint)use_anr_for_decisions_yParameter.Value;} set {use_anr_for_decisions_yParameter.Value = value;}}
            public RalnoZa.Parameter use_anr_for_decisions_cParameter {get {return m_parameter["use_anr_for_decisions_c"];}}
            public uint use_anr_for_decisions_c {get {return (uint)use_anr_for_decisions_cParameter.Value;} set {use_anr_for_decisions_cParameter.Value = value;}}
            public RalnoZa.Parameter enable_noise_est_by_lumaParameter {get {return m_parameter["enable_noise_est_by_luma"];}}
            public uint enable_noise_est_by_luma {get {return (uint)enable_noise_est_by_lumaParameter.Value;} set {enable_noise_est_by_lumaParameter.Value = value;}}
            public RalnoZa.Parameter enable_noise_est_by_chromaParameter {get {return m_parameter["enable_noise_est_by_chroma"];}}
            public uint enable_noise_est_by_chroma {get {return (uint)enable_noise_est_by_chromaParameter.Value;} set {enable_noise_est_by_chromaParameter.Value = value;}}
            public RalnoZa.Parameter padding_by_reflection_overrideParameter {get {return m_parameter["padding_by_reflection_override"];}}
            public uint padding_by_reflection_override {get {return (uint)padding_by_reflection_overrideParameter.Value;} set {padding_by_reflection_overrideParameter.Value = value;}}
            public RalnoZa.Parameter padding_by_reflectionParameter {get {return m_parameter["padding_by_reflection"];}}
            public uint padding_by_reflection {get {return (uint)padding_by_reflectionParameter.Value;} set {padding_by_reflectionParameter.Value = value;}}
            public RalnoZa.Parameter morph_erode_enParameter {get {return m_parameter["morph_erode_en"];}}
            public uint morph_erode_en {get {return (uint)morph_erode_enParameter.Value;} set {morph_erode_enParameter.Value = value;}}
            public RalnoZa.Parameter morph_dilate_enParameter {get {return m_parameter["morph_dilate_en"];}}
            public uint morph_dilate_en {get {return (uint)morph_dilate_enParameter.Value;} set {morph_dilate_enParameter.Value = value;}}
            public RalnoZa.Parameter smear_inputs_for_decisionsParameter {get {return m_parameter["smear_inputs_for_decisions"];}}
            public uint smear_inputs_for_decisions {get {return (uint)smear_inputs_for_decisionsParameter.Value;} set {smear_inputs_for_decisionsParameter.Value = value;}}
            public RalnoZa.Parameter indications_premultiply_factorParameter {get {return m_parameter["indications_premultiply_factor"];}}
            public uint indications_premultiply_factor {get {return (uint)indications_premultiply_factorParameter.Value;} set {indications_premultiply_factorParameter.Value = value;}}
            public RalnoZa.Parameter invert_temporal_blending_weightsParameter {get {return m_parameter["invert_temporal_blending_weights"];}}
            public uint invert_temporal_blending_weights {get {return (uint)invert_temporal_blending_weightsParameter.Value;} set {invert_temporal_blending_weightsParameter.Value = value;}}
            /// <summary>
            /// Holds the "pass_data" child node; this field is separate from the outer class's
            /// m_parameter even though both have the same name.
            /// </summary>
            protected RalnoZa.Parameter m_parameter = null;
            /// <summary>
            /// When parameter is null the wrapper stays unbound, which is what happens when the
            /// outer Initialize gets null back from Find("pass_data").
            /// </summary>
            public pass_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter!=null)
                    Initialize(parameter);
            }
            public RalnoZa.Parameter Parameter
            {
                get {return m_parameter;}
                // Rebinding goes through Initialize, which stores the value and then subscribes to
                // it unconditionally, so assigning null throws NullReferenceException.
                set {Initialize(value);}
            }
            public event System.EventHandler Modified;
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Detach from the previous node first so a rebound wrapper stops forwarding that
                // node's changes; a fresh delegate removes the old one because delegates compare
                // equal by target and method.
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // Re-raise with this wrapper as sender and fresh empty args, so listeners see the
                // wrapper rather than the node; with no subscribers nothing is raised.
                if (this.Modified!=null)
                    this.Modified(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Replaced by a new pass_dataClass on every Initialize, so references taken from an
        /// earlier binding stay bound to the old node. The outer class does not listen to this
        /// wrapper's Modified event.
        /// </summary>
        public pass_dataClass pass_data;
        protected RalnoZa.Parameter m_parameter = null;
        public mod_tf10_pass_reserve_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter!=null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter
        {
            get {return m_parameter;}
            set {Initialize(value);}
        }
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            // m_parameter must already hold the new node here because the child is looked up
            // through it; if Find returns null, the nested wrapper is left unbound.
            pass_data = (pass_dataClass)(new pass_dataClass(m_parameter.Find("pass_data")));
            // Subscribing last attaches the handler only after the nested wrapper is in place.
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified!=null)
                this.Modified(this, new System.EventArgs());
        }
    }
}
