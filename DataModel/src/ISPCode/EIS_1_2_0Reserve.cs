/*
 * Exposes the EIS 1.2 reserve parameter tree as typed, read-only accessors over a wrapped XML
 * node. Every property walks down from Node by name, always passing 0 as the second index. It goes
 * through a group such as top, general, timing, blur_masking or lens_distortion_correction and
 * casts the leaf to the wrapper type it expects. Nothing is cached here, so each read repeats the
 * full lookup from Node. The class adds no state of its own, and its internal constructor keeps
 * creation inside this assembly.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public class EIS_1_2_0Reserve : EISReserve
    {

        /// <summary>
        /// The group step is indexed directly, so only the leaf is guarded by the as cast. A leaf
        /// of another wrapper type gives null rather than an exception.
        /// </summary>
        public XmlWrapperFloat top_0_minimal_total_margin { get { return Node["top", 0]["minimal_total_margin", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// Each resolution has three requested margin entries, for rates 30, 60 and 120. Adding a
        /// rate means adding a getter here, because the lookup key is the literal string written in
        /// each getter.
        /// </summary>
        public XmlWrapperFloat top_0_requested_total_margins_y_fhd_30 { get { return Node["top", 0]["requested_total_margins_y_fhd_30", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat top_0_requested_total_margins_y_fhd_60 { get { return Node["top", 0]["requested_total_margins_y_fhd_60", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat top_0_requested_total_margins_y_fhd_120 { get { return Node["top", 0]["requested_total_margins_y_fhd_120", 0] as XmlWrapperFloat; } }

        public XmlWrapperFloat top_0_requested_total_margins_y_4k_30 { get { return Node["top", 0]["requested_total_margins_y_4k_30", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat top_0_requested_total_margins_y_4k_60 { get { return Node["top", 0]["requested_total_margins_y_4k_60", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat top_0_requested_total_margins_y_4k_120 { get { return Node["top", 0]["requested_total_margins_y_4k_120", 0] as XmlWrapperFloat; } }

        public XmlWrapperFloat top_0_requested_total_margins_y_8k_30 { get { return Node["top", 0]["requested_total_margins_y_8k_30", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat top_0_requested_total_margins_y_8k_60 { get { return Node["top", 0]["requested_total_margins_y_8k_60", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat top_0_requested_total_margins_y_8k_120 { get { return Node["top", 0]["requested_total_margins_y_8k_120", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// Buffer sizes use XmlWrapperFix, while the margins above use XmlWrapperFloat. Reading a
        /// node through the other type yields null, so the type here must agree with the wrapper
        /// that node actually holds.
        /// </summary>
        public XmlWrapperFix top_0_future_buffer_size_fhd_30 { get { return Node["top", 0]["future_buffer_size_fhd_30", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_future_buffer_size_fhd_60 { get { return Node["top", 0]["future_buffer_size_fhd_60", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_future_buffer_size_fhd_120 { get { return Node["top", 0]["future_buffer_size_fhd_120", 0] as XmlWrapperFix; } }

        public XmlWrapperFix top_0_future_buffer_size_4k_30 { get { return Node["top", 0]["future_buffer_size_4k_30", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_future_buffer_size_4k_60 { get { return Node["top", 0]["future_buffer_size_4k_60", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_future_buffer_size_4k_120 { get { return Node["top", 0]["future_buffer_size_4k_120", 0] as XmlWrapperFix; } }

        public XmlWrapperFix top_0_future_buffer_size_8k_30 { get { return Node["top", 0]["future_buffer_size_8k_30", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_future_buffer_size_8k_60 { get { return Node["top", 0]["future_buffer_size_8k_60", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_future_buffer_size_8k_120 { get { return Node["top", 0]["future_buffer_size_8k_120", 0] as XmlWrapperFix; } }

        /// <summary>
        /// These four frequency values are fix wrappers read directly under top. The offsets under
        /// timing further down are separate nodes, and this class does not relate them to these in
        /// any way.
        /// </summary>
        public XmlWrapperFix top_0_gyro_frequency { get { return Node["top", 0]["gyro_frequency", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_ois_frequency { get { return Node["top", 0]["ois_frequency", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_acc_frequency { get { return Node["top", 0]["acc_frequency", 0] as XmlWrapperFix; } }
        public XmlWrapperFix top_0_mag_frequency { get { return Node["top", 0]["mag_frequency", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Goes three levels deep: top, then the res_lut_param_0_tab child, then the array node. It
        /// returns the whole table as one XmlWrapperArrFloat rather than single elements.
        /// </summary>
        public XmlWrapperArrFloat top_0_res_lut_param_0_tab_1_res_lut_param_0 { get { return Node["top", 0]["res_lut_param_0_tab", 0]["res_lut_param_0", 0] as XmlWrapperArrFloat; } }

        /// <summary>
        /// The noise floors under general are floats, while output_grid_precision beside them is a
        /// fix value. As a result, the cast type differs within the same group.
        /// </summary>
        public XmlWrapperFloat general_0_ois_noise_floor { get { return Node["general", 0]["ois_noise_floor", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat general_0_acc_noise_floor { get { return Node["general", 0]["acc_noise_floor", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat general_0_mag_noise_floor { get { return Node["general", 0]["mag_noise_floor", 0] as XmlWrapperFloat; } }
        public XmlWrapperFix general_0_output_grid_precision { get { return Node["general", 0]["output_grid_precision", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Uses the same three-level table pattern as the top table, but sits under general and is
        /// typed as an array of fix values.
        /// </summary>
        public XmlWrapperArrFix general_0_res_lut_param_3_tab_1_res_lut_param_3 { get { return Node["general", 0]["res_lut_param_3_tab", 0]["res_lut_param_3", 0] as XmlWrapperArrFix; } }

        /// <summary>
        /// All four offsets share the timing group, so each read repeats the timing lookup before
        /// reaching its own leaf.
        /// </summary>
        public XmlWrapperFix timing_0_s3d_offset { get { return Node["timing", 0]["s3d_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix timing_0_ois_offset { get { return Node["timing", 0]["ois_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix timing_0_acc_offset { get { return Node["timing", 0]["acc_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix timing_0_mag_offset { get { return Node["timing", 0]["mag_offset", 0] as XmlWrapperFix; } }

        /// <summary>
        /// enable is typed as a fix wrapper rather than a boolean, so callers get the raw wrapper
        /// and must interpret its value themselves. The other blur masking entries are floats.
        /// </summary>
        public XmlWrapperFix blur_masking_0_enable { get { return Node["blur_masking", 0]["enable", 0] as XmlWrapperFix; } }
        public XmlWrapperFloat blur_masking_0_min_strength { get { return Node["blur_masking", 0]["min_strength", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_exposure_time_th { get { return Node["blur_masking", 0]["exposure_time_th", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_start_decrease_at_blur { get { return Node["blur_masking", 0]["start_decrease_at_blur", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_end_decrease_at_blur { get { return Node["blur_masking", 0]["end_decrease_at_blur", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_pan_min_threshold { get { return Node["blur_masking", 0]["pan_min_threshold", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_pan_max_threshold { get { return Node["blur_masking", 0]["pan_max_threshold", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_blur_masking_res1 { get { return Node["blur_masking", 0]["blur_masking_res1", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blur_masking_0_blur_masking_res2 { get { return Node["blur_masking", 0]["blur_masking_res2", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// The flags, geometry and model-type values in this group are fix wrappers. The grid
        /// tables below are fix arrays, and the model parameters are a float array.
        /// </summary>
        public XmlWrapperFix lens_distortion_correction_0_ldc_grid_source { get { return Node["lens_distortion_correction", 0]["ldc_grid_source", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lens_distortion_correction_0_ldc_grid_enable { get { return Node["lens_distortion_correction", 0]["ldc_grid_enable", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lens_distortion_correction_0_ldc_calib_domain { get { return Node["lens_distortion_correction", 0]["ldc_calib_domain", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Each grid direction has separate x and y tables, each reached through its own _tab
        /// child. The x and y getters are independent, so nothing here checks that the two tables
        /// agree in length.
        /// </summary>
        public XmlWrapperArrFix lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_x_tab_1_distorted_input_to_undistorted_ldc_grid_x { get { return Node["lens_distortion_correction", 0]["distorted_input_to_undistorted_ldc_grid_x_tab", 0]["distorted_input_to_undistorted_ldc_grid_x", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_y_tab_1_distorted_input_to_undistorted_ldc_grid_y { get { return Node["lens_distortion_correction", 0]["distorted_input_to_undistorted_ldc_grid_y_tab", 0]["distorted_input_to_undistorted_ldc_grid_y", 0] as XmlWrapperArrFix; } }

        /// <summary>
        /// The geometry value sits directly in lens_distortion_correction, beside the tables rather
        /// than inside their _tab nodes.
        /// </summary>
        public XmlWrapperFix lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_geometry { get { return Node["lens_distortion_correction", 0]["distorted_input_to_undistorted_ldc_grid_geometry", 0] as XmlWrapperFix; } }

        public XmlWrapperArrFix lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_x_tab_1_undistorted_to_distorted_input_ldc_grid_x { get { return Node["lens_distortion_correction", 0]["undistorted_to_distorted_input_ldc_grid_x_tab", 0]["undistorted_to_distorted_input_ldc_grid_x", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_y_tab_1_undistorted_to_distorted_input_ldc_grid_y { get { return Node["lens_distortion_correction", 0]["undistorted_to_distorted_input_ldc_grid_y_tab", 0]["undistorted_to_distorted_input_ldc_grid_y", 0] as XmlWrapperArrFix; } }

        public XmlWrapperFix lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_geometry { get { return Node["lens_distortion_correction", 0]["undistorted_to_distorted_input_ldc_grid_geometry", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lens_distortion_correction_0_ldc_model_type { get { return Node["lens_distortion_correction", 0]["ldc_model_type", 0] as XmlWrapperFix; } }

        /// <summary>
        /// This is the only float array in the group; the grid tables above are fix arrays.
        /// </summary>
        public XmlWrapperArrFloat lens_distortion_correction_0_model_parameters_tab_1_model_parameters { get { return Node["lens_distortion_correction", 0]["model_parameters_tab", 0]["model_parameters", 0] as XmlWrapperArrFloat; } }

        /// <summary>
        /// Focal length and optical center are floats, while the image sizes below are fix values.
        /// The same x/y pair pattern therefore uses two wrapper types.
        /// </summary>
        public XmlWrapperFloat lens_distortion_correction_0_focal_length_x { get { return Node["lens_distortion_correction", 0]["focal_length_x", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat lens_distortion_correction_0_focal_length_y { get { return Node["lens_distortion_correction", 0]["focal_length_y", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat lens_distortion_correction_0_optical_center_x { get { return Node["lens_distortion_correction", 0]["optical_center_x", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat lens_distortion_correction_0_optical_center_y { get { return Node["lens_distortion_correction", 0]["optical_center_y", 0] as XmlWrapperFloat; } }
        public XmlWrapperFix lens_distortion_correction_0_image_size_distorted_x { get { return Node["lens_distortion_correction", 0]["image_size_distorted_x", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lens_distortion_correction_0_image_size_distorted_y { get { return Node["lens_distortion_correction", 0]["image_size_distorted_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lens_distortion_correction_0_image_size_undistorted_x { get { return Node["lens_distortion_correction", 0]["image_size_undistorted_x", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lens_distortion_correction_0_image_size_undistorted_y { get { return Node["lens_distortion_correction", 0]["image_size_undistorted_y", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Only forwards model and node to EISReserve. Because it is internal, it can be called
        /// only from inside this assembly.
        /// </summary>
        internal EIS_1_2_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
}
