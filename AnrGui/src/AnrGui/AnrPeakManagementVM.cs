/*
 * Exposes the peak-management parameters of the current pass as XmlWrapperFix objects for data
 * binding, reaching the pass's region through the base class's GetRegion(CurrPass). No wrapper is
 * cached: every getter looks up the region and the filter again, so the object returned depends on
 * CurrPass and CurrFilter at the time of the call. One wrapper, Correction_mode, also backs a pair
 * of nullable bool properties that present its single bool value as two mutually exclusive
 * choices. The constructor only hands the main view model and a refresh callback to the base
 * class.
 */
using ANR;
using DataModel;
using DataModel.ISPCode;
using DataModel.Xml;
using System;

namespace AnrGui
{
    /// <summary>
    /// Peak-management settings for the current pass; each wrapper picks the luma or chroma field
    /// based on CurrFilter at the moment it is read.
    /// </summary>
    public class AnrPeakManagementVM : PassesVMAnr
    {
        /// <summary>
        /// These names match the two bool properties below, which are two views of one mode field.
        /// </summary>
        private enum Keys { AreaSmartSelection, FlattestDetection };

        public XmlWrapperFix ExtremeDecisionDistanceSlider
        {
            get
            {
                // Only the selected branch runs, so the region is fetched once per read; any
                // CurrFilter value other than LUMA selects the chroma field.
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_extreme_decision_distance_from_maxmin :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_extreme_decision_distance_from_maxmin;
            }
        }

        public XmlWrapperFix HardDecisionEnvActivitySlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_hard_decision_environment_activity :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_hard_decision_environment_activity;
            }
        }

        public XmlWrapperFix HardDecisionDistanceFromAvgSlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_hard_decision_distance_from_average :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_hard_decision_distance_from_average;
            }
        }

        /// <summary>
        /// The view's soft-decision curve uses this value as a floor under offset plus slope times
        /// the input index, before capping the result at 255.
        /// </summary>
        public XmlWrapperFix SoftDecisionDistFromAvgLowLimitSlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_soft_decision_distance_from_average_lower_limit :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_soft_decision_distance_from_average_lower_limit;
            }
        }

        /// <summary>
        /// Offset is the curve's value at index 0 before the floor and cap; for example, offset 10
        /// with slope 0 gives a flat line at 10 when the lower limit is below 10.
        /// </summary>
        public XmlWrapperFix SoftDecisionDistFromAvgOffsetSlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_soft_decision_distance_from_average_offset :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_soft_decision_distance_from_average_offset;
            }
        }

        public XmlWrapperFix SoftDecisionDistFromAvgSlopeSlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_soft_decision_distance_from_average_slope :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_soft_decision_distance_from_average_slope;
            }
        }

        public XmlWrapperFix DCSizeDecisionSensitivitySlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_detect_dcsize_decision_sensitivity :

                    GetRegion(CurrPass).chroma_peak_management_0_detect_dcsize_decision_sensitivity;
            }
        }
        public XmlWrapperFix CorrectionIsotropicThresholdSlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_correction_isotropic_activity_threshold :

                    GetRegion(CurrPass).chroma_peak_management_0_correction_isotropic_activity_threshold;
            }
        }
        /// <summary>
        /// Both AreaSmartSelection and FlattestDetection read and write this wrapper's ValueBool,
        /// so its value alone decides both flags.
        /// </summary>
        public XmlWrapperFix  Correction_mode
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_correction_mode :

                    GetRegion(CurrPass).chroma_peak_management_0_correction_mode;
            }
        }
        /// <summary>
        /// Backed by the area_smart_min_inner_distance fields, not by a field with peaks in its
        /// name.
        /// </summary>
        public XmlWrapperFix AdditionalPeaksSlider
        {
            get
            {
                return CurrFilter == Filter.LUMA ?
                    GetRegion(CurrPass).luma_peak_management_0_correction_area_smart_min_inner_distance :

                    GetRegion(CurrPass).chroma_peak_management_0_correction_area_smart_min_inner_distance;
            }
        }

        /// <summary>
        /// AreaSmartSelection and FlattestDetection are always opposite because both are derived
        /// from Correction_mode.ValueBool. Setting either one to null counts as false, so the mode
        /// becomes flattest detection for AreaSmartSelection and area-smart selection for
        /// FlattestDetection.
        /// </summary>
        public bool? AreaSmartSelection
        {
            get { return Correction_mode.ValueBool == true; }
            set { Correction_mode.ValueBool = value == true; }
        }

        public bool? FlattestDetection
        {
            // A null ValueBool reads as false for AreaSmartSelection and true here, so the pair
            // stays opposite even before the mode is set.
            get { return Correction_mode.ValueBool != true; }
            set { Correction_mode.ValueBool = value != true; }
        }

        /// <summary>
        /// Adds no state of its own; the refresh callback given here is the one the view passes so
        /// that it can redraw its curve.
        /// </summary>
        public AnrPeakManagementVM(ANRMainVM vm, Action guiRefresh)
            : base(vm, guiRefresh)
        {

        }
    }
}
