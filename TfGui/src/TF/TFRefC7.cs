/*
 * Carries out the user commands of the temporal-filter module, with TFModel doing the actual work.
 * Loading MCC images keeps only files with enough frames. It then sets the maximum calibration
 * frame count to the shortest loaded image and shows it in the view model. Calibrate switches off
 * the ghost-detection module while AutotuneModel runs and restores its earlier state afterward.
 * For older module versions it first asks the user whether ghost detection should stay on in the
 * full pass. The other commands open the module's settings dialogs bound to the model or pass
 * straight on to TFModel.
 */
using ChromatixFramework;

using DataModel;
using DataModel.ISPCode;
using DataViewModel.Controls;

using System;
using System.Collections.Generic;
using System.IO;

using TfCore;
using TfGui;

using RalnoZa;

namespace TF
{
    /// <summary>
    /// TF reference.
    /// </summary>
    public class TFRefC7 : TFRef
    {
        /// <summary>
        /// The owning model, used for image lists, autotune and dialogs; the inherited core fields
        /// come from its TfCore.
        /// </summary>
        private readonly TFModel m_tfModel;
        /// <summary>
        /// Set through Init by TFView each time the view loads.
        /// </summary>
        private ChromatixView m_tfView;

        /// <summary>
        /// Initializes a new instance of the <see cref="TF.TFRefC7"/> class.
        /// </summary>
        /// <param name="model">Model.</param>
        public TFRefC7(TFModel model) : base(model.TfCore)
        { 
            m_tfModel = model;
        }

        /// <summary>
        /// Init the specified tfView.
        /// </summary>
        /// <param name="tfView">Tf view.</param>
        public void Init(ChromatixView tfView)
        {
            m_tfView = tfView;
        }

        /// <summary>
        /// Loads the MC (macbeth chart) image.
        /// </summary>
        public override void LoadMCCImage()
        {
            // The file picker starts from the current Macbeth image locations; a null result means
            // nothing was chosen.
            FileInfo[] fileInfos = MCCControll.GetFiles(m_tfModel.MacbethImages.ConvertAll<FileInfo>(image => image.Frames.Location), "Get MCC file", true);
            if (fileInfos == null)
            {
                System.Windows.MessageBox.Show(string.Format("Failed to load files for MCC in {0}", m_model.ModuleName));
            }
            else
            {
                // One scratch frames object is reused; each selected file becomes its Location and
                // is kept only if its Files count reaches NumFramesCalibrateMin.
                ChromatixImageFrames tempMcc = new ChromatixImageFrames();
                List<FileInfo> yuvFiles = new List<FileInfo>();
                foreach (var fileInfo in fileInfos)
                {
                    tempMcc.Location = fileInfo;
                    if (tempMcc.Files.Length >= m_anrTfCore.NumFramesCalibrateMin)
                    {
                        yuvFiles.Add(fileInfo);
                    }
                }

                // If no file has enough frames, the user is told the required minimum and no image
                // is added.
                if (yuvFiles.Count > 0)
                {
                    m_tfModel.AddMacbethImage(yuvFiles.ToArray(), false);
                }
                else
                {
                    System.Windows.MessageBox.Show(string.Format("Failed to load multiple files ({0}) for MCC in {1}", m_anrTfCore.NumFramesCalibrateMin, m_model.ModuleName));
                }
            }

            // Starts at 0 when there are no images, otherwise at int.MaxValue, and then takes the
            // minimum length over all images. Images of 5 and 8 frames give 5.
            m_tfCore.NumFramesCalibrateMax = (m_tfModel.MacbethImages.Count == 0) ? 0 : int.MaxValue;
            foreach (ChromatixYuvImage img in m_tfModel.MacbethImages)
            {
                m_tfCore.NumFramesCalibrateMax = Math.Min(m_tfCore.NumFramesCalibrateMax, img.Length);
            }

            ((m_vm as TFMainVM)).NumFramesCalibrate = m_tfCore.NumFramesCalibrateMax.ToString();

            ModelManager.PrintLog(string.Format("{0} Load MCC Images finished", m_model.ModuleName));
        }

        /// <summary>
        /// Loads the flat image.
        /// </summary>
        public override void LoadFlatImage()
        {
            m_tfModel.SetFlatImage(false);
            ModelManager.PrintLog("TF Load Flat Image finished");
        }

