/*
 * Typed access to the version 2.2 HDR reserve elements. It has the same thirteen element names as
 * HDR_2_0_0Reserve and the same lookup pattern: the first child with the given name, cast with as,
 * so an element of another wrapper type yields null instead of an exception.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class HDR_2_2_0Reserve : HDRReserve
    {
        /// <summary>
        /// The recon_ and mac_ values that share stems with other elements are split between this
        /// class and HDR_2_2_0Core; for example, mac_low_light_th1 is there and
        /// mac_low_light_dth_log2 is here.
        /// </summary>
        public XmlWrapperFix hdr_recon_en { get { return Node["hdr_recon_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_en { get { return Node["hdr_mac_en", 0] as XmlWrapperFix; } }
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
        internal HDR_2_2_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
