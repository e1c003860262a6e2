/*
 * Typed read access to the version 2.0 HDR core parameters, where each property looks up a named
 * child of Node on every read and caches nothing. The names fall into recon_, hdr_zrec_ and mac_
 * groups. Several share a stem with a dth_log2 element exposed by HDR_2_0_0Reserve rather than
 * here, such as hdr_zrec_g_grad_th1 and mac_low_light_th1, so code that adjusts such a pair needs
 * both wrappers.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class HDR_2_0_0Core : HDRCore
    {
        /// <summary>
        /// The string literal drives the lookup, not the property name. Index 0 takes the first
        /// child with that name, and the as cast returns null rather than throwing when the element
        /// is not an XmlWrapperFix.
        /// </summary>
        public XmlWrapperFix recon_min_factor { get { return Node["recon_min_factor", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_flat_region_th { get { return Node["recon_flat_region_th", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_h_edge_th1 { get { return Node["recon_h_edge_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_h_edge_dth_log2 { get { return Node["recon_h_edge_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_motion_th1 { get { return Node["recon_motion_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_motion_dth_log2 { get { return Node["recon_motion_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_dark_th1 { get { return Node["recon_dark_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix recon_dark_dth_log2 { get { return Node["recon_dark_dth_log2", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_zrec_prefilt_tap0 { get { return Node["hdr_zrec_prefilt_tap0", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_zrec_g_grad_th1 { get { return Node["hdr_zrec_g_grad_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_zrec_rb_grad_th1 { get { return Node["hdr_zrec_rb_grad_th1", 0] as XmlWrapperFix; } }

        public XmlWrapperFix mac_motion0_th1 { get { return Node["mac_motion0_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_motion0_th2 { get { return Node["mac_motion0_th2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_motion0_strength { get { return Node["mac_motion0_strength", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_low_light_th1 { get { return Node["mac_low_light_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_low_light_strength { get { return Node["mac_low_light_strength", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_high_light_th1 { get { return Node["mac_high_light_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix mac_high_light_dth_log2 { get { return Node["mac_high_light_dth_log2", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so outside code gets instances through HDRCore.Get.
        /// </summary>
        internal HDR_2_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
