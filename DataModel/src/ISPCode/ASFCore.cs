/*
 * Exposes one tuning block's parameters as typed wrapper properties over an XML node tree, and
 * picks the concrete class from the module version. A caller gets an instance through ASFCore.Get,
 * which maps the version's major and minor numbers to a subclass or throws. Each property then
 * reads from the wrapped Node on every access and caches nothing. The parameters fall into a layer
 * 1 group, a smaller layer 2 group, radial tables, skin settings, and contrast, chroma and face
 * settings.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	/// <summary>
	/// Abstract base that holds the property map; the model and node go to XmlWrappersGroop, and
	/// every getter below reads through its Node.
	/// </summary>
	public abstract class ASFCore : XmlWrappersGroop
	{
		#region Properties
		/// <summary>
		/// Table entries are two levels deep: the getter indexes Node by the table name at index 0,
		/// then indexes that result by the entry name at index 0, and casts with as. A node of
		/// another wrapper type therefore comes back as null instead of throwing.
		/// </summary>
		public XmlWrapperArrFix layer_1_hpf_symmetric_coeff_tab_0_layer_1_hpf_symmetric_coeff{get{return Node["layer_1_hpf_symmetric_coeff_tab", 0]["layer_1_hpf_symmetric_coeff", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix layer_1_lpf_symmetric_coeff_tab_0_layer_1_lpf_symmetric_coeff{get{return Node["layer_1_lpf_symmetric_coeff_tab", 0]["layer_1_lpf_symmetric_coeff", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix layer_1_activity_band_pass_coeff_tab_0_layer_1_activity_band_pass_coeff{get{return Node["layer_1_activity_band_pass_coeff_tab", 0]["layer_1_activity_band_pass_coeff", 0] as XmlWrapperArrFix;}}
		/// <summary>
		/// Element kinds differ by table: this table and the other lookup tables are read as
		/// XmlWrapperArrFloat, while the filter coefficient and soft threshold tables use
		/// XmlWrapperArrFix. Asking for the wrong kind yields null.
		/// </summary>
		public XmlWrapperArrFloat layer_1_activity_normalization_lut_tab_0_layer_1_activity_normalization_lut{get{return Node["layer_1_activity_normalization_lut_tab", 0]["layer_1_activity_normalization_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat layer_1_weight_modulation_lut_tab_0_layer_1_weight_modulation_lut{get{return Node["layer_1_weight_modulation_lut_tab", 0]["layer_1_weight_modulation_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFix layer_1_soft_threshold_lut_tab_0_layer_1_soft_threshold_lut{get{return Node["layer_1_soft_threshold_lut_tab", 0]["layer_1_soft_threshold_lut", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFloat layer_1_gain_positive_lut_tab_0_layer_1_gain_positive_lut{get{return Node["layer_1_gain_positive_lut_tab", 0]["layer_1_gain_positive_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat layer_1_gain_negative_lut_tab_0_layer_1_gain_negative_lut{get{return Node["layer_1_gain_negative_lut_tab", 0]["layer_1_gain_negative_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat layer_1_gain_weight_lut_tab_0_layer_1_gain_weight_lut{get{return Node["layer_1_gain_weight_lut_tab", 0]["layer_1_gain_weight_lut", 0] as XmlWrapperArrFloat;}}
		/// <summary>
		/// Scalars are one level deep, a single lookup by name at index 0, and each access repeats
		/// that lookup.
		/// </summary>
		public XmlWrapperFix layer_1_gamma_corrected_luma_target{get{return Node["layer_1_gamma_corrected_luma_target", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat layer_1_gain_cap{get{return Node["layer_1_gain_cap", 0] as XmlWrapperFloat;}}
		public XmlWrapperFix layer_1_clamp_ul{get{return Node["layer_1_clamp_ul", 0] as XmlWrapperFix;}}
		public XmlWrapperFix layer_1_clamp_ll{get{return Node["layer_1_clamp_ll", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat layer_1_norm_scale{get{return Node["layer_1_norm_scale", 0] as XmlWrapperFloat;}}
		public XmlWrapperFix layer_1_activity_clamp_threshold{get{return Node["layer_1_activity_clamp_threshold", 0] as XmlWrapperFix;}}
		public XmlWrapperFix layer_1_l2_norm_en{get{return Node["layer_1_l2_norm_en", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat layer_1_median_blend_upper_offset{get{return Node["layer_1_median_blend_upper_offset", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat layer_1_median_blend_lower_offset{get{return Node["layer_1_median_blend_lower_offset", 0] as XmlWrapperFloat;}}
		public XmlWrapperFix layer_1_sp{get{return Node["layer_1_sp", 0] as XmlWrapperFix;}}
		/// <summary>
		/// The layer 2 entries repeat the layer 1 names with the prefix changed. This group has no
		/// gamma corrected luma target, gain cap, median blend offsets or sp entry, so code that
		/// treats both layers alike must skip those entries.
		/// </summary>
		public XmlWrapperArrFix layer_2_hpf_symmetric_coeff_tab_0_layer_2_hpf_symmetric_coeff{get{return Node["layer_2_hpf_symmetric_coeff_tab", 0]["layer_2_hpf_symmetric_coeff", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix layer_2_lpf_symmetric_coeff_tab_0_layer_2_lpf_symmetric_coeff{get{return Node["layer_2_lpf_symmetric_coeff_tab", 0]["layer_2_lpf_symmetric_coeff", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix layer_2_activity_band_pass_coeff_tab_0_layer_2_activity_band_pass_coeff{get{return Node["layer_2_activity_band_pass_coeff_tab", 0]["layer_2_activity_band_pass_coeff", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFloat layer_2_activity_normalization_lut_tab_0_layer_2_activity_normalization_lut{get{return Node["layer_2_activity_normalization_lut_tab", 0]["layer_2_activity_normalization_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat layer_2_weight_modulation_lut_tab_0_layer_2_weight_modulation_lut{get{return Node["layer_2_weight_modulation_lut_tab", 0]["layer_2_weight_modulation_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFix layer_2_soft_threshold_lut_tab_0_layer_2_soft_threshold_lut{get{return Node["layer_2_soft_threshold_lut_tab", 0]["layer_2_soft_threshold_lut", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFloat layer_2_gain_positive_lut_tab_0_layer_2_gain_positive_lut{get{return Node["layer_2_gain_positive_lut_tab", 0]["layer_2_gain_positive_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat layer_2_gain_negative_lut_tab_0_layer_2_gain_negative_lut{get{return Node["layer_2_gain_negative_lut_tab", 0]["layer_2_gain_negative_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat layer_2_gain_weight_lut_tab_0_layer_2_gain_weight_lut{get{return Node["layer_2_gain_weight_lut_tab", 0]["layer_2_gain_weight_lut", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperFix layer_2_clamp_ul{get{return Node["layer_2_clamp_ul", 0] as XmlWrapperFix;}}
		public XmlWrapperFix layer_2_clamp_ll{get{return Node["layer_2_clamp_ll", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat layer_2_norm_scale{get{return Node["layer_2_norm_scale", 0] as XmlWrapperFloat;}}
		public XmlWrapperFix layer_2_activity_clamp_threshold{get{return Node["layer_2_activity_clamp_threshold", 0] as XmlWrapperFix;}}
		public XmlWrapperFix layer_2_l2_norm_en{get{return Node["layer_2_l2_norm_en", 0] as XmlWrapperFix;}}
		public XmlWrapperArrFloat radial_activity_adj_tab_0_radial_activity_adj{get{return Node["radial_activity_adj_tab", 0]["radial_activity_adj", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat radial_gain_adj_tab_0_radial_gain_adj{get{return Node["radial_gain_adj_tab", 0]["radial_gain_adj", 0] as XmlWrapperArrFloat;}}
		/// <summary>
		/// The skin settings are floats except skin_boundary_probability, which is read as
		/// XmlWrapperFix; each min and max is a separate node, and nothing here checks their order.
		/// </summary>
		public XmlWrapperFloat skin_hue_min{get{return Node["skin_hue_min", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_hue_max{get{return Node["skin_hue_max", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_y_min{get{return Node["skin_y_min", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_y_max{get{return Node["skin_y_max", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_saturation_min_ymax{get{return Node["skin_saturation_min_ymax", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_saturation_max_ymax{get{return Node["skin_saturation_max_ymax", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_saturation_min_ymin{get{return Node["skin_saturation_min_ymin", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_saturation_max_ymin{get{return Node["skin_saturation_max_ymin", 0] as XmlWrapperFloat;}}
		public XmlWrapperFix skin_boundary_probability{get{return Node["skin_boundary_probability", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat skin_percent{get{return Node["skin_percent", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat skin_nonskin_to_skin_qratio{get{return Node["skin_nonskin_to_skin_qratio", 0] as XmlWrapperFloat;}}
		/// <summary>
		/// The string literal is the node name that is looked up; the property can be renamed only
		/// if this literal keeps its exact spelling.
		/// </summary>
		public XmlWrapperFix flat_thresold{get{return Node["flat_thresold", 0] as XmlWrapperFix;}}
		public XmlWrapperFix max_smoothing_clamp{get{return Node["max_smoothing_clamp", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat corner_threshold{get{return Node["corner_threshold", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat smoothing_strength{get{return Node["smoothing_strength", 0] as XmlWrapperFloat;}}
		/// <summary>
		/// The contrast, skin and chroma gain tables use the same table-then-entry lookup as the
		/// layer tables, all as float arrays.
		/// </summary>
		public XmlWrapperArrFloat gain_contrast_positive_tab_0_gain_contrast_positive{get{return Node["gain_contrast_positive_tab", 0]["gain_contrast_positive", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat gain_contrast_negative_tab_0_gain_contrast_negative{get{return Node["gain_contrast_negative_tab", 0]["gain_contrast_negative", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat skin_gain_tab_0_skin_gain{get{return Node["skin_gain_tab", 0]["skin_gain", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat skin_activity_tab_0_skin_activity{get{return Node["skin_activity_tab", 0]["skin_activity", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat gain_chroma_positive_tab_0_gain_chroma_positive{get{return Node["gain_chroma_positive_tab", 0]["gain_chroma_positive", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat gain_chroma_negative_tab_0_gain_chroma_negative{get{return Node["gain_chroma_negative_tab", 0]["gain_chroma_negative", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperFloat face_boundary{get{return Node["face_boundary", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat face_transition{get{return Node["face_transition", 0] as XmlWrapperFloat;}}
		#endregion //Properties

		#region C-tor
		/// <summary>
		/// Protected, so only subclasses can be built.
		/// </summary>
		protected ASFCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Builds a key from Major and Minor only, so Build and Revision are ignored. Version 3.0.7
		/// gives key 3.0 and an ASF_3_0_0Core, while 3.1 reaches the default and throws. A null
		/// version throws NullReferenceException when Major is read.
		/// </summary>
		public static ASFCore Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			ASFCore res = null;
			// Minor is formatted as a plain integer, so version 3.10 gives key 3.10, which matches
			// no case.
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "3.0":
					res = new ASF_3_0_0Core(model, node);
					break;
				// An unknown version raises a plain System.Exception that carries the full version
				// text; because every case assigns a new instance, this method never returns null.
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class ASF_3_0_0Core : ASFCore
	{
		#region C-tor
		/// <summary>
		/// Internal, so code outside this assembly reaches this class only through ASFCore.Get.
		/// </summary>
		internal ASF_3_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
