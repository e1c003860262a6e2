/*
 * Gives version-specific typed access to parameter nodes of an XML-backed model, with one abstract
 * group class per module section and one concrete class per supported version. Each property is
 * expression-bodied: it looks up a named child of Node, or a child of a child for table values,
 * and casts it with as. The lookup therefore runs again on every read, and a node held in a
 * different wrapper type yields null. The concrete constructors are internal, so outside this
 * assembly the version classes are built only through the static Get methods, which turn the
 * version into a Major.Minor key and throw for any key they do not list.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    /// <summary>
    /// All GTM parameters are declared on this abstract base, since the only version class adds
    /// none. Code holding a GTMCore can read every field without casting.
    /// </summary>
    public abstract class GTMCore : XmlWrappersGroop
    {
        /// <summary>
        /// Not cached: each access indexes Node again. If the child is not an XmlWrapperFix, the as
        /// cast returns null instead of throwing.
        /// </summary>
        public XmlWrapperFix maxval_th => Node["maxval_th"] as XmlWrapperFix;
        public XmlWrapperFix key_min_th => Node["key_min_th"] as XmlWrapperFix;
        public XmlWrapperFix key_max_th => Node["key_max_th"] as XmlWrapperFix;
        /// <summary>
        /// The declared wrapper type must match how the node was wrapped. Reading a Fix node
        /// through an XmlWrapperFloat property gives null, not a converted value.
        /// </summary>
        public XmlWrapperFloat key_hist_bin_weight => Node["key_hist_bin_weight"] as XmlWrapperFloat;
        public XmlWrapperFix yout_maxval => Node["yout_maxval"] as XmlWrapperFix;
        public XmlWrapperFix minval_th => Node["minval_th"] as XmlWrapperFix;
        public XmlWrapperFloat a_middletone => Node["a_middletone"] as XmlWrapperFloat;
        public XmlWrapperFloat middletone_w => Node["middletone_w"] as XmlWrapperFloat;
        public XmlWrapperFloat temporal_w => Node["temporal_w"] as XmlWrapperFloat;
        public XmlWrapperFloat max_percentile => Node["max_percentile"] as XmlWrapperFloat;
        public XmlWrapperFloat min_percentile => Node["min_percentile"] as XmlWrapperFloat;
        public XmlWrapperFloat reserved_1 => Node["reserved_1"] as XmlWrapperFloat;
        public XmlWrapperFloat reserved_2 => Node["reserved_2"] as XmlWrapperFloat;
        public XmlWrapperFloat extra_ratio_factor => Node["extra_ratio_factor"] as XmlWrapperFloat;
        public XmlWrapperFix dark_index_range => Node["dark_index_range"] as XmlWrapperFix;
        /// <summary>
        /// This is a two-level path. The array sits under the yratio_base_manual element inside the
        /// yratio_base_manual_tab element, not directly under Node.
        /// </summary>
        public XmlWrapperArrFix yratio_base_manual_tab_0_yratio_base_manual => Node["yratio_base_manual_tab"]["yratio_base_manual"] as XmlWrapperArrFix;
        public XmlWrapperFloat manual_curve_strength => Node["manual_curve_strength"] as XmlWrapperFloat;
        public XmlWrapperFix midlight_threshold_low => Node["midlight_threshold_low"] as XmlWrapperFix;
        public XmlWrapperFix midlight_threshold_high => Node["midlight_threshold_high"] as XmlWrapperFix;
        public XmlWrapperFloat lowlight_w => Node["lowlight_w"] as XmlWrapperFloat;
        public XmlWrapperFloat highlight_w => Node["highlight_w"] as XmlWrapperFloat;
        public XmlWrapperFloat max_ratio => Node["max_ratio"] as XmlWrapperFloat;
        public XmlWrapperFix luma_peak_th0 => Node["luma_peak_th0"] as XmlWrapperFix;
        public XmlWrapperFix luma_peak_th1 => Node["luma_peak_th1"] as XmlWrapperFix;
        public XmlWrapperFloat stretch_gain_0 => Node["stretch_gain_0"] as XmlWrapperFloat;
        public XmlWrapperFloat stretch_gain_1 => Node["stretch_gain_1"] as XmlWrapperFloat;

        /// <summary>
        /// Protected, so only subclasses call it. Model and node go straight to the base group, so
        /// a subclass reads the same Node as the properties above.
        /// </summary>
        protected GTMCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Only Major and Minor form the key, so build and revision are ignored. Version 1.0.7
        /// formats to "1.0" and yields a GTM_1_0_0Core; 1.1 or 2.0 reaches default and throws a
        /// plain Exception whose message holds the full version. A null version throws
        /// NullReferenceException at version.Major.
        /// </summary>
        public static GTMCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            GTMCore core = null;
            // For example, new Version(1, 0) and new Version(1, 0, 3, 9) both format to "1.0" and
            // land in the same case.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    core = new GTM_1_0_0Core(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    /// <summary>
    /// Concrete class for GTM 1.0. It adds no members, so it exposes exactly the base properties.
    /// </summary>
    public class GTM_1_0_0Core : GTMCore
    {
        /// <summary>
        /// Internal: outside this assembly, instances come only from GTMCore.Get.
        /// </summary>
        internal GTM_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// The GAMMA base declares no parameter properties because the two versions use different
    /// element names. Code holding a GAMMACore must cast to the version class to read the channel
    /// data.
    /// </summary>
    public abstract class GAMMACore : XmlWrappersGroop
    {
        protected GAMMACore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Two keys are accepted. Version 1.5.2 formats to "1.5" and yields GAMMA_1_5_0Core; 1.6
        /// yields GAMMA_1_6_0Core; 1.4 or 2.0 throws. The order of the two cases does not affect
        /// the result.
        /// </summary>
        public static GAMMACore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            GAMMACore core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.6":
                    core = new GAMMA_1_6_0Core(model, node);
                    break;
                case "1.5":
                    core = new GAMMA_1_5_0Core(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    public class GAMMA_1_6_0Core : GAMMACore
    {
        /// <summary>
        /// The element name carries the version, so this class looks for mod_gamma16_channel_data.
        /// A 1.5 node tree names the element mod_gamma15_channel_data instead.
        /// </summary>
        public XmlWrapperEnum mod_gamma16_channel_data_0_channel_type => Node["mod_gamma16_channel_data"]["channel_type"] as XmlWrapperEnum;
        /// <summary>
        /// This path is three levels deep: the table array sits under gamma16_rgn_data, which is
        /// inside mod_gamma16_channel_data.
        /// </summary>
        public XmlWrapperArrFix mod_gamma16_channel_data_0_gamma16_rgn_data_1_table => Node["mod_gamma16_channel_data"]["gamma16_rgn_data"]["table"] as XmlWrapperArrFix;

        internal GAMMA_1_6_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    public class GAMMA_1_5_0Core : GAMMACore
    {
        /// <summary>
        /// Same layout as the 1.6 class, but under mod_gamma15_channel_data and gamma15_rgn_data.
        /// Each class reads its own names, so neither reads the other's layout.
        /// </summary>
        public XmlWrapperEnum mod_gamma15_channel_data_0_channel_type => Node["mod_gamma15_channel_data"]["channel_type"] as XmlWrapperEnum;
        public XmlWrapperArrFix mod_gamma15_channel_data_0_gamma15_rgn_data_1_table => Node["mod_gamma15_channel_data"]["gamma15_rgn_data"]["table"] as XmlWrapperArrFix;

        internal GAMMA_1_5_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// Every CST property is a table read one level down. For example, c_x0 is looked up inside
    /// c_x0_tab rather than directly under Node.
    /// </summary>
    public abstract class CSTReserve : XmlWrappersGroop
    {
        public XmlWrapperArrFix c_x0_tab_0_c_x0 => Node["c_x0_tab"]["c_x0"] as XmlWrapperArrFix;
        public XmlWrapperArrFix c_x1_tab_0_c_x1 => Node["c_x1_tab"]["c_x1"] as XmlWrapperArrFix;
        /// <summary>
        /// Unlike the other CST tables, m is wrapped as a float array. Reading it as
        /// XmlWrapperArrFix would return null.
        /// </summary>
        public XmlWrapperArrFloat m_tab_0_m => Node["m_tab"]["m"] as XmlWrapperArrFloat;
        public XmlWrapperArrFix o_tab_0_o => Node["o_tab"]["o"] as XmlWrapperArrFix;
        public XmlWrapperArrFix s_tab_0_s => Node["s_tab"]["s"] as XmlWrapperArrFix;

        protected CSTReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Only "1.2" is accepted, so 1.2.x versions build a CST_1_2_0Reserve and anything else
        /// throws.
        /// </summary>
        public static CSTReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            CSTReserve core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.2":
                    core = new CST_1_2_0Reserve(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    /// <summary>
    /// Adds nothing to CSTReserve; all five tables come from the base.
    /// </summary>
    public class CST_1_2_0Reserve : CSTReserve
    {
        internal CST_1_2_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// The enable flags are read as fixed-point wrappers, not as a boolean type. Only the radial
    /// anchor values are a float array, nested under radial_anchor_tab.
    /// </summary>
    public abstract class HNRReserve : XmlWrappersGroop
    {
        public XmlWrapperFix lnr_en => Node["lnr_en"] as XmlWrapperFix;
        public XmlWrapperFix rnr_en => Node["rnr_en"] as XmlWrapperFix;
        public XmlWrapperFix cnr_en => Node["cnr_en"] as XmlWrapperFix;
        public XmlWrapperFix snr_en => Node["snr_en"] as XmlWrapperFix;
        public XmlWrapperFix fd_snr_en => Node["fd_snr_en"] as XmlWrapperFix;
        public XmlWrapperFix fnr_en => Node["fnr_en"] as XmlWrapperFix;
        public XmlWrapperFix lpf3_en => Node["lpf3_en"] as XmlWrapperFix;
        public XmlWrapperFix blend_cnr_en => Node["blend_cnr_en"] as XmlWrapperFix;
        public XmlWrapperFix blend_snr_en => Node["blend_snr_en"] as XmlWrapperFix;
        public XmlWrapperArrFloat radial_anchor_tab_0_radial_anchor => Node["radial_anchor_tab"]["radial_anchor"] as XmlWrapperArrFloat;

        protected HNRReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Accepts only "1.0". HNRCore.Get below uses the same key but builds a different class on
        /// a node passed in by the caller.
        /// </summary>
        public static HNRReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            HNRReserve core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    core = new HNR_1_0_0Reserve(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    public class HNR_1_0_0Reserve : HNRReserve
    {
        internal HNR_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// All HNR core tuning values are declared on this base and the 1.0 class adds none. Array
    /// tables sit one level down under their *_tab element, and scalars sit directly under Node.
    /// </summary>
    public abstract class HNRCore : XmlWrappersGroop
    {
        public XmlWrapperArrFix lnr_gain_arr_tab_0_lnr_gain_arr => Node["lnr_gain_arr_tab"]["lnr_gain_arr"] as XmlWrapperArrFix;
        public XmlWrapperFix lnr_shift => Node["lnr_shift"] as XmlWrapperFix;
        /// <summary>
        /// The radial adjustment table is the only array here wrapped as float; the other gain and
        /// threshold tables are fixed-point arrays.
        /// </summary>
        public XmlWrapperArrFloat radial_noise_prsv_adj_tab_0_radial_noise_prsv_adj => Node["radial_noise_prsv_adj_tab"]["radial_noise_prsv_adj"] as XmlWrapperArrFloat;
        public XmlWrapperArrFix cnr_gain_arr_tab_0_cnr_gain_arr => Node["cnr_gain_arr_tab"]["cnr_gain_arr"] as XmlWrapperArrFix;
        public XmlWrapperFix cnr_low_thrd_u => Node["cnr_low_thrd_u"] as XmlWrapperFix;
        public XmlWrapperFix cnr_low_thrd_v => Node["cnr_low_thrd_v"] as XmlWrapperFix;
        public XmlWrapperFix cnr_low_gap_u => Node["cnr_low_gap_u"] as XmlWrapperFix;
        public XmlWrapperFix cnr_low_gap_v => Node["cnr_low_gap_v"] as XmlWrapperFix;
        public XmlWrapperFix cnr_adj_gain => Node["cnr_adj_gain"] as XmlWrapperFix;
        public XmlWrapperFix cnr_scale => Node["cnr_scale"] as XmlWrapperFix;
        public XmlWrapperArrFix fnr_gain_arr_tab_0_fnr_gain_arr => Node["fnr_gain_arr_tab"]["fnr_gain_arr"] as XmlWrapperArrFix;
        public XmlWrapperArrFix fnr_gain_clamp_arr_tab_0_fnr_gain_clamp_arr => Node["fnr_gain_clamp_arr_tab"]["fnr_gain_clamp_arr"] as XmlWrapperArrFix;
        public XmlWrapperArrFix fnr_ac_th_tab_0_fnr_ac_th => Node["fnr_ac_th_tab"]["fnr_ac_th"] as XmlWrapperArrFix;
        public XmlWrapperFix fnr_ac_shift => Node["fnr_ac_shift"] as XmlWrapperFix;

        public XmlWrapperArrFix filtering_nr_gain_arr_tab_0_filtering_nr_gain_arr => Node["filtering_nr_gain_arr_tab"]["filtering_nr_gain_arr"] as XmlWrapperArrFix;
        public XmlWrapperFix abs_amp_shift => Node["abs_amp_shift"] as XmlWrapperFix;
        public XmlWrapperFix lpf3_percent => Node["lpf3_percent"] as XmlWrapperFix;
        public XmlWrapperFix lpf3_offset => Node["lpf3_offset"] as XmlWrapperFix;
        public XmlWrapperFix lpf3_strength => Node["lpf3_strength"] as XmlWrapperFix;
        public XmlWrapperArrFix blend_lnr_gain_arr_tab_0_blend_lnr_gain_arr => Node["blend_lnr_gain_arr_tab"]["blend_lnr_gain_arr"] as XmlWrapperArrFix;
        public XmlWrapperFix blend_cnr_adj_gain => Node["blend_cnr_adj_gain"] as XmlWrapperFix;
        public XmlWrapperArrFix blend_snr_gain_arr_tab_0_blend_snr_gain_arr => Node["blend_snr_gain_arr_tab"]["blend_snr_gain_arr"] as XmlWrapperArrFix;
        /// <summary>
        /// Each skin bound is a separate node. Nothing in this class checks that a min value stays
        /// below its max value.
        /// </summary>
        public XmlWrapperFloat skin_hue_min => Node["skin_hue_min"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_hue_max => Node["skin_hue_max"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_y_min => Node["skin_y_min"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_y_max => Node["skin_y_max"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_saturation_min_y_max => Node["skin_saturation_min_y_max"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_saturation_max_y_max => Node["skin_saturation_max_y_max"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_saturation_min_y_min => Node["skin_saturation_min_y_min"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_saturation_max_y_min => Node["skin_saturation_max_y_min"] as XmlWrapperFloat;
        /// <summary>
        /// The boundary probability is read as a fixed-point value, while the neighbouring skin
        /// percent and ratio values are floats.
        /// </summary>
        public XmlWrapperFix skin_boundary_probability => Node["skin_boundary_probability"] as XmlWrapperFix;
        public XmlWrapperFloat skin_percent => Node["skin_percent"] as XmlWrapperFloat;
        public XmlWrapperFloat skin_non_skin_to_skin_q_ratio => Node["skin_non_skin_to_skin_q_ratio"] as XmlWrapperFloat;
        public XmlWrapperFloat face_boundary => Node["face_boundary"] as XmlWrapperFloat;
        public XmlWrapperFloat face_transition => Node["face_transition"] as XmlWrapperFloat;
        public XmlWrapperArrFix snr_gain_arr_tab_0_snr_gain_arr => Node["snr_gain_arr_tab"]["snr_gain_arr"] as XmlWrapperArrFix;
        public XmlWrapperFix snr_skin_smoothing_str => Node["snr_skin_smoothing_str"] as XmlWrapperFix;

        protected HNRCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Accepts only "1.0", matching HNRReserve.Get. Any other Major.Minor throws with the full
        /// version in the message.
        /// </summary>
        public static HNRCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            HNRCore core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    core = new HNR_1_0_0Core(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    public class HNR_1_0_0Core : HNRCore
    {
        internal HNR_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// The bad-pixel correction parameters are all fixed-point scalars read directly under Node.
    /// The two *_disable values are wrappers too, not booleans.
    /// </summary>
    public abstract class BPCBCCCore : XmlWrappersGroop
    {
        public XmlWrapperFix hot_pixel_correction_disable => Node["hot_pixel_correction_disable"] as XmlWrapperFix;
        public XmlWrapperFix cold_pixel_correction_disable => Node["cold_pixel_correction_disable"] as XmlWrapperFix;
        public XmlWrapperFix same_channel_recovery => Node["same_channel_recovery"] as XmlWrapperFix;
        public XmlWrapperFix fmax => Node["fmax"] as XmlWrapperFix;
        public XmlWrapperFix fmin => Node["fmin"] as XmlWrapperFix;
        public XmlWrapperFix bpc_offset => Node["bpc_offset"] as XmlWrapperFix;
        public XmlWrapperFix bcc_offset => Node["bcc_offset"] as XmlWrapperFix;
        public XmlWrapperFix correction_threshold => Node["correction_threshold"] as XmlWrapperFix;

        protected BPCBCCCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// The only accepted key is "5.0", so a 1.0 version of this module throws even though most
        /// other modules in this file use "1.0".
        /// </summary>
        public static BPCBCCCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            BPCBCCCore core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "5.0":
                    core = new BPCBCC_5_0_0Core(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    public class BPCBCC_5_0_0Core : BPCBCCCore
    {
        internal BPCBCC_5_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// The search range and override settings are fixed-point scalars directly under Node. The 1.0
    /// subclass adds nothing to them.
    /// </summary>
    public abstract class LRMEReserve : XmlWrappersGroop
    {
        public XmlWrapperFix search_range_x => Node["search_range_x"] as XmlWrapperFix;
        public XmlWrapperFix search_range_y => Node["search_range_y"] as XmlWrapperFix;
        public XmlWrapperFix sub_pel_search_enable => Node["sub_pel_search_enable"] as XmlWrapperFix;
        public XmlWrapperFix transform_model => Node["transform_model"] as XmlWrapperFix;
        public XmlWrapperFix search_range_override => Node["search_range_override"] as XmlWrapperFix;

        protected LRMEReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Builds LRME_1_0_0Reserve for any 1.0.x version and throws for every other key.
        /// </summary>
        public static LRMEReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LRMEReserve core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    core = new LRME_1_0_0Reserve(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    public class LRME_1_0_0Reserve : LRMEReserve
    {
        internal LRME_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// The LRME core thresholds are fixed-point scalars, except the robustness distance map, which
    /// is an array nested under its *_tab element.
    /// </summary>
    public abstract class LRMECore : XmlWrappersGroop
    {
        public XmlWrapperFix max_allowed_sad => Node["max_allowed_sad"] as XmlWrapperFix;
        public XmlWrapperFix min_allowed_tar_mad => Node["min_allowed_tar_mad"] as XmlWrapperFix;
        public XmlWrapperFix meaningful_sad_diff => Node["meaningful_sad_diff"] as XmlWrapperFix;
        public XmlWrapperFix min_sad_diff_denom => Node["min_sad_diff_denom"] as XmlWrapperFix;
        public XmlWrapperArrFix robustness_measure_dist_map_tab_0_robustness_measure_dist_map => Node["robustness_measure_dist_map_tab"]["robustness_measure_dist_map"] as XmlWrapperArrFix;
        public XmlWrapperFix enable_transform_confidence => Node["enable_transform_confidence"] as XmlWrapperFix;
        public XmlWrapperFix transform_confidence_mapping_base => Node["transform_confidence_mapping_base"] as XmlWrapperFix;
        public XmlWrapperFix transform_confidence_mapping_c1 => Node["transform_confidence_mapping_c1"] as XmlWrapperFix;
        public XmlWrapperFix transform_confidence_mapping_c2 => Node["transform_confidence_mapping_c2"] as XmlWrapperFix;
        public XmlWrapperFix transform_confidence_thr_to_force_identity_transform => Node["transform_confidence_thr_to_force_identity_transform"] as XmlWrapperFix;

        protected LRMECore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Same single-key pattern as LRMEReserve.Get. The two methods return different class
        /// families on whatever node each caller passes.
        /// </summary>
        public static LRMECore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LRMECore core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    core = new LRME_1_0_0Core(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    public class LRME_1_0_0Core : LRMECore
    {
        internal LRME_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// The base holds only the four invalid-output treatment values, which every ICA version class
    /// inherits. Grid-valid flags are declared per version instead.
    /// </summary>
    public abstract class ICAReserve : XmlWrappersGroop
    {
        public XmlWrapperFix opg_invalid_output_treatment_calculate => Node["opg_invalid_output_treatment_calculate"] as XmlWrapperFix;
        public XmlWrapperFix opg_invalid_output_treatment_y => Node["opg_invalid_output_treatment_y"] as XmlWrapperFix;
        public XmlWrapperFix opg_invalid_output_treatment_cb => Node["opg_invalid_output_treatment_cb"] as XmlWrapperFix;
        public XmlWrapperFix opg_invalid_output_treatment_cr => Node["opg_invalid_output_treatment_cr"] as XmlWrapperFix;

        protected ICAReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

        /// <summary>
        /// Three keys are accepted. For example, 2.0.1 formats to "2.0" and yields
        /// ICA_2_0_0Reserve, while 4.0 throws.
        /// </summary>
        public static ICAReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            ICAReserve core = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    core = new ICA_1_0_0Reserve(model, node);
                    break;
                case "2.0":
                    core = new ICA_2_0_0Reserve(model, node);
                    break;
                case "3.0":
                    core = new ICA_3_0_0Reserve(model, node);
                    break;
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return core;
        }
    }
    /// <summary>
    /// These two flags are declared on the version class, not the base. A caller holding an
    /// ICAReserve must cast to ICA_1_0_0Reserve to read them.
    /// </summary>
    public class ICA_1_0_0Reserve : ICAReserve
    {
        public XmlWrapperFix distorted_input_to_undistorted_ldc_grid_valid => Node["distorted_input_to_undistorted_ldc_grid_valid"] as XmlWrapperFix;
        public XmlWrapperFix undistorted_to_lens_distorted_output_ld_grid_valid => Node["undistorted_to_lens_distorted_output_ld_grid_valid"] as XmlWrapperFix;

        internal ICA_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
    /// <summary>
    /// Declares the same property names and paths as the 1.0 class, but as a separate type. A 2.0
    /// instance does not cast to ICA_1_0_0Reserve, so callers must test each version type.
    /// </summary>
    public class ICA_2_0_0Reserve : ICAReserve
    {
        /// <summary>
        /// Looks up the same element name as the 1.0 class, so the same XML layout works for both
        /// versions.
        /// </summary>
        public XmlWrapperFix distorted_input_to_undistorted_ldc_grid_valid => Node["distorted_input_to_undistorted_ldc_grid_valid"] as XmlWrapperFix;
        public XmlWrapperFix undistorted_to_lens_distorted_output_ld_grid_valid => Node["undistorted_to_lens_distorted_output_ld_grid_valid"] as XmlWrapperFix;

        internal ICA_2_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
}
