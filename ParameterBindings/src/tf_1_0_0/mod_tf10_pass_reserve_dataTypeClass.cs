/*
 * Binds one entry of the tf10 pass reserve list to typed accessors over a Parameter node: a
 * pass_trigger enum field read directly from the node, and a nested pass_dataClass that wraps the
 * node's "pass_data" child. Binding, through the constructor or the Parameter setter, drops the
 * old node's Modified subscription, rebuilds pass_data from the new node and subscribes again, so
 * both levels raise their own Modified with the wrapper as sender. Every typed property looks up
 * its child node by name on each access and casts Value, so reads and writes always reach the
 * currently bound node and nothing is cached.
 */
using System;
using RalnoZa;

namespace tf_1_0_0
{
    public class mod_tf10_pass_reserve_dataTypeClass
    {
        /// <summary>
        /// Replaced with a new wrapper on every Initialize call, and stays null while no Parameter
        /// has been bound.
        /// </summary>
        public mod_tf10_pass_reserve_dataTypeClass.pass_dataClass pass_data;


        /// <summary>
        /// Null until a Parameter is passed to the constructor or the setter; every accessor below
        /// dereferences it, so reading one on an unbound wrapper throws NullReferenceException.
        /// </summary>
        protected Parameter m_parameter = null;
        public mod_tf10_pass_reserve_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                // Rebinds the whole wrapper; value must not be null, since Initialize calls Find
                // on it.
                Initialize(value);
            }
        }
        /// <summary>
        /// Raised with this wrapper as sender and a fresh EventArgs, so handlers never see the
        /// underlying Parameter or its original arguments.
        /// </summary>
        public event System.EventHandler Modified;
        
        private void Initialize(Parameter parameter)
        {
            // Order matters here: the old node is detached before m_parameter is overwritten,
            // otherwise the old subscription could no longer be reached. A new EventHandler
            // removes the earlier one because delegates compare equal by target and method.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // pass_data is resolved with Find, while pass_trigger uses the indexer; the rebuilt
            // child wrapper subscribes to its own node, not to m_parameter.
            pass_data = new mod_tf10_pass_reserve_dataTypeClass.pass_dataClass(m_parameter.Find("pass_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards only notifications raised by the bound node itself; pass_data raises its own
        /// Modified for its child node.
        /// </summary>
        void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public Parameter pass_triggerParameter
        {
            get
            {
                // Looked up by name on every call, so after rebinding it follows the new node.
                return m_parameter["pass_trigger"];
            }
        }
        /// <summary>
        /// The getter casts the stored Value to trigger_passEnum; the setter stores the enum value
        /// itself, so after a write Value holds an enum rather than a plain integer.
        /// </summary>
        public ispglobalelements.trigger_passEnum pass_trigger
        {
            get
            {
                return (ispglobalelements.trigger_passEnum)pass_triggerParameter.Value;
            }
            set
            {
                pass_triggerParameter.Value = value;
            }
        }
        /// <summary>
        /// Wraps the pass_data node as a flat record that builds no child wrappers; each field is
        /// exposed twice, as the raw Parameter node and as a UInt32 accessor over its Value.
        /// </summary>
        public class pass_dataClass
        {
            protected Parameter m_parameter = null;
            public pass_dataClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }
            public event System.EventHandler Modified;
            
            /// <summary>
            /// Only moves the Modified subscription; unlike the outer Initialize there is nothing
            /// to rebuild, because the field accessors below resolve their nodes when they run.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;


                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Re-raised with the pass_dataClass instance as sender, separately from the outer
            /// wrapper's event.
            /// </summary>
            void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public Parameter blending_modeParameter
            {
                get
                {
                    return m_parameter["blending_mode"];
                }
            }
            /// <summary>
            /// No range check happens here: any UInt32 given to the setter is written to Value
            /// unchanged, and the getter returns whatever the node holds, cast to UInt32.
            /// </summary>
            public UInt32 blending_mode
            {
                get
                {
                    return (UInt32)blending_modeParameter.Value;
                }
                set
                {
                    blending_modeParameter.Value = value;
                }
            }

            public Parameter is_anr_strength_blender_modeParameter
            {
                get
                {
                    return m_parameter["is_anr_strength_blender_mode"];
                }
            }
            /// <summary>
            /// Typed as UInt32 rather than bool, so callers read and write a number; this class
            /// does not restrict it to particular values.
            /// </summary>
            public UInt32 is_anr_strength_blender_mode
            {
                get
                {
                    return (UInt32)is_anr_strength_blender_modeParameter.Value;
                }
                set
                {
                    is_anr_strength_blender_modeParameter.Value = value;
                }
            }

            public Parameter disable_luma_ghost_detectionParameter
            {
                get
                {
                    return m_parameter["disable_luma_ghost_detection"];
                }
            }
            public UInt32 disable_luma_ghost_detection
            {
                get
                {
                    return (UInt32)disable_luma_ghost_detectionParameter.Value;
                }
                set
                {
                    disable_luma_ghost_detectionParameter.Value = value;
                }
            }

            public Parameter disable_chroma_ghost_detectionParameter
            {
                get
                {
                    return m_parameter["disable_chroma_ghost_detection"];
                }
            }
            public UInt32 disable_chroma_ghost_detection
            {
                get
                {
                    return (UInt32)disable_chroma_ghost_detectionParameter.Value;
                }
                set
                {
                    disable_chroma_ghost_detectionParameter.Value = value;
                }
            }

            public Parameter enable_lnrParameter
            {
                get
                {
                    // As with every field here, the string key is resolved only when the accessor
                    // runs, so nothing about it is checked at bind time.
                    return m_parameter["enable_lnr"];
                }
            }
            public UInt32 enable_lnr
            {
                get
                {
                    return (UInt32)enable_lnrParameter.Value;
                }
                set
                {
                    enable_lnrParameter.Value = value;
                }
            }

            /// <summary>
            /// The three noise_params_*_uv_limit fields are separate nodes; setting one leaves the
            /// other two untouched, and this class keeps no relation between them.
            /// </summary>
            public Parameter noise_params_y_uv_limitParameter
            {
                get
                {
                    return m_parameter["noise_params_y_uv_limit"];
                }
            }
            public UInt32 noise_params_y_uv_limit
            {
                get
                {
                    return (UInt32)noise_params_y_uv_limitParameter.Value;
                }
                set
                {
                    noise_params_y_uv_limitParameter.Value = value;
                }
            }

            public Parameter noise_params_cb_uv_limitParameter
            {
                get
                {
                    return m_parameter["noise_params_cb_uv_limit"];
                }
            }
            public UInt32 noise_params_cb_uv_limit
            {
                get
                {
                    return (UInt32)noise_params_cb_uv_limitParameter.Value;
                }
                set
                {
                    noise_params_cb_uv_limitParameter.Value = value;
                }
            }

            public Parameter noise_params_cr_uv_limitParameter
            {
                get
                {
                    return m_parameter["noise_params_cr_uv_limit"];
                }
            }
            public UInt32 noise_params_cr_uv_limit
            {
                get
                {
                    return (UInt32)noise_params_cr_uv_limitParameter.Value;
                }
                set
                {
                    noise_params_cr_uv_limitParameter.Value = value;
                }
            }

            /// <summary>
            /// use_anr_for_decisions_y and use_anr_for_decisions_c are independent nodes, each read
            /// and written on its own.
            /// </summary>
            public Parameter use_anr_for_decisions_yParameter
            {
                get
                {
                    return m_parameter["use_anr_for_decisions_y"];
                }
            }
            public UInt32 use_anr_for_decisions_y
            {
                get
                {
                    return (UInt32)use_anr_for_decisions_yParameter.Value;
                }
                set
                {
                    use_anr_for_decisions_yParameter.Value = value;
                }
            }

            public Parameter use_anr_for_decisions_cParameter
            {
                get
                {
                    return m_parameter["use_anr_for_decisions_c"];
                }
            }
            public UInt32 use_anr_for_decisions_c
            {
                get
                {
                    return (UInt32)use_anr_for_decisions_cParameter.Value;
                }
                set
                {
                    use_anr_for_decisions_cParameter.Value = value;
                }
            }

            public Parameter enable_noise_est_by_lumaParameter
            {
                get
                {
                    return m_parameter["enable_noise_est_by_luma"];
                }
            }
            public UInt32 enable_noise_est_by_luma
            {
                get
                {
                    return (UInt32)enable_noise_est_by_lumaParameter.Value;
                }
                set
                {
                    enable_noise_est_by_lumaParameter.Value = value;
                }
            }

            public Parameter enable_noise_est_by_chromaParameter
            {
                get
                {
                    return m_parameter["enable_noise_est_by_chroma"];
                }
            }
            public UInt32 enable_noise_est_by_chroma
            {
                get
                {
                    return (UInt32)enable_noise_est_by_chromaParameter.Value;
                }
                set
                {
                    enable_noise_est_by_chromaParameter.Value = value;
                }
            }

            /// <summary>
            /// padding_by_reflection_override and padding_by_reflection are stored in separate
            /// nodes; this class neither reads one when writing the other nor orders their writes.
            /// </summary>
            public Parameter padding_by_reflection_overrideParameter
            {
                get
                {
                    return m_parameter["padding_by_reflection_override"];
                }
            }
            public UInt32 padding_by_reflection_override
            {
                get
                {
                    return (UInt32)padding_by_reflection_overrideParameter.Value;
                }
                set
                {
                    padding_by_reflection_overrideParameter.Value = value;
                }
            }

            public Parameter padding_by_reflectionParameter
            {
                get
                {
                    return m_parameter["padding_by_reflection"];
                }
            }
            public UInt32 padding_by_reflection
            {
                get
                {
                    return (UInt32)padding_by_reflectionParameter.Value;
                }
                set
                {
                    padding_by_reflectionParameter.Value = value;
                }
            }

            public Parameter morph_erode_enParameter
            {
                get
                {
                    return m_parameter["morph_erode_en"];
                }
            }
            public UInt32 morph_erode_en
            {
                get
                {
                    return (UInt32)morph_erode_enParameter.Value;
                }
                set
                {
                    morph_erode_enParameter.Value = value;
                }
            }

            public Parameter morph_dilate_enParameter
            {
                get
                {
                    return m_parameter["morph_dilate_en"];
                }
            }
            public UInt32 morph_dilate_en
            {
                get
                {
                    return (UInt32)morph_dilate_enParameter.Value;
                }
                set
                {
                    morph_dilate_enParameter.Value = value;
                }
            }

            public Parameter smear_inputs_for_decisionsParameter
            {
                get
                {
                    return m_parameter["smear_inputs_for_decisions"];
                }
            }
            public UInt32 smear_inputs_for_decisions
            {
                get
                {
                    return (UInt32)smear_inputs_for_decisionsParameter.Value;
                }
                set
                {
                    smear_inputs_for_decisionsParameter.Value = value;
                }
            }

            public Parameter indications_premultiply_factorParameter
            {
                get
                {
                    return m_parameter["indications_premultiply_factor"];
                }
            }
            /// <summary>
            /// Stored as a raw integer with no scaling in this code: writing 3 puts 3 into Value,
            /// and reading it back returns 3.
            /// </summary>
            public UInt32 indications_premultiply_factor
            {
                get
                {
                    return (UInt32)indications_premultiply_factorParameter.Value;
                }
                set
                {
                    indications_premultiply_factorParameter.Value = value;
                }
            }

            public Parameter invert_temporal_blending_weightsParameter
            {
                get
                {
                    return m_parameter["invert_temporal_blending_weights"];
                }
            }
            /// <summary>
            /// As with the other fields, the getter recasts Value on every read, so a change made
            /// directly through invert_temporal_blending_weightsParameter shows up here
            /// immediately.
            /// </summary>
            public UInt32 invert_temporal_blending_weights
            {
                get
                {
                    return (UInt32)invert_temporal_blending_weightsParameter.Value;
                }
                set
                {
                    invert_temporal_blending_weightsParameter.Value = value;
                }
            }

        }
    }
}
