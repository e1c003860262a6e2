/*
 * Exposes noise-reduction tuning parameters for binding by reading fields from the per-pass region
 * and reserve data supplied by the PassesVMTf base. The spatial and temporal properties read the
 * region of CurrPass each time they are fetched. The motion-detection thresholds and
 * ghost-detection flags read fixed passes regardless of the current selection. The ghost-detection
 * flags are shown as enables by negating stored disable flags, and each is paired with fixed
 * tooltip text.
 */
using System.Windows.Media;
using RalnoZa;
using DataModel.ISPCode;
using DataModel.Xml;
using TF.Properties;

namespace TfGui
{
    public class TfBaseVM : PassesVMTf
    {
        #region Spatial NR

        /// <summary>
        /// Expression-bodied getters call GetRegion on every read, so the returned wrapper follows
        /// whatever CurrPass is at that moment rather than the pass in effect at construction.
        /// </summary>
        public XmlWrapperFix SpatialNRLuma => GetRegion(CurrPass).a2_slope_y;

        public XmlWrapperFix SpatialNRChroma => GetRegion(CurrPass).a2_slope_c;

        #endregion Spatial NR

        #region Temporal NR

        /// <summary>
        /// The temporal maps are array wrappers, one table for luma and one for chroma, taken from
        /// the same current-pass region as the spatial slopes.
        /// </summary>
        public XmlWrapperArrFix TemporalNRLuma => GetRegion(CurrPass).fs_to_a1_map_y_tab_0_fs_to_a1_map_y;

        public XmlWrapperArrFix TemporalNRChroma => GetRegion(CurrPass).fs_to_a1_map_c_tab_0_fs_to_a1_map_c;

        #endregion Temporal NR

        #region MD

        #region MD Thresholds

        /// <summary>
        /// MD thresholds are pinned to the FULL, DC4 and DC16 passes so all three sets show at
        /// once, regardless of CurrPass.
        /// </summary>
        public XmlWrapperArrFix MD1Luma => GetRegion(Pass.FULL).noise_params_y_ytb_tab_0_noise_params_y_ytb;
        public XmlWrapperArrFix MD4Luma => GetRegion(Pass.DC4).noise_params_y_ytb_tab_0_noise_params_y_ytb;
        public XmlWrapperArrFix MD16Luma => GetRegion(Pass.DC16).noise_params_y_ytb_tab_0_noise_params_y_ytb;

        public XmlWrapperArrFix MD1ChromaCb => GetRegion(Pass.FULL).noise_params_cb_ytb_tab_0_noise_params_cb_ytb;
        public XmlWrapperArrFix MD1ChromaCr => GetRegion(Pass.FULL).noise_params_cr_ytb_tab_0_noise_params_cr_ytb;
        public XmlWrapperArrFix MD4ChromaCb => GetRegion(Pass.DC4).noise_params_cb_ytb_tab_0_noise_params_cb_ytb;
        public XmlWrapperArrFix MD4ChromaCr => GetRegion(Pass.DC4).noise_params_cr_ytb_tab_0_noise_params_cr_ytb;
        public XmlWrapperArrFix MD16ChromaCb => GetRegion(Pass.DC16).noise_params_cb_ytb_tab_0_noise_params_cb_ytb;
        public XmlWrapperArrFix MD16ChromaCr => GetRegion(Pass.DC16).noise_params_cr_ytb_tab_0_noise_params_cr_ytb;
        #endregion MD Thresholds

        #endregion MD

        #region Reserve

        #region Ghost Detection

        /// <summary>
        /// Negates the disable flag stored in the FULL pass reserve, so true means detection is on;
        /// each read fetches the reserve afresh.
        /// </summary>
        public bool? EnableLumaGhostDetection => !GetReserve(Pass.FULL).disable_luma_ghost_detection.ValueBool;
        public bool? EnableChromaGhostDetection => !GetReserve(Pass.FULL).disable_chroma_ghost_detection.ValueBool;
        public string GhostDetectionLumaToolTip => "Reserved Parameter, Enable when: Disable Luma Ghost Detection == 0 and Enable Noise Est By Luma == 1. They can be found under Reserved Parameters";
        public string GhostDetectionChromaToolTip => "Reserved Parameter, Enable when: Disable Chroma Ghost Detection == 0 and Enable Noise Est By Chroma == 1. They can be found under Reserved Parameters";
        #endregion

        #endregion Reserve

        /// <summary>
        /// The initializer builds this once per instance from an embedded bitmap resource, and it
        /// is never replaced because the property has no setter.
        /// </summary>
        public ImageSource MDFullRPImage { get; } = RalnoZa.WPFUtilities.SourceFromBitmap(
            Resources.reserved_params_icon);

        public TfBaseVM(TFMainVM vm) : base(vm, null) {}
    }
}
