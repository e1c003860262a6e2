/*
 * View model that exposes the filter detection thresholds and blending strengths as bindable
 * properties. Each public property forwards to a protected accessor that takes a Pass and reads
 * one named field from GetRegion or GetTfRegion. Bindings therefore pick the FULL, DC4 or DC16
 * copy by property name alone.
 */
using DataModel.Xml;
using System.Windows;
using DataModel.ISPCode;

namespace AnrGui
{
    /// <summary>
    /// Built from an ANRMainVM, which is passed to the base constructor with null as the second
    /// argument; the constructor adds nothing else.
    /// </summary>
    public class AnrBasicLevelVM : PassesVMAnr
    {
        /// <summary>
        /// The FULL, DC4 and DC16 passes back the Full, D4 and D16 slider sets in the same order
        /// throughout this class.
        /// </summary>
        public XmlWrapperArrFix LumaFullSliderY => luma_y_threshold_per_y(Pass.FULL);
        public XmlWrapperArrFix LumaD4SliderY => luma_y_threshold_per_y(Pass.DC4);
        public XmlWrapperArrFix LumaD16SliderY => luma_y_threshold_per_y(Pass.DC16);
        /// <summary>
        /// U and V thresholds follow the same per-pass pattern as Y, and each property reads its
        /// region again on every access.
        /// </summary>
        public XmlWrapperArrFix LumaFullSliderU => luma_u_threshold_per_y(Pass.FULL);
        public XmlWrapperArrFix LumaFullSliderV => luma_v_threshold_per_y(Pass.FULL);
        public XmlWrapperArrFix LumaD4SliderU => luma_u_threshold_per_y(Pass.DC4);
        public XmlWrapperArrFix LumaD4SliderV => luma_v_threshold_per_y(Pass.DC4);
        public XmlWrapperArrFix LumaD16SliderU => luma_u_threshold_per_y(Pass.DC16);
        public XmlWrapperArrFix LumaD16SliderV => luma_v_threshold_per_y(Pass.DC16);
        public XmlWrapperArrFix ChromaFullSliderY => chroma_y_threshold_per_y(Pass.FULL);
        public XmlWrapperArrFix ChromaD4SliderY => chroma_y_threshold_per_y(Pass.DC4);
        public XmlWrapperArrFix ChromaD16SliderY => chroma_y_threshold_per_y(Pass.DC16);
        public XmlWrapperArrFix ChromaFullSliderU => chroma_u_threshold_per_y(Pass.FULL);
        public XmlWrapperArrFix ChromaFullSliderV => chroma_v_threshold_per_y(Pass.FULL);
        public XmlWrapperArrFix ChromaD4SliderU => chroma_u_threshold_per_y(Pass.DC4);
        public XmlWrapperArrFix ChromaD4SliderV => chroma_v_threshold_per_y(Pass.DC4);
        public XmlWrapperArrFix ChromaD16SliderU => chroma_u_threshold_per_y(Pass.DC16);
        public XmlWrapperArrFix ChromaD16SliderV => chroma_v_threshold_per_y(Pass.DC16);
        /// <summary>
        /// The high-frequency minimum strengths come from the FULL pass's TF region and are null
        /// when that region is null.
        /// </summary>
        public XmlWrapperFix LomaStrengthHigh => anr_final_blender_luma_min_strength_high_freq(Pass.FULL);
        public XmlWrapperFix ChromaStrengthHigh => anr_final_blender_chroma_min_strength_high_freq(Pass.FULL);
        /// <summary>
        /// The mid/low strength functions are read from the FULL pass region rather than the TF
        /// region.
        /// </summary>
        public XmlWrapperArrFix LomaStrengthMidLow => dcblend2_luma_strength_function(Pass.FULL);
        public XmlWrapperArrFix ChromaStrengthMidLow => dcblend2_chroma_strength_function(Pass.FULL);

        /// <summary>
        /// The null-conditional makes these two accessors return null when GetTfRegion yields null.
        /// </summary>
        protected XmlWrapperFix anr_final_blender_luma_min_strength_high_freq(Pass pass) => GetTfRegion(pass)?.anr_final_blender_luma_min_strength_high_freq;
        protected XmlWrapperFix anr_final_blender_chroma_min_strength_high_freq(Pass pass) => GetTfRegion(pass)?.anr_final_blender_chroma_min_strength_high_freq;
        protected XmlWrapperArrFix dcblend2_luma_strength_function(Pass pass) => GetRegion(pass).dcblend2_0_dcblend2_luma_strength_function_tab_1_dcblend2_luma_strength_function;
        protected XmlWrapperArrFix dcblend2_chroma_strength_function(Pass pass) => GetRegion(pass).dcblend2_0_dcblend2_chroma_strength_function_tab_1_dcblend2_chroma_strength_function;
        /// <summary>
        /// Each threshold accessor returns one per-Y table from the luma or chroma filter's
        /// detection thresholds in the given pass's region.
        /// </summary>
        protected XmlWrapperArrFix luma_y_threshold_per_y(Pass pass) => GetRegion(pass).luma_filter_detection_thresholds_0_y_threshold_per_y_tab_1_y_threshold_per_y;
        protected XmlWrapperArrFix luma_u_threshold_per_y(Pass pass) => GetRegion(pass).luma_filter_detection_thresholds_0_u_threshold_per_y_tab_1_u_threshold_per_y;
        protected XmlWrapperArrFix luma_v_threshold_per_y(Pass pass) => GetRegion(pass).luma_filter_detection_thresholds_0_v_threshold_per_y_tab_1_v_threshold_per_y;
        protected XmlWrapperArrFix chroma_y_threshold_per_y(Pass pass) => GetRegion(pass).chroma_filter_detection_thresholds_0_y_threshold_per_y_tab_1_y_threshold_per_y;
        protected XmlWrapperArrFix chroma_u_threshold_per_y(Pass pass) => GetRegion(pass).chroma_filter_detection_thresholds_0_u_threshold_per_y_tab_1_u_threshold_per_y;
        protected XmlWrapperArrFix chroma_v_threshold_per_y(Pass pass) => GetRegion(pass).chroma_filter_detection_thresholds_0_v_threshold_per_y_tab_1_v_threshold_per_y;

        /// <summary>
        /// Visible only when m_model.IsStill is true and FULL has a TF region, which is when the
        /// high-frequency strength properties above can be non-null; otherwise the element is
        /// collapsed.
        /// </summary>
        public Visibility VideoHide => (m_model.IsStill && GetTfRegion(Pass.FULL) != null) ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Constructs and initializes Basic Gui view model (also used by video mode Basic Gui).
        /// </summary>
        public AnrBasicLevelVM(ANRMainVM vm) : base(vm, null) { }
    }
}
