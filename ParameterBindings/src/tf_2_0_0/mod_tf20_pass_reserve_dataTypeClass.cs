/*
 * Gives typed get and set access to one pass-reserve entry: a pass_trigger enum value and a
 * pass_data block of unsigned flags, limits and factors. Each wrapper binds a Parameter in
 * Initialize, subscribes to that node's Modified event and re-raises it with itself as sender; the
 * outer wrapper also builds the pass_data wrapper from its "pass_data" child. Every property looks
 * up its child by name through the Parameter indexer on each access and casts or assigns Value, so
 * the wrappers keep no values in fields of their own.
 */
using RalnoZa;
using System;
using ispglobalelements;

namespace tf_2_0_0
{
	public class mod_tf20_pass_reserve_dataTypeClass
	{
		/// <summary>
		/// Replaced on every Initialize, so a reference taken before Parameter is reassigned keeps
		/// pointing at the old "pass_data" node.
		/// </summary>
		public mod_tf20_pass_reserve_dataTypeClass.pass_dataClass pass_data;
		protected Parameter m_parameter;
		/// <summary>
		/// With a null argument nothing is bound: pass_data stays null and any property access
		/// throws until Parameter is assigned.
		/// </summary>
		public mod_tf20_pass_reserve_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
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
				// Rebinding goes through Initialize, so the value must be non-null; Find is called
				// on it before the new subscription is made.
				Initialize(value);
			}
		}
		public event EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				// The delegate removed here matches the one added earlier because both target this
				// instance and the same method, so the old node stops notifying this wrapper.
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			// The child wrapper keeps its own subscription on the "pass_data" node; its Modified
			// event is not chained into this object's event.
			pass_data = new mod_tf20_pass_reserve_dataTypeClass.pass_dataClass(m_parameter.Find("pass_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			// Listeners get this wrapper as sender and a fresh EventArgs, not the Parameter that
			// raised the event or its arguments.
			if (this.Modified != null)
			{
				this.Modified(this, new EventArgs());
			}
		}
		/// <summary>
		/// Returns the raw child node so callers can work with it directly instead of through the
		/// typed property below.
		/// </summary>
		public RalnoZa.Parameter pass_triggerParameter
		{
			get
			{
				return m_parameter["pass_trigger"];
			}
		}
		public trigger_passEnum pass_trigger
		{
			get
			{
				// The getter converts Value with a direct cast and the setter stores the enum as
				// given, so a value written here reads back unchanged.
				return (trigger_passEnum)pass_triggerParameter.Value;
			}
			set
			{
				pass_triggerParameter.Value = value;
			}
		}
		#region Nested types
		#region pass_dataClass
		/// <summary>
		/// Binds the pass_data block; unlike the outer wrapper it owns no child wrappers, so its
		/// Initialize only swaps the node and moves the subscription.
		/// </summary>
		public class pass_dataClass
		{
			protected Parameter m_parameter;
			public pass_dataClass(Parameter parameter = null)
			{
				m_parameter = null;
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
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (this.Modified != null)
				{
					this.Modified(this, new EventArgs());
				}
			}
			/// <summary>
			/// Each pair of members below follows one pattern: the ...Parameter property returns
			/// the named child node and the same-named uint property casts its Value on read and
			/// assigns it on write. Because the key is looked up on every access, a key the node
			/// lacks is only met when that property is used.
			/// </summary>
			public RalnoZa.Parameter blending_modeParameter
			{
				get
				{
					return m_parameter["blending_mode"];
				}
			}
			public uint blending_mode
			{
				get
				{
					// The cast to uint means the value is read as unsigned; there is no range
					// check here on either read or write.
					return (uint)blending_modeParameter.Value;
				}
				set
				{
					blending_modeParameter.Value = value;
				}
			}
			public RalnoZa.Parameter is_anr_strength_blender_modeParameter
			{
				get
				{
					return m_parameter["is_anr_strength_blender_mode"];
				}
			}
			public uint is_anr_strength_blender_mode
			{
				get
				{
					return (uint)is_anr_strength_blender_modeParameter.Value;
				}
				set
				{
					is_anr_strength_blender_modeParameter.Value = value;
				}
			}
			public RalnoZa.Parameter disable_luma_ghost_detectionParameter
			{
				get
				{
					return m_parameter["disable_luma_ghost_detection"];
				}
			}
			/// <summary>
			/// Luma and chroma ghost-detection switches are separate nodes; setting one leaves the
			/// other as it was.
			/// </summary>
			public uint disable_luma_ghost_detection
			{
				get
				{
					return (uint)disable_luma_ghost_detectionParameter.Value;
				}
				set
				{
					disable_luma_ghost_detectionParameter.Value = value;
				}
			}
			public RalnoZa.Parameter disable_chroma_ghost_detectionParameter
			{
				get
				{
					return m_parameter["disable_chroma_ghost_detection"];
				}
			}
			public uint disable_chroma_ghost_detection
			{
				get
				{
					return (uint)disable_chroma_ghost_detectionParameter.Value;
				}
				set
				{
					disable_chroma_ghost_detectionParameter.Value = value;
				}
			}
			public RalnoZa.Parameter enable_lnrParameter
			{
				get
				{
					return m_parameter["enable_lnr"];
				}
			}
			public uint enable_lnr
			{
				get
				{
					return (uint)enable_lnrParameter.Value;
				}
				set
				{
					enable_lnrParameter.Value = value;
				}
			}
			public RalnoZa.Parameter noise_params_y_uv_limitParameter
			{
				get
				{
					return m_parameter["noise_params_y_uv_limit"];
				}
			}
			/// <summary>
			/// The y, cb and cr limits are read and written independently; nothing in this class
			/// keeps them in step.
			/// </summary>
			public uint noise_params_y_uv_limit
			{
				get
				{
					return (uint)noise_params_y_uv_limitParameter.Value;
				}
				set
				{
					noise_params_y_uv_limitParameter.Value = value;
				}
			}
			public RalnoZa.Parameter noise_params_cb_uv_limitParameter
			{
				get
				{
					return m_parameter["noise_params_cb_uv_limit"];
				}
			}
			public uint noise_params_cb_uv_limit
			{
				get
				{
					return (uint)noise_params_cb_uv_limitParameter.Value;
				}
				set
				{
					noise_params_cb_uv_limitParameter.Value = value;
				}
			}
			public RalnoZa.Parameter noise_params_cr_uv_limitParameter
			{
				get
				{
					return m_parameter["noise_params_cr_uv_limit"];
				}
			}
			public uint noise_params_cr_uv_limit
			{
				get
				{
					return (uint)noise_params_cr_uv_limitParameter.Value;
				}
				set
				{
					noise_params_cr_uv_limitParameter.Value = value;
				}
			}
			public RalnoZa.Parameter use_anr_for_decisions_yParameter
			{
				get
				{
					return m_parameter["use_anr_for_decisions_y"];
				}
			}
			public uint use_anr_for_decisions_y
			{
				get
				{
					return (uint)use_anr_for_decisions_yParameter.Value;
				}
				set
				{
					use_anr_for_decisions_yParameter.Value = value;
				}
			}
			public RalnoZa.Parameter use_anr_for_decisions_cParameter
			{
				get
				{
					return m_parameter["use_anr_for_decisions_c"];
				}
			}
			public uint use_anr_for_decisions_c
			{
				get
				{
					return (uint)use_anr_for_decisions_cParameter.Value;
				}
				set
				{
					use_anr_for_decisions_cParameter.Value = value;
				}
			}
			public RalnoZa.Parameter enable_noise_est_by_lumaParameter
			{
				get
				{
					return m_parameter["enable_noise_est_by_luma"];
				}
			}
			public uint enable_noise_est_by_luma
			{
				get
				{
					return (uint)enable_noise_est_by_lumaParameter.Value;
				}
				set
				{
					enable_noise_est_by_lumaParameter.Value = value;
				}
			}
			public RalnoZa.Parameter enable_noise_est_by_chromaParameter
			{
				get
				{
					return m_parameter["enable_noise_est_by_chroma"];
				}
			}
			public uint enable_noise_est_by_chroma
			{
				get
				{
					return (uint)enable_noise_est_by_chromaParameter.Value;
				}
				set
				{
					enable_noise_est_by_chromaParameter.Value = value;
				}
			}
			public RalnoZa.Parameter padding_by_reflection_overrideParameter
			{
				get
				{
					return m_parameter["padding_by_reflection_override"];
				}
			}
			/// <summary>
			/// padding_by_reflection_override and padding_by_reflection are separate nodes, and
			/// this class keeps no link between them, so each has to be set on its own.
			/// </summary>
			public uint padding_by_reflection_override
			{
				get
				{
					return (uint)padding_by_reflection_overrideParameter.Value;
				}
				set
				{
					padding_by_reflection_overrideParameter.Value = value;
				}
			}
			public RalnoZa.Parameter padding_by_reflectionParameter
			{
				get
				{
					return m_parameter["padding_by_reflection"];
				}
			}
			public uint padding_by_reflection
			{
				get
				{
					return (uint)padding_by_reflectionParameter.Value;
				}
				set
				{
					padding_by_reflectionParameter.Value = value;
				}
			}
			public RalnoZa.Parameter morph_erode_enParameter
			{
				get
				{
					return m_parameter["morph_erode_en"];
				}
			}
			/// <summary>
			/// Erode and dilate enables are independent nodes; either, both or neither can be set
			/// through these properties.
			/// </summary>
			public uint morph_erode_en
			{
				get
				{
					return (uint)morph_erode_enParameter.Value;
				}
				set
				{
					morph_erode_enParameter.Value = value;
				}
			}
			public RalnoZa.Parameter morph_dilate_enParameter
			{
				get
				{
					return m_parameter["morph_dilate_en"];
				}
			}
			public uint morph_dilate_en
			{
				get
				{
					return (uint)morph_dilate_enParameter.Value;
				}
				set
				{
					morph_dilate_enParameter.Value = value;
				}
			}
			public RalnoZa.Parameter smear_inputs_for_decisionsParameter
			{
				get
				{
					return m_parameter["smear_inputs_for_decisions"];
				}
			}
			public uint smear_inputs_for_decisions
			{
				get
				{
					return (uint)smear_inputs_for_decisionsParameter.Value;
				}
				set
				{
					smear_inputs_for_decisionsParameter.Value = value;
				}
			}
			public RalnoZa.Parameter indications_premultiply_factorParameter
			{
				get
				{
					return m_parameter["indications_premultiply_factor"];
				}
			}
			public uint indications_premultiply_factor
			{
				get
				{
					return (uint)indications_premultiply_factorParameter.Value;
				}
				set
				{
					indications_premultiply_factorParameter.Value = value;
				}
			}
			public RalnoZa.Parameter invert_temporal_blending_weightsParameter
			{
				get
				{
					return m_parameter["invert_temporal_blending_weights"];
				}
			}
			/// <summary>
			/// Like every setter in this block, the value goes straight to the node with no
			/// validation; any uint is passed through.
			/// </summary>
			public uint invert_temporal_blending_weights
			{
				get
				{
					return (uint)invert_temporal_blending_weightsParameter.Value;
				}
				set
				{
					invert_temporal_blending_weightsParameter.Value = value;
				}
			}
		}
		#endregion
		#endregion
	}
}
