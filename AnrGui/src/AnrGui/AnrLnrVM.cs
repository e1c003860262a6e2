/*
 * Gives the GUI the LNR ellipse center, ellipse A value and per-filter threshold tables from the
 * ANR region data, looked up per pass through the model's ANRISPModel accessors. The three slider
 * properties call GetAnrRegionData with CurrPass on every read and cache nothing, so a binding
 * that reads them again after a pass change sees the new pass's values. GetYSlider takes its pass
 * as an argument instead of using CurrPass.
 */
using System;
using AnrCore;
using AnrTfGui;
using DataModel.ISPCode;
using DataModel.Xml;

namespace AnrGui
{
    /// <summary>
    /// LNR view model whose ellipse and threshold-table sliders follow the currently selected pass,
    /// CurrPass.
    /// </summary>
    public class AnrLnrVM : BaseLnrVM
    {
        /// <summary>
        /// Both helpers need m_model to be an ANRISPModel; otherwise the as cast gives null and the
        /// call throws.
        /// </summary>
        protected ANRReserve GetAnrReserveData(Pass pass) => (m_model as ANRISPModel).GetAnrReserveData(pass);
        protected ANRCore GetAnrRegionData(Pass pass) => (m_model as ANRISPModel).GetAnrRegionData(pass);

        public XmlWrapperFix Center_Slider_X => GetAnrRegionData(CurrPass).lnr_0_elliptic_xc;

        public XmlWrapperFix Center_Slider_Y => GetAnrRegionData(CurrPass).lnr_0_elliptic_yc;

        public XmlWrapperFix EllipseA_Slider => GetAnrRegionData(CurrPass).lnr_0_elliptic_a;

        /// <summary>
        /// Only Y, the y table, and UV, the uv table, are mapped. Any other
        /// threshold returns null. Every filter other than LUMA takes the chroma tables.
        /// </summary>
        protected override XmlWrapperArrFix GetYSlider(Pass pass, Filter filter, Threshold threshold)
        {
            // Stays null when no case matches, so an unmapped threshold falls through either
            // switch to the return. For example, LUMA with UV returns the luma filter's uv table.
            XmlWrapperArrFix temp = null;
            if (filter == Filter.LUMA)
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        temp = GetAnrRegionData(pass)
                            .lnr_0_luma_filter_lut_thr_y_tab_1_luma_filter_lut_thr_y;
                        break;
                    case Threshold.UV:
                        temp = GetAnrRegionData(pass)
                            .lnr_0_luma_filter_lut_thr_uv_tab_1_luma_filter_lut_thr_uv;
                        break;
                }
            }
            else
            {
                switch (threshold)
                {
                    case Threshold.Y:
                        temp = GetAnrRegionData(pass)
                            .lnr_0_chroma_filter_lut_thr_y_tab_1_chroma_filter_lut_thr_y;
                        break;
                    case Threshold.UV:
                        temp = GetAnrRegionData(pass)
                            .lnr_0_chroma_filter_lut_thr_uv_tab_1_chroma_filter_lut_thr_uv;
                        break;
                }
            }

            return temp;
        }
        /// <summary>
        /// Adds nothing of its own; vm and guiRefresh go straight to BaseLnrVM.
        /// </summary>
        public AnrLnrVM(ANRMainVM vm, System.Action guiRefresh) : base(vm, guiRefresh)
        {
        }

        public event System.Action HW_Params_ValueChange;
    }
}