        /// <summary>
        /// Calibrate this instance.
        /// </summary>
        public override void Calibrate()
        {
            // Autotune needs at least one Macbeth image, which AutotuneModel reads directly.
            if (m_tfModel.MacbethImages.Count == 0)
            {
                System.Windows.MessageBox.Show("please load MCC image.");
                return;
            }

            // Looks for a separate ghost detection module in the IPE pipeline and falls back to
            // ANR otherwise.
            ISPBaseModel ghostDetection = m_tfCore.Scenario.GetPipeline(IspPipelines.IPE)?.GetModule(IspModules.MN_GHOSTDET)?.Model;
            if (ghostDetection == null)
            {
                // New software doesn't have seperate ghost detection module.
                ghostDetection = m_tfCore.Scenario.GetPipeline(IspPipelines.IPE)?.GetModule(IspModules.ANR)?.Model;
            }

            // Remembers the module's prior state so it can be restored; false when no module was
            // found.
            bool ghostDetectionEnabled = ghostDetection?.Enabled ?? false;

            // Only module versions with major number 1 or below ask the user. Otherwise null is
            // passed, and AutotuneModel keeps the stored ghost flags.
            bool? enableGhostDetection = (m_tfModel.Module.ModuleVersion.Major <= 1)
                ? System.Windows.MessageBox.Show(string.Format("Enable ghost detection in full pass (recommended)?{0}Yes - Enable, No - Disable", Environment.NewLine), "Ghost Detection", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes
                : (bool?)null;

            if (ghostDetection != null)
            {
                ghostDetection.Enabled = false;
            }

            // Calibrates with the current NumFramesCalibrate setting while ghost detection is off.
            string result = m_tfModel.AutotuneModel(m_tfCore.NumFramesCalibrate, enableGhostDetection);

            if (ghostDetection != null)
            {
                ghostDetection.Enabled = ghostDetectionEnabled;
            }

            // A non-blank result holds AutotuneModel's collected errors; the finished message is
            // logged either way.
            if (!string.IsNullOrWhiteSpace(result))
            {
                ModelManager.PrintLog(string.Format("Error: {0}", result));
            }
            ModelManager.PrintLog("TF auto tune finished");
        }

        /// <summary>
        /// Calibrates the LNR.
        /// </summary>
        public override void CalibrateLnr()
        {
            // LnrModel itself shows a message and returns when no flat image is loaded.
            m_tfModel.LnrModel();
            ModelManager.PrintLog("TF LNR auto tune finished");
        }

        /// <summary>
        /// Basics the level.
        /// </summary>
        public override void BasicLevel()
        {
            // Each dialog command opens its dialog through the view model, bound to the TF model.
            m_vm.CreateDialog<TfBaseView>(m_tfModel);
        }

        /// <summary>
        /// Base functions.
        /// </summary>
        public override void BaseFunctions()
        {
            m_vm.CreateDialog<TfBaseFunctionsView>(m_tfModel);
        }

        /// <summary>
        /// Filters the strength.
        /// </summary>
        public override void FilterStrength()
        {
            m_vm.CreateDialog<TfFilterStrengthView>(m_tfModel);
        }

        /// <summary>
        /// Blends the factor.
        /// </summary>
        public override void BlendFactor()
        {
            // Multi-frame mode gets its own blend factor dialog.
            if (m_tfModel.IspCore.IsMf)
            {
                m_vm.CreateDialog<TfBlendFactorMfView>(m_tfModel);
            }
            else
            {
                m_vm.CreateDialog<TfBlendFactorView>(m_tfModel);
            }
        }

        /// <summary>
        /// Lightness noise reduction.
        /// </summary>
        public override void Lnr()
        {
            m_vm.CreateDialog<TfLnrView>(m_tfModel);
        }

        /// <summary>
        /// Options.
        /// </summary>
        public override void Options()
        {
            m_vm.CreateDialog<TfOptionsView>(m_tfModel);
        }

        /// <summary>
        /// Local motion compensation control.
        /// </summary>
        public override void LocalMotionCompensationControl()
        {
            m_vm.CreateDialog<TfLMCView>(m_tfModel);
        }

        /// <summary>
        /// Convert the TP 10-bit images to Planer (8-bit).
        /// </summary>
        public override void TP10ToPlaner()
        {
            // Delegated unchanged to the model.
            m_tfModel.TP10ToPlaner();
        }
    }
}
