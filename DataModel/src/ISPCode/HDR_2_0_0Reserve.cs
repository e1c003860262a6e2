/*
 * Typed access to the version 2.0 HDR reserve elements, read the same way as the core wrapper: by
 * name, first match, cast to XmlWrapperFix, null on a type mismatch. It holds the hdr_recon_en,
 * hdr_mac_en and mac_smooth_enable elements, plus the dth_log2 partners of some th1 values kept in
 * HDR_2_0_0Core.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class HDR_2_0_0Reserve : HDRReserve
    {
        public XmlWrapperFix hdr_recon_en { get { return Node["hdr_recon_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_en { get { return Node["hdr_mac_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_msb_align { get { return Node["hdr_msb_align", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Pairs by stem with hdr_zrec_g_grad_th1 in HDR_2_0_0Core; the rb variant below pairs with
        /// hdr_zrec_rb_grad_th1 the same way.
        /// </summary>
        public XmlWrapperFix hdr_zrec_g_grad_dth_log2 { get { return Node["hdr_zrec_g_grad_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_zrec_rb_grad_dth_log2 { get { return Node["hdr_zrec_rb_grad_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_edge_lpf_tap0 { get { return Node["recon_edge_lpf_tap0", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_motion_dilation { get { return Node["mac_motion_dilation", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_motion0_dt0 { get { return Node["mac_motion0_dt0", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_low_light_dth_log2 { get { return Node["mac_low_light_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_smooth_enable { get { return Node["mac_smooth_enable", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_smooth_th1 { get { return Node["mac_smooth_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_smooth_dth_log2 { get { return Node["mac_smooth_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_smooth_tap0 { get { return Node["mac_smooth_tap0", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so only code in this assembly can create it.
        /// </summary>
        internal HDR_2_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
