/*
 * Exposes the TF core parameter block of an XML-backed ISP model as typed properties, and each
 * property resolves a named child of the wrapped node every time it is read. The abstract TFCore
 * holds the properties shared by versions 1.0 and 2.0. Its static Get picks the concrete class
 * from the major and minor version, so code outside the assembly obtains instances through Get
 * rather than through the internal constructors. TF_2_0_0Core adds the lmc_ properties, which a
 * caller can reach only after casting the returned TFCore to that type. Nothing is cached, so
 * every read reflects the current XML tree.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Derives from XmlWrappersGroop, which supplies the Node that every property reads. All
    /// properties are get-only and return the wrapper object rather than a raw value.
    /// </summary>
    public abstract class TFCore : XmlWrappersGroop
    {
        /// <summary>
        /// Reads the first child named en. The as cast gives null instead of throwing when that
        /// child is not an XmlWrapperFix, so callers need to handle a null result.
        /// </summary>
        public XmlWrapperFix en { get { return this.Node["en", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Table parameters sit one level deeper: the property takes the first
        /// noise_params_y_ytb_tab child, then that child's first noise_params_y_ytb, and casts it
        /// to XmlWrapperArrFix. Only index 0 is read at each level, so any further tab or entry
        /// elements are not reachable through this property.
        /// </summary>
        public XmlWrapperArrFix noise_params_y_ytb_tab_0_noise_params_y_ytb { get { return this.Node["noise_params_y_ytb_tab", 0]["noise_params_y_ytb", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix noise_params_y_ctb_tab_0_noise_params_y_ctb { get { return this.Node["noise_params_y_ctb_tab", 0]["noise_params_y_ctb", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix noise_params_y_top_lim { get { return this.Node["noise_params_y_top_lim", 0] as XmlWrapperFix; } }
        public XmlWrapperFix noise_params_y_bot_lim { get { return this.Node["noise_params_y_bot_lim", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The cb group has the same shape as the y group, with two nested tables followed by top
        /// and bottom limit scalars. The cr group below repeats that shape.
        /// </summary>
        public XmlWrapperArrFix noise_params_cb_ytb_tab_0_noise_params_cb_ytb { get { return this.Node["noise_params_cb_ytb_tab", 0]["noise_params_cb_ytb", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix noise_params_cb_ctb_tab_0_noise_params_cb_ctb { get { return this.Node["noise_params_cb_ctb_tab", 0]["noise_params_cb_ctb", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix noise_params_cb_top_lim { get { return this.Node["noise_params_cb_top_lim", 0] as XmlWrapperFix; } }
        public XmlWrapperFix noise_params_cb_bot_lim { get { return this.Node["noise_params_cb_bot_lim", 0] as XmlWrapperFix; } }
        public XmlWrapperArrFix noise_params_cr_ytb_tab_0_noise_params_cr_ytb { get { return this.Node["noise_params_cr_ytb_tab", 0]["noise_params_cr_ytb", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix noise_params_cr_ctb_tab_0_noise_params_cr_ctb { get { return this.Node["noise_params_cr_ctb_tab", 0]["noise_params_cr_ctb", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix noise_params_cr_top_lim { get { return this.Node["noise_params_cr_top_lim", 0] as XmlWrapperFix; } }
        public XmlWrapperFix noise_params_cr_bot_lim { get { return this.Node["noise_params_cr_bot_lim", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The a2_ settings come as max, min and slope triples, one for y and one for c. Each is
        /// read as a separate scalar, and nothing here checks max against min.
        /// </summary>
        public XmlWrapperFix a2_max_y { get { return this.Node["a2_max_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a2_min_y { get { return this.Node["a2_min_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a2_slope_y { get { return this.Node["a2_slope_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a2_max_c { get { return this.Node["a2_max_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a2_min_c { get { return this.Node["a2_min_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a2_slope_c { get { return this.Node["a2_slope_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix is_same_blending_for_all_frequencies { get { return this.Node["is_same_blending_for_all_frequencies", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Four nested map tables, a1 and a4 each split into y and c, use the same tab-then-entry
        /// lookup as the noise tables.
        /// </summary>
        public XmlWrapperArrFix fs_to_a1_map_y_tab_0_fs_to_a1_map_y { get { return this.Node["fs_to_a1_map_y_tab", 0]["fs_to_a1_map_y", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_to_a1_map_c_tab_0_fs_to_a1_map_c { get { return this.Node["fs_to_a1_map_c_tab", 0]["fs_to_a1_map_c", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_to_a4_map_y_tab_0_fs_to_a4_map_y { get { return this.Node["fs_to_a4_map_y_tab", 0]["fs_to_a4_map_y", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_to_a4_map_c_tab_0_fs_to_a4_map_c { get { return this.Node["fs_to_a4_map_c_tab", 0]["fs_to_a4_map_c", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix dither_y { get { return this.Node["dither_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix dither_cb { get { return this.Node["dither_cb", 0] as XmlWrapperFix; } }
        public XmlWrapperFix dither_cr { get { return this.Node["dither_cr", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The lnr_ group combines two nested LUT tables, for y and c, with four scalar settings
        /// that are each read independently.
        /// </summary>
        public XmlWrapperArrFix lnr_lut_y_tab_0_lnr_lut_y { get { return this.Node["lnr_lut_y_tab", 0]["lnr_lut_y", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lnr_lut_c_tab_0_lnr_lut_c { get { return this.Node["lnr_lut_c_tab", 0]["lnr_lut_c", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix lnr_opt_center_x { get { return this.Node["lnr_opt_center_x", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lnr_opt_center_y { get { return this.Node["lnr_opt_center_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lnr_ellipses_bounding_rect_w { get { return this.Node["lnr_ellipses_bounding_rect_w", 0] as XmlWrapperFix; } }
        public XmlWrapperFix lnr_ellipses_bounding_rect_h { get { return this.Node["lnr_ellipses_bounding_rect_h", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Decision parameters come as four coefficients per channel. For y, c1 to c4 are nested
        /// tables, while their oof_ counterparts are single scalars. The c channel below repeats
        /// this layout.
        /// </summary>
        public XmlWrapperArrFix fs_decision_params_y_c1_tab_0_fs_decision_params_y_c1 { get { return this.Node["fs_decision_params_y_c1_tab", 0]["fs_decision_params_y_c1", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_decision_params_y_c2_tab_0_fs_decision_params_y_c2 { get { return this.Node["fs_decision_params_y_c2_tab", 0]["fs_decision_params_y_c2", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_decision_params_y_c3_tab_0_fs_decision_params_y_c3 { get { return this.Node["fs_decision_params_y_c3_tab", 0]["fs_decision_params_y_c3", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_decision_params_y_c4_tab_0_fs_decision_params_y_c4 { get { return this.Node["fs_decision_params_y_c4_tab", 0]["fs_decision_params_y_c4", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix fs_decision_params_oof_y_c1 { get { return this.Node["fs_decision_params_oof_y_c1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fs_decision_params_oof_y_c2 { get { return this.Node["fs_decision_params_oof_y_c2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fs_decision_params_oof_y_c3 { get { return this.Node["fs_decision_params_oof_y_c3", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fs_decision_params_oof_y_c4 { get { return this.Node["fs_decision_params_oof_y_c4", 0] as XmlWrapperFix; } }
        public XmlWrapperArrFix fs_decision_params_c_c1_tab_0_fs_decision_params_c_c1 { get { return this.Node["fs_decision_params_c_c1_tab", 0]["fs_decision_params_c_c1", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_decision_params_c_c2_tab_0_fs_decision_params_c_c2 { get { return this.Node["fs_decision_params_c_c2_tab", 0]["fs_decision_params_c_c2", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_decision_params_c_c3_tab_0_fs_decision_params_c_c3 { get { return this.Node["fs_decision_params_c_c3_tab", 0]["fs_decision_params_c_c3", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix fs_decision_params_c_c4_tab_0_fs_decision_params_c_c4 { get { return this.Node["fs_decision_params_c_c4_tab", 0]["fs_decision_params_c_c4", 0] as XmlWrapperArrFix; } }
        public XmlWrapperFix fs_decision_params_oof_c_c1 { get { return this.Node["fs_decision_params_oof_c_c1", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fs_decision_params_oof_c_c2 { get { return this.Node["fs_decision_params_oof_c_c2", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fs_decision_params_oof_c_c3 { get { return this.Node["fs_decision_params_oof_c_c3", 0] as XmlWrapperFix; } }
        public XmlWrapperFix fs_decision_params_oof_c_c4 { get { return this.Node["fs_decision_params_oof_c_c4", 0] as XmlWrapperFix; } }
        /// <summary>
        /// From here to the end of the list, every parameter is a plain scalar XmlWrapperFix taken
        /// from the first child with the matching name.
        /// </summary>
        public XmlWrapperFix apply_fs_rank_filter { get { return this.Node["apply_fs_rank_filter", 0] as XmlWrapperFix; } }
        public XmlWrapperFix apply_fs_lpf { get { return this.Node["apply_fs_lpf", 0] as XmlWrapperFix; } }
        public XmlWrapperFix sad_y_calc_mode { get { return this.Node["sad_y_calc_mode", 0] as XmlWrapperFix; } }
        public XmlWrapperFix sad_c_calc_mode { get { return this.Node["sad_c_calc_mode", 0] as XmlWrapperFix; } }
        public XmlWrapperFix use_indications { get { return this.Node["use_indications", 0] as XmlWrapperFix; } }
        public XmlWrapperFix indications_affect_fs_decision_also_directly { get { return this.Node["indications_affect_fs_decision_also_directly", 0] as XmlWrapperFix; } }
        public XmlWrapperFix morph_erode_size { get { return this.Node["morph_erode_size", 0] as XmlWrapperFix; } }
        public XmlWrapperFix morph_dilate_size { get { return this.Node["morph_dilate_size", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The tr_ group holds an enable flag, block counts in x and y, and three threshold-style
        /// scalars, each read on its own.
        /// </summary>
        public XmlWrapperFix tr_enable { get { return this.Node["tr_enable", 0] as XmlWrapperFix; } }
        public XmlWrapperFix tr_block_num_x { get { return this.Node["tr_block_num_x", 0] as XmlWrapperFix; } }
        public XmlWrapperFix tr_block_num_y { get { return this.Node["tr_block_num_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix tr_fs_threshold { get { return this.Node["tr_fs_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix tr_dead_zone { get { return this.Node["tr_dead_zone", 0] as XmlWrapperFix; } }
        public XmlWrapperFix tr_count_percentage_threshold { get { return this.Node["tr_count_percentage_threshold", 0] as XmlWrapperFix; } }
        public XmlWrapperFix out_of_frame_pixels_confidence { get { return this.Node["out_of_frame_pixels_confidence", 0] as XmlWrapperFix; } }
        public XmlWrapperFix is_dci_mode { get { return this.Node["is_dci_mode", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The a3_ settings pair a scale with an offset for t1 and t2, first for y and then for c.
        /// </summary>
        public XmlWrapperFix a3_t1_scale_y { get { return this.Node["a3_t1_scale_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t1_offs_y { get { return this.Node["a3_t1_offs_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t2_scale_y { get { return this.Node["a3_t2_scale_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t2_offs_y { get { return this.Node["a3_t2_offs_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t1_scale_c { get { return this.Node["a3_t1_scale_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t1_offs_c { get { return this.Node["a3_t1_offs_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t2_scale_c { get { return this.Node["a3_t2_scale_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix a3_t2_offs_c { get { return this.Node["a3_t2_offs_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix constant_blending_factor_y { get { return this.Node["constant_blending_factor_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix constant_blending_factor_c { get { return this.Node["constant_blending_factor_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix video_first_frame_spatial_nr_percentage { get { return this.Node["video_first_frame_spatial_nr_percentage", 0] as XmlWrapperFix; } }
        public XmlWrapperFix scene_cut_recovery_time { get { return this.Node["scene_cut_recovery_time", 0] as XmlWrapperFix; } }
        /// <summary>
        /// The anr_final_blender_ scalars give minimum strengths for luma and chroma at high and
        /// low freq. They are followed by low and high y and c thresholds for the strength
        /// decision.
        /// </summary>
        public XmlWrapperFix anr_final_blender_luma_min_strength_high_freq { get { return this.Node["anr_final_blender_luma_min_strength_high_freq", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_luma_min_strength_low_freq { get { return this.Node["anr_final_blender_luma_min_strength_low_freq", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_chroma_min_strength_high_freq { get { return this.Node["anr_final_blender_chroma_min_strength_high_freq", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_chroma_min_strength_low_freq { get { return this.Node["anr_final_blender_chroma_min_strength_low_freq", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_strength_decision_ythr_low { get { return this.Node["anr_final_blender_strength_decision_ythr_low", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_strength_decision_ythr_high { get { return this.Node["anr_final_blender_strength_decision_ythr_high", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_strength_decision_cthr_low { get { return this.Node["anr_final_blender_strength_decision_cthr_low", 0] as XmlWrapperFix; } }
        public XmlWrapperFix anr_final_blender_strength_decision_cthr_high { get { return this.Node["anr_final_blender_strength_decision_cthr_high", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Protected, so only the version subclasses can build it. The model and node pass straight
        /// to XmlWrappersGroop, and no child element is checked here, so a problem with a child
        /// element shows up only when its property is read.
        /// </summary>
        protected TFCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Factory that maps a module version to its concrete class. Only Major and Minor are
        /// compared, so 2.0.3 yields TF_2_0_0Core and 1.0.7 yields TF_1_0_0Core, while 1.1 or 3.0
        /// falls through the switch and throws. A null version fails on the Major access before any
        /// match is tried.
        /// </summary>
        public static TFCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            // Stays null when no case matches, and the check after the switch turns that into an
            // exception.
            TFCore ret = null;
            // Builds the key as Major.Minor and drops Build and Revision, so new Version(2, 0, 5)
            // gives the key 2.0.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    ret = new TF_1_0_0Core(model, node);
                    break;
                case "2.0":
                    ret = new TF_2_0_0Core(model, node);
                    break;
            }
            // Null here means the version was unsupported, so Get never returns null.
            if (null == ret)
            {
                // Throws a plain System.Exception whose message embeds the full version text, for
                // example Wrong Module Version 1.1 for new Version(1, 1).
                throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return ret;
        }
    }

    /// <summary>
    /// Represented class TF v1_0_0_Core
    /// </summary>
    public class TF_1_0_0Core : TFCore
    {
        /// <summary>
        /// Adds nothing to TFCore, so a 1.0 module exposes exactly the shared property set. Because
        /// the constructor is internal, code outside the assembly cannot call it directly.
        /// </summary>
        internal TF_1_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }

    /// <summary>
    /// Represented class TF v2_0_0_Core
    /// </summary>
    public class TF_2_0_0Core : TFCore
    {
        /// <summary>
        /// Local motion compensation. lmc_enable 0/1 (OFF/ON)
        /// </summary>
        public XmlWrapperFix lmc_enable { get { return this.Node["lmc_enable", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_default_sad_c1.
        /// </summary>
        public XmlWrapperFix lmc_default_sad_c1 { get { return this.Node["lmc_default_sad_c1", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_default_sad_c2.
        /// </summary>
        public XmlWrapperFix lmc_default_sad_c2 { get { return this.Node["lmc_default_sad_c2", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_sad_c1.
        /// </summary>
        public XmlWrapperFix lmc_sad_c1 { get { return this.Node["lmc_sad_c1", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_sad_c2.
        /// </summary>
        public XmlWrapperFix lmc_sad_c2 { get { return this.Node["lmc_sad_c2", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_smoothness_m.
        /// </summary>
        public XmlWrapperFix lmc_smoothness_m { get { return this.Node["lmc_smoothness_m", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_smoothness_a.
        /// </summary>
        public XmlWrapperFix lmc_smoothness_a { get { return this.Node["lmc_smoothness_a", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_max_x.
        /// </summary>
        public XmlWrapperFix lmc_max_x { get { return this.Node["lmc_max_x", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_max_y.
        /// </summary>
        public XmlWrapperFix lmc_max_y { get { return this.Node["lmc_max_y", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Local motion compensation. lmc_conf.
        /// </summary>
        public XmlWrapperFloat lmc_conf { get { return this.Node["lmc_conf", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// Local motion compensation. lmc_irreg.
        /// </summary>
        public XmlWrapperFloat lmc_irreg { get { return this.Node["lmc_irreg", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// Local motion compensation. lmc_mv_diff_thr.
        /// </summary>
        public XmlWrapperFix lmc_mv_diff_thr { get { return this.Node["lmc_mv_diff_thr", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Version 2.0 adds the lmc_ parameters on top of the shared set. They are declared only on
        /// this class, so a caller must cast the TFCore returned by Get to reach them. lmc_conf and
        /// lmc_irreg are read as XmlWrapperFloat and the rest as XmlWrapperFix, and a child of the
        /// other wrapper type comes back as null.
        /// </summary>
        internal TF_2_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
