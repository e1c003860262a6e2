/*
 * Tracks a pre-scale ratio, InfoScalar, read from the pre_scale_ratio_trigger. When MFNR blending
 * is on, it also links to the MF model on the SW_CONTROL pipeline. Every region update unhooks the
 * previous trigger's start and end values, hooks the new ones and recomputes InfoScalar, which
 * then follows later edits to either value. Scalar changes and MF frame-count changes both end in
 * OnDataChanged. CalibratePre and CalibratePost work as a pair: the first backs up the MF model
 * and overwrites its frame count, the second restores that backup.
 */
using System;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Xml;
using MfCore;
using DataModel.Modules;

namespace AnrTfCore
{
    public abstract class ANRTFISPModel : ISPBaseModel
    {
        public float InfoScalar { get; protected set; } = 1.0f;
        public ANRTFConfiguration AnrTfConfig { get { return Configuration as ANRTFConfiguration; } }
        /// <summary>
        /// Applies InfoScalar only when this is not an MF model and the configuration supports
        /// pre-scale; otherwise it yields 1.
        /// </summary>
        public float PreScale { get { return (!IsMf && Configuration.HasPreScale) ? InfoScalar : 1.0f; } }

        public MFISPModel MfModel { get; }

        private XmlWrapperFloat m_scalarStart = null;
        private XmlWrapperFloat m_scalarEnd = null;

        private int m_num_of_frames_calibrate;
        /// <summary>
        /// Clamps only from above, against NumFramesCalibrateMax, so set the maximum before
        /// assigning. The minimum is not enforced here.
        /// </summary>
        public int NumFramesCalibrate { get { return m_num_of_frames_calibrate; } set { m_num_of_frames_calibrate = Math.Min(value, NumFramesCalibrateMax); } }
        public int NumFramesCalibrateMin { get; protected set; }
        public int NumFramesCalibrateMax { get; set; }

        public override bool IsMfsrBlend
        {
            get
            {
                // Returns true only if all of these hold: MFNR blending is on, MF reserve data
                // exists, aec_trigger data 1 is no greater than mfsr_disable_gain, and InfoScalar
                // equals 0.5 within float.Epsilon.
                if (IsMfnrBlend)
                { 
                    var reserveData = MfModel?.MFReserveData;
                    if (reserveData != null && aec_trigger.GetData(1) <= reserveData.mfsr_disable_gain.Value)
                    {
                        return Math.Abs(InfoScalar - 0.5) < float.Epsilon;
                    }
                }
                return false;
            }
        }
        public TriggerMod aec_trigger { get { return GetTrigger("aec_trigger"); } }
        public TriggerMod pre_scale_ratio_trigger { get { return GetTrigger("pre_scale_ratio_trigger"); } }

        public ANRTFISPModel(ProjectItemModule module, SimulatorDumpManager dumper, DumpType[] dumpModes, DumpType dumpDefault) : base(module, dumper, dumpModes, dumpDefault)
        {
            if (IsMfnrBlend)
            {
                // Each ?. step yields null if the pipeline or module is missing, and the as cast
                // yields null for a non-MF model. In either case MfModel stays null, no handler is
                // attached, and the calibrate methods do nothing.
                MfModel = Scenario.GetPipeline(IspPipelines.SW_CONTROL)?.GetModule(DataModel.ISPCode.IspModules.MF)?.Model as MFISPModel;
                if (MfModel != null)
                    MfModel.NumOfFramesUpdated += MfModel_NumOfFramesUpdated;
            }
        }

        private void MfModel_NumOfFramesUpdated()
        {
            OnDataChanged();
        }

        /* Scalar stuff */

        protected override void RegionUpdated()
        {
            base.RegionUpdated();
            SetScalarInfo();
        }

        /// <summary>
        /// Resets InfoScalar to 1 first, so it stays 1 when no pre_scale_ratio_trigger exists.
        /// Handlers are removed from the old wrappers so their edits stop changing InfoScalar.
        /// </summary>
        private void SetScalarInfo()
        {
            InfoScalar = 1.0f;
            if (m_scalarStart != null)
            {
                m_scalarStart.ValueUpdated -= ScalarValueUpdated;
                m_scalarStart = null;
            }
            if (m_scalarEnd != null)
            {
                m_scalarEnd.ValueUpdated -= ScalarValueUpdated;
                m_scalarEnd = null;
            }

            TriggerMod scalar = GetTrigger("pre_scale_ratio_trigger");
            if (scalar != null)
            {
                m_scalarStart = scalar.Start[0];
                m_scalarEnd = scalar.End[0];

                m_scalarStart.ValueUpdated += ScalarValueUpdated;
                m_scalarEnd.ValueUpdated += ScalarValueUpdated;

                // Computes once right away, so InfoScalar matches the current values without
                // waiting for an edit.
                ScalarValueUpdated();
            }
        }

        /// <summary>
        /// Adapter that matches the ValueUpdated event signature and ignores its arguments.
        /// </summary>
        private void ScalarValueUpdated(XmlWrapper sender, string oldValue, string newValue) { ScalarValueUpdated(); }
        private void ScalarValueUpdated()
        {
            // Averages the first start and end values; for example, 0.4 and 0.6 give 0.5. An
            // average below float.Epsilon, or in the range 50 to 51 inclusive (for example 50 and
            // 52 giving 51), falls back to 1.
            InfoScalar = (m_scalarStart.Value + m_scalarEnd.Value) / 2.0f;
            if (InfoScalar < float.Epsilon || (InfoScalar >= 50 && InfoScalar <= 51))
                InfoScalar = 1.0f;
            OnDataChanged();
        }

        public void CalibratePre(int numFramesCalibrate)
        {
            if (MfModel != null)
            {
                // The backup is taken before the frame count is overwritten, so CalibratePost can
                // bring the previous state back.
                MfModel.SaveBackup(null);
                MfModel.MfRegionData.top_0_num_of_frames.Value = numFramesCalibrate;
                MfModel.Save();
            }
        }

        public void CalibratePost()
        {
            if (MfModel != null)
            {
                MfModel.RestoreBackup();
            }
        }
    }
}
