/*
 * Binds the version-3 ICA registers to the shared model interface, so that common code reading the
 * grid tables, validity flags, grid geometry, calibration domain, lens model type and parameters,
 * focal lengths and optical centre gets the version-3 fields. Each override reads through
 * ICARegionData30 or ICAReserveData30, which cast Region and Reserve with as, so they require
 * those objects to be the version-3 Core and Reserve types; otherwise the casts yield null and the
 * getters throw. ConfigSync copies the configuration size into the reserve registers.
 */
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Xml;

namespace IcaCore
{
    #region ICAISPModel30

    ///<summary>ICA ISP model, version 3</summary>
    public class ICAISPModel30 : ICAISPModel
    {
        #region Public Properties

        /// <summary>Region Registers</summary>
        public ICA_3_0_0Core ICARegionData30 => Region as ICA_3_0_0Core;

        /// <summary>Reserved Registers</summary>
        public ICA_3_0_0Reserve ICAReserveData30 => Reserve as ICA_3_0_0Reserve;

        #endregion

        #region Properties

        /// <inheritdoc />
        public override XmlWrapperArrFix XDistortedParams => ICARegionData30.ld_i2u_grid_x_tab_0_ld_i2u_grid_x;

        /// <inheritdoc />
        public override XmlWrapperArrFix YDistortedParams => ICARegionData30.ld_i2u_grid_y_tab_0_ld_i2u_grid_y;

        /// <inheritdoc />
        public override XmlWrapperFix ld_u2i_grid_valid { get => ICAReserveData30.ld_u2i_grid_valid; }

        /// <inheritdoc />
        public override XmlWrapperFix ld_i2u_grid_valid { get => ICAReserveData30.ld_i2u_grid_valid; }

        /// <inheritdoc />
        public override XmlWrapperFix grid_geometry { get => ICAReserveData30.ld_i2u_grid_geometry; }

        /// <inheritdoc />
        public override XmlWrapperFix grid_geometry_transform { get => ICAReserveData30.ctc_grid_transform_geometry; }

        /// <inheritdoc />
        public override XmlWrapperFix ldc_calib_domain { get => ICARegionData30.ldc_calib_domain; }

        /// <inheritdoc />
        public override XmlWrapperFix ldc_model_type { get => ICAReserveData30.ldc_model_type; }

        /// <inheritdoc />
        public override XmlWrapperArrFloat model_parameters { get => ICAReserveData30.model_parameters_tab_0_model_parameters; }

        /// <inheritdoc />
        public override XmlWrapperFloat focal_length_x { get => ICAReserveData30.focal_length_x; }

        /// <inheritdoc />
        public override XmlWrapperFloat focal_length_y { get => ICAReserveData30.focal_length_y; }

        /// <inheritdoc />
        public override XmlWrapperFloat optical_center_x { get => ICAReserveData30.optical_center_x; }

        /// <inheritdoc />
        public override XmlWrapperFloat optical_center_y { get => ICAReserveData30.optical_center_y; }

        #endregion

        #region Constructor

        /// <inheritdoc />
        public ICAISPModel30(ProjectItemModule module)
            : base(module)
        {
        }

        #endregion

        #region Configuration

        /// <inheritdoc />
        protected override void ConfigSync()
        {
            // The full output size and the distorted input size are both taken from the
            // configuration size, so the two are kept equal.
            ICAReserveData30.ld_full_out_width.Value = Configuration.Width;
            ICAReserveData30.ld_full_out_height.Value = Configuration.Height;

            // With a 1920 by 1080 configuration, all four fields end up as 1920 for the horizontal
            // axis and 1080 for the vertical one.
            ICAReserveData30.image_size_distorted_x.Value = Configuration.Width;
            ICAReserveData30.image_size_distorted_y.Value = Configuration.Height;

        }

        #endregion

    }

    #endregion
}
