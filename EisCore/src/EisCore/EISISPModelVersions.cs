/*
 * Adapts three versions of the EIS reserve XML to the common EISISPModel property set. Each class
 * casts the inherited Reserve to its own reserve type and maps the shared override properties onto
 * that version's fields, or returns null where the version has no such field. Version 1.0.0
 * exposes only the S3D offset and gyro frequency. Version 1.1.0 adds margins and blur masking, and
 * mirrors the offset across its four offset slots on save. Version 1.2.0 adds lens distortion
 * correction fields, keeps its image sizes in step with Configuration, pushes LDC values into the
 * ICA model and records calibration results.
 */
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Xml;
using LdcBaseCore;

namespace EisCore
{
    public class EISISPModel100 : EISISPModel
    {
        /// <summary>
        /// Reserve must hold an EIS_1_0_0Reserve; otherwise the as-cast yields null and every
        /// getter below that dereferences it throws NullReferenceException.
        /// </summary>
        public EIS_1_0_0Reserve EISReserveData100 { get { return Reserve as EIS_1_0_0Reserve; } }

        /// <summary>
        /// Version 1.0.0 has no LDC grid tables, so these four return null.
        /// </summary>
        public override XmlWrapperArrFix XParams { get { return null; } }
        public override XmlWrapperArrFix YParams { get { return null; } }
        public override XmlWrapperArrFix XDistortedParams { get { return null; } }
        public override XmlWrapperArrFix YDistortedParams { get { return null; } }

        public override XmlWrapperFix S3DOffset { get { return EISReserveData100.timing_0_s3d_offset_1; } }
        public override XmlWrapperFix gyro_frequency { get { return EISReserveData100.general_0_gyro_frequency; } }
        /// <summary>
        /// Margins and blur masking settings are absent from this version, so each of these getters
        /// returns null.
        /// </summary>
        public override XmlWrapperFloat minimal_total_margin_x { get { return null; } }
        public override XmlWrapperFloat minimal_total_margin_y { get { return null; } }
        public override XmlWrapperFix blur_masking_0_enable { get { return null; } }
        public override XmlWrapperFloat blur_masking_0_min_strength { get { return null; } }
        public override XmlWrapperFloat blur_masking_0_exposure_time_th { get { return null; } }
        public override XmlWrapperFloat blur_masking_0_start_decrease_at_blur { get { return null; } }
        public override XmlWrapperFloat blur_masking_0_end_decrease_at_blur { get { return null; } }
        public override XmlWrapperFloat blur_masking_0_blur_masking_res1 { get { return null; } }
        public override XmlWrapperFloat blur_masking_0_blur_masking_res2 { get { return null; } }

        public EISISPModel100(ProjectItemModule module)
            : base(module)
        {
        }
    }

    public class EISISPModel110 : EISISPModel
    {
        /// <summary>
        /// As with 1.0.0, the as-cast gives null for any other reserve type, and the getters below
        /// that dereference it then throw.
        /// </summary>
        public EIS_1_1_0Reserve EISReserveData110 { get { return Reserve as EIS_1_1_0Reserve; } }

        public override XmlWrapperArrFix XParams { get { return null; } }
        public override XmlWrapperArrFix YParams { get { return null; } }
        public override XmlWrapperArrFix XDistortedParams { get { return null; } }
        public override XmlWrapperArrFix YDistortedParams { get { return null; } }

        /// <summary>
        /// S3DOffset exposes only the first of the four timing offsets; Save copies its value to
        /// the other three.
        /// </summary>
        public override XmlWrapperFix S3DOffset { get { return EISReserveData110.timing_0_s3d_offset_1; } }
        public override XmlWrapperFix gyro_frequency { get { return EISReserveData110.general_0_gyro_frequency; } }
        public override XmlWrapperFloat minimal_total_margin_x { get { return EISReserveData110.general_0_minimal_total_margin_x; } }
        public override XmlWrapperFloat minimal_total_margin_y { get { return EISReserveData110.general_0_minimal_total_margin_y; } }
        public override XmlWrapperFix blur_masking_0_enable { get { return EISReserveData110.blur_masking_0_enable; } }
        public override XmlWrapperFloat blur_masking_0_min_strength { get { return EISReserveData110.blur_masking_0_min_strength; } }
        public override XmlWrapperFloat blur_masking_0_exposure_time_th { get { return EISReserveData110.blur_masking_0_exposure_time_th; } }
        public override XmlWrapperFloat blur_masking_0_start_decrease_at_blur { get { return EISReserveData110.blur_masking_0_start_decrease_at_blur; } }
        public override XmlWrapperFloat blur_masking_0_end_decrease_at_blur { get { return EISReserveData110.blur_masking_0_end_decrease_at_blur; } }
        public override XmlWrapperFloat blur_masking_0_blur_masking_res1 { get { return EISReserveData110.blur_masking_0_blur_masking_res1; } }
        public override XmlWrapperFloat blur_masking_0_blur_masking_res2 { get { return EISReserveData110.blur_masking_0_blur_masking_res2; } }

