/*
 * View model for TF options. It exposes region and reserve parameters of the current pass, text
 * for enumerated register values, and status strings and brushes for boolean reserve flags. It
 * also hides three panels on the FULL pass. Every property looks up CurrPass on each read, so
 * after a pass change a re-read returns the new pass's wrapper.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using DataModel.ISPCode;
using DataModel.Xml;
using DataViewModel.Modules;

namespace TfGui
{
    public class TfOptionsVM : PassesVMTf
    {
        /// <summary>
        /// Region parameters are re-resolved from the current pass on each get and are not cached.
        /// </summary>
        public XmlWrapperFix sad_y_calc_mode => GetRegion(CurrPass).sad_y_calc_mode;
        public XmlWrapperFix sad_c_calc_mode => GetRegion(CurrPass).sad_c_calc_mode;
        public XmlWrapperFix use_indications => GetRegion(CurrPass).use_indications;
        public XmlWrapperFix morph_erode_size => GetRegion(CurrPass).morph_erode_size;
        public XmlWrapperFix morph_dilate_size => GetRegion(CurrPass).morph_dilate_size;
        public XmlWrapperFix indications_affect_fs_decision_also_directly => GetRegion(CurrPass).indications_affect_fs_decision_also_directly;
        public XmlWrapperFix out_of_frame_pixels_confidence => GetRegion(CurrPass).out_of_frame_pixels_confidence;
        public XmlWrapperFix apply_fs_rank_filter => GetRegion(CurrPass).apply_fs_rank_filter;
        public XmlWrapperFix apply_fs_lpf => GetRegion(CurrPass).apply_fs_lpf;
        public XmlWrapperFix video_first_frame_spatial_nr_percentage => GetRegion(CurrPass).video_first_frame_spatial_nr_percentage;
        public XmlWrapperFix scene_cut_recovery_time => GetRegion(CurrPass).scene_cut_recovery_time;

        /// <summary>
        /// Dither settings for the Y, Cb and Cr planes.
        /// </summary>
        public XmlWrapperFix dither_y => GetRegion(CurrPass).dither_y;
        public XmlWrapperFix dither_cb => GetRegion(CurrPass).dither_cb;
        public XmlWrapperFix dither_cr => GetRegion(CurrPass).dither_cr;

        /// <summary>
        /// Parameters for the panel that is hidden on the FULL pass.
        /// </summary>
        public XmlWrapperFix tr_enable => GetRegion(CurrPass).tr_enable;
        public XmlWrapperFix tr_block_num_x => GetRegion(CurrPass).tr_block_num_x;
        public XmlWrapperFix tr_block_num_y => GetRegion(CurrPass).tr_block_num_y;
        public XmlWrapperFix tr_fs_threshold => GetRegion(CurrPass).tr_fs_threshold;
        public XmlWrapperFix tr_count_percentage_threshold => GetRegion(CurrPass).tr_count_percentage_threshold;
        public XmlWrapperFix tr_dead_zone => GetRegion(CurrPass).tr_dead_zone;

        /// <summary>
        /// Keys are raw register values; a value outside 0 to 3 has no description.
        /// </summary>
        public Dictionary<long, string> SadYCalcModeDescription { get; } = new Dictionary<long, string>
        {
            [0] = "7x5 window",
            [1] = "5x5 window",
            [2] = "3x3 window",
            [3] = "1x1 window"
        };

        /// <summary>
        /// Only 0 and 1 have descriptions for the chroma mode.
        /// </summary>
        public Dictionary<long, string> SadCCalcModeDescription { get; } = new Dictionary<long, string>
        {
            [0] = "3x3 window",
            [1] = "5x3 window"
        };

        /// <summary>
        /// Value 0 is a bypass; 1 and 2 select the window size.
        /// </summary>
        public Dictionary<long, string> morph_erode_sizeDescription { get; } = new Dictionary<long, string>
        {
            [0] = "functional bypass (no filter)",
            [1] = "5x5 window",
            [2] = "3x3 window"
        };

        /// <summary>
        /// Uses the same value-to-text mapping as erode.
        /// </summary>
        public Dictionary<long, string> morph_dilate_sizeDescription { get; } = new Dictionary<long, string>
        {
            [0] = "functional bypass (no filter)",
            [1] = "5x5 window",
            [2] = "3x3 window"
        };

        /// <summary>
        /// No GUI refresh action is supplied to the base.
        /// </summary>
        public TfOptionsVM(TFMainVM vm) : base(vm, null) { }

        /// <summary>
        /// These come from the reserve data of the current pass rather than from the region data.
        /// </summary>
        public XmlWrapperFix disable_luma_ghost_detection => GetReserve(CurrPass).disable_luma_ghost_detection;
        public XmlWrapperFix disable_chroma_ghost_detection => GetReserve(CurrPass).disable_chroma_ghost_detection;
        public XmlWrapperFix padding_by_reflection => GetReserve(CurrPass).padding_by_reflection;
        public XmlWrapperFix padding_by_reflection_override => GetReserve(CurrPass).padding_by_reflection_override;
        public XmlWrapperFix use_anr_for_decisions_y => GetReserve(CurrPass).use_anr_for_decisions_y;
        public XmlWrapperFix use_anr_for_decisions_c => GetReserve(CurrPass).use_anr_for_decisions_c;

        /// <summary>
        /// The wrapper must be an XmlWrapperSingle, or the explicit cast throws. True reads as
        /// "disabled" and maps to Tomato, false to Lime.
        /// </summary>
        string disable_luma_ghost_detectionStr => "Luma ghost detection is " + (((XmlWrapperSingle)disable_luma_ghost_detection).ValueBool ? "disabled" : "enabled");
        public Brush disable_luma_ghost_detectionForeground => ((XmlWrapperSingle)disable_luma_ghost_detection).ValueBool ? Brushes.Tomato : Brushes.Lime;
        string disable_chroma_ghost_detectionStr => "Chroma ghost detection is " + (((XmlWrapperSingle)disable_chroma_ghost_detection).ValueBool ? "disabled" : "enabled");
        public Brush disable_chroma_ghost_detectionForeground => ((XmlWrapperSingle)disable_chroma_ghost_detection).ValueBool ? Brushes.Tomato : Brushes.Lime;
        /// <summary>
        /// For both padding flags the brush is Lime when the value is true and Tomato when false,
        /// the reverse of the ghost-detection brushes. The text reads "disabled" for true.
        /// </summary>
        string padding_by_reflectionStr => "paddingByReflection is " + (((XmlWrapperSingle)padding_by_reflection).ValueBool ? "disabled" : "enabled");
        public Brush padding_by_reflectionForeground => ((XmlWrapperSingle)padding_by_reflection).ValueBool ? Brushes.Lime : Brushes.Tomato;
        string padding_by_reflection_overrideStr => "padding__by__reflection__override is " + (((XmlWrapperSingle)padding_by_reflection_override).ValueBool ? "disabled" : "enabled");
        public Brush padding_by_reflection_overrideForeground => ((XmlWrapperSingle)padding_by_reflection_override).ValueBool ? Brushes.Lime : Brushes.Tomato;
        /// <summary>
        /// True gives "Using" with Lime; false gives "Not using" with Tomato.
        /// </summary>
        string use_anr_for_decisions_yStr => (((XmlWrapperSingle)use_anr_for_decisions_y).ValueBool ? "Using" : "Not using") + " ANR for decision Y";
        public Brush use_anr_for_decisions_yForeground => ((XmlWrapperSingle)use_anr_for_decisions_y).ValueBool ? Brushes.Lime : Brushes.Tomato;
        string use_anr_for_decisions_cStr => (((XmlWrapperSingle)use_anr_for_decisions_c).ValueBool ? "Using" : "Not using") + " ANR for decision C";
        public Brush use_anr_for_decisions_cForeground => ((XmlWrapperSingle)use_anr_for_decisions_c).ValueBool ? Brushes.Lime : Brushes.Tomato;

        /// <summary>
        /// All three panels are collapsed on the FULL pass and visible on every other pass.
        /// </summary>
        public Visibility PanelTransformRefinementVisibility => CurrPass == Pass.FULL ? Visibility.Collapsed : Visibility.Visible;
        public Visibility PanelFilterStrengthVisibility => CurrPass == Pass.FULL ? Visibility.Collapsed : Visibility.Visible;
        public Visibility PanelBlendingVisibility => CurrPass == Pass.FULL ? Visibility.Collapsed : Visibility.Visible;
    }

}
