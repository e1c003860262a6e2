/*
 * Gives typed read access to XML-backed parameter trees for two modules, ICA and ANR, and builds
 * the version-specific wrapper class for a given module version. Each property finds a named child
 * of the wrapped Node, sometimes through one or two group or table elements, always taking index
 * 0, and casts it with as to one fixed wrapper type. Because of the as cast, a child of another
 * wrapper type reads as null instead of throwing. The static Get factories on ICACore and
 * ANRReserve turn the Major and Minor parts of a Version into a key and construct the matching
 * subclass. Every constructor only forwards the model and node to its base.
 */
#pragma warning disable 1591

using System;

namespace DataModel.ISPCode
{
	#region ICA
	/// <summary>
	/// Reserve-group accessors for ICA version 3.0, layered on ICAReserve. They cover grid validity
	/// and geometry flags, output size, the model type, camera intrinsics such as focal lengths and
	/// optical centre, distorted image size, ten scalar residual parameters and two residual LUT
	/// arrays.
	/// </summary>
	public class ICA_3_0_0Reserve : ICAReserve
	{
		#region properties
		/// <summary>
		/// Integer-style settings use XmlWrapperFix and real-valued ones use XmlWrapperFloat. The
		/// same lookup must match the node's actual wrapper class, otherwise the as cast yields
		/// null.
		/// </summary>
		public Xml.XmlWrapperFix ctc_grid_transform_geometry { get { return Node["ctc_grid_transform_geometry", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix ld_u2i_grid_valid { get { return Node["ld_u2i_grid_valid", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix ld_i2u_grid_valid { get { return Node["ld_i2u_grid_valid", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix ld_i2u_grid_geometry { get { return Node["ld_i2u_grid_geometry", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix ld_full_out_width { get { return Node["ld_full_out_width", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix ld_full_out_height { get { return Node["ld_full_out_height", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix ldc_model_type { get { return Node["ldc_model_type", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// A name with "_tab_0_" describes a two-step path. Here it reads child
		/// "model_parameters_tab" at index 0 of Node, then its child "model_parameters" at index 0,
		/// and returns that as a float array wrapper.
		/// </summary>
		public Xml.XmlWrapperArrFloat model_parameters_tab_0_model_parameters { get { return Node["model_parameters_tab", 0]["model_parameters", 0] as Xml.XmlWrapperArrFloat; } }
		public Xml.XmlWrapperFloat focal_length_x { get { return Node["focal_length_x", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat focal_length_y { get { return Node["focal_length_y", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat optical_center_x { get { return Node["optical_center_x", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat optical_center_y { get { return Node["optical_center_y", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFix image_size_distorted_x { get { return Node["image_size_distorted_x", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix image_size_distorted_y { get { return Node["image_size_distorted_y", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// res_param_1 to res_param_10 share one pattern: a direct child of Node with the same
		/// name, read as a float wrapper. Adding another parameter means adding one more line in
		/// this form.
		/// </summary>
		public Xml.XmlWrapperFloat res_param_1 { get { return Node["res_param_1", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_2 { get { return Node["res_param_2", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_3 { get { return Node["res_param_3", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_4 { get { return Node["res_param_4", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_5 { get { return Node["res_param_5", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_6 { get { return Node["res_param_6", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_7 { get { return Node["res_param_7", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_8 { get { return Node["res_param_8", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_9 { get { return Node["res_param_9", 0] as Xml.XmlWrapperFloat; } }
		public Xml.XmlWrapperFloat res_param_10 { get { return Node["res_param_10", 0] as Xml.XmlWrapperFloat; } }
		/// <summary>
		/// The two residual LUTs use the same tab-then-array path as model_parameters, each as a
		/// float array wrapper.
		/// </summary>
		public Xml.XmlWrapperArrFloat res_lut_param_1_tab_0_res_lut_param_1 { get { return Node["res_lut_param_1_tab", 0]["res_lut_param_1", 0] as Xml.XmlWrapperArrFloat; } }
		public Xml.XmlWrapperArrFloat res_lut_param_2_tab_0_res_lut_param_2 { get { return Node["res_lut_param_2_tab", 0]["res_lut_param_2", 0] as Xml.XmlWrapperArrFloat; } }
		#endregion

		#region constructors
		/// <summary>
		/// Internal, so instances can only be created inside this assembly. The node passed in must
		/// be the ICA reserve element, because every property resolves relative to it.
		/// </summary>
		internal ICA_3_0_0Reserve(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		} 
		#endregion
	}
	
	#endregion

	#region ICACore
	/// <summary>
	/// Base for the version-specific ICA core groups. It holds the accessors shared by versions
	/// 1.0, 2.0 and 3.0: the luma interpolation type, the CTC grid axes and three OPG interpolation
	/// LUTs. It is abstract, so instances come from Get.
	/// </summary>
	public abstract class ICACore : Xml.XmlWrappersGroop
	{
		#region properties
		public Xml.XmlWrapperFix y_interpolation_type { get { return Node["y_interpolation_type", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// The X and Y grid tables are read separately, each through its own "_tab" wrapper
		/// element, as Fix arrays.
		/// </summary>
		public Xml.XmlWrapperArrFix ctc_grid_x_tab_0_ctc_grid_x { get { return Node["ctc_grid_x_tab", 0]["ctc_grid_x", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix ctc_grid_y_tab_0_ctc_grid_y { get { return Node["ctc_grid_y_tab", 0]["ctc_grid_y", 0] as Xml.XmlWrapperArrFix; } }
		/// <summary>
		/// The three OPG interpolation LUTs, numbered 0, 1 and 2, follow the same two-level path.
		/// Each has its own tab element rather than one shared parent.
		/// </summary>
		public Xml.XmlWrapperArrFix opg_interpolation_lut_0_tab_0_opg_interpolation_lut_0 { get { return Node["opg_interpolation_lut_0_tab", 0]["opg_interpolation_lut_0", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix opg_interpolation_lut_1_tab_0_opg_interpolation_lut_1 { get { return Node["opg_interpolation_lut_1_tab", 0]["opg_interpolation_lut_1", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix opg_interpolation_lut_2_tab_0_opg_interpolation_lut_2 { get { return Node["opg_interpolation_lut_2_tab", 0]["opg_interpolation_lut_2", 0] as Xml.XmlWrapperArrFix; } }
		#endregion

		#region constructors
		/// <summary>
		/// Protected, so only the version subclasses below call it, with the same model and node
		/// they receive.
		/// </summary>
		protected ICACore(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		}

		/// <summary>
		/// Factory that returns the core wrapper for a module version. For example, version 2.0.7
		/// gives the key "2.0" and so an ICA_2_0_0Core over the same node. The result is typed as
		/// ICACore, so callers must cast to a version class to reach its extra properties.
		/// </summary>
		public static ICACore Get(ISPBaseModel model, Xml.XmlWrapper node, Version version)
		{
			ICACore rc = null;
			// The key uses only Major and Minor, so Build and Revision are ignored: 3.0.0 and
			// 3.0.9 both map to "3.0". Version 3.1 matches no case. Because Major is read
			// directly, a null version throws a NullReferenceException before any case is tried.
			switch (string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "1.0":
					rc = new ICA_1_0_0Core(model, node);
					break;
				case "2.0":
					rc = new ICA_2_0_0Core(model, node);
					break;
				case "3.0":
					rc = new ICA_3_0_0Core(model, node);
					break;
				// Any unmatched key throws with the full version in the message. So Get either
				// returns one of the three subclasses or throws, and never returns null.
				default: // should never get here
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return rc;
		} 
		#endregion
	}

	/// <summary>
	/// Version 1.0 core. On top of the shared base properties, it adds four grids:
	/// distorted-input-to-undistorted (LDC) X and Y, and undistorted-to-lens-distorted-output (LD)
	/// X and Y. Each is read through its own tab element.
	/// </summary>
	public class ICA_1_0_0Core : ICACore
	{
		#region properties
		/// <summary>
		/// The path is Node → "distorted_input_to_undistorted_ldc_grid_x_tab"[0] →
		/// "distorted_input_to_undistorted_ldc_grid_x"[0], cast to a Fix array.
		/// </summary>
		public Xml.XmlWrapperArrFix distorted_input_to_undistorted_ldc_grid_x_tab_0_distorted_input_to_undistorted_ldc_grid_x { get { return Node["distorted_input_to_undistorted_ldc_grid_x_tab", 0]["distorted_input_to_undistorted_ldc_grid_x", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix distorted_input_to_undistorted_ldc_grid_y_tab_0_distorted_input_to_undistorted_ldc_grid_y { get { return Node["distorted_input_to_undistorted_ldc_grid_y_tab", 0]["distorted_input_to_undistorted_ldc_grid_y", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix undistorted_to_lens_distorted_output_ld_grid_x_tab_0_undistorted_to_lens_distorted_output_ld_grid_x { get { return Node["undistorted_to_lens_distorted_output_ld_grid_x_tab", 0]["undistorted_to_lens_distorted_output_ld_grid_x", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix undistorted_to_lens_distorted_output_ld_grid_y_tab_0_undistorted_to_lens_distorted_output_ld_grid_y { get { return Node["undistorted_to_lens_distorted_output_ld_grid_y_tab", 0]["undistorted_to_lens_distorted_output_ld_grid_y", 0] as Xml.XmlWrapperArrFix; } }
		#endregion

		#region constructors
		internal ICA_1_0_0Core(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		} 
		#endregion
	}

	/// <summary>
	/// Version 2.0 core. It declares the same four grid lookups as ICA_1_0_0Core, with identical
	/// element names. Only the class differs, and that is what Get chooses by version. A change to
	/// these paths must be made in both classes.
	/// </summary>
	public class ICA_2_0_0Core : ICACore
	{
		#region properties
		public Xml.XmlWrapperArrFix distorted_input_to_undistorted_ldc_grid_x_tab_0_distorted_input_to_undistorted_ldc_grid_x { get { return Node["distorted_input_to_undistorted_ldc_grid_x_tab", 0]["distorted_input_to_undistorted_ldc_grid_x", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix distorted_input_to_undistorted_ldc_grid_y_tab_0_distorted_input_to_undistorted_ldc_grid_y { get { return Node["distorted_input_to_undistorted_ldc_grid_y_tab", 0]["distorted_input_to_undistorted_ldc_grid_y", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix undistorted_to_lens_distorted_output_ld_grid_x_tab_0_undistorted_to_lens_distorted_output_ld_grid_x { get { return Node["undistorted_to_lens_distorted_output_ld_grid_x_tab", 0]["undistorted_to_lens_distorted_output_ld_grid_x", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix undistorted_to_lens_distorted_output_ld_grid_y_tab_0_undistorted_to_lens_distorted_output_ld_grid_y { get { return Node["undistorted_to_lens_distorted_output_ld_grid_y_tab", 0]["undistorted_to_lens_distorted_output_ld_grid_y", 0] as Xml.XmlWrapperArrFix; } }
		#endregion

		#region constructors
		internal ICA_2_0_0Core(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		} 
		#endregion
	}

	/// <summary>
	/// Version 3.0 core. It replaces the four 1.0/2.0 grids with an image-to-undistorted (i2u) grid
	/// pair and adds a calibration-domain setting. It does not inherit the older grid properties.
	/// </summary>
	public class ICA_3_0_0Core : ICACore
	{
		#region properties
		/// <summary>
		/// The i2u X and Y grids use the usual tab-then-array path as Fix arrays.
		/// </summary>
		public Xml.XmlWrapperArrFix ld_i2u_grid_x_tab_0_ld_i2u_grid_x { get { return Node["ld_i2u_grid_x_tab", 0]["ld_i2u_grid_x", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperArrFix ld_i2u_grid_y_tab_0_ld_i2u_grid_y { get { return Node["ld_i2u_grid_y_tab", 0]["ld_i2u_grid_y", 0] as Xml.XmlWrapperArrFix; } }
		/// <summary>
		/// A single scalar read directly under Node, with no tab element.
		/// </summary>
		public Xml.XmlWrapperFix ldc_calib_domain { get { return Node["ldc_calib_domain", 0] as Xml.XmlWrapperFix; } }
		#endregion

		#region constructors
		internal ICA_3_0_0Core(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		} 
		#endregion
	}
	
	#endregion

	#region ANR
	/// <summary>
	/// Reserve-group accessors for the ANR module. Every property sits on this abstract base, and
	/// the one version subclass adds nothing. The properties are mostly enable flags and mode
	/// selectors, grouped under sub-elements such as top, power_control, luma and chroma filter
	/// config, cnr, dcblend and dithering.
	/// </summary>
	public abstract class ANRReserve : Xml.XmlWrappersGroop
	{
		#region properties
		/// <summary>
		/// Names of the form group_0_field mean Node[group][0] then [field][0]. Several properties
		/// share one group element, such as "power_control" or "cnr". Each of them looks the group
		/// up again on every read.
		/// </summary>
		public Xml.XmlWrapperFix top_0_enable_luma_noise_reduction_pass { get { return Node["top", 0]["enable_luma_noise_reduction_pass", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix top_0_enable_chroma_noise_reduction_pass { get { return Node["top", 0]["enable_chroma_noise_reduction_pass", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix power_control_0_enable_chroma_filter_extension { get { return Node["power_control", 0]["enable_chroma_filter_extension", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix power_control_0_enable_luma_smoothing_treatment_and_peak_treatment { get { return Node["power_control", 0]["enable_luma_smoothing_treatment_and_peak_treatment", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix power_control_0_enable_chroma_smoothing_treatment_and_peak_treatment { get { return Node["power_control", 0]["enable_chroma_smoothing_treatment_and_peak_treatment", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix power_control_0_enable_luma_chroma_filter_all_thresholds_per_uv { get { return Node["power_control", 0]["enable_luma_chroma_filter_all_thresholds_per_uv", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix power_control_0_enable_luma_chroma_filter_uv_thresholds_per_yuv { get { return Node["power_control", 0]["enable_luma_chroma_filter_uv_thresholds_per_yuv", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix power_control_0_enable_luma_filter_uv_thresholds { get { return Node["power_control", 0]["enable_luma_filter_uv_thresholds", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_config_0_filter_decision_mode { get { return Node["luma_filter_config", 0]["filter_decision_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_config_0_filter_enable_external_derivatives { get { return Node["luma_filter_config", 0]["filter_enable_external_derivatives", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_config_0_dcind_decision_mode { get { return Node["luma_filter_config", 0]["dcind_decision_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_config_0_dcind_enable_external_derivatives { get { return Node["luma_filter_config", 0]["dcind_enable_external_derivatives", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_config_0_enable_use_second_derivative_for_luma_3x3 { get { return Node["luma_filter_config", 0]["enable_use_second_derivative_for_luma_3x3", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// The chroma filter config reuses the field names "filter_decision_mode" and
		/// "dcind_decision_mode" from the luma group. They stay distinct only because the parent
		/// element differs.
		/// </summary>
		public Xml.XmlWrapperFix chroma_filter_config_0_filter_decision_mode { get { return Node["chroma_filter_config", 0]["filter_decision_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_filter_config_0_dcind_decision_mode { get { return Node["chroma_filter_config", 0]["dcind_decision_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_kernel_0_kernel_definition_mode { get { return Node["luma_filter_kernel", 0]["kernel_definition_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_kernel_0_manual_edge_kernel_complement_mode { get { return Node["luma_filter_kernel", 0]["manual_edge_kernel_complement_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_filter_kernel_0_manual_flat_kernel_complement_mode { get { return Node["luma_filter_kernel", 0]["manual_flat_kernel_complement_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_peak_management_0_enable_luma_peak_management { get { return Node["luma_peak_management", 0]["enable_luma_peak_management", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_peak_management_0_enable_chroma_peak_management { get { return Node["chroma_peak_management", 0]["enable_chroma_peak_management", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix inter_length_output_indication_0_luma_neighbours_impact_enable { get { return Node["inter_length_output_indication", 0]["luma_neighbours_impact_enable", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix inter_length_output_indication_0_chroma_neighbours_impact_enable { get { return Node["inter_length_output_indication", 0]["chroma_neighbours_impact_enable", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix grey_treatment_0_enable_grey_treatment_thr_modification { get { return Node["grey_treatment", 0]["enable_grey_treatment_thr_modification", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix grey_treatment_0_enable_grey_treatment_isotropic_filter_blend { get { return Node["grey_treatment", 0]["enable_grey_treatment_isotropic_filter_blend", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_filter_extension_0_enable_chroma_filter_extension_median { get { return Node["chroma_filter_extension", 0]["enable_chroma_filter_extension_median", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_filter_extension_0_enable_chroma_filter_extension_bilateral { get { return Node["chroma_filter_extension", 0]["enable_chroma_filter_extension_bilateral", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_smoothing_treatment_0_enable_luma_edge_smoothing { get { return Node["luma_smoothing_treatment", 0]["enable_luma_edge_smoothing", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix luma_smoothing_treatment_0_enable_luma_transition_smoothing { get { return Node["luma_smoothing_treatment", 0]["enable_luma_transition_smoothing", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_smoothing_treatment_0_enable_chroma_edge_smoothing { get { return Node["chroma_smoothing_treatment", 0]["enable_chroma_edge_smoothing", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_smoothing_treatment_0_enable_chroma_transition_smoothing { get { return Node["chroma_smoothing_treatment", 0]["enable_chroma_transition_smoothing", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// The LNR group has an enable flag and a switch that, going by its element name, reuses
		/// LUTs from the full pass configuration.
		/// </summary>
		public Xml.XmlWrapperFix lnr_0_enable_lnr { get { return Node["lnr", 0]["enable_lnr", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix lnr_0_use_luts_from_full_pass_configuration { get { return Node["lnr", 0]["use_luts_from_full_pass_configuration", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix cnr_0_enable_cnr { get { return Node["cnr", 0]["enable_cnr", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix cnr_0_input_select { get { return Node["cnr", 0]["input_select", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix cnr_0_number_of_colors { get { return Node["cnr", 0]["number_of_colors", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// A three-level path: "cnr"[0], then "detect_chromaticity_calc_mode_tab"[0], then
		/// "detect_chromaticity_calc_mode"[0], returned as a Fix array. The lookup at every level
		/// uses index 0.
		/// </summary>
		public Xml.XmlWrapperArrFix cnr_0_detect_chromaticity_calc_mode_tab_1_detect_chromaticity_calc_mode { get { return Node["cnr", 0]["detect_chromaticity_calc_mode_tab", 0]["detect_chromaticity_calc_mode", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperFix cnr_0_detect_color0_saturation_mode { get { return Node["cnr", 0]["detect_color0_saturation_mode", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix cnr_0_detect_color0_external_enable { get { return Node["cnr", 0]["detect_color0_external_enable", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// The face-detection dependency is a Fix array under its own tab inside "cnr". The
		/// boundary and transition values that follow are scalars directly under "cnr".
		/// </summary>
		public Xml.XmlWrapperArrFix cnr_0_face_detection_dependency_tab_1_face_detection_dependency { get { return Node["cnr", 0]["face_detection_dependency_tab", 0]["face_detection_dependency", 0] as Xml.XmlWrapperArrFix; } }
		public Xml.XmlWrapperFix cnr_0_face_detection_boundary { get { return Node["cnr", 0]["face_detection_boundary", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix cnr_0_face_detection_transition { get { return Node["cnr", 0]["face_detection_transition", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// "control_per_uv_limit" appears under both the luma and the chroma detection-threshold
		/// groups. The property name prefix tells the two apart.
		/// </summary>
		public Xml.XmlWrapperFix luma_filter_detection_thresholds_0_control_per_uv_limit { get { return Node["luma_filter_detection_thresholds", 0]["control_per_uv_limit", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix chroma_filter_detection_thresholds_0_control_per_uv_limit { get { return Node["chroma_filter_detection_thresholds", 0]["control_per_uv_limit", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// dcblend1 shows only a chroma enable, while dcblend2 has both luma and chroma enables.
		/// </summary>
		public Xml.XmlWrapperFix dcblend1_0_enable_dcblend1_chroma { get { return Node["dcblend1", 0]["enable_dcblend1_chroma", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix dcblend2_0_enable_dcblend2_luma { get { return Node["dcblend2", 0]["enable_dcblend2_luma", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix dcblend2_0_enable_dcblend2_chroma { get { return Node["dcblend2", 0]["enable_dcblend2_chroma", 0] as Xml.XmlWrapperFix; } }
		/// <summary>
		/// Separate dithering enables for Y and C, both under the "dithering" group.
		/// </summary>
		public Xml.XmlWrapperFix dithering_0_dithering_y_en { get { return Node["dithering", 0]["dithering_y_en", 0] as Xml.XmlWrapperFix; } }
		public Xml.XmlWrapperFix dithering_0_dithering_c_en { get { return Node["dithering", 0]["dithering_c_en", 0] as Xml.XmlWrapperFix; } }
		#endregion

		#region constructors
		/// <summary>
		/// Protected, so only ANR version subclasses call it.
		/// </summary>
		protected ANRReserve(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		}

		/// <summary>
		/// Factory that returns the ANR reserve wrapper for a module version. Only version 1.0 is
		/// known, so 1.0.x gives an ANR_1_0_0Reserve. Any other Major.Minor, for example 2.0,
		/// throws.
		/// </summary>
		public static ANRReserve Get(ISPBaseModel model, Xml.XmlWrapper node, Version version)
		{
			ANRReserve rc = null;
			// Same key as ICACore.Get: Build and Revision are dropped, and a null version throws
			// before the switch.
			switch (string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "1.0":
					rc = new ANR_1_0_0Reserve(model, node);
					break;
				// Unmatched versions throw instead of returning null, so callers never receive a
				// null reserve from Get.
				default: // should never get here
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return rc;
		} 
		#endregion
	}

	/// <summary>
	/// The concrete class for ANR 1.0. It declares no properties of its own, and all accessors come
	/// from ANRReserve.
	/// </summary>
	public class ANR_1_0_0Reserve : ANRReserve
	{
		#region constructors
		/// <summary>
		/// Internal, so it is created inside the assembly, for example through ANRReserve.Get.
		/// </summary>
		internal ANR_1_0_0Reserve(ISPBaseModel model, Xml.XmlWrapper node)
			: base(model, node)
		{
		}
		#endregion
	} 
	#endregion
}

#pragma warning restore 1591