        public EISISPModel110(ProjectItemModule module)
            : base(module)
        {
        }

        /// <summary>
        /// Writes the first S3D offset value into offsets 2, 3 and 4 before delegating to base
        /// Save, so all four slots hold the same value when the model is saved.
        /// </summary>
        public override void Save()
        {
            var reserve = EISReserveData110;
            reserve.timing_0_s3d_offset_2.Value = S3DOffset.Value;
            reserve.timing_0_s3d_offset_3.Value = S3DOffset.Value;
            reserve.timing_0_s3d_offset_4.Value = S3DOffset.Value;
            base.Save();
        }
    }

    public class EISISPModel120 : EISISPModel
    {
        public EIS_1_2_0Reserve EISReserveData120 { get { return Reserve as EIS_1_2_0Reserve; } }

        /// <summary>
        /// These four grid tables use the null-conditional operator, so they return null rather
        /// than throwing when Reserve is not an EIS_1_2_0Reserve, unlike the remaining getters.
        /// </summary>
        public override XmlWrapperArrFix XParams { get { return EISReserveData120?.lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_x_tab_1_distorted_input_to_undistorted_ldc_grid_x; } }
        public override XmlWrapperArrFix YParams { get { return EISReserveData120?.lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_y_tab_1_distorted_input_to_undistorted_ldc_grid_y; } }
        public override XmlWrapperArrFix XDistortedParams { get { return EISReserveData120?.lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_x_tab_1_undistorted_to_distorted_input_ldc_grid_x; } }
        public override XmlWrapperArrFix YDistortedParams { get { return EISReserveData120?.lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_y_tab_1_undistorted_to_distorted_input_ldc_grid_y; } }

        public override XmlWrapperFix ldc_model_type { get { return EISReserveData120.lens_distortion_correction_0_ldc_model_type; } }
        public override XmlWrapperArrFloat model_parameters { get { return EISReserveData120.lens_distortion_correction_0_model_parameters_tab_1_model_parameters; } }
        public override XmlWrapperFloat focal_length_x { get { return EISReserveData120.lens_distortion_correction_0_focal_length_x; } }
        public override XmlWrapperFloat focal_length_y { get { return EISReserveData120.lens_distortion_correction_0_focal_length_y; } }
        public override XmlWrapperFloat optical_center_x { get { return EISReserveData120.lens_distortion_correction_0_optical_center_x; } }
        public override XmlWrapperFloat optical_center_y { get { return EISReserveData120.lens_distortion_correction_0_optical_center_y; } }
        /// <summary>
        /// grid_geometry maps to the distorted-to-undistorted grid and grid_geometry_transform to
        /// the undistorted-to-distorted one.
        /// </summary>
        public override XmlWrapperFix grid_geometry { get { return EISReserveData120.lens_distortion_correction_0_distorted_input_to_undistorted_ldc_grid_geometry; } }
        public override XmlWrapperFix grid_geometry_transform { get { return EISReserveData120.lens_distortion_correction_0_undistorted_to_distorted_input_ldc_grid_geometry; } }
        public override XmlWrapperFix ldc_calib_domain { get { return EISReserveData120.lens_distortion_correction_0_ldc_calib_domain; } }

        public override XmlWrapperFix S3DOffset { get { return EISReserveData120.timing_0_s3d_offset; } }
        /// <summary>
        /// In 1.2.0, gyro frequency and the margin are read from the top section instead of
        /// general.
        /// </summary>
        public override XmlWrapperFix gyro_frequency { get { return EISReserveData120.top_0_gyro_frequency; } }
        /// <summary>
        /// Both margin axes map to the single top_0_minimal_total_margin field, so setting x also
        /// changes y and the reverse.
        /// </summary>
        public override XmlWrapperFloat minimal_total_margin_x { get { return EISReserveData120.top_0_minimal_total_margin; } }
        public override XmlWrapperFloat minimal_total_margin_y { get { return EISReserveData120.top_0_minimal_total_margin; } }
        public override XmlWrapperFix blur_masking_0_enable { get { return EISReserveData120.blur_masking_0_enable; } }
        public override XmlWrapperFloat blur_masking_0_min_strength { get { return EISReserveData120.blur_masking_0_min_strength; } }
        public override XmlWrapperFloat blur_masking_0_exposure_time_th { get { return EISReserveData120.blur_masking_0_exposure_time_th; } }
        public override XmlWrapperFloat blur_masking_0_start_decrease_at_blur { get { return EISReserveData120.blur_masking_0_start_decrease_at_blur; } }
        public override XmlWrapperFloat blur_masking_0_end_decrease_at_blur { get { return EISReserveData120.blur_masking_0_end_decrease_at_blur; } }
        public override XmlWrapperFloat blur_masking_0_blur_masking_res1 { get { return EISReserveData120.blur_masking_0_blur_masking_res1; } }
        public override XmlWrapperFloat blur_masking_0_blur_masking_res2 { get { return EISReserveData120.blur_masking_0_blur_masking_res2; } }

