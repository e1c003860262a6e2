/*
 * Typed read access to the version 3.0 HDR core parameters, built by HDRCore.Get for versions that
 * format to "3.0". None of its element names appear in the 2.x core classes, because the recon_,
 * hdr_zrec_ and mac_ prefixes are replaced by hdr_rec_ and hdr_mac_. Code written for an
 * HDR_2_x_0Core therefore cannot be pointed at this class by a cast. Each getter looks up the
 * first child with the given name on every read and returns null when that element is not an
 * XmlWrapperFix.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class HDR_3_0_0Core : HDRCore
    {
        /// <summary>
        /// hdr_mac_static_th2 and hdr_mac_static_dth_log2 sit together in this class, unlike the
        /// 2.x layout, where some stem pairs are split between core and reserve.
        /// </summary>
        public XmlWrapperFix hdr_mac_static_th2 { get { return Node["hdr_mac_static_th2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_static_dth_log2 { get { return Node["hdr_mac_static_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_lowlight_strength { get { return Node["hdr_mac_lowlight_strength", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_dark_th2 { get { return Node["hdr_mac_dark_th2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_lowlight_dth_log2 { get { return Node["hdr_mac_lowlight_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_motion_strictness { get { return Node["hdr_mac_motion_strictness", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_rec_hl_detail_positive_w { get { return Node["hdr_rec_hl_detail_positive_w", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_hl_detail_negative_w { get { return Node["hdr_rec_hl_detail_negative_w", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_hl_detail_th_w { get { return Node["hdr_rec_hl_detail_th_w", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_hl_motion_th_log2 { get { return Node["hdr_rec_hl_motion_th_log2", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_rec_detail_th_w { get { return Node["hdr_rec_detail_th_w", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_detail_coring_strength { get { return Node["hdr_rec_detail_coring_strength", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_detail_coring_th2 { get { return Node["hdr_rec_detail_coring_th2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_detail_coring_dth_log2 { get { return Node["hdr_rec_detail_coring_dth_log2", 0] as XmlWrapperFix; } }        

        /// <summary>
        /// hdr_mac_motion_dt0 is here, but the other hdr_mac_motion_ elements (scale, th1, dth_log2
        /// and the g2 weights) are in HDR_3_0_0Reserve, so motion settings span both wrappers.
        /// </summary>
        public XmlWrapperFix hdr_mac_motion_dt0 { get { return Node["hdr_mac_motion_dt0", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_edge_scale { get { return Node["hdr_rec_edge_scale", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_edge_short_exp_w { get { return Node["hdr_rec_edge_short_exp_w", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_edge_th1 { get { return Node["hdr_rec_edge_th1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_edge_dth_log2 { get { return Node["hdr_rec_edge_dth_log2", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The min and max blending elements are read independently, and nothing here relates or
        /// orders them.
        /// </summary>
        public XmlWrapperFix hdr_rec_blending_w_min { get { return Node["hdr_rec_blending_w_min", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_rec_blending_w_max { get { return Node["hdr_rec_blending_w_max", 0] as XmlWrapperFix; } }

        public XmlWrapperFix hdr_mac_highlight_strength { get { return Node["hdr_mac_highlight_strength", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_highlight_dth_log2 { get { return Node["hdr_mac_highlight_dth_log2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hdr_mac_dilation { get { return Node["hdr_mac_dilation", 0] as XmlWrapperFix; } }

        internal HDR_3_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
