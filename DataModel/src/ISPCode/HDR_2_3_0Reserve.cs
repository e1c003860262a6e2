/*
 * Typed access to the version 2.3 HDR reserve elements. The name list equals that of the 2.0 and
 * 2.2 reserve classes, and each getter takes the first child of Node with the given name and casts
 * it to XmlWrapperFix, giving null on a type mismatch.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class HDR_2_3_0Reserve : HDRReserve
    {
        public XmlWrapperFix hdr_recon_en { get { return Node["hdr_recon_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_en { get { return Node["hdr_mac_en", 0] as XmlWrapperFix; } }
        /// <summary>
        /// hdr_msb_align appears in all three 2.x reserve sets, while the 3.0 reserve exposes
        /// hdr_lsb_align instead, so code that reads alignment has to pick the name by version.
        /// </summary>
        public XmlWrapperFix hdr_msb_align { get { return Node["hdr_msb_align", 0] as XmlWrapperFix; } }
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
        internal HDR_2_3_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
