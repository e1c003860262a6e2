/*
 * TF processing model built on the ANRTF model. It gives typed, per-pass access to reserve and
 * region data, plus TF-specific settings such as trigger levels and display flags. In still
 * scenarios it subscribes to the ANR core's split, delete and start/end update events. Each event
 * is replayed on its own core at the same tree path. Dispose undoes that subscription.
 */
using System;
using ChromatixFramework;
using RalnoZa;
using DataModel.ISPCode;
using DataModel.Xml;
using DataModel.Xsd;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel;
using System.Windows;
using AnrTfCore;
using Rainbow;

namespace TfCore
{
    public class TFISPModel : ANRTFISPModel
    {
        ///<inheritdoc/>
        public new TFReserve GetTfReserveData(Pass pass) => Reserves[(int)pass] as TFReserve;
        /// <summary>
        /// Each pass's enum value is used as an index into the base lists; "as" yields null if the
        /// stored element is of another type.
        /// </summary>
        public new TFCore GetTfRegionData(Pass pass) => Regions[(int)pass] as TFCore;

		#region Properties

		public TFConfiguration TfConfig => Configuration as TFConfiguration;
        public ProjectItemModule AnrModule { get; }
        /// <summary>
        /// Frame count comes from the multi-frame model's register, with the fractional part
        /// truncated by the int cast.
        /// </summary>
        public override int MfNumOfFrames => (int) MfModel.MfRegionData.top_0_num_of_frames.Value;
        public bool LogicalParameters { get; set; }
        public bool LnrShowLutContour { get; set; }
        public bool DisableRegistration { get; set; } = false;

        /// <summary>
        /// Default triggers are 0.2 for luma and 0.4 for chroma.
        /// </summary>
        public double LumaTrigger { get; set; } = 0.2;
        public double ChromaTrigger { get; set; } = 0.4;

        #endregion

        /// <summary>
        /// In still scenarios TF is saved with ANR (ANRISPModel.Save) and its trigger regions
        /// follow those of the ANR module of the same pipeline: a split, delete or start/end edit
        /// there is repeated here at the same tree path.
        /// </summary>
        public TFISPModel(ProjectItemModule module)
            : base(module, new SimulatorDumpManagerTf(), new[] { DumpType.DiffAll, DumpType.Interm_TF_TUNING_BASIC, DumpType.Interm_TF_AUTOTUNE }, DumpType.DiffAll)
        {
            // Mirroring is set up only for still scenarios; otherwise AnrModule stays null.
            if (IsStill)
            {
                AnrModule = module.Pipeline.GetModule(IspModules.ANR);
                var anrCore = AnrModule?.GetModuleData()?.Core;
                // If either the ANR module or its core is missing, AnrModule is cleared and no
                // handlers are attached. Dispose relies on this to skip unsubscribing.
                if (anrCore == null)
                {
                    AnrModule = null;
                    return;
                }
                anrCore.DeleteMod += Core_DeleteMod;
                anrCore.SplitMod += Core_SplitMod;
                anrCore.StartUpdate += Core_StartUpdate;
                anrCore.EndUpdate += Core_EndUpdate;
            }
        }

        public override void Dispose()
        {
            base.Dispose();

			// A non-null AnrModule here means the four handlers were attached in the constructor.
			if (AnrModule != null)
			{
				var module = AnrModule.GetModuleData();
				module.Core.DeleteMod -= Core_DeleteMod;
				module.Core.SplitMod -= Core_SplitMod;
				module.Core.StartUpdate -= Core_StartUpdate;
				module.Core.EndUpdate -= Core_EndUpdate;
			}
        }

        /// <summary>
        /// The old value is not checked; the new value string is written into the Start entry at
        /// the same index of the matching TF node. This requires TF's tree to have the same shape
        /// as ANR's.
        /// </summary>
        private void Core_StartUpdate(int[] treePath, int index, string oldValue, string newValue) =>
            ModuleData.Core.GetModByTreePath(treePath).Start[index].ValueString = newValue;

        /// <summary>
        /// Same as the start update, but for the End entry.
        /// </summary>
        private void Core_EndUpdate(int[] treePath, int index, string oldValue, string newValue) =>
            ModuleData.Core.GetModByTreePath(treePath).End[index].ValueString = newValue;

        /// <summary>
        /// Split is repeated on the node at the same tree path, keeping both trees in step.
        /// </summary>
        private void Core_SplitMod(int[] treePath) =>
            ModuleData.Core.GetModByTreePath(treePath).Split();

        /// <summary>
        /// Delete is repeated on the node at the same tree path, called with false.
        /// </summary>
        private void Core_DeleteMod(int[] treePath) =>
            ModuleData.Core.GetModByTreePath(treePath).Delete(false);
    }


}
