/*
 * Connects the LDC view commands to LDCBaseModel: each override calls the model's autotune or grid
 * methods and shows their error strings in message boxes. Several commands hide an overlay during
 * the work and show it again afterward, redrawing through GridViewerChanged. The model and its
 * core are captured once at construction and shared by all commands.
 */
using System.Text;
using System.Windows;
using DataModel;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Xml;
using DataViewModel.Modules;
using LDC7;
using LdcBaseCore;

namespace ChromatixFrameworkIPE.LDC7
{
    /// <summary>
    /// LDC view model reference
    /// </summary>
    public abstract class LDCRefC7 : LDCRef
    {
        /// <summary>
        /// Main LDC core
        /// </summary>
        protected readonly LDCISPModel m_ldcCore;
        /// <summary>
        /// LDC ISP model
        /// </summary>
        private readonly LDCBaseModel m_ldcModel;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="model"></param>
        public LDCRefC7(LDCBaseModel model) : base(model.LdcCore)
        {
            // The core is read once here, so a later change of the model's IspCore is not followed
            // by this field.
            m_ldcCore = model.LdcCore;
            m_ldcModel = model;
        }

        /// <summary>
        /// Find COI
        /// </summary>
        public override void DetectCOI()
        {
            // The COI display is switched off, and the current frame's old points are cleared,
            // before detection, so the first redraw shows no stale circles. The display is turned
            // back on afterward even when an error was reported.
            m_ldcCore.LDCConfig.ShowHideCOI.Value = false;

            int frameIndex = m_ldcModel.DCImageViewModel.FrameIndex;
            if (frameIndex < m_ldcModel.Success.Count && m_ldcModel.Success[frameIndex])
            {
                m_ldcModel.Points[frameIndex].Clear();
            }

            m_ldcModel.GridViewerChanged();

            string errorMsg = m_ldcModel.OpenCVFindCOI();
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show(errorMsg);
            }

            m_ldcCore.LDCConfig.ShowHideCOI.Value = true;

            m_ldcModel.GridViewerChanged();

            ModelManager.PrintLog("LDC OpenCV Find COI finished", false);
        }

        /// <summary>
        /// Calculate matrix
        /// </summary>
        public override void CalcMatrix()
        {
            string errorMsg = m_ldcModel.OpenCVCalcMatrix();
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show(errorMsg);
            }
        }

        /// <summary>
        /// Update grid pattern
        /// </summary>
        public override void UpdateGrid()
        {
            // The grid display stays off while GridCalculation and then GridReverse run. Both run
            // even if the first reports an error, and their messages are joined line by line.
            m_ldcCore.LDCConfig.ShowHideGrid.Value = false;

            m_ldcModel.GridViewerChanged();

            StringBuilder sb = new StringBuilder();

            string errorMsg = m_ldcModel.GridCalculation();
            if (!string.IsNullOrEmpty(errorMsg))
            {
                sb.AppendLine(errorMsg);
            }

            errorMsg = m_ldcModel.GridReverse();
            if (!string.IsNullOrEmpty(errorMsg))
            {
                sb.AppendLine(errorMsg);
            }

            m_ldcCore.LDCConfig.ShowHideGrid.Value = true;

            // Calibration Domain
            if (m_ldcCore.ldc_calib_domain != null)
            {
                // Indoor maps to DayLight, Outdoor to D65Daisy, and any other scenario type to
                // D50; nothing is set when the core has no ldc_calib_domain.
                switch (((ISPBaseModel)m_ldcCore).Scenario.ScenarioType)
                {
                    case ProjectItemData.ScenarioTypes.Indoor:
                        m_ldcCore.ldc_calib_domain.Value = (long)LDCGrid.LdcCalibDomain.DayLight;
                        break;
                    case ProjectItemData.ScenarioTypes.Outdoor:
                        m_ldcCore.ldc_calib_domain.Value = (long)LDCGrid.LdcCalibDomain.D65Daisy;
                        break;
                    default:
                        m_ldcCore.ldc_calib_domain.Value = (long)LDCGrid.LdcCalibDomain.D50;
                        break;
                }
            }

            m_ldcModel.GridViewerChanged();

            // Update grids (when block disabled)
            m_vm.Refresh();

            // Show errors
            if (sb.Length > 0)
            {
                // All collected errors appear in one box; the finished log line is written only
                // when there were none.
                MessageBox.Show(sb.ToString());
            }
            else
            {
                ModelManager.PrintLog("LDC Grid Calculation finished", false);
            }
        }

        /// <summary>
        /// Import Grids from file
        /// </summary>
        public override void ImportGridsFromFile(string fileName)
        {
            // When the core's import returns true, the model type is set to 0. Otherwise
            // GridReverse recomputes the reverse grid, and its message is discarded.
            if (m_ldcCore.ImportGridsFromFile(fileName))
            {
                m_ldcCore.ldc_model_type.Value = 0;
            }
            else
            {
                m_ldcModel.GridReverse();
            }

            m_ldcModel.GridViewerChanged();
        }

        /// <summary>
        /// Export Grids to file
        /// </summary>
        public override void ExportGridsToFile(string fileName)
        {
            m_ldcCore.ExportGridsToFile(fileName);
        }
    }
}
