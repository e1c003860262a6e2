/*
 * Exposes the EIS 1.2.0 parameters as read-only properties for data binding. Two reserve objects
 * are fetched once in the constructor. Top-level settings (margins, buffer sizes per resolution
 * and frame rate, and sensor frequencies) come from the top model's reserve. General, timing,
 * blur-masking and LDC values come from the core model's 1.2.0 reserve. Three dictionaries turn
 * the stored numeric codes of the LDC choice parameters into display labels.
 */
using DataModel.ISPCode;
using EisCore;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace EisGui
{
    public class EISMainVM120 : EISMainVM
    {
        #region EIS-Top 1.2.0
        /// <summary>
        /// Filled by an `as` cast in the constructor. The top_0 getters read through it without a
        /// null check, so they need the top model to hold an EIS_1_2_0Reserve.
        /// </summary>
        private readonly EIS_1_2_0Reserve m_eisTopReserve120 = null;
        #region Tag: top 0
        /// <summary>
        /// Every property is a getter that reads the reserve on each access and has no setter. A
        /// binding changes a value through the returned wrapper and never replaces the wrapper.
        /// </summary>
        public DataModel.Xml.XmlWrapperFloat top_0_minimal_total_margin { get { return m_eisTopReserve120.top_0_minimal_total_margin; } }
        /// <summary>
        /// There is one margin property per resolution (fhd, 4k, 8k) and rate (30, 60, 120) suffix,
        /// which makes nine. The buffer sizes below follow the same grid.
        /// </summary>
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_fhd_30 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_fhd_30; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_fhd_60 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_fhd_60; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_fhd_120 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_fhd_120; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_4k_30 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_4k_30; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_4k_60 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_4k_60; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_4k_120 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_4k_120; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_8k_30 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_8k_30; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_8k_60 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_8k_60; } }
        public DataModel.Xml.XmlWrapperFloat top_0_requested_total_margins_y_8k_120 { get { return m_eisTopReserve120.top_0_requested_total_margins_y_8k_120; } }
        /// <summary>
        /// Buffer sizes are XmlWrapperFix, while the margins above are XmlWrapperFloat.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_fhd_30 { get { return m_eisTopReserve120.top_0_future_buffer_size_fhd_30; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_fhd_60 { get { return m_eisTopReserve120.top_0_future_buffer_size_fhd_60; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_fhd_120 { get { return m_eisTopReserve120.top_0_future_buffer_size_fhd_120; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_4k_30 { get { return m_eisTopReserve120.top_0_future_buffer_size_4k_30; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_4k_60 { get { return m_eisTopReserve120.top_0_future_buffer_size_4k_60; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_4k_120 { get { return m_eisTopReserve120.top_0_future_buffer_size_4k_120; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_8k_30 { get { return m_eisTopReserve120.top_0_future_buffer_size_8k_30; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_8k_60 { get { return m_eisTopReserve120.top_0_future_buffer_size_8k_60; } }
        public DataModel.Xml.XmlWrapperFix top_0_future_buffer_size_8k_120 { get { return m_eisTopReserve120.top_0_future_buffer_size_8k_120; } }

        /// <summary>
        /// These are four sample-rate settings, one each for gyro, OIS, accelerometer and
        /// magnetometer data.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix top_0_gyro_frequency { get { return m_eisTopReserve120.top_0_gyro_frequency; } }
        public DataModel.Xml.XmlWrapperFix top_0_ois_frequency { get { return m_eisTopReserve120.top_0_ois_frequency; } }
        public DataModel.Xml.XmlWrapperFix top_0_acc_frequency { get { return m_eisTopReserve120.top_0_acc_frequency; } }
        public DataModel.Xml.XmlWrapperFix top_0_mag_frequency { get { return m_eisTopReserve120.top_0_mag_frequency; } }
        #endregion
        #region Tag: general 0
        /// <summary>
        /// From here on, values come from m_eisReserve120 rather than the top reserve. This getter
        /// and the next one read through an EISReserve cast of it, while the rest use the 1.2.0
        /// type directly.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix general_0_focal_length { get { return ((EISReserve)m_eisReserve120).general_0_focal_length; } }
        public DataModel.Xml.XmlWrapperFloat general_0_gyro_noise_floor { get { return ((EISReserve)m_eisReserve120).general_0_gyro_noise_floor; } }
        public DataModel.Xml.XmlWrapperFloat general_0_ois_noise_floor { get { return m_eisReserve120.general_0_ois_noise_floor; } }
        public DataModel.Xml.XmlWrapperFloat general_0_acc_noise_floor { get { return m_eisReserve120.general_0_acc_noise_floor; } }
        public DataModel.Xml.XmlWrapperFloat general_0_mag_noise_floor { get { return m_eisReserve120.general_0_mag_noise_floor; } }
        public DataModel.Xml.XmlWrapperFix general_0_output_grid_precision { get { return m_eisReserve120.general_0_output_grid_precision; } }
        #endregion
        #region Tag: timing 0
        /// <summary>
        /// These offsets follow the same naming as the sensor frequencies and noise floors above,
        /// except that s3d takes the gyro's place.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix timing_0_s3d_offset { get { return m_eisReserve120.timing_0_s3d_offset; } }
        public DataModel.Xml.XmlWrapperFix timing_0_ois_offset { get { return m_eisReserve120.timing_0_ois_offset; } }
        public DataModel.Xml.XmlWrapperFix timing_0_acc_offset { get { return m_eisReserve120.timing_0_acc_offset; } }
        public DataModel.Xml.XmlWrapperFix timing_0_mag_offset { get { return m_eisReserve120.timing_0_mag_offset; } }
        #endregion
        #region Tag: masking 0
        /// <summary>
        /// The enable flag is a fixed-point wrapper, while the other masking values are floats.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix blur_masking_0_enable { get { return m_eisReserve120.blur_masking_0_enable; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_min_strength { get { return m_eisReserve120.blur_masking_0_min_strength; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_exposure_time_th { get { return m_eisReserve120.blur_masking_0_exposure_time_th; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_start_decrease_at_blur { get { return m_eisReserve120.blur_masking_0_start_decrease_at_blur; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_end_decrease_at_blur { get { return m_eisReserve120.blur_masking_0_end_decrease_at_blur; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_pan_min_threshold { get { return m_eisReserve120.blur_masking_0_pan_min_threshold; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_pan_max_threshold { get { return m_eisReserve120.blur_masking_0_pan_max_threshold; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_blur_masking_res1 { get { return m_eisReserve120.blur_masking_0_blur_masking_res1; } }
        public DataModel.Xml.XmlWrapperFloat blur_masking_0_blur_masking_res2 { get { return m_eisReserve120.blur_masking_0_blur_masking_res2; } }
        #endregion
        #region Tag: LDC 0 
        /// <summary>
        /// EISRefC7.UpdateGrid writes 0 here on each grid update, and LdcGridSourceMap labels 0 as
        /// "From EIS Chromatix".
        /// </summary>
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_ldc_grid_source { get { return m_eisReserve120.lens_distortion_correction_0_ldc_grid_source; } }
        /// <summary>
        /// Keys are stored codes and values are the labels shown for them. A stored code with no
        /// key has no label to show.
        /// </summary>
        private readonly Dictionary<long, string> m_ldcGridSourceMap = new Dictionary<long, string>
        {
            { 0, "From EIS Chromatix" },
            { 1, "From ICA  Chromatix" }
        };
        public Dictionary<long, string> LdcGridSourceMap { get { return m_ldcGridSourceMap; } }

        /// <summary>
        /// EISRefC7.UpdateGrid sets this to true through ValueBool whenever a 1.2.0 reserve is
        /// present.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_ldc_grid_enable { get { return m_eisReserve120.lens_distortion_correction_0_ldc_grid_enable; } }
        
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_ldc_calib_domain { get { return m_eisReserve120.lens_distortion_correction_0_ldc_calib_domain; } }
        /// <summary>
        /// Codes here start at 1, so a stored 0 has no entry in this map.
        /// </summary>
        private readonly Dictionary<long, string> m_ldcCalibDomainMap = new Dictionary<long, string>
        {
            { 1, "IFE Input" },
            { 2, "IFE Output @ DZ X1" }
        };
        public Dictionary<long, string> LdcCalibDomainMap { get { return m_ldcCalibDomainMap; } }

        /// <summary>
        /// This direction and the reverse one below both take their labels from LdcGridGeometryMap.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_geometry { get { return m_eisReserve120.lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_geometry; } }
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_geometry { get { return m_eisReserve120.lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_geometry; } }
        /// <summary>
        /// Code 0 shows as "35x27" and code 1 as "67x51". No other code has a label.
        /// </summary>
        private readonly Dictionary<long, string> m_ldcGridGeometryMap = new Dictionary<long, string>
        {
            { 0, "35x27" },
            { 1, "67x51" }
        };
        public Dictionary<long, string> LdcGridGeometryMap { get { return m_ldcGridGeometryMap; } }

        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_ldc_model_type { get { return m_eisReserve120.lens_distortion_correction_0_ldc_model_type; } }

        /// <summary>
        /// Focal length and optical centre are floats per axis, while the image sizes below are
        /// fixed-point.
        /// </summary>
        public DataModel.Xml.XmlWrapperFloat lens_distortion_correction_0_focal_length_x { get { return m_eisReserve120.lens_distortion_correction_0_focal_length_x; } }
        public DataModel.Xml.XmlWrapperFloat lens_distortion_correction_0_focal_length_y { get { return m_eisReserve120.lens_distortion_correction_0_focal_length_y; } }
        public DataModel.Xml.XmlWrapperFloat lens_distortion_correction_0_optical_center_x { get { return m_eisReserve120.lens_distortion_correction_0_optical_center_x; } }
        public DataModel.Xml.XmlWrapperFloat lens_distortion_correction_0_optical_center_y { get { return m_eisReserve120.lens_distortion_correction_0_optical_center_y; } }

        /// <summary>
        /// The reserved-parameters dialog disables the sliders for items with these four names, so
        /// they can be viewed there but not edited.
        /// </summary>
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_image_size_distorted_x { get { return m_eisReserve120.lens_distortion_correction_0_image_size_distorted_x; } }
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_image_size_distorted_y { get { return m_eisReserve120.lens_distortion_correction_0_image_size_distorted_y; } }

        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_image_size_undistorted_x { get { return m_eisReserve120.lens_distortion_correction_0_image_size_undistorted_x; } }
        public DataModel.Xml.XmlWrapperFix lens_distortion_correction_0_image_size_undistorted_y { get { return m_eisReserve120.lens_distortion_correction_0_image_size_undistorted_y; } }
        #endregion
        #endregion

        #region 1.2.0
        /// <summary>
        /// Holds the core model's 1.2.0 data and backs every property outside the top_0 region.
        /// </summary>
        private readonly EIS_1_2_0Reserve m_eisReserve120 = null;
        #endregion
        
        /// <summary>
        /// The base constructor runs first, so both reserve fields stay null until it returns and
        /// the two assignments below run.
        /// </summary>
        public EISMainVM120(EISISPModel120 eisCore120) : base(eisCore120)
        {
            m_eisReserve120 = eisCore120.EISReserveData120;
            // The `as` cast yields null instead of throwing when the top model holds a different
            // reserve type.
            m_eisTopReserve120 = eisCore120.EisTopModel.EISReserveData as EIS_1_2_0Reserve;
        }
    }
}
