/*
 * Exposes the current pass's grey treatment and chroma filter extension parameters as bindable
 * properties. Each getter looks up GetRegion or GetReserve with CurrPass on every read, so the
 * values returned follow whichever pass is current. Flags read through GetReserve are read-only
 * and shown three ways: as a boolean, a Lime or Tomato brush, and an Enabled or Disabled caption.
 * An advanced toggle updates the button caption and a visibility value, and reports the new mode
 * through AdvancedChanged. When either chromaticity detection threshold changes, a registered
 * handler rewrites the neighbors chromaticity threshold as the integer mean of the two.
 */
using System;
using System.Windows;
using System.Windows.Media;
using DataModel.Xml;
using RalnoZa;

namespace AnrGui
{
    public class AnrFalseColorsVM : PassesVMAnr
    {
        /// <summary>
        /// Backing flag for IsAdvanced. It starts false, so a new instance is in basic mode: the
        /// caption reads "To Advanced" and AdvancedVisibility is Visible.
        /// </summary>
        private bool m_isAdvanced;

        // gray / false colors INPUT
        public XmlWrapperFix ChromaDetectionThreshStart
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_grey_condition_chromaticity_thr_low; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix ChromaDetectionThreshEnd
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_grey_condition_chromaticity_thr_high; }
        }
        /// <summary>
        /// This value is derived rather than entered. The change handler overwrites it whenever
        /// either chromaticity threshold changes, so a manual edit lasts only until the next such
        /// change.
        /// </summary>
        public XmlWrapperFix detect_greydcsize_neighbors_chromaticity_thr
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_greydcsize_neighbors_chromaticity_thr; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix YMaxDerThresholdStart
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_grey_condition_y_max_derivative_thr_low; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix YMaxDerThresholdEnd
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_grey_condition_y_max_derivative_thr_high; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix ThrModificationTargetY
        {
            get { return GetRegion(CurrPass).grey_treatment_0_thr_modification_target_y; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix ThrModificationTargetU
        {
            get { return GetRegion(CurrPass).grey_treatment_0_thr_modification_target_u; }
        }
        public XmlWrapperFix ThrModificationTargetV
        {
            get { return GetRegion(CurrPass).grey_treatment_0_thr_modification_target_v; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix IsotropicFilterBlendFactorScale
        {
            get { return GetRegion(CurrPass).grey_treatment_0_isotropic_filter_blend_factor_scale; }
        }

        // gray / false colors INPUT
        public XmlWrapperFix IsotropicFilterBlendFactorOffset
        {
            get { return GetRegion(CurrPass).grey_treatment_0_isotropic_filter_blend_factor_offset; }
        }

        public XmlWrapperFix ChromaThreshold
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_override_detail_condition_chromaticity_thr; }
        }
        public XmlWrapperFix ChromaYMaximalDerThreshold
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_override_detail_condition_y_max_derivative_thr; }
        }

        public XmlWrapperFix DetailCornerSensitivityY
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_corner_detail_sensitivity_y; }
        }

        public XmlWrapperFix DetailCornerSensitivityUV
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_corner_detail_sensitivity_uv; }
        }

        public XmlWrapperFix DetailChromaticityMinorityTh
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_triple_chromaticities_detail_thr_up_down; }
        }

        public XmlWrapperFix SelfDecisionEnforceIsotropicDetail
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_isotropic_self_decision_enforce_detail; }
        }
        public XmlWrapperFix NeighborsIsotropicDetailSensitivity
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_isotropic_neighbors_detail_sensitivity; }
        }

        public XmlWrapperFix SelfDecisionEnforceDirectionalDetail
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_directional_self_decision_enforce_detail; }
        }
        public XmlWrapperFix NeighborsDirectionalDetailSensitivity
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_median_detect_directional_neighbors_detail_sensitivity; }
        }

        public XmlWrapperFix BilateralDecisionMinimalSize
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_bilateral_decision_minimalsize; }
        }

        public XmlWrapperFix BilateralFilterSize
        {
            get { return GetRegion(CurrPass).chroma_filter_extension_0_bilateral_filtersize; }
        }

        /// <summary>
        /// The getter never returns null. The setter stores both null and false as false, so a
        /// three-state control cannot leave the mode indeterminate.
        /// </summary>
        public bool? IsAdvanced
        {
            get { return m_isAdvanced; }
            set
            {
                m_isAdvanced = value == true;
                // Subscribers receive the normalized bool and never see null. The ?. skips the
                // call when no handler is attached.
                AdvancedChanged?.Invoke(m_isAdvanced);
                // Both display properties below are computed from m_isAdvanced, so change
                // notifications for them are raised explicitly after the flag is updated.
                OnPropertyChanged(nameof(AdvancedContent));
                OnPropertyChanged(nameof(AdvancedVisibility));
            }
        }

        public string AdvancedContent
        {
            get { return m_isAdvanced ? "To Basic" : "To Advanced"; }
        }

        /// <summary>
        /// Collapsed in advanced mode and Visible in basic mode. For example, setting IsAdvanced to
        /// true gives Collapsed and the caption "To Basic".
        /// </summary>
        public Visibility AdvancedVisibility
        {
            get { return m_isAdvanced ? Visibility.Collapsed : Visibility.Visible; }
        }

        public event Action<bool> AdvancedChanged;

        /// <summary>
        /// Unlike the reserve-backed flags, this one comes from GetRegion and is writable. A null
        /// from the bound control is written as false.
        /// </summary>
        public bool? enable_grey_treatment_dcblend2_chroma_modification
        {
            get { return GetRegion(CurrPass).grey_treatment_0_enable_grey_treatment_dcblend2_chroma_modification.ValueBool; }
            set { GetRegion(CurrPass).grey_treatment_0_enable_grey_treatment_dcblend2_chroma_modification.ValueBool = (value == true); }
        }

        /// <summary>
        /// These read the raw numbers from the same wrappers as ChromaDetectionThreshStart and
        /// ChromaDetectionThreshEnd, for bindings that need the plain value instead of the wrapper.
        /// </summary>
        public long detect_grey_condition_chromaticity_thr_low
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_grey_condition_chromaticity_thr_low.Value; }
        }
        public long detect_grey_condition_chromaticity_thr_high
        {
            get { return GetRegion(CurrPass).grey_treatment_0_detect_grey_condition_chromaticity_thr_high.Value; }
        }

        /// <summary>
        /// The reserve-backed flags have no setter. Each has a brush and a caption property that
        /// read the same ValueBool, so all three agree: true gives Lime and "Enabled", false gives
        /// Tomato and "Disabled".
        /// </summary>
        public bool? enable_grey_treatment_thr_modification
        {
            get { return GetReserve(CurrPass).grey_treatment_0_enable_grey_treatment_thr_modification.ValueBool; }
        }

        public Brush enable_grey_treatment_thr_modificationBrush
        {
            get { return (GetReserve(CurrPass).grey_treatment_0_enable_grey_treatment_thr_modification.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        public string enable_grey_treatment_thr_modificationContent
        {
            get { return "Grey Treatment Thr Modification is " + (GetReserve(CurrPass).grey_treatment_0_enable_grey_treatment_thr_modification.ValueBool ? "Enabled" : "Disabled"); }
        }

        public bool? enable_grey_treatment_isotropic_filter_blend
        {
            get { return GetReserve(CurrPass).grey_treatment_0_enable_grey_treatment_isotropic_filter_blend.ValueBool; }
        }

        public Brush enable_grey_treatment_isotropic_filter_blendBrush
        {
            get { return (GetReserve(CurrPass).grey_treatment_0_enable_grey_treatment_isotropic_filter_blend.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        public string enable_grey_treatment_isotropic_filter_blendContent
        {
            get { return "Grey Treatment Isotropic Filter Blend is " + (GetReserve(CurrPass).grey_treatment_0_enable_grey_treatment_isotropic_filter_blend.ValueBool ? "Enabled" : "Disabled"); }
        }

        public bool? enable_chroma_filter_extension_median
        {
            get { return GetReserve(CurrPass).chroma_filter_extension_0_enable_chroma_filter_extension_median.ValueBool; }
        }

        public Brush enable_chroma_filter_extension_medianBrush
        {
            get { return (GetReserve(CurrPass).chroma_filter_extension_0_enable_chroma_filter_extension_median.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        public string enable_chroma_filter_extension_medianContent
        {
            get { return "Chroma Filter Extension Median is " + (GetReserve(CurrPass).chroma_filter_extension_0_enable_chroma_filter_extension_median.ValueBool ? "Enabled" : "Disabled"); }
        }

        /// <summary>
        /// The initializer runs once per instance at construction, converting the embedded bitmap
        /// resource into a WPF image source.
        /// </summary>
        public ImageSource ImageLabel { get; } = WPFUtilities.SourceFromBitmap(ANR.Properties.Resources.reserved_params_icon);

        public AnrFalseColorsVM(ANRMainVM vm) : base(vm, null) { }

        /// <summary>
        /// Only the two chromaticity detection thresholds are watched, so changes to other
        /// parameters do not trigger the recompute. The wrappers are resolved through CurrPass at
        /// the moment of registration.
        /// </summary>
        protected override void RegisterUpdateds()
        {
            RegisterUpdateds(AnrFalseColorsVM_ItemValueChanged, ChromaDetectionThreshStart, ChromaDetectionThreshEnd);
        }
        /// <summary>
        /// This must name the same handler and wrappers as RegisterUpdateds so that the earlier
        /// subscription is actually removed.
        /// </summary>
        protected override void UnregisterUpdateds()
        {
            UnregisterUpdateds(AnrFalseColorsVM_ItemValueChanged, ChromaDetectionThreshStart, ChromaDetectionThreshEnd);
        }

        /// <summary>
        /// The sender and value arguments are ignored, and both thresholds are re-read. A change at
        /// either end therefore gives the same result. For example, start 10 and end 15 give (10 +
        /// 15) / 2 = 12, because integer division truncates.
        /// </summary>
        private void AnrFalseColorsVM_ItemValueChanged(XmlWrapper sender, string oldValue, object newValue)
        {
            // (chroma_detection_thresh_start + chroma_detection_thresh_end) / 2
            detect_greydcsize_neighbors_chromaticity_thr.Value = (ChromaDetectionThreshStart.Value + ChromaDetectionThreshEnd.Value) / 2;
        }
    }
}
