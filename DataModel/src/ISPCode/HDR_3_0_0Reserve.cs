/*
 * Typed access to the version 3.0 HDR reserve elements, fetched like the other wrappers: the first
 * child with the given name, cast with as, null when the element is not an XmlWrapperFix. Unlike
 * the 2.x reserves, none of its names end in _en or _enable. Both the th1 and dth_log2 forms of
 * the g and rb gradient values live here rather than being split with the core class.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class HDR_3_0_0Reserve : HDRReserve
    {
        public XmlWrapperFix hdr_linear_mode { get { return Node["hdr_linear_mode", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The 2.x reserve sets expose hdr_msb_align instead, and the two element names differ.
        /// </summary>
        public XmlWrapperFix hdr_lsb_align { get { return Node["hdr_lsb_align", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_mac_motion_scale { get { return Node["hdr_mac_motion_scale", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_motion_th1 { get { return Node["hdr_mac_motion_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_motion_dth_log2 { get { return Node["hdr_mac_motion_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_motion_g2_w_min { get { return Node["hdr_mac_motion_g2_w_min", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_motion_g2_w_max { get { return Node["hdr_mac_motion_g2_w_max", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_mac_hfs_act_weight { get { return Node["hdr_mac_hfs_act_weight", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_hfs_act_th2 { get { return Node["hdr_mac_hfs_act_th2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_hfs_act_dth_log2 { get { return Node["hdr_mac_hfs_act_dth_log2", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_rec_g_grad_th1 { get { return Node["hdr_rec_g_grad_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_g_grad_dth_log2 { get { return Node["hdr_rec_g_grad_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_rb_grad_th1 { get { return Node["hdr_rec_rb_grad_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_rb_grad_dth_log2 { get { return Node["hdr_rec_rb_grad_dth_log2", 0] as XmlWrapperFix; } }


        /// <summary>
        /// Internal, so only code in this assembly can create it.
        /// </summary>
        internal HDR_3_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
