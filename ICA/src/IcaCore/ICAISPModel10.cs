using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Xml;

namespace IcaCore
{
    #region ICAISPModel10

    ///<summary>ICA ISP model, version 1</summary>
   public class ICAISPModel10 : ICAISPModel
    {
        #region Public Properties

        /// <summary>Region Registers</summary>
        public ICA_1_0_0Core ICARegionData10 => Region as ICA_1_0_0Core;

        /// <summary>Reserved Registers</summary>
        public ICA_1_0_0Reserve ICAReserveData10 => Reserve as ICA_1_0_0Reserve;

        #endregion

        #region Properties

        /// <inheritdoc />
        public override XmlWrapperArrFix XDistortedParams => ICARegionData10.distorted_input_to_undistorted_ldc_grid_x_tab_0_distorted_input_to_undistorted_ldc_grid_x;

        /// <inheritdoc />
        public override XmlWrapperArrFix YDistortedParams => ICARegionData10.distorted_input_to_undistorted_ldc_grid_y_tab_0_distorted_input_to_undistorted_ldc_grid_y;

        /// <inheritdoc />
        public override XmlWrapperFix ld_u2i_grid_valid {get => ICAReserveData10.undistorted_to_lens_distorted_output_ld_grid_valid;}

    /// <inheritdoc />
    public override XmlWrapperFix ld_i2u_grid_valid { get => ICAReserveData10.distorted_input_to_undistorted_ldc_grid_valid; }

        #endregion

        #region Constructor

        /// <inheritdoc />
        public ICAISPModel10(ProjectItemModule module)
            : base(module)
        {
        }

        #endregion

    }

    #endregion
}
