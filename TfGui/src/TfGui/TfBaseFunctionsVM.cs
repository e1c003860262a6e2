/*
 * Exposes per-pass noise and decision parameters for editing, read from the model's region data
 * (GetTfRegionData) and reserve data (GetTfReserveData) and chosen by Pass and Threshold. The
 * getters map a threshold to a Y, Cb or Cr field. The properties under Slider Params resolve those
 * getters against CurrPass and CurrThreshold on every access. IndicationsIndex then picks either
 * one element of an array-valued parameter or, at the last Indications entry, the scalar OOF
 * variant of that parameter. Changing IndicationsIndex raises change notifications for the
 * visibility and slider properties that depend on it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using AnrTfCore;
using AnrTfGui;
using ChromatixFrameworkIPE;
using DataModel.ISPCode;
using DataModel.Xml;
using TF;
using TfCore;


namespace TfGui
{
    public class TfBaseFunctionsVM : BaseFunctionsVM
    {
        /// <summary>
        /// Nested lookup: for each POI, an array of per-pass maps whose entries are keyed by
        /// threshold and hold a TfBaseFunctionRes.
        /// </summary>
        public Dictionary<POI, Dictionary<Pass, Dictionary<Threshold, TfBaseFunctionRes>>[]> m_stats;
        /// <summary>
        /// For each POI, a two-dimensional grid of StatRes values.
        /// </summary>
        public Dictionary<POI, StatRes[,]> m_avgStats;

        /// <summary>
        /// Starts at 0, which is the first numeric indication. It is changed only through the
        /// IndicationsIndex setter, which keeps it non-negative.
        /// </summary>
        protected int m_indicationsIndex;

        /// <summary>
        /// Kept separately from the base model because SADExsist casts it to ChromatixIPEModel.
        /// </summary>
        protected internal readonly TFModel m_tfModel;

        protected TFReserve GetTfReserveData(Pass pass)
        {
            // The `as` cast yields null when m_model is not a TFISPModel, so the call would then
            // throw a NullReferenceException. The model must therefore be a TFISPModel.
            return (m_model as TFISPModel).GetTfReserveData(pass);
        }

        protected TFCore GetTfRegionData(Pass pass)
        {
            return (m_model as TFISPModel).GetTfRegionData(pass);
        }

        /// <summary>
        /// Returns null for a Threshold value other than Y, U or V. Callers must handle a null
        /// slider.
        /// </summary>
        protected override XmlWrapperArrFix GetYSlider(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperArrFix slider = null;
            // Y selects the ytb table for luma, U selects the Cb table and V selects the Cr table.
            switch (threshold)
            {
                case Threshold.Y:
                    slider = GetTfRegionData(pass).noise_params_y_ytb_tab_0_noise_params_y_ytb;
                    break;
                case Threshold.U:
                    slider = GetTfRegionData(pass).noise_params_cb_ytb_tab_0_noise_params_cb_ytb;
                    break;
                case Threshold.V:
                    slider = GetTfRegionData(pass).noise_params_cr_ytb_tab_0_noise_params_cr_ytb;
                    break;
            }
            return slider;
        }

        /// <summary>
        /// Uses the same threshold mapping as GetYSlider, but reads the ctb tables instead of the
        /// ytb tables.
        /// </summary>
        protected override XmlWrapperArrFix GetColorSlider(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperArrFix slider = null;
            switch (threshold)
            {
                case Threshold.Y:
                    slider = GetTfRegionData(pass).noise_params_y_ctb_tab_0_noise_params_y_ctb;
                    break;
                case Threshold.U:
                    slider = GetTfRegionData(pass).noise_params_cb_ctb_tab_0_noise_params_cb_ctb;
                    break;
                case Threshold.V:
                    slider = GetTfRegionData(pass).noise_params_cr_ctb_tab_0_noise_params_cr_ctb;
                    break;
            }
            return slider;
        }

        /// <summary>
        /// Unlike the slider getters, this reads from reserve data rather than region data. Any
        /// threshold other than Y, U or V returns null.
        /// </summary>
        public override XmlWrapperFix GetUVLimit(Pass pass, Filter filter, Threshold threshold)
        {
            XmlWrapperFix limit = null;
            switch (threshold)
            {
                case Threshold.Y:
                    limit = GetTfReserveData(pass).noise_params_y_uv_limit;
                    break;
                case Threshold.U:
                    limit = GetTfReserveData(pass).noise_params_cb_uv_limit;
                    break;
                case Threshold.V:
                    limit = GetTfReserveData(pass).noise_params_cr_uv_limit;
                    break;
            }
            return limit;
        }


        public XmlWrapperArrFix GetFsMaxMult(Pass pass, Threshold threshold)
        {
            // Any threshold other than Y, including both U and V, resolves to the shared chroma
            // (c) table. Editing under U therefore changes the same values as editing under V.
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_y_c1_tab_0_fs_decision_params_y_c1
                       : GetTfRegionData(pass).fs_decision_params_c_c1_tab_0_fs_decision_params_c_c1;
        }

        public XmlWrapperArrFix GetFsMaxOffset(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_y_c2_tab_0_fs_decision_params_y_c2
                       : GetTfRegionData(pass).fs_decision_params_c_c2_tab_0_fs_decision_params_c_c2;
        }

        public XmlWrapperArrFix GetFs0Mult(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_y_c3_tab_0_fs_decision_params_y_c3
                       : GetTfRegionData(pass).fs_decision_params_c_c3_tab_0_fs_decision_params_c_c3;
        }

        public XmlWrapperArrFix GetFs0Offset(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_y_c4_tab_0_fs_decision_params_y_c4
                       : GetTfRegionData(pass).fs_decision_params_c_c4_tab_0_fs_decision_params_c_c4;
        }

        /// <summary>
        /// The OOF variants are single XmlWrapperFix values rather than arrays, so there is no
        /// per-indication index. U and V share the chroma field here too.
        /// </summary>
        public XmlWrapperFix GetFsMaxMultOof(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_oof_y_c1
                       : GetTfRegionData(pass).fs_decision_params_oof_c_c1;
        }

        public XmlWrapperFix GetFsMaxOffsetOof(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_oof_y_c2
                       : GetTfRegionData(pass).fs_decision_params_oof_c_c2;
        }

        public XmlWrapperFix GetFs0MultOof(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_oof_y_c3
                       : GetTfRegionData(pass).fs_decision_params_oof_c_c3;
        }

        public XmlWrapperFix GetFs0OffsetOof(Pass pass, Threshold threshold)
        {
            return threshold == Threshold.Y
                       ? GetTfRegionData(pass).fs_decision_params_oof_y_c4
                       : GetTfRegionData(pass).fs_decision_params_oof_c_c4;
        }

        #region Slider Params

        /// <summary>
        /// These properties do not cache anything: each read calls the getter with the current pass
        /// and threshold, so bindings follow the current selection.
        /// </summary>
        public XmlWrapperArrFix FSMaxMult { get { return GetFsMaxMult(CurrPass, CurrThreshold); } }
        public XmlWrapperArrFix FSMaxOffset { get { return GetFsMaxOffset(CurrPass, CurrThreshold); } }
        public XmlWrapperArrFix FS0Mult { get { return GetFs0Mult(CurrPass, CurrThreshold); } }
        public XmlWrapperArrFix FS0Offset { get { return GetFs0Offset(CurrPass, CurrThreshold); } }

        public XmlWrapperFix FSMaxMultOof { get { return GetFsMaxMultOof(CurrPass, CurrThreshold); } }
        public XmlWrapperFix FSMaxOffsetOof { get { return GetFsMaxOffsetOof(CurrPass, CurrThreshold); } }
        public XmlWrapperFix FS0MultOof { get { return GetFs0MultOof(CurrPass, CurrThreshold); } }
        public XmlWrapperFix FS0OffsetOof { get { return GetFs0OffsetOof(CurrPass, CurrThreshold); } }

        /// <summary>
        /// When IsOof is true, the scalar OOF wrapper is read. Otherwise the array element at
        /// IndicationsIndex is read. For example, index 3 reads element 3 of FSMaxMult, and index 9
        /// (the "OOF" entry) reads FSMaxMultOof.
        /// </summary>
        public double FsMaxMultDouble { get { return IsOof ? FSMaxMultOof.ValueFractionDouble : FSMaxMult.GetValueFractionDouble(IndicationsIndex); } }
        public double FsMaxOffsetDouble { get { return IsOof ? FSMaxOffsetOof.ValueFractionDouble : FSMaxOffset.GetValueFractionDouble(IndicationsIndex); } }
        public double Fs0MultDouble { get { return IsOof ? FS0MultOof.ValueFractionDouble : FS0Mult.GetValueFractionDouble(IndicationsIndex); } }
        public double Fs0OffsetDouble { get { return IsOof ? FS0OffsetOof.ValueFractionDouble : FS0Offset.GetValueFractionDouble(IndicationsIndex); } }

        /// <summary>
        /// The setter routes its value with the same IsOof test as the getter, so a write always
        /// lands in the field that was shown.
        /// </summary>
        public long FsMaxMultLong
        {
            get { return IsOof ? FSMaxMultOof.Value : FSMaxMult.GetValue(IndicationsIndex); }
            set
            {
                if (IsOof)
                    FSMaxMultOof.Value = value;
                else
                    FSMaxMult.SetValue(IndicationsIndex, value);
            }
        }

        public long FsMaxOffsetLong
        {
            get { return IsOof ? FSMaxOffsetOof.Value : FSMaxOffset.GetValue(IndicationsIndex); }
            set
            {
                if (IsOof)
                    FSMaxOffsetOof.Value = value;
                else
                    FSMaxOffset.SetValue(IndicationsIndex, value);
            }
        }

        public long Fs0MultLong
        {
            get { return IsOof ? FS0MultOof.Value : FS0Mult.GetValue(IndicationsIndex); }
            set
            {
                if (IsOof)
                    FS0MultOof.Value = value;
                else
                    FS0Mult.SetValue(IndicationsIndex, value);
            }
        }

        public long Fs0OffsetLong
        {
            get { return IsOof ? FS0OffsetOof.Value : FS0Offset.GetValue(IndicationsIndex); }
            set
            {
                if (IsOof)
                    FS0OffsetOof.Value = value;
                else
                    FS0Offset.SetValue(IndicationsIndex, value);
            }
        }


        /// <summary>
        /// Returns null for a Threshold value other than Y, U or V.
        /// </summary>
        public XmlWrapperFix GetBottomLimit(Pass pass, Threshold threshold)
        {
            XmlWrapperFix limit = null;
            switch (threshold)
            {
                case Threshold.Y:
                    limit = GetTfRegionData(pass).noise_params_y_bot_lim;
                    break;
                case Threshold.U:
                    limit = GetTfRegionData(pass).noise_params_cb_bot_lim;
                    break;
                case Threshold.V:
                    limit = GetTfRegionData(pass).noise_params_cr_bot_lim;
                    break;
            }
            return limit;
        }

        /// <summary>
        /// Mirrors GetBottomLimit: Y, U and V map to the y, cb and cr top limits in region data,
        /// and any other threshold returns null.
        /// </summary>
        public XmlWrapperFix GetTopLimit(Pass pass, Threshold threshold)
        {
            XmlWrapperFix limit = null;
            switch (threshold)
            {
                case Threshold.Y:
                    limit = GetTfRegionData(pass).noise_params_y_top_lim;
                    break;
                case Threshold.U:
                    limit = GetTfRegionData(pass).noise_params_cb_top_lim;
                    break;
                case Threshold.V:
                    limit = GetTfRegionData(pass).noise_params_cr_top_lim;
                    break;
            }
            return limit;
        }

        /// <summary>
        /// Each read resolves against the current pass and threshold.
        /// </summary>
        public XmlWrapperFix BottomLimit { get { return GetBottomLimit(CurrPass, CurrThreshold); } }
        public XmlWrapperFix TopLimit { get { return GetTopLimit(CurrPass, CurrThreshold); } }

        #endregion

        /// <summary>
        /// Never yields null. The value is false when DCImageViewModel, CurrentProcessedResults or
        /// the "sad" data is missing. The explicit cast throws InvalidCastException if m_tfModel is
        /// not a ChromatixIPEModel.
        /// </summary>
        public bool? SADExsist
        {
            get
            {

                var exsists = ((ChromatixIPEModel)m_tfModel).DCImageViewModel?.CurrentProcessedResults?.DataByName("sad");
                return exsists != null;
            }
        }

        public int IndicationsIndex
        {
            get { return m_indicationsIndex; }
            set
            {
                // Negative values and repeats of the current index are ignored, so no
                // notifications are raised for them.
                if (value != m_indicationsIndex && value >= 0)
                {
                    m_indicationsIndex = value;
                    // IsOof depends on the index, so the two visibility properties and
                    // IndicationsIndexSlider must be re-read whenever the index changes.
                    OnPropertyChanged("ShowNotOof");
                    OnPropertyChanged("ShowOof");
                    OnPropertyChanged("IndicationsIndex");
                    OnPropertyChanged("IndicationsIndexSlider");
                }
            }
        }

        public int IndicationsIndexSlider
        {
            get
            {
                // The OOF parameters have no array position, so the slider shows 0. For example,
                // index 9 gives a slider value of 0.
                return IsOof ? 0 : IndicationsIndex;
            }
        }

        /// <summary>
        /// The constructor adds ten entries, so only index 9 counts as OOF.
        /// </summary>
        public bool IsOof { get { return IndicationsIndex == Indications.Count - 1; } }

        public Visibility ShowNotOof { get { return IsOof ? Visibility.Collapsed : Visibility.Visible; } }

        public Visibility ShowOof { get { return IsOof ? Visibility.Visible : Visibility.Collapsed; } }

        public ObservableCollection<string> Indications { get; } = new ObservableCollection<string>();

        #region Contructor
        /// <summary>
        /// The base class receives model.TfVM rather than the model itself.
        /// </summary>
        public TfBaseFunctionsVM(TFModel model, Action recalculateYGraph)
            : base(model.TfVM, recalculateYGraph)
        {
            m_tfModel = model;

            // Adds "0" through "8", then "OOF", giving ten entries with OOF last, which is where
            // IsOof expects it.
            for (int i = 0; i < 9; i++)
            {
                Indications.Add(i.ToString());
            }

            Indications.Add("OOF");
        }
        #endregion

    }
}
