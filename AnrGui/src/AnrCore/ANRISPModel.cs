/*
 * Extends the TF-based ISP model with ANR access to per-pass region and reserve data, and ties
 * each ANR model to the TF module of its own pipeline. TF region data is withheld when the TF
 * model uses a different trigger key. In still scenarios, saving, backing up and restoring act on
 * the TF model after the ANR data. Each region update attaches validators that keep the low and
 * high grey-detection and skin-saturation thresholds of every pass in a fixed order.
 */
using System.IO;
using System.Windows.Media.Media3D;
using DataModel.Xml;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Simulator;
using AnrTfCore;

namespace AnrCore
{
    public partial class ANRISPModel : ANRTFISPModel
    {
        /// <summary>
        /// Both accessors index by the pass number and return null when the stored entry is not of
        /// the ANR type.
        /// </summary>
        public ANRReserve GetAnrReserveData(Pass pass)    { return Reserves[(int)pass] as ANRReserve;  }
        public ANRCore    GetAnrRegionData(Pass pass)     { return Regions[(int)pass] as ANRCore;      }

        public override int NumOfFramesMax
        {
            // Only MFNR blend allows more than one frame, and the limit is the maximum of that
            // parameter's range.
            get { return IsMfnrBlend ? (int)MfModel.MfRegionData.top_0_num_of_frames.RangeMaxT : 1; }
        }


        /// <summary>
        /// The TF module is the one of the same pipeline; ANR reads its regions and, in still
        /// scenarios, saves it together with its own data.
        /// </summary>
        public ANRISPModel(ProjectItemModule module)
            : base(module, new SimulatorDumpManagerAnr(), new[] { DumpType.AnrDumpMode, DumpType.AnrBasicLevel, DumpType.AnrTraces, DumpType.AnrTuning }, DumpType.AnrDumpMode)
        {
            // Looked up once here; the property has no setter, so it never changes afterwards.
            TfModule = module.Pipeline.GetModule(IspModules.TF);
        }

        public ANRConfiguration AnrConfig {  get { return Configuration as ANRConfiguration; } }
        public ProjectItemModule TfModule { get; }
        public TfCore.TFISPModel TfModel { get { return TfModule.Model as TfCore.TFISPModel; } }
        public TFCore GetTfRegionData(Pass pass)
        {
            // Null also when the two models are keyed to different triggers, so callers must
            // handle null even when a TF module exists.
            if (TfModel == null || TriggerKey != TfModel.TriggerKey)
            {
                return null;
            }
            
            return TfModel.GetTfRegionData(pass);
        }

        /// <summary>
        /// Only in MFSR blend: zeroes the dcblend2 strength tables for every pass (FULL through
        /// DC64), keeping the 5- and 6-entry lengths.
        /// </summary>
        public void ResetDcblend2()
        {
            if (IsMfsrBlend)
            {
                for (Pass pass = Pass.FULL; pass <= Pass.DC64; pass++)
                {
                    ANRCore core = GetAnrRegionData(pass);
                    core.dcblend2_0_dcblend2_luma_strength_function_tab_1_dcblend2_luma_strength_function.ValueString = "0 0 0 0 0";
                    core.dcblend2_0_dcblend2_chroma_strength_function_tab_1_dcblend2_chroma_strength_function.ValueString = "0 0 0 0 0 0";
                }

            }
        }

        #region Save & Load
        public override void Save()
        {
            // The ANR data is written first, then the TF model's.
            base.Save();
            if (IsStill)
            {
                TfModel.Save();
            }
        }

        public override void SaveBackup(FileInfo file = null)
        {
            base.SaveBackup(file);
            if (IsStill)
            {
                TfModel.SaveBackup();
            }
        }
        public override void RestoreBackup(FileInfo file = null)
        {
            base.RestoreBackup(file);
            if (IsStill)
            {
                TfModel.RestoreBackup();
            }
        }
        #endregion


        protected override void RegionUpdated()
        {
            base.RegionUpdated();
            // Validators are attached for every pass from 0 up to DC64.
            for (Pass p = 0; p <= Pass.DC64; p++)
            {
                ANRCore core = GetAnrRegionData(p);

                // Each pair is linked both ways, so editing either threshold checks that low stays
                // less than or equal to high.
                core.grey_treatment_0_detect_grey_condition_chromaticity_thr_low.AddValidator(new XmlValidatorSmallOrEquals(core.grey_treatment_0_detect_grey_condition_chromaticity_thr_high));
                core.grey_treatment_0_detect_grey_condition_chromaticity_thr_high.AddValidator(new XmlValidatorBigOrEquals(core.grey_treatment_0_detect_grey_condition_chromaticity_thr_low));
                core.grey_treatment_0_detect_grey_condition_y_max_derivative_thr_low.AddValidator(new XmlValidatorSmallOrEquals(core.grey_treatment_0_detect_grey_condition_y_max_derivative_thr_high));
                core.grey_treatment_0_detect_grey_condition_y_max_derivative_thr_high.AddValidator(new XmlValidatorBigOrEquals(core.grey_treatment_0_detect_grey_condition_y_max_derivative_thr_low));

                // The four skin saturation limits form two strict orders and two non-strict ones.
                // The strict orders are min_y_max below max_y_max and min_y_min below max_y_min.
                // The non-strict ones are min_y_max at most min_y_min and max_y_max at most
                // max_y_min. Each order is registered on both fields involved.
                core.cnr_0_detect_color0_skin_saturation_min_y_max.AddValidator(new XmlValidatorSmall(core.cnr_0_detect_color0_skin_saturation_max_y_max));
                core.cnr_0_detect_color0_skin_saturation_min_y_max.AddValidator(new XmlValidatorSmallOrEquals(core.cnr_0_detect_color0_skin_saturation_min_y_min));
                core.cnr_0_detect_color0_skin_saturation_max_y_max.AddValidator(new XmlValidatorBig(core.cnr_0_detect_color0_skin_saturation_min_y_max));
                core.cnr_0_detect_color0_skin_saturation_max_y_max.AddValidator(new XmlValidatorSmallOrEquals(core.cnr_0_detect_color0_skin_saturation_max_y_min));
                core.cnr_0_detect_color0_skin_saturation_min_y_min.AddValidator(new XmlValidatorBigOrEquals(core.cnr_0_detect_color0_skin_saturation_min_y_max));
                core.cnr_0_detect_color0_skin_saturation_min_y_min.AddValidator(new XmlValidatorSmall(core.cnr_0_detect_color0_skin_saturation_max_y_min));
                core.cnr_0_detect_color0_skin_saturation_max_y_min.AddValidator(new XmlValidatorBigOrEquals(core.cnr_0_detect_color0_skin_saturation_max_y_max));
                core.cnr_0_detect_color0_skin_saturation_max_y_min.AddValidator(new XmlValidatorBig(core.cnr_0_detect_color0_skin_saturation_min_y_min));

            }
        }
    }
}
