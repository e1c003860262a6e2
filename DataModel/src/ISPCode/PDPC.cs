/*
 * Selects a versioned wrapper for a PDPC node and exposes each version's parameters as typed
 * getters. Unlike the other modules here, the abstract base declares no accessors. A caller
 * holding a PDPCCore from Get must therefore cast to PDPC_1_1_0Core, PDPC_2_0_0Core or
 * PDPC_3_0_0Core to read anything. The versions share no members: a name such as bpc_offset or
 * saturation_threshold is declared separately in each class that has it.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    public abstract class PDPCCore : XmlWrappersGroop
    {
        protected PDPCCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
        public static PDPCCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            PDPCCore r = null;
            // The key is Major.Minor, and 1.1, 2.0 and 3.0 are accepted. For example, 2.0.5 maps
            // to PDPC_2_0_0Core, while 2.1 falls to the exception, which carries the full version
            // text.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.0":
                    r = new PDPC_2_0_0Core(model, node);
                    break;
                case "1.1":
                    r = new PDPC_1_1_0Core(model, node);
                    break;
                case "3.0":
                    r = new PDPC_3_0_0Core(model, node);
                    break;
                default:
                    // The thrown type is System.Exception itself, so callers cannot catch a
                    // narrower type to tell a version mismatch from other failures.
                    throw new Exception($"Wrong Module Version {version}");
            }
            return r;
        }
    }

    /// <summary>
    /// Version 2.0 reads its two q6 limits as floats and the remaining ten entries as fix wrappers.
    /// All of them sit directly under Node, with no nested group.
    /// </summary>
    public class PDPC_2_0_0Core : PDPCCore
    {

        public XmlWrapperFloat fmax_pixel_q6 { get { return Node["fmax_pixel_q6", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat fmin_pixel_q6 { get { return Node["fmin_pixel_q6", 0] as XmlWrapperFloat; } }
        public XmlWrapperFix hot_pixel_correction_disable { get { return Node["hot_pixel_correction_disable", 0] as XmlWrapperFix; } }
        public XmlWrapperFix cold_pixel_correction_disable { get { return Node["cold_pixel_correction_disable", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bpc_offset { get { return Node["bpc_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bcc_offset { get { return Node["bcc_offset", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The _t2 offsets are separate nodes from bpc_offset and bcc_offset above, and each getter
        /// reads only its own name.
        /// </summary>
        public XmlWrapperFix bpc_offset_t2 { get { return Node["bpc_offset_t2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bcc_offset_t2 { get { return Node["bcc_offset_t2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix correction_threshold { get { return Node["correction_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix remove_along_edge { get { return Node["remove_along_edge", 0] as XmlWrapperFix; } }
        public XmlWrapperFix using_cross_channel { get { return Node["using_cross_channel", 0] as XmlWrapperFix; } }
        public XmlWrapperFix saturation_threshold { get { return Node["saturation_threshold", 0] as XmlWrapperFix; } }
        internal PDPC_2_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// Version 1.1 shares the float q6 limits with 2.0 but names its offsets per pixel type, g and
    /// rb, instead of bpc and bcc.
    /// </summary>
    public class PDPC_1_1_0Core : PDPCCore
    {

        public XmlWrapperFloat fmax_pixel_q6 { get { return Node["fmax_pixel_q6", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat fmin_pixel_q6 { get { return Node["fmin_pixel_q6", 0] as XmlWrapperFloat; } }
        public XmlWrapperFix bp_offset_g_pixel { get { return Node["bp_offset_g_pixel", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bp_offset_rb_pixel { get { return Node["bp_offset_rb_pixel", 0] as XmlWrapperFix; } }
        public XmlWrapperFix t2_bp_offset_g_pixel { get { return Node["t2_bp_offset_g_pixel", 0] as XmlWrapperFix; } }
        public XmlWrapperFix t2_bp_offset_rb_pixel { get { return Node["t2_bp_offset_rb_pixel", 0] as XmlWrapperFix; } }
        internal PDPC_1_1_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// Version 3.0 reads every scalar as a fix wrapper, including fmax and fmin. Code written
    /// against the 2.0 float limits therefore cannot be reused unchanged.
    /// </summary>
    public class PDPC_3_0_0Core : PDPCCore
    {

        public XmlWrapperFix fmax_flat { get { return Node["fmax_flat", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fmin_flat { get { return Node["fmin_flat", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bpc_offset_flat { get { return Node["bpc_offset_flat", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bcc_offset_flat { get { return Node["bcc_offset_flat", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fmax { get { return Node["fmax", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fmin { get { return Node["fmin", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bpc_offset { get { return Node["bpc_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bcc_offset { get { return Node["bcc_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix flat_detection_en { get { return Node["flat_detection_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix flat_th_recip { get { return Node["flat_th_recip", 0] as XmlWrapperFix; } }
        public XmlWrapperFix saturation_threshold { get { return Node["saturation_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix use_same_channel_only { get { return Node["use_same_channel_only", 0] as XmlWrapperFix; } }
        public XmlWrapperFix single_bpc_only { get { return Node["single_bpc_only", 0] as XmlWrapperFix; } }
        public XmlWrapperFix directional_bpc_en { get { return Node["directional_bpc_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix dir_tk { get { return Node["dir_tk", 0] as XmlWrapperFix; } }
        public XmlWrapperFix dir_offset { get { return Node["dir_offset", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The gic entries are flat fix values alongside the others; nothing in this class groups
        /// them.
        /// </summary>
        public XmlWrapperFix fmax_gic { get { return Node["fmax_gic", 0] as XmlWrapperFix; } }
        public XmlWrapperFix bpc_offset_gic { get { return Node["bpc_offset_gic", 0] as XmlWrapperFix; } }
        public XmlWrapperFix gic_thin_line_noise_offset { get { return Node["gic_thin_line_noise_offset", 0] as XmlWrapperFix; } }
        public XmlWrapperFix gic_filter_strength { get { return Node["gic_filter_strength", 0] as XmlWrapperFix; } }

        /// <summary>
        /// This is the only nested read in the file: the noise_std_lut_tab child, then the array
        /// inside it, returned whole as XmlWrapperArrFix.
        /// </summary>
        public XmlWrapperArrFix noise_std_lut_tab_0_noise_std_lut { get { return Node["noise_std_lut_tab", 0]["noise_std_lut", 0] as XmlWrapperArrFix; } }
        internal PDPC_3_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
}
