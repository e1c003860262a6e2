/*
 * Holds the temporal-filter model and runs its calibration. PostInit installs a TFRefC7 as the
 * view model's reference and subscribes to frame-count updates. LnrModel tunes from a flat-field
 * image. AutotuneModel simulates each Macbeth image, rejects output that is all zero bytes, and
 * hands the images to the autotune connection. It then sets ghost-detection flags for each pass
 * and copies out-of-frame decision parameters from their tables. GetExtraData1 and GetExtraData2
 * turn the SAD and FS results at a pixel into formatted text scaled by their fixed-point shift.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Linq;

using AnrTfCore;


using RalnoZa;
using ChromatixFramework;

using ChromatixFrameworkIPE;
using ChromatixFrameworkIPE.ANRTF;
using ChromatixFrameworkIPE.AutotuneConnection;
using ChromatixFrameworkIPE.SimulatorResults;

using DataModel;
using DataModel.Autotune;
using DataModel.ISPCode;
using DataModel.Simulator;
using DataModel.Xml;

using DataViewModel.Modules;

using TfCore;
using TfGui;


namespace TF
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// TF model.
    /// </summary>
    public class TFModel : ANRTFModel
    {
        /// <summary>
        /// Gets the TF core.
        /// </summary>
        /// <value>The TF core.</value>
        public TFISPModel TfCore => base.IspCore as TFISPModel;

        /// <summary>
        /// Null when the view model is not a TFMainVM.
        /// </summary>
        internal TFMainVM TfVM => base.IspVM as TFMainVM;

        /// <summary>
        /// Null until PostInit has installed the TFRefC7 reference.
        /// </summary>
        internal TFRefC7 TfRef => base.IspVM.IspRef as TFRefC7;

        /// <summary>
        /// Initializes a new instance of the <see cref="TF.TFModel"/> class.
        /// </summary>
        public TFModel()
            : base(new SimulatorResultsTf())
        {
            // Sets inherited settings: the save-as-YUV-video option and a minimum file count of
            // two.
            ShowSaveAsVideoYUV = true;
            m_minFiles = 2;
        }

        /// <summary>
        /// After the create a IspModelView.
        /// </summary>
        public override void PostInit()
        {
            // The reference is created and initialised against the view model before TfRef can
            // return anything.
            base.IspVM.IspRef = new TFRefC7(this);
            base.IspVM.IspRef.InitBase(base.IspVM);
            // Save-for-post is offered only when the core is in multi-frame mode.
            base.ShowSaveForPost = base.IspCore.IsMf;
            if (TfCore.MfModel != null)
            {
                // Removing the handler before adding it keeps repeated PostInit calls from
                // subscribing twice.
                TfCore.MfModel.NumOfFramesUpdated -= MfModel_NumOfFramesUpdated;
                TfCore.MfModel.NumOfFramesUpdated += MfModel_NumOfFramesUpdated;
            }
        }

        /// <summary>
        /// Does nothing when the DC image view model is not an IDCImageVM.
        /// </summary>
        private void MfModel_NumOfFramesUpdated()
        {
            (DCImageViewModel as IDCImageVM)?.UpdateView();
        }

        /// <summary>
        /// Tfs the model.
        /// </summary>
        public void LnrModel()
        {
            // A flat-field image must be loaded first; otherwise the user is told and nothing
            // runs.
            if (FlatImage == null)
            {
                MessageBox.Show("please load flat field image.");
                return;
            }

            // The connection writes its document before it reads results, and it is disposed when
            // the block ends.
            using (AutotuneBase autotuneConnectionTf = new AutotuneConnectionTfLnr(this.TfCore, new AutotuneRef(IspCore), FlatImage))
            {
                autotuneConnectionTf.SaveDoc();
                autotuneConnectionTf.GetResults();
            }
        }

        /// <summary>
        /// Autotune model.
        /// </summary>
        /// <param name="numOfFrames">Number of frames.</param>
        public string AutotuneModel(int numOfFrames, bool? enableGhostDetection)
        {
            // Collects error text; an empty returned string means no step failed.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Anything other than true counts as disabled, and the method returns at once without
            // touching parameters.
            if (Block.Enabled != true)
            {
                sb.AppendLine(string.Format("Module {0} is disabled.", Block.ModuleName));
                return sb.ToString();
            }

            List<ChromatixYuvImage> input = new List<ChromatixYuvImage>();

            // Both tables are indexed by (int)pass below, so the passes from FULL to DC64 must map
            // to indexes 0 to 3.
            int[] bnrDecisionOff = { 2, 6, 8, 8 };
            int[] anrDecisionOff = { 2, 4, 8, 8 };
            // Needs at least one Macbeth image, because the first image's chart is read here;
            // Calibrate checks this before calling.
            using (AutotuneConnectionTf con = new AutotuneConnectionTf(this.TfCore, new AutotuneRef(IspCore), MacbethImages[0].First.Macbeth, TfCore.LumaTrigger, TfCore.ChromaTrigger))
            {
                // Any earlier manual_input.xml beside the target folder is deleted first. A new
                // one is written only for the disabled-registration MFNR-blend case, and it is
                // deleted again once results are read.
                string manualSettingsPath = Path.Combine(con.TargetFolder.Parent.FullName, "manual_input.xml");
                File.Delete(manualSettingsPath);
                if (TfCore.DisableRegistration && IspCore.IsMfnrBlend)
                {
                    // In MultiFrame case, when disable registration enabled, we need to disable overall registration done.
                    XDocument doc = new XDocument(new XElement("ManualSetting", new XAttribute("version", "spectra_1.0.00")));
                    doc.Root.Add(new XElement("NPSConfig",
                        new XAttribute("feature", "mfnr"),
                        new XAttribute("ica", "0"),
                        new XElement("Enable", "1")));
                    doc.Save(manualSettingsPath);
                }

                // The dump type depends on whether the core is in MFSR blend mode.
                DumpType dumpType = AnrTfCore.IsMfsrBlend ? DumpType.TF_DEBUG_DUMP_MFSR_DATA : DumpType.TF_DEBUG_DUMP_TF_DATA;
                for (int i = 0; i < MacbethImages.Count; ++i)
                {
                    ChromatixYuvImage macbeth = MacbethImages[i];

                    SetupAndRunSimulation(macbeth, dumpType, false, numOfFrames, null);
                    if (AnrTfCore.IsMfsrBlend)
                    {
                        // In MFSR blend mode the image handed to autotune is replaced by the MFSR
                        // input built from this run's output at full-scale size. Any error it
                        // appends ends the image loop.
                        macbeth = SimulatorResultItemInput.GetMfsrInputImage(macbeth, OutputFolder, OutputPrefix, IspCore.ModuleName, 0, this.IspCore.Configuration.GetFullScale(macbeth.YuvInfo.Width), this.IspCore.Configuration.GetFullScale(macbeth.YuvInfo.Height), YCbCrImageReaderInfo.LayoutFormat.Planar, sb);
                        if (sb.Length > 0)
                        {
                            break;
                        }
                    }

                    input.Add(macbeth);

                    bool hasData = false;
                    // Scans frames 1 to numOfFrames - 1 and stops at the first non-zero byte
                    // found. For numOfFrames = 3 that is frames 1 and 2; for numOfFrames of 1 or
                    // less nothing is scanned and the image is rejected.
                    for (int frame = 1; frame < numOfFrames && !hasData; ++frame)
                    {
                        // Uses the first output folder whose name starts with the prefix followed
                        // by the frame number; frames with no such folder are skipped.
                        string dirPath = Directory.GetDirectories(OutputFolder, string.Format("{0}{1}*", OutputPrefix, frame)).FirstOrDefault();
                        if (dirPath == null)
                        {
                            continue;
                        }

                        foreach (string filePath in Directory.GetFiles(dirPath, "*.yuv", SearchOption.AllDirectories))
                        {
                            byte[] bytes = File.ReadAllBytes(filePath);
                            foreach (byte b in bytes)
                            {
                                if (b != 0)
                                {
                                    hasData = true;
                                    break;
                                }
                            }

                            if (hasData == true)
                            {
                                break;
                            }
                        }
                    }

                    // Only frame 0 produced data, or none did, so the error is recorded and the
                    // remaining images are not simulated.
                    if (!hasData)
                    {
                        sb.AppendLine(string.Format("sad files contains nulls only!\n{0}", OutputFolder));
                        break;
                    }
                }

                // Autotune runs only when every image passed; its inputs are the collected images
                // and the shared output folder.
                if (sb.Length == 0)
                {
                    con.AddInputImages(input);
                    con.MacbethTargetPaths.Add(OutputFolder);
                    con.AddOutput(OutputFolder, OutputPrefix);

                    con.SaveDoc();
                    con.GetResults();
                }

                File.Delete(manualSettingsPath);
            }

            // Runs even when autotune was skipped, so the ghost flags and decision parameters are
            // rewritten on every call.
            for (Pass pass = Pass.FULL; pass <= Pass.DC64; ++pass)
            {
                bool disableLumaOof;
                bool disableChromaOof;
                // With no user answer, the stored reserve flags decide: a stored value of 0 sets
                // the disable flag, which selects the bnrDecisionOff entry.
                if (enableGhostDetection == null)
                {
                    disableLumaOof = TfCore.GetTfReserveData(pass).disable_luma_ghost_detection.Value == 0;
                    disableChromaOof = TfCore.GetTfReserveData(pass).disable_chroma_ghost_detection.Value == 0;
                }
                else
                {
                    // Only FULL follows the user's answer; other passes always take the disabled
                    // value.
                    disableLumaOof = pass != Pass.FULL || enableGhostDetection == true;
                    disableChromaOof = pass != Pass.FULL || enableGhostDetection == true;
                    // Writes the choice back as 0 when the disable flag is set and 1 otherwise,
                    // the same encoding the branch above reads.
                    TfCore.GetTfReserveData(pass).disable_luma_ghost_detection.Value = disableLumaOof ? 0 : 1;
                    TfCore.GetTfReserveData(pass).disable_chroma_ghost_detection.Value = disableChromaOof ? 0 : 1;
                }

                // For example FULL (index 0) takes table entry 2 either way, while a later pass
                // can take 6 or 4.
                int lumaDecisionOof = disableLumaOof ? bnrDecisionOff[(int)pass] : anrDecisionOff[(int)pass];
                int chromaDecisionOof = disableChromaOof ? bnrDecisionOff[(int)pass] : anrDecisionOff[(int)pass];

                // Each out-of-frame parameter c1 to c4 takes the entry of its table at the chosen
                // index: luma tables use lumaDecisionOof and chroma tables use chromaDecisionOof.
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_y_c1.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_y_c1_tab_0_fs_decision_params_y_c1.GetValue(lumaDecisionOof);
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_y_c2.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_y_c2_tab_0_fs_decision_params_y_c2.GetValue(lumaDecisionOof);
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_y_c3.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_y_c3_tab_0_fs_decision_params_y_c3.GetValue(lumaDecisionOof);
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_y_c4.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_y_c4_tab_0_fs_decision_params_y_c4.GetValue(lumaDecisionOof);

                TfCore.GetTfRegionData(pass).fs_decision_params_oof_c_c1.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_c_c1_tab_0_fs_decision_params_c_c1.GetValue(chromaDecisionOof);
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_c_c2.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_c_c2_tab_0_fs_decision_params_c_c2.GetValue(chromaDecisionOof);
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_c_c3.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_c_c3_tab_0_fs_decision_params_c_c3.GetValue(chromaDecisionOof);
                TfCore.GetTfRegionData(pass).fs_decision_params_oof_c_c4.Value
                    = TfCore.GetTfRegionData(pass).fs_decision_params_c_c4_tab_0_fs_decision_params_c_c4.GetValue(chromaDecisionOof);
            }

            // The core is saved whether or not autotune produced errors.
            IspCore.Save();
            return sb.ToString();
        }

        /// <summary>
        /// Gets the extra data1.
        /// </summary>
        /// <returns>The extra data1.</returns>
        /// <param name="currentProcessedResults">Current processed results.</param>
        /// <param name="c0Offset">C0 offset.</param>
        /// <param name="c1Offset">C1 offset.</param>
        /// <param name="dcIndex">Dc index.</param>
        /// <param name="frameIndex">Frame index.</param>
        public override string GetExtraData1(ProcessedResults currentProcessedResults, int c0Offset, int c1Offset, int dcIndex, int frameIndex)
        {
            // Returns an empty string when there are no results or the pixel cannot be read.
            string extraData = string.Empty;
            if (currentProcessedResults != null)
            {
                double y, cb, cr;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Reads the "sad" result; a pixel of 1.5, 0.25, 0.75 prints as "SAD: 1.50 0.25
                // 0.75".
                if (GetPixelData(currentProcessedResults["sad"], c0Offset, c1Offset, dcIndex, frameIndex, out y, out cb, out cr))
                {
                    sb.Append(string.Format("SAD: {0:F2} {1:F2} {2:F2}", y, cb, cr));
                }

                extraData = sb.ToString();
            }

            return extraData;
        }

        /// <summary>
        /// Gets the extra data2.
        /// </summary>
        /// <returns>The extra data2.</returns>
        /// <param name="currentProcessedResults">Current processed results.</param>
        /// <param name="c0Offset">C0 offset.</param>
        /// <param name="c1Offset">C1 offset.</param>
        /// <param name="dcIndex">Dc index.</param>
        /// <param name="frameIndex">Frame index.</param>
        public override string GetExtraData2(ProcessedResults currentProcessedResults, int c0Offset, int c1Offset, int dcIndex, int frameIndex)
        {
            // Same as GetExtraData1 but reads the "fs" result and prints it with the FS prefix.
            string extraData = string.Empty;
            if (currentProcessedResults != null)
            {
                double y, cb, cr;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (GetPixelData(currentProcessedResults["fs"], c0Offset, c1Offset, dcIndex, frameIndex, out y, out cb, out cr))
                {
                    sb.Append(string.Format("FS: {0:F2} {1:F2} {2:F2}", y, cb, cr));
                }

                extraData = sb.ToString();
            }

            return extraData;
        }

        /// <summary>
        /// The outputs are zeroed first, so callers get 0 for each channel whenever false is
        /// returned.
        /// </summary>
        private bool GetPixelData(SimulatorData data, int c0Offset, int c1Offset, int dcIndex, int frameIndex, out double y, out double cb, out double cr)
        {
            y = 0;
            cb = 0;
            cr = 0;
            // The result is null if the data is missing or has no frame at this DC index and frame
            // index, and then false is returned.
            var imageData = ((data?.GetImage(dcIndex))?[frameIndex]);
            if (imageData != null)
            {
                // Divides by 2 to the power BPPQ to undo the fixed-point scale; with BPPQ = 2, a
                // raw 10 becomes 2.5.
                y = (double)imageData.Ch0Data[c0Offset] / (1 << data.Info.BPPQ);
                // Cb and Cr share c1Offset and the chroma shift BPPQCBCR.
                cb = (double)imageData.Ch1Data[c1Offset] / (1 << data.Info.BPPQCBCR);
                cr = (double)imageData.Ch2Data[c1Offset] / (1 << data.Info.BPPQCBCR);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
