/*
 * Exposes flat kernel blend, DCBlend2 strength and high-frequency strength settings as bindable
 * wrappers. Each is fixed to the FULL pass instead of following the current pass.
 */
using System.Windows;
using DataModel;
using ISPCode = DataModel.ISPCode;
using DataModel.Xml;
using RalnoZa;
using ANR.Properties;

namespace AnrGui
{
    public class AnrFilterSettingsVM : PassesVMAnr
    {
        /// <summary>
        /// True only when m_model's IsVideo and IsMfnrBlend are both false. For example, a video
        /// model gives false, so ShowHFSlider returns Collapsed.
        /// </summary>
        public bool IsHFSlider { get { return !m_model.IsVideo && !m_model.IsMfnrBlend; } }
        public Visibility ShowHFSlider { get { return IsHFSlider ? Visibility.Visible : Visibility.Collapsed; } }

        public XmlWrapperFix FlatKernelBlendWeight { get { return GetRegion(ISPCode.Pass.FULL).luma_filter_kernel_0_manual_flat_kernel_blend_weight; } }

        // Luma DCBlend2 Strength INPUT
        public XmlWrapperArrFix LumaDCBlend2Strength { get { return GetRegion(ISPCode.Pass.FULL).dcblend2_0_dcblend2_luma_strength_function_tab_1_dcblend2_luma_strength_function; } }
        // Chroma DCBlend2 Strength INPUT
        public XmlWrapperArrFix ChromaDCBlend2Strength { get { return GetRegion(ISPCode.Pass.FULL).dcblend2_0_dcblend2_chroma_strength_function_tab_1_dcblend2_chroma_strength_function; } }

        // Luma strength high freq INPUT
        public XmlWrapperFix LumaStrengthHF { get { return GetTfRegion(ISPCode.Pass.FULL)?.anr_final_blender_luma_min_strength_high_freq; } }

        public AnrFilterSettingsVM(ANRMainVM vm) : base(vm, null) { }
    }
}