        /// <summary>
        /// Runs after the base constructor, and Reserve must already be an EIS_1_2_0Reserve here
        /// because the grid geometry getters dereference it.
        /// </summary>
        public EISISPModel120(ProjectItemModule module)
            : base(module)
        {
            // When the target version renders as exactly "4.8.0", both grid geometries are forced
            // to 0; any other string, including a differently formatted version, leaves them as
            // loaded. SyncLdcGridGeometry repeats the same rule.
            if (Module.ParentData.TargetVersion.ToString() == "4.8.0")
            {
                grid_geometry.Value = 0;
                grid_geometry_transform.Value = 0;
            }
        }

        /// <summary>
        /// Writes the configured width and height into both the undistorted and distorted image
        /// sizes, so LDC input and output dimensions are always equal; a 1920x1080 configuration
        /// gives 1920 and 1080 for each pair.
        /// </summary>
        protected override void ConfigSync()
        {
            EISReserveData120.lens_distortion_correction_0_image_size_undistorted_x.Value = Configuration.Width;
            EISReserveData120.lens_distortion_correction_0_image_size_undistorted_y.Value = Configuration.Height;
            EISReserveData120.lens_distortion_correction_0_image_size_distorted_x.Value = Configuration.Width;
            EISReserveData120.lens_distortion_correction_0_image_size_distorted_y.Value = Configuration.Height;
        }


        /// <summary>
        /// The base copy runs first. The extra LDC fields are copied only when the ICA reserve is
        /// an ICA_3_0_0Reserve; any other ICA reserve type receives just the base copy.
        /// </summary>
        public override void CopyToIca()
        {
            base.CopyToIca();

            var ica = IcaModel.ICAReserveData as ICA_3_0_0Reserve;
            if (ica != null)
            {
                // The ICA output size and distorted input size both take the configured
                // dimensions, matching what ConfigSync writes on the EIS side.
                ica.ld_full_out_width.Value = Configuration.Width;
                ica.ld_full_out_height.Value = Configuration.Height;
                ica.image_size_distorted_x.Value = Configuration.Width;
                ica.image_size_distorted_y.Value = Configuration.Height;

                IcaModel.focal_length_x.Value = focal_length_x.Value;
                IcaModel.focal_length_y.Value = focal_length_y.Value;
                IcaModel.optical_center_x.Value = optical_center_x.Value;
                IcaModel.optical_center_y.Value = optical_center_y.Value;
                // The parameter array is transferred through its string form rather than element
                // by element.
                IcaModel.model_parameters.ValueString = model_parameters.ValueString;
                IcaModel.grid_geometry.Value = grid_geometry.Value;
                IcaModel.ldc_model_type.Value = ldc_model_type.Value;
            }
        }

        /// <summary>
        /// After the base handling, the OIS calibration strings go into general res_param slots 1
        /// to 7 in a fixed order, and the LDC grid is switched on.
        /// </summary>
        public override void CalibrateSuccess(CalibrateOutputFile output)
        {
            base.CalibrateSuccess(output);

            EISReserveData120.general_0_res_param_1.ValueString = output.ois_elf;
            EISReserveData120.general_0_res_param_2.ValueString = output.ois_unit;
            EISReserveData120.general_0_res_param_3.ValueString = output.ois_scale_x;
            EISReserveData120.general_0_res_param_4.ValueString = output.ois_scale_y;
            EISReserveData120.general_0_res_param_5.ValueString = output.ois_center_command_enable;
            EISReserveData120.general_0_res_param_6.ValueString = output.ois_center_exposure_time_th;
            EISReserveData120.general_0_res_param_7.ValueString = output.ois_center_response_time_ms;
            // The LDC grid is enabled on every successful calibration, whatever its previous
            // setting.
            EISReserveData120.lens_distortion_correction_0_ldc_grid_enable.ValueBool = true;
        }

        /// <summary>
        /// Ignores the sender and both values. It only reapplies the "4.8.0" rule from the
        /// constructor, zeroing both grid geometries, and does nothing for other target versions.
        /// </summary>
        protected override void SyncLdcGridGeometry(XmlWrapper sender, string oldValue, string newValue)
        {
            if (Module.ParentData.TargetVersion.ToString() == "4.8.0")
            {
                grid_geometry.Value = 0;
                grid_geometry_transform.Value = 0;
            }
        }
    }

}
