/*
 * Gives an ISP model for MF dumps typed access to its reserve, region and configuration. It raises
 * NumOfFramesUpdated when the region is replaced or when that region's top_0_num_of_frames value
 * changes.
 */
using System;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Xml;

namespace MfCore
{
    public class MFISPModel : ISPBaseModel
    {
        /// <summary>
        /// These casts use as, so each property returns null when the base object is of another
        /// type.
        /// </summary>
        public MFReserve MFReserveData => Reserve as MFReserve;
        public MFCore MfRegionData => Region as MFCore;
        public MFConfiguration MfConfig => Configuration as MFConfiguration;

        public event Action NumOfFramesUpdated;

        public MFISPModel(ProjectItemModule module) : base(module, (SimulatorDumpManager)null, new[] {DumpType.MF}, DumpType.MF)
        {
        }

        protected override void RegionUpdated()
        {
            // Subscribing here ties the event to the current region's frame-count field, and the
            // immediate invoke reports the new region.
            MfRegionData.top_0_num_of_frames.ValueUpdated += Top_0_num_of_frames_ValueUpdated;
            NumOfFramesUpdated?.Invoke();
        }

        private void Top_0_num_of_frames_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            NumOfFramesUpdated?.Invoke();
        }
    }
}
