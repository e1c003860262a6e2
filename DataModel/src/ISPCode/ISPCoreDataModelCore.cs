/*
 * Typed read access to XML parameter trees for several modules, with one abstract class per
 * parameter group and one concrete 1.0 class for each. Each abstract class exposes getters that
 * walk its wrapped Node by child name and index 0, then cast the result to XmlWrapperFix,
 * XmlWrapperFloat or an array wrapper type. Callers get an instance only through that class's
 * static Get. Get turns the version's Major and Minor into a key such as "1.0", builds the
 * matching concrete class from the same model and node, and throws for any other key. The concrete
 * classes add only a constructor that is internal to the assembly.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    #region ISP

    /// <summary>
    /// Parameters for the VIDEO group. Every property goes two levels down, into the first
    /// "general" or "fusion" child, before taking the named value.
    /// </summary>
    public abstract class VIDEOCore : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// The getter runs the lookup again on every access and caches nothing. The as cast gives
        /// null, not an exception, when the found wrapper is not an XmlWrapperFloat, so callers
        /// must test for null.
        /// </summary>
        public XmlWrapperFloat general_0_max_vsr { get { return Node["general", 0]["max_vsr", 0] as XmlWrapperFloat; } }
        /// <summary>
        /// The fusion values mix wrapper types: absolute_motion_threshold is cast to
        /// XmlWrapperFloat while its confidence threshold is cast to XmlWrapperFix. Changing one
        /// cast without changing the XML node type makes that property return null.
        /// </summary>
        public XmlWrapperFix fusion_0_image_conf_high_threshold { get { return Node["fusion", 0]["image_conf_high_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fusion_0_image_conf_low_threshold { get { return Node["fusion", 0]["image_conf_low_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFloat fusion_0_absolute_motion_threshold { get { return Node["fusion", 0]["absolute_motion_threshold", 0] as XmlWrapperFloat; } }
        public XmlWrapperFix fusion_0_absolute_motion_confidence_threshold { get { return Node["fusion", 0]["absolute_motion_confidence_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fusion_0_min_age { get { return Node["fusion", 0]["min_age", 0] as XmlWrapperFix; } }

        #endregion

        /// <summary>
        /// Protected, so only the concrete subclass built by Get calls it. The model and node pass
        /// unchanged to XmlWrappersGroop.
        /// </summary>
        protected VIDEOCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Picks the concrete class from the version. Example: 1.0.5 becomes key "1.0" and yields
        /// VIDEO_1_0_0Core, while 1.1 or 2.0 throws. A null version throws a NullReferenceException
        /// at version.Major.
        /// </summary>
        public static VIDEOCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            // This null is never returned, because every path out of the switch either assigns a
            // value or throws.
            VIDEOCore result = null;

            // Only Major and Minor enter the key, so Build and Revision are ignored. Versions 1.0,
            // 1.0.0 and 1.0.9 all map to the same class.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new VIDEO_1_0_0Core(model, node);
                    break;

                // Any unmatched key throws a plain Exception whose message ends with the version's
                // ToString text. A new version needs its own case and its own subclass.
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete 1.0 layout. It inherits every property from VIDEOCore unchanged.
    /// </summary>
    public class VIDEO_1_0_0Core : VIDEOCore
    {
        #region Constructor

        /// <summary>
        /// Internal, so code outside this assembly must go through VIDEOCore.Get.
        /// </summary>
        internal VIDEO_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the LDC group: four array tables, each stored inside a "_tab" wrapper node.
    /// </summary>
    public abstract class LDCCore : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// The path has two levels: first the "_tab" node at index 0, then the array node inside it
        /// at index 0. The getter returns null if that node is not an XmlWrapperArrFix. The x and y
        /// grids come as matching pairs.
        /// </summary>
        public XmlWrapperArrFix ctc_grid_x_tab_0_ctc_grid_x { get { return Node["ctc_grid_x_tab", 0]["ctc_grid_x", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix ctc_grid_y_tab_0_ctc_grid_y { get { return Node["ctc_grid_y_tab", 0]["ctc_grid_y", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix ld_i2u_grid_x_tab_0_ld_i2u_grid_x { get { return Node["ld_i2u_grid_x_tab", 0]["ld_i2u_grid_x", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix ld_i2u_grid_y_tab_0_ld_i2u_grid_y { get { return Node["ld_i2u_grid_y_tab", 0]["ld_i2u_grid_y", 0] as XmlWrapperArrFix; } }

        #endregion

        /// <summary>
        /// Protected, so only LDC_1_0_0Core, built through Get, calls it.
        /// </summary>
        protected LDCCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Uses the same dispatch as VIDEOCore.Get: a 1.0.x version yields LDC_1_0_0Core, and
        /// anything else throws.
        /// </summary>
        public static LDCCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LDCCore result = null;

            // The key is built from Major.Minor only, so version 1.0.3 gives "1.0".
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new LDC_1_0_0Core(model, node);
                    break;

                default:
                    // The exception leaves the caller with no LDC object; nothing is created for
                    // unknown versions.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete LDC 1.0 layout, with all properties inherited.
    /// </summary>
    public class LDC_1_0_0Core : LDCCore
    {
        #region Constructor

        /// <summary>
        /// Internal, so the constructor is reachable only from this assembly, in practice through
        /// LDCCore.Get.
        /// </summary>
        internal LDC_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the SHDR group. It mixes scalars read one level deep with arrays stored under
    /// "_tab" wrappers.
    /// </summary>
    public abstract class SHDRCore : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// A scalar read directly under Node, with no intermediate table node, unlike the two array
        /// properties below.
        /// </summary>
        public XmlWrapperFix anchorFrame { get { return Node["anchorFrame", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hlBlendingWeight { get { return Node["hlBlendingWeight", 0] as XmlWrapperFix; } }
        /// <summary>
        /// This table is cast to XmlWrapperArrFloat, while scaleMask is cast to XmlWrapperArrFix.
        /// Each cast must match the wrapper the XML node really holds.
        /// </summary>
        public XmlWrapperArrFloat gtmCompandingTbl_tab_0_gtmCompandingTbl { get { return Node["gtmCompandingTbl_tab", 0]["gtmCompandingTbl", 0] as XmlWrapperArrFloat; } }
        public XmlWrapperArrFix scaleMask_tab_0_scaleMask { get { return Node["scaleMask_tab", 0]["scaleMask", 0] as XmlWrapperArrFix; } }

        #endregion

        protected SHDRCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for SHDR: "1.0" yields SHDR_1_0_0Core.
        /// </summary>
        public static SHDRCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            SHDRCore result = null;

            // Only Major and Minor count, so 1.0.0 and 1.0.2 give the same result.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new SHDR_1_0_0Core(model, node);
                    break;

                default:
                    // Any other key, for example "1.1", throws here.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete SHDR 1.0 class, with no members of its own.
    /// </summary>
    public class SHDR_1_0_0Core : SHDRCore
    {
        #region Constructor

        /// <summary>
        /// Internal; created only by SHDRCore.Get within this assembly.
        /// </summary>
        internal SHDR_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the BINCORR group: four scalar weights, all read one level deep.
    /// </summary>
    public abstract class BINCORRCore : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// There are two vertical weights and two horizontal weights, each pair named w1 and w2.
        /// </summary>
        public XmlWrapperFix ver_bin_corr_w1 { get { return Node["ver_bin_corr_w1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix ver_bin_corr_w2 { get { return Node["ver_bin_corr_w2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hor_bin_corr_w1 { get { return Node["hor_bin_corr_w1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix hor_bin_corr_w2 { get { return Node["hor_bin_corr_w2", 0] as XmlWrapperFix; } }

        #endregion

        protected BINCORRCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for BINCORR, following the same Major.Minor rule as the other Get
        /// methods.
        /// </summary>
        public static BINCORRCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            BINCORRCore result = null;

            // A version such as 1.0.7 formats to "1.0" and matches the single case.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new BINCORR_1_0_0Core(model, node);
                    break;

                default:
                    // Any other version throws, and no instance is returned.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete BINCORR 1.0 class; all of its properties are inherited.
    /// </summary>
    public class BINCORR_1_0_0Core : BINCORRCore
    {
        #region Constructor

        /// <summary>
        /// Internal constructor; the only creation path shown is BINCORRCore.Get.
        /// </summary>
        internal BINCORR_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// A separate group from DSXCore, even though both share the DSX prefix. It holds a single
    /// scalar and has its own Get and its own concrete class.
    /// </summary>
    public abstract class DSXReserve : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// Read one level deep. The getter returns null if that node is not an XmlWrapperFix.
        /// </summary>
        public XmlWrapperFix param_calc_mode { get { return Node["param_calc_mode", 0] as XmlWrapperFix; } }

        #endregion

        protected DSXReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for DSXReserve; "1.0" yields DSX_1_0_0Reserve.
        /// </summary>
        public static DSXReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            DSXReserve result = null;

            // Build and Revision are dropped before matching.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new DSX_1_0_0Reserve(model, node);
                    break;

                default:
                    // Unknown versions throw here.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete DSXReserve 1.0 class.
    /// </summary>
    public class DSX_1_0_0Reserve : DSXReserve
    {
        #region Constructor

        /// <summary>
        /// Internal; built only through DSXReserve.Get.
        /// </summary>
        internal DSX_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the DSXCore group: kernel weight tables and padding weight tables, each for
    /// luma and chroma, plus two scalar flags.
    /// </summary>
    public abstract class DSXCore : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// The four kernel tables cover horizontal and vertical, for luma and for chroma. Each is
        /// read through its "_tab" wrapper at index 0 and cast to XmlWrapperArrFix.
        /// </summary>
        public XmlWrapperArrFix luma_kernel_weights_unpacked_horiz_tab_0_luma_kernel_weights_unpacked_horiz { get { return Node["luma_kernel_weights_unpacked_horiz_tab", 0]["luma_kernel_weights_unpacked_horiz", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix luma_kernel_weights_unpacked_vert_tab_0_luma_kernel_weights_unpacked_vert { get { return Node["luma_kernel_weights_unpacked_vert_tab", 0]["luma_kernel_weights_unpacked_vert", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix chroma_kernel_weights_unpacked_horiz_tab_0_chroma_kernel_weights_unpacked_horiz { get { return Node["chroma_kernel_weights_unpacked_horiz_tab", 0]["chroma_kernel_weights_unpacked_horiz", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix chroma_kernel_weights_unpacked_vert_tab_0_chroma_kernel_weights_unpacked_vert { get { return Node["chroma_kernel_weights_unpacked_vert_tab", 0]["chroma_kernel_weights_unpacked_vert", 0] as XmlWrapperArrFix; } }
        /// <summary>
        /// The only two scalars in this group, one for luma and one for chroma, read one level
        /// deep.
        /// </summary>
        public XmlWrapperFix luma_padding_weights_en { get { return Node["luma_padding_weights_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix chroma_padding_weights_en { get { return Node["chroma_padding_weights_en", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Eight padding tables follow: top, bot, left and right for luma, then the same four for
        /// chroma. All use the same two-level path.
        /// </summary>
        public XmlWrapperArrFix luma_padding_weights_top_tab_0_luma_padding_weights_top { get { return Node["luma_padding_weights_top_tab", 0]["luma_padding_weights_top", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix luma_padding_weights_bot_tab_0_luma_padding_weights_bot { get { return Node["luma_padding_weights_bot_tab", 0]["luma_padding_weights_bot", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix luma_padding_weights_left_tab_0_luma_padding_weights_left { get { return Node["luma_padding_weights_left_tab", 0]["luma_padding_weights_left", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix luma_padding_weights_right_tab_0_luma_padding_weights_right { get { return Node["luma_padding_weights_right_tab", 0]["luma_padding_weights_right", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix chroma_padding_weights_top_tab_0_chroma_padding_weights_top { get { return Node["chroma_padding_weights_top_tab", 0]["chroma_padding_weights_top", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix chroma_padding_weights_bot_tab_0_chroma_padding_weights_bot { get { return Node["chroma_padding_weights_bot_tab", 0]["chroma_padding_weights_bot", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix chroma_padding_weights_left_tab_0_chroma_padding_weights_left { get { return Node["chroma_padding_weights_left_tab", 0]["chroma_padding_weights_left", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix chroma_padding_weights_right_tab_0_chroma_padding_weights_right { get { return Node["chroma_padding_weights_right_tab", 0]["chroma_padding_weights_right", 0] as XmlWrapperArrFix; } }

        #endregion

        /// <summary>
        /// Protected; only DSX_1_0_0Core calls it.
        /// </summary>
        protected DSXCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for DSXCore. It is independent of DSXReserve.Get, so each group must be
        /// fetched with its own call.
        /// </summary>
        public static DSXCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            DSXCore result = null;

            // Key example: version 1.0 gives "1.0".
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new DSX_1_0_0Core(model, node);
                    break;

                default:
                    // Any other key throws.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete DSXCore 1.0 class; all properties are inherited.
    /// </summary>
    public class DSX_1_0_0Core : DSXCore
    {
        #region Constructor

        /// <summary>
        /// Internal; reached through DSXCore.Get.
        /// </summary>
        internal DSX_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the CVPReserve group: five scalar values, each cast to XmlWrapperFix.
    /// </summary>
    public abstract class CVPReserve : XmlWrappersGroop
    {
        #region Properties

        public XmlWrapperFix image_based_alignment_enable { get { return Node["image_based_alignment_enable", 0] as XmlWrapperFix; } }
        public XmlWrapperFix descriptor_lpf { get { return Node["descriptor_lpf", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fpx_score_shift { get { return Node["fpx_score_shift", 0] as XmlWrapperFix; } }
        public XmlWrapperFix inlier_track_enable { get { return Node["inlier_track_enable", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Read one level deep like the others. A node holding a different wrapper type gives null.
        /// </summary>
        public XmlWrapperFix transform_model { get { return Node["transform_model", 0] as XmlWrapperFix; } }

        #endregion

        protected CVPReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for CVPReserve; only "1.0" is accepted.
        /// </summary>
        public static CVPReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            CVPReserve result = null;

            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new CVP_1_0_0Reserve(model, node);
                    break;

                default:
                    // Unknown versions throw.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete CVPReserve 1.0 class.
    /// </summary>
    public class CVP_1_0_0Reserve : CVPReserve
    {
        #region Constructor

        /// <summary>
        /// Internal; created through CVPReserve.Get.
        /// </summary>
        internal CVP_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the CVPCore group. Mostly XmlWrapperFix scalars, with one array table and one
    /// float scalar.
    /// </summary>
    public abstract class CVPCore : XmlWrappersGroop
    {
        #region Properties

        public XmlWrapperFix robustness_max_allowed_ncc { get { return Node["robustness_max_allowed_ncc", 0] as XmlWrapperFix; } }
        public XmlWrapperFix robustness_min_allowed_tar_var { get { return Node["robustness_min_allowed_tar_var", 0] as XmlWrapperFix; } }
        public XmlWrapperFix robustness_meaningful_ncc_diff { get { return Node["robustness_meaningful_ncc_diff", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The only array in this group, so it is the only property that uses the two-level "_tab"
        /// path.
        /// </summary>
        public XmlWrapperArrFix robustness_measure_dist_map_tab_0_robustness_measure_dist_map { get { return Node["robustness_measure_dist_map_tab", 0]["robustness_measure_dist_map", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix fpx_threshold { get { return Node["fpx_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix desc_match_threshold { get { return Node["desc_match_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix enable_transform_confidence { get { return Node["enable_transform_confidence", 0] as XmlWrapperFix; } }
        /// <summary>
        /// base, c1 and c2 are three separate scalars. Each is read independently, and no value
        /// here is derived from another.
        /// </summary>
        public XmlWrapperFix transform_confidence_mapping_base { get { return Node["transform_confidence_mapping_base", 0] as XmlWrapperFix; } }
        public XmlWrapperFix transform_confidence_mapping_c1 { get { return Node["transform_confidence_mapping_c1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix transform_confidence_mapping_c2 { get { return Node["transform_confidence_mapping_c2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix transform_confidence_thr_to_force_identity_transform { get { return Node["transform_confidence_thr_to_force_identity_transform", 0] as XmlWrapperFix; } }
        public XmlWrapperFix multi_frame_input_resolution { get { return Node["multi_frame_input_resolution", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The only XmlWrapperFloat in this group. If the XML node holds another wrapper type, this
        /// getter returns null.
        /// </summary>
        public XmlWrapperFloat video_registration_down_scale_ratio { get { return Node["video_registration_down_scale_ratio", 0] as XmlWrapperFloat; } }

        #endregion

        protected CVPCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for CVPCore, separate from CVPReserve.Get.
        /// </summary>
        public static CVPCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            CVPCore result = null;

            // Major.Minor only: 1.0.4 gives "1.0".
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new CVP_1_0_0Core(model, node);
                    break;

                default:
                    // Any other key throws.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete CVPCore 1.0 class.
    /// </summary>
    public class CVP_1_0_0Core : CVPCore
    {
        #region Constructor

        /// <summary>
        /// Internal; created through CVPCore.Get.
        /// </summary>
        internal CVP_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    /// <summary>
    /// Parameters for the LENRReserve group, the largest here: enable flags, threshold and gain
    /// tables, a shift and a kernel table.
    /// </summary>
    public abstract class LENRReserve : XmlWrappersGroop
    {
        #region Properties

        /// <summary>
        /// Four scalar flags, each read one level deep as XmlWrapperFix.
        /// </summary>
        public XmlWrapperFix rnr_en { get { return Node["rnr_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix snr_en { get { return Node["snr_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fd_snr_en { get { return Node["fd_snr_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fnr_en { get { return Node["fnr_en", 0] as XmlWrapperFix; } }
        /// <summary>
        /// These two threshold tables are the only float arrays in this group. Every other table is
        /// cast to XmlWrapperArrFix.
        /// </summary>
        public XmlWrapperArrFloat bltr_rnr_thrd_arr_tab_0_bltr_rnr_thrd_arr { get { return Node["bltr_rnr_thrd_arr_tab", 0]["bltr_rnr_thrd_arr", 0] as XmlWrapperArrFloat; } }
        public XmlWrapperArrFloat lce_rnr_thrd_arr_tab_0_lce_rnr_thrd_arr { get { return Node["lce_rnr_thrd_arr_tab", 0]["lce_rnr_thrd_arr", 0] as XmlWrapperArrFloat; } }
        public XmlWrapperFix lenr_bltr_layer1_only { get { return Node["lenr_bltr_layer1_only", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Three tables share the dn4_8_16 prefix, with suffixes en, p and n. Each is its own array
        /// node under its own "_tab" wrapper.
        /// </summary>
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_clamp_en_tab_0_lenr_dn4_8_16_bltr_clamp_en { get { return Node["lenr_dn4_8_16_bltr_clamp_en_tab", 0]["lenr_dn4_8_16_bltr_clamp_en", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_clamp_p_tab_0_lenr_dn4_8_16_bltr_clamp_p { get { return Node["lenr_dn4_8_16_bltr_clamp_p_tab", 0]["lenr_dn4_8_16_bltr_clamp_p", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_clamp_n_tab_0_lenr_dn4_8_16_bltr_clamp_n { get { return Node["lenr_dn4_8_16_bltr_clamp_n_tab", 0]["lenr_dn4_8_16_bltr_clamp_n", 0] as XmlWrapperArrFix; } }
        /// <summary>
        /// Six gain tables follow, one for each combination of dn4, dn8 or dn16 with bltr or lce,
        /// all on the same two-level path.
        /// </summary>
        public XmlWrapperArrFix lenr_dn4_bltr_fnr_gain_arr_tab_0_lenr_dn4_bltr_fnr_gain_arr { get { return Node["lenr_dn4_bltr_fnr_gain_arr_tab", 0]["lenr_dn4_bltr_fnr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn8_bltr_fnr_gain_arr_tab_0_lenr_dn8_bltr_fnr_gain_arr { get { return Node["lenr_dn8_bltr_fnr_gain_arr_tab", 0]["lenr_dn8_bltr_fnr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn16_bltr_fnr_gain_arr_tab_0_lenr_dn16_bltr_fnr_gain_arr { get { return Node["lenr_dn16_bltr_fnr_gain_arr_tab", 0]["lenr_dn16_bltr_fnr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_lce_fnr_gain_arr_tab_0_lenr_dn4_lce_fnr_gain_arr { get { return Node["lenr_dn4_lce_fnr_gain_arr_tab", 0]["lenr_dn4_lce_fnr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn8_lce_fnr_gain_arr_tab_0_lenr_dn8_lce_fnr_gain_arr { get { return Node["lenr_dn8_lce_fnr_gain_arr_tab", 0]["lenr_dn8_lce_fnr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn16_lce_fnr_gain_arr_tab_0_lenr_dn16_lce_fnr_gain_arr { get { return Node["lenr_dn16_lce_fnr_gain_arr_tab", 0]["lenr_dn16_lce_fnr_gain_arr", 0] as XmlWrapperArrFix; } }
        /// <summary>
        /// A scalar placed among the tables. It is read one level deep, not through a "_tab"
        /// wrapper.
        /// </summary>
        public XmlWrapperFix lenr_all_fnr_shift { get { return Node["lenr_all_fnr_shift", 0] as XmlWrapperFix; } }
        public XmlWrapperArrFix lenr_all_lce_kernel_tab_0_lenr_all_lce_kernel { get { return Node["lenr_all_lce_kernel_tab", 0]["lenr_all_lce_kernel", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix cnr_scale { get { return Node["cnr_scale", 0] as XmlWrapperFix; } }

        #endregion

        /// <summary>
        /// Protected; only LENR_1_0_0Reserve calls it.
        /// </summary>
        protected LENRReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }


        #region Build

        /// <summary>
        /// Version dispatch for LENRReserve: "1.0" yields LENR_1_0_0Reserve.
        /// </summary>
        public static LENRReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LENRReserve result = null;

            // The key is built from Major.Minor, so Build and Revision have no effect.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    result = new LENR_1_0_0Reserve(model, node);
                    break;

                default:
                    // Any other key throws, and no instance is created.
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// The concrete LENRReserve 1.0 class; all properties are inherited.
    /// </summary>
    public class LENR_1_0_0Reserve : LENRReserve
    {
        #region Constructor

        /// <summary>
        /// Internal; reached through LENRReserve.Get.
        /// </summary>
        internal LENR_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        #endregion

    }

    #endregion
}
