using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Xml;
using LdcBaseCore;

namespace IcaCore
{
    #region ICAISPModel

    ///<summary>ICA ISP model</summary>
    public abstract class ICAISPModel : LDCISPModel
    {
        #region Public Properties

        /// <summary>Reserved Registers</summary>
        public ICAReserve ICAReserveData => Reserve as ICAReserve;

        /// <summary>Region Registers</summary>
        public ICACore ICARegionData => Region as ICACore;

        #endregion

        #region Constructor

        /// <inheritdoc />
        protected ICAISPModel(ProjectItemModule module)
            : base(module, new SimulatorDumpManagerLdc(), new DumpType[] { DumpType.SetA }, DumpType.SetA)
        {
        }

        #endregion

        #region Structures

        /// <inheritdoc />
        public override XmlWrapperArrFix XParams => ICARegionData.ctc_grid_x_tab_0_ctc_grid_x;

        /// <inheritdoc />
        public override XmlWrapperArrFix YParams => ICARegionData.ctc_grid_y_tab_0_ctc_grid_y;

        #endregion

        #region Validity

        /// <summary>
        /// Checks validity of indexes/offsets.
        /// </summary>
        public bool ICAValid =>
             (ld_u2i_grid_valid != null && ld_i2u_grid_valid != null
            && ld_u2i_grid_valid.Value != 0 && ld_i2u_grid_valid.Value != 0)
            || (ParentModel != null && (ParentModel as ICAISPModel).ICAValid);

        #endregion
    }

    #endregion
}
