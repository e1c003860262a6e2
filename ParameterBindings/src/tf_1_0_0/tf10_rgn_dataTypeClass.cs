/*
 * Presents one Parameter node as a typed object, reading and writing scalar entries as uint
 * through name lookups. It also wraps twenty table entries, each in a nested class that holds an
 * array helper over a child node. Binding runs through Initialize, reached from the constructor or
 * the Parameter setter. Initialize drops the subscription on any earlier node, builds new nested
 * table wrappers from Find results, then subscribes to the new node's Modified event. The outer
 * class and every nested class relay their node's Modified as their own Modified, with the wrapper
 * itself as sender. Scalar accessors cache nothing and look up their entry on each access.
 */
using RalnoZa;
using System;

namespace tf_1_0_0
{
    /// <summary>
    /// An instance is usable only once a non-null Parameter is bound. Until then m_parameter is
    /// null, every scalar accessor would dereference null, and all twenty table fields are still
    /// null.
    /// </summary>
    public class tf10_rgn_dataTypeClass
    { 
        /// <summary>
        /// The null default lets a caller create the wrapper unbound and bind it later through the
        /// Parameter setter. Clearing m_parameter before the check means a non-null argument
        /// reaches Initialize with nothing bound, so the first bind skips the unsubscribe step.
        /// </summary>
        public tf10_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if(parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Reading returns the node currently bound, or null if nothing was ever bound. Writing
        /// rebinds the whole wrapper through Initialize. The value must be non-null: Initialize
        /// clears the old subscription and stores the value before its first Find call, so a null
        /// value fails there with NullReferenceException after the previous binding is already
        /// gone. Assigning the node that is already bound leaves exactly one subscription, because
        /// the -= and the += cancel out.
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Raised only from HeaderObject_Modified, so only when the bound node itself raises
        /// Modified. This class never subscribes to the nested table wrappers' own Modified events,
        /// so a listener that needs those must attach to each nested wrapper separately.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Does the rebind in three steps, and their order matters. First it detaches from the old
        /// node, then it stores the new node and rebuilds the table wrappers from it, and only then
        /// does it attach to the new node. The nested wrappers are recreated on every call, never
        /// reused, so references to earlier wrapper instances keep pointing at the old node's
        /// children.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Without this removal the previous node would keep calling HeaderObject_Modified, and
            // this wrapper would raise Modified for edits to a node it no longer shows. Removal
            // works because a new delegate for the same instance method on the same target
            // compares equal to the one added earlier.
            if(m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            // Stored before the nested wrappers are built, because every Find call below runs on
            // m_parameter, not on the local argument.
            m_parameter = parameter;

            // Each Find result goes straight to a nested constructor. If a name yields null, that
            // constructor takes its null branch and leaves the nested wrapper unbound, with a null
            // Parameter and a null array helper, instead of failing here. Handlers attached to the
            // Modified event of a previous nested instance do not carry over to these new ones.
            noise_params_y_ytb_tab = new noise_params_y_ytb_tabClass(m_parameter.Find("noise_params_y_ytb_tab"));
            noise_params_y_ctb_tab = new noise_params_y_ctb_tabClass(m_parameter.Find("noise_params_y_ctb_tab"));
            noise_params_cb_ytb_tab = new noise_params_cb_ytb_tabClass(m_parameter.Find("noise_params_cb_ytb_tab"));
            noise_params_cb_ctb_tab = new noise_params_cb_ctb_tabClass(m_parameter.Find("noise_params_cb_ctb_tab"));
            noise_params_cr_ytb_tab = new noise_params_cr_ytb_tabClass(m_parameter.Find("noise_params_cr_ytb_tab"));
            noise_params_cr_ctb_tab = new noise_params_cr_ctb_tabClass(m_parameter.Find("noise_params_cr_ctb_tab"));
            // The fs_to_a1 and fs_to_a4 tables come in y and c pairs. Each is wrapped with a uint
            // element helper, like every other table here except the three noise_params ctb tables
            // above.
            fs_to_a1_map_y_tab = new fs_to_a1_map_y_tabClass(m_parameter.Find("fs_to_a1_map_y_tab"));
            fs_to_a1_map_c_tab = new fs_to_a1_map_c_tabClass(m_parameter.Find("fs_to_a1_map_c_tab"));
            fs_to_a4_map_y_tab = new fs_to_a4_map_y_tabClass(m_parameter.Find("fs_to_a4_map_y_tab"));
            fs_to_a4_map_c_tab = new fs_to_a4_map_c_tabClass(m_parameter.Find("fs_to_a4_map_c_tab"));
            // The two lnr_lut tables are looked up by their exact names, as with every other
            // entry; a name that differs from what the bound node holds gives the unbound-wrapper
            // case described above.
            lnr_lut_y_tab = new lnr_lut_y_tabClass(m_parameter.Find("lnr_lut_y_tab"));
            lnr_lut_c_tab = new lnr_lut_c_tabClass(m_parameter.Find("lnr_lut_c_tab"));
            // The eight fs_decision_params table wrappers are separate objects from the
            // fs_decision_params_oof scalar properties further down. The scalars live at different
            // entry names and read a single uint each.
            fs_decision_params_y_c1_tab = new fs_decision_params_y_c1_tabClass(m_parameter.Find("fs_decision_params_y_c1_tab"));
            fs_decision_params_y_c2_tab = new fs_decision_params_y_c2_tabClass(m_parameter.Find("fs_decision_params_y_c2_tab"));
            fs_decision_params_y_c3_tab = new fs_decision_params_y_c3_tabClass(m_parameter.Find("fs_decision_params_y_c3_tab"));
            fs_decision_params_y_c4_tab = new fs_decision_params_y_c4_tabClass(m_parameter.Find("fs_decision_params_y_c4_tab"));
            fs_decision_params_c_c1_tab = new fs_decision_params_c_c1_tabClass(m_parameter.Find("fs_decision_params_c_c1_tab"));
            fs_decision_params_c_c2_tab = new fs_decision_params_c_c2_tabClass(m_parameter.Find("fs_decision_params_c_c2_tab"));
            fs_decision_params_c_c3_tab = new fs_decision_params_c_c3_tabClass(m_parameter.Find("fs_decision_params_c_c3_tab"));
            fs_decision_params_c_c4_tab = new fs_decision_params_c_c4_tabClass(m_parameter.Find("fs_decision_params_c_c4_tab"));
            // Subscribing last means any Modified relayed after this point already finds the new
            // nested wrappers in place. Together with the removal at the top, the wrapper ends
            // each bind with one subscription, on the current node only. Example: build with node
            // A, then set Parameter to B. An edit raising Modified on A now reaches no handler
            // here, and one on B raises this wrapper's Modified once.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Re-raises the node's event as this wrapper's own. The original sender and EventArgs are
        /// dropped: listeners receive this wrapper as sender and a new, empty EventArgs. The null
        /// check is needed because invoking an event with no subscribers throws
        /// NullReferenceException.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if(Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each XParameter accessor returns the child node through m_parameter's indexer on every
        /// call, with no caching. It therefore always addresses the currently bound node and
        /// requires a binding to exist. The paired uint property below goes through it for both
        /// read and write.
        /// </summary>
        public Parameter enParameter
        {
            get { return m_parameter["en"]; }
        }

        /// <summary>
        /// The getter applies a (uint) cast to Value, so it works only while the stored value is
        /// one that cast accepts. The setter passes the uint to Value unchanged, with no range or
        /// format check here. Example: set en = 1, then rebind to another node, and en reads that
        /// other node's entry, not the 1 just written.
        /// </summary>
        public uint en
        {
            get { return (uint)enParameter.Value; }
            set { enParameter.Value = value; }
        }

        /// <summary>
        /// Six noise_params limit entries follow, a top and a bottom for each of y, cb and cr. Each
        /// pair is read and written independently, and nothing here checks that a top value is at
        /// or above its bottom value.
        /// </summary>
        public Parameter noise_params_y_top_limParameter
        {
            get { return m_parameter["noise_params_y_top_lim"]; }
        }

        public uint noise_params_y_top_lim
        {
            get { return (uint)noise_params_y_top_limParameter.Value; }
            set { noise_params_y_top_limParameter.Value = value; }
        }

        public Parameter noise_params_y_bot_limParameter
        {
            get { return m_parameter["noise_params_y_bot_lim"]; }
        }

        public uint noise_params_y_bot_lim
        {
            get { return (uint)noise_params_y_bot_limParameter.Value; }
            set { noise_params_y_bot_limParameter.Value = value; }
        }

        /// <summary>
        /// Same pattern as the y limits, keyed by "noise_params_cb_top_lim". Writing it changes
        /// only that named entry, and the cb bottom limit is left untouched.
        /// </summary>
        public Parameter noise_params_cb_top_limParameter
        {
            get { return m_parameter["noise_params_cb_top_lim"]; }
        }

        public uint noise_params_cb_top_lim
        {
            get { return (uint)noise_params_cb_top_limParameter.Value; }
            set { noise_params_cb_top_limParameter.Value = value; }
        }

        public Parameter noise_params_cb_bot_limParameter
        {
            get { return m_parameter["noise_params_cb_bot_lim"]; }
        }

        public uint noise_params_cb_bot_lim
        {
            get { return (uint)noise_params_cb_bot_limParameter.Value; }
            set { noise_params_cb_bot_limParameter.Value = value; }
        }

        /// <summary>
        /// The cr limits are the last of the six; like the others they go through an indexer lookup
        /// per access, so two reads in a row may differ if the node changes between them.
        /// </summary>
        public Parameter noise_params_cr_top_limParameter
        {
            get { return m_parameter["noise_params_cr_top_lim"]; }
        }

        public uint noise_params_cr_top_lim
        {
            get { return (uint)noise_params_cr_top_limParameter.Value; }
            set { noise_params_cr_top_limParameter.Value = value; }
        }

        public Parameter noise_params_cr_bot_limParameter
        {
            get { return m_parameter["noise_params_cr_bot_lim"]; }
        }

        public uint noise_params_cr_bot_lim
        {
            get { return (uint)noise_params_cr_bot_limParameter.Value; }
            set { noise_params_cr_bot_limParameter.Value = value; }
        }

        /// <summary>
        /// The a2 entries form two triples, max, min and slope for y and then for c. They are plain
        /// uint accessors, and max is not compared with min anywhere in this class.
        /// </summary>
        public Parameter a2_max_yParameter
        {
            get { return m_parameter["a2_max_y"]; }
        }

        public uint a2_max_y
        {
            get { return (uint)a2_max_yParameter.Value; }
            set { a2_max_yParameter.Value = value; }
        }

        public Parameter a2_min_yParameter
        {
            get { return m_parameter["a2_min_y"]; }
        }

        public uint a2_min_y
        {
            get { return (uint)a2_min_yParameter.Value; }
            set { a2_min_yParameter.Value = value; }
        }

        public Parameter a2_slope_yParameter
        {
            get { return m_parameter["a2_slope_y"]; }
        }

        public uint a2_slope_y
        {
            get { return (uint)a2_slope_yParameter.Value; }
            set { a2_slope_yParameter.Value = value; }
        }

        /// <summary>
        /// The c triple mirrors the y triple above, using names ending in _c. The y and c values
        /// are separate entries and do not affect each other here.
        /// </summary>
        public Parameter a2_max_cParameter
        {
            get { return m_parameter["a2_max_c"]; }
        }

        public uint a2_max_c
        {
            get { return (uint)a2_max_cParameter.Value; }
            set { a2_max_cParameter.Value = value; }
        }

        public Parameter a2_min_cParameter
        {
            get { return m_parameter["a2_min_c"]; }
        }

        public uint a2_min_c
        {
            get { return (uint)a2_min_cParameter.Value; }
            set { a2_min_cParameter.Value = value; }
        }

        public Parameter a2_slope_cParameter
        {
            get { return m_parameter["a2_slope_c"]; }
        }

        public uint a2_slope_c
        {
            get { return (uint)a2_slope_cParameter.Value; }
            set { a2_slope_cParameter.Value = value; }
        }

        /// <summary>
        /// Stored and exposed as uint although the name reads like a flag. Any uint written here is
        /// passed to the node as is, and this code does not limit it to 0 or 1.
        /// </summary>
        public Parameter is_same_blending_for_all_frequenciesParameter
        {
            get { return m_parameter["is_same_blending_for_all_frequencies"]; }
        }

        public uint is_same_blending_for_all_frequencies
        {
            get { return (uint)is_same_blending_for_all_frequenciesParameter.Value; }
            set { is_same_blending_for_all_frequenciesParameter.Value = value; }
        }

        /// <summary>
        /// Three dither entries, one per plane y, cb and cr, each a separate uint entry at its own
        /// name.
        /// </summary>
        public Parameter dither_yParameter
        {
            get { return m_parameter["dither_y"]; }
        }

        public uint dither_y
        {
            get { return (uint)dither_yParameter.Value; }
            set { dither_yParameter.Value = value; }
        }

        public Parameter dither_cbParameter
        {
            get { return m_parameter["dither_cb"]; }
        }

        public uint dither_cb
        {
            get { return (uint)dither_cbParameter.Value; }
            set { dither_cbParameter.Value = value; }
        }

        public Parameter dither_crParameter
        {
            get { return m_parameter["dither_cr"]; }
        }

        public uint dither_cr
        {
            get { return (uint)dither_crParameter.Value; }
            set { dither_crParameter.Value = value; }
        }

        /// <summary>
        /// The two center coordinates and the two bounding-rectangle sizes after them are four
        /// independent uint entries. This class does not relate them to each other or to any size.
        /// </summary>
        public Parameter lnr_opt_center_xParameter
        {
            get { return m_parameter["lnr_opt_center_x"]; }
        }

        public uint lnr_opt_center_x
        {
            get { return (uint)lnr_opt_center_xParameter.Value; }
            set { lnr_opt_center_xParameter.Value = value; }
        }

        public Parameter lnr_opt_center_yParameter
        {
            get { return m_parameter["lnr_opt_center_y"]; }
        }

        public uint lnr_opt_center_y
        {
            get { return (uint)lnr_opt_center_yParameter.Value; }
            set { lnr_opt_center_yParameter.Value = value; }
        }

        /// <summary>
        /// Width and height are written as given, so zero is accepted here and stored like any
        /// other value.
        /// </summary>
        public Parameter lnr_ellipses_bounding_rect_wParameter
        {
            get { return m_parameter["lnr_ellipses_bounding_rect_w"]; }
        }

        public uint lnr_ellipses_bounding_rect_w
        {
            get { return (uint)lnr_ellipses_bounding_rect_wParameter.Value; }
            set { lnr_ellipses_bounding_rect_wParameter.Value = value; }
        }

        public Parameter lnr_ellipses_bounding_rect_hParameter
        {
            get { return m_parameter["lnr_ellipses_bounding_rect_h"]; }
        }

        public uint lnr_ellipses_bounding_rect_h
        {
            get { return (uint)lnr_ellipses_bounding_rect_hParameter.Value; }
            set { lnr_ellipses_bounding_rect_hParameter.Value = value; }
        }

        /// <summary>
        /// Scalar fs_decision_params_oof entries, four for y here and four for c below. They are
        /// unrelated in this code to the fs_decision_params_*_c*_tab table wrappers, which are
        /// found with Find at different names and expose arrays instead of single values.
        /// </summary>
        public Parameter fs_decision_params_oof_y_c1Parameter
        {
            get { return m_parameter["fs_decision_params_oof_y_c1"]; }
        }

        public uint fs_decision_params_oof_y_c1
        {
            get { return (uint)fs_decision_params_oof_y_c1Parameter.Value; }
            set { fs_decision_params_oof_y_c1Parameter.Value = value; }
        }

        public Parameter fs_decision_params_oof_y_c2Parameter
        {
            get { return m_parameter["fs_decision_params_oof_y_c2"]; }
        }

        public uint fs_decision_params_oof_y_c2
        {
            get { return (uint)fs_decision_params_oof_y_c2Parameter.Value; }
            set { fs_decision_params_oof_y_c2Parameter.Value = value; }
        }

        public Parameter fs_decision_params_oof_y_c3Parameter
        {
            get { return m_parameter["fs_decision_params_oof_y_c3"]; }
        }

        public uint fs_decision_params_oof_y_c3
        {
            get { return (uint)fs_decision_params_oof_y_c3Parameter.Value; }
            set { fs_decision_params_oof_y_c3Parameter.Value = value; }
        }

        public Parameter fs_decision_params_oof_y_c4Parameter
        {
            get { return m_parameter["fs_decision_params_oof_y_c4"]; }
        }

        public uint fs_decision_params_oof_y_c4
        {
            get { return (uint)fs_decision_params_oof_y_c4Parameter.Value; }
            set { fs_decision_params_oof_y_c4Parameter.Value = value; }
        }

        /// <summary>
        /// The c group of the oof scalars, following the same c1 to c4 order as the y group above.
        /// </summary>
        public Parameter fs_decision_params_oof_c_c1Parameter
        {
            get { return m_parameter["fs_decision_params_oof_c_c1"]; }
        }

        public uint fs_decision_params_oof_c_c1
        {
            get { return (uint)fs_decision_params_oof_c_c1Parameter.Value; }
            set { fs_decision_params_oof_c_c1Parameter.Value = value; }
        }

        public Parameter fs_decision_params_oof_c_c2Parameter
        {
            get { return m_parameter["fs_decision_params_oof_c_c2"]; }
        }

        public uint fs_decision_params_oof_c_c2
        {
            get { return (uint)fs_decision_params_oof_c_c2Parameter.Value; }
            set { fs_decision_params_oof_c_c2Parameter.Value = value; }
        }

        public Parameter fs_decision_params_oof_c_c3Parameter
        {
            get { return m_parameter["fs_decision_params_oof_c_c3"]; }
        }

        public uint fs_decision_params_oof_c_c3
        {
            get { return (uint)fs_decision_params_oof_c_c3Parameter.Value; }
            set { fs_decision_params_oof_c_c3Parameter.Value = value; }
        }

        public Parameter fs_decision_params_oof_c_c4Parameter
        {
            get { return m_parameter["fs_decision_params_oof_c_c4"]; }
        }

        public uint fs_decision_params_oof_c_c4
        {
            get { return (uint)fs_decision_params_oof_c_c4Parameter.Value; }
            set { fs_decision_params_oof_c_c4Parameter.Value = value; }
        }

        /// <summary>
        /// apply_fs_rank_filter and apply_fs_lpf are uint entries like the rest; any value is
        /// passed through, with no restriction to on and off values.
        /// </summary>
        public Parameter apply_fs_rank_filterParameter
        {
            get { return m_parameter["apply_fs_rank_filter"]; }
        }

        public uint apply_fs_rank_filter
        {
            get { return (uint)apply_fs_rank_filterParameter.Value; }
            set { apply_fs_rank_filterParameter.Value = value; }
        }

        public Parameter apply_fs_lpfParameter
        {
            get { return m_parameter["apply_fs_lpf"]; }
        }

        public uint apply_fs_lpf
        {
            get { return (uint)apply_fs_lpfParameter.Value; }
            set { apply_fs_lpfParameter.Value = value; }
        }

        /// <summary>
        /// The two calc_mode entries hold whatever uint is written. This class defines no set of
        /// allowed modes.
        /// </summary>
        public Parameter sad_y_calc_modeParameter
        {
            get { return m_parameter["sad_y_calc_mode"]; }
        }

        public uint sad_y_calc_mode
        {
            get { return (uint)sad_y_calc_modeParameter.Value; }
            set { sad_y_calc_modeParameter.Value = value; }
        }

        public Parameter sad_c_calc_modeParameter
        {
            get { return m_parameter["sad_c_calc_mode"]; }
        }

        public uint sad_c_calc_mode
        {
            get { return (uint)sad_c_calc_modeParameter.Value; }
            set { sad_c_calc_modeParameter.Value = value; }
        }

        /// <summary>
        /// use_indications and indications_affect_fs_decision_also_directly are read and written
        /// separately. Setting one never changes the other here.
        /// </summary>
        public Parameter use_indicationsParameter
        {
            get { return m_parameter["use_indications"]; }
        }

        public uint use_indications
        {
            get { return (uint)use_indicationsParameter.Value; }
            set { use_indicationsParameter.Value = value; }
        }

        public Parameter indications_affect_fs_decision_also_directlyParameter
        {
            get { return m_parameter["indications_affect_fs_decision_also_directly"]; }
        }

        public uint indications_affect_fs_decision_also_directly
        {
            get { return (uint)indications_affect_fs_decision_also_directlyParameter.Value; }
            set { indications_affect_fs_decision_also_directlyParameter.Value = value; }
        }

        /// <summary>
        /// Erode and dilate sizes are independent uint entries. Zero and large values go to the
        /// node unchecked.
        /// </summary>
        public Parameter morph_erode_sizeParameter
        {
            get { return m_parameter["morph_erode_size"]; }
        }

        public uint morph_erode_size
        {
            get { return (uint)morph_erode_sizeParameter.Value; }
            set { morph_erode_sizeParameter.Value = value; }
        }

        public Parameter morph_dilate_sizeParameter
        {
            get { return m_parameter["morph_dilate_size"]; }
        }

        public uint morph_dilate_size
        {
            get { return (uint)morph_dilate_sizeParameter.Value; }
            set { morph_dilate_sizeParameter.Value = value; }
        }

        /// <summary>
        /// Six tr entries follow: tr_enable, the x and y block counts, tr_fs_threshold,
        /// tr_dead_zone and tr_count_percentage_threshold. Each is its own named lookup, and none
        /// is validated against another.
        /// </summary>
        public Parameter tr_enableParameter
        {
            get { return m_parameter["tr_enable"]; }
        }

        public uint tr_enable
        {
            get { return (uint)tr_enableParameter.Value; }
            set { tr_enableParameter.Value = value; }
        }

        public Parameter tr_block_num_xParameter
        {
            get { return m_parameter["tr_block_num_x"]; }
        }

        public uint tr_block_num_x
        {
            get { return (uint)tr_block_num_xParameter.Value; }
            set { tr_block_num_xParameter.Value = value; }
        }

        public Parameter tr_block_num_yParameter
        {
            get { return m_parameter["tr_block_num_y"]; }
        }

        public uint tr_block_num_y
        {
            get { return (uint)tr_block_num_yParameter.Value; }
            set { tr_block_num_yParameter.Value = value; }
        }

        public Parameter tr_fs_thresholdParameter
        {
            get { return m_parameter["tr_fs_threshold"]; }
        }

        public uint tr_fs_threshold
        {
            get { return (uint)tr_fs_thresholdParameter.Value; }
            set { tr_fs_thresholdParameter.Value = value; }
        }

        public Parameter tr_dead_zoneParameter
        {
            get { return m_parameter["tr_dead_zone"]; }
        }

        public uint tr_dead_zone
        {
            get { return (uint)tr_dead_zoneParameter.Value; }
            set { tr_dead_zoneParameter.Value = value; }
        }

        /// <summary>
        /// A percentage by name only. The setter does not clamp to 100, so a value such as 150 is
        /// stored as given.
        /// </summary>
        public Parameter tr_count_percentage_thresholdParameter
        {
            get { return m_parameter["tr_count_percentage_threshold"]; }
        }

        public uint tr_count_percentage_threshold
        {
            get { return (uint)tr_count_percentage_thresholdParameter.Value; }
            set { tr_count_percentage_thresholdParameter.Value = value; }
        }

        /// <summary>
        /// Like every scalar getter, this one throws if the bound node holds no entry the indexer
        /// and the (uint) cast can handle for this name.
        /// </summary>
        public Parameter out_of_frame_pixels_confidenceParameter
        {
            get { return m_parameter["out_of_frame_pixels_confidence"]; }
        }

        public uint out_of_frame_pixels_confidence
        {
            get { return (uint)out_of_frame_pixels_confidenceParameter.Value; }
            set { out_of_frame_pixels_confidenceParameter.Value = value; }
        }

        /// <summary>
        /// A uint entry read through the same per-access lookup, so its value follows the node
        /// after any rebind.
        /// </summary>
        public Parameter is_dci_modeParameter
        {
            get { return m_parameter["is_dci_mode"]; }
        }

        public uint is_dci_mode
        {
            get { return (uint)is_dci_modeParameter.Value; }
            set { is_dci_modeParameter.Value = value; }
        }

        /// <summary>
        /// Eight a3 entries follow, a scale and an offset for t1 and t2, first for y and then for
        /// c. Scale and offset are separate names, written one at a time.
        /// </summary>
        public Parameter a3_t1_scale_yParameter
        {
            get { return m_parameter["a3_t1_scale_y"]; }
        }

        public uint a3_t1_scale_y
        {
            get { return (uint)a3_t1_scale_yParameter.Value; }
            set { a3_t1_scale_yParameter.Value = value; }
        }

        public Parameter a3_t1_offs_yParameter
        {
            get { return m_parameter["a3_t1_offs_y"]; }
        }

        public uint a3_t1_offs_y
        {
            get { return (uint)a3_t1_offs_yParameter.Value; }
            set { a3_t1_offs_yParameter.Value = value; }
        }

        public Parameter a3_t2_scale_yParameter
        {
            get { return m_parameter["a3_t2_scale_y"]; }
        }

        public uint a3_t2_scale_y
        {
            get { return (uint)a3_t2_scale_yParameter.Value; }
            set { a3_t2_scale_yParameter.Value = value; }
        }

        public Parameter a3_t2_offs_yParameter
        {
            get { return m_parameter["a3_t2_offs_y"]; }
        }

        public uint a3_t2_offs_y
        {
            get { return (uint)a3_t2_offs_yParameter.Value; }
            set { a3_t2_offs_yParameter.Value = value; }
        }

        /// <summary>
        /// The c half of the a3 set, mirroring the four y entries above in the same order.
        /// </summary>
        public Parameter a3_t1_scale_cParameter
        {
            get { return m_parameter["a3_t1_scale_c"]; }
        }

        public uint a3_t1_scale_c
        {
            get { return (uint)a3_t1_scale_cParameter.Value; }
            set { a3_t1_scale_cParameter.Value = value; }
        }

        public Parameter a3_t1_offs_cParameter
        {
            get { return m_parameter["a3_t1_offs_c"]; }
        }

        public uint a3_t1_offs_c
        {
            get { return (uint)a3_t1_offs_cParameter.Value; }
            set { a3_t1_offs_cParameter.Value = value; }
        }

        public Parameter a3_t2_scale_cParameter
        {
            get { return m_parameter["a3_t2_scale_c"]; }
        }

        public uint a3_t2_scale_c
        {
            get { return (uint)a3_t2_scale_cParameter.Value; }
            set { a3_t2_scale_cParameter.Value = value; }
        }

        public Parameter a3_t2_offs_cParameter
        {
            get { return m_parameter["a3_t2_offs_c"]; }
        }

        public uint a3_t2_offs_c
        {
            get { return (uint)a3_t2_offs_cParameter.Value; }
            set { a3_t2_offs_cParameter.Value = value; }
        }

        /// <summary>
        /// One constant blending factor per plane, y then c, each a separate uint entry.
        /// </summary>
        public Parameter constant_blending_factor_yParameter
        {
            get { return m_parameter["constant_blending_factor_y"]; }
        }

        public uint constant_blending_factor_y
        {
            get { return (uint)constant_blending_factor_yParameter.Value; }
            set { constant_blending_factor_yParameter.Value = value; }
        }

        public Parameter constant_blending_factor_cParameter
        {
            get { return m_parameter["constant_blending_factor_c"]; }
        }

        public uint constant_blending_factor_c
        {
            get { return (uint)constant_blending_factor_cParameter.Value; }
            set { constant_blending_factor_cParameter.Value = value; }
        }

        /// <summary>
        /// Another percentage by name with no clamp in this class. Out-of-range values reach the
        /// node unchanged.
        /// </summary>
        public Parameter video_first_frame_spatial_nr_percentageParameter
        {
            get { return m_parameter["video_first_frame_spatial_nr_percentage"]; }
        }

        public uint video_first_frame_spatial_nr_percentage
        {
            get { return (uint)video_first_frame_spatial_nr_percentageParameter.Value; }
            set { video_first_frame_spatial_nr_percentageParameter.Value = value; }
        }

        /// <summary>
        /// Read and written as a raw uint; this class applies no unit or scaling.
        /// </summary>
        public Parameter scene_cut_recovery_timeParameter
        {
            get { return m_parameter["scene_cut_recovery_time"]; }
        }

        public uint scene_cut_recovery_time
        {
            get { return (uint)scene_cut_recovery_timeParameter.Value; }
            set { scene_cut_recovery_timeParameter.Value = value; }
        }

        /// <summary>
        /// Four anr_final_blender minimum-strength entries, covering luma and chroma at high and
        /// low frequency. Each is a separate name, with no relation enforced between them.
        /// </summary>
        public Parameter anr_final_blender_luma_min_strength_high_freqParameter
        {
            get { return m_parameter["anr_final_blender_luma_min_strength_high_freq"]; }
        }

        public uint anr_final_blender_luma_min_strength_high_freq
        {
            get { return (uint)anr_final_blender_luma_min_strength_high_freqParameter.Value; }
            set { anr_final_blender_luma_min_strength_high_freqParameter.Value = value; }
        }

        public Parameter anr_final_blender_luma_min_strength_low_freqParameter
        {
            get { return m_parameter["anr_final_blender_luma_min_strength_low_freq"]; }
        }

        public uint anr_final_blender_luma_min_strength_low_freq
        {
            get { return (uint)anr_final_blender_luma_min_strength_low_freqParameter.Value; }
            set { anr_final_blender_luma_min_strength_low_freqParameter.Value = value; }
        }

        public Parameter anr_final_blender_chroma_min_strength_high_freqParameter
        {
            get { return m_parameter["anr_final_blender_chroma_min_strength_high_freq"]; }
        }

        public uint anr_final_blender_chroma_min_strength_high_freq
        {
            get { return (uint)anr_final_blender_chroma_min_strength_high_freqParameter.Value; }
            set { anr_final_blender_chroma_min_strength_high_freqParameter.Value = value; }
        }

        public Parameter anr_final_blender_chroma_min_strength_low_freqParameter
        {
            get { return m_parameter["anr_final_blender_chroma_min_strength_low_freq"]; }
        }

        public uint anr_final_blender_chroma_min_strength_low_freq
        {
            get { return (uint)anr_final_blender_chroma_min_strength_low_freqParameter.Value; }
            set { anr_final_blender_chroma_min_strength_low_freqParameter.Value = value; }
        }

        /// <summary>
        /// Low and high threshold pairs for y and then c. Nothing here requires low to be below
        /// high, so writes in either order are accepted.
        /// </summary>
        public Parameter anr_final_blender_strength_decision_ythr_lowParameter
        {
            get { return m_parameter["anr_final_blender_strength_decision_ythr_low"]; }
        }

        public uint anr_final_blender_strength_decision_ythr_low
        {
            get { return (uint)anr_final_blender_strength_decision_ythr_lowParameter.Value; }
            set { anr_final_blender_strength_decision_ythr_lowParameter.Value = value; }
        }

        public Parameter anr_final_blender_strength_decision_ythr_highParameter
        {
            get { return m_parameter["anr_final_blender_strength_decision_ythr_high"]; }
        }

        public uint anr_final_blender_strength_decision_ythr_high
        {
            get { return (uint)anr_final_blender_strength_decision_ythr_highParameter.Value; }
            set { anr_final_blender_strength_decision_ythr_highParameter.Value = value; }
        }

        public Parameter anr_final_blender_strength_decision_cthr_lowParameter
        {
            get { return m_parameter["anr_final_blender_strength_decision_cthr_low"]; }
        }

        public uint anr_final_blender_strength_decision_cthr_low
        {
            get { return (uint)anr_final_blender_strength_decision_cthr_lowParameter.Value; }
            set { anr_final_blender_strength_decision_cthr_lowParameter.Value = value; }
        }

        public Parameter anr_final_blender_strength_decision_cthr_highParameter
        {
            get { return m_parameter["anr_final_blender_strength_decision_cthr_high"]; }
        }

        public uint anr_final_blender_strength_decision_cthr_high
        {
            get { return (uint)anr_final_blender_strength_decision_cthr_highParameter.Value; }
            set { anr_final_blender_strength_decision_cthr_highParameter.Value = value; }
        }

        /// <summary>
        /// A public field, not a property, so callers can read it and also overwrite it. Initialize
        /// replaces it with a new instance on every bind, and it stays null until the first bind.
        /// </summary>
        public noise_params_y_ytb_tabClass noise_params_y_ytb_tab;

        /// <summary>
        /// Binds to the child node found under "noise_params_y_ytb_tab" and exposes its own child
        /// "noise_params_y_ytb" as an array helper. The lookup is two levels deep: the outer
        /// wrapper finds the table node, and this class finds the array node inside it.
        /// </summary>
        public class noise_params_y_ytb_tabClass
        {
            /// <summary>
            /// A null argument leaves this wrapper unbound, with m_parameter and the helper both
            /// null. The outer Initialize passes Find results straight in, so that is what happens
            /// when a table name yields null.
            /// </summary>
            public noise_params_y_ytb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Assigning rebinds through Initialize, which calls Find on the new value; a null
            /// value therefore cannot be set here without an exception.
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            /// <summary>
            /// Detach, store, rebuild the helper, attach: the same order as the outer Initialize,
            /// for the same reason. This keeps one Modified subscription, on the current node.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                noise_params_y_ytb = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("noise_params_y_ytb"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// The private setter means only Initialize replaces the helper, and each bind builds a
            /// new one over that bind's Find result.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> noise_params_y_ytb
            {
                get;
                private set;
            }

            /// <summary>
            /// Separate from the outer class's own m_parameter. A nested class does not share its
            /// enclosing class's instance fields, so this holds the table node, not the outer node.
            /// </summary>
            protected Parameter m_parameter;
        }

        public noise_params_y_ctb_tabClass noise_params_y_ctb_tab;

        /// <summary>
        /// The first of three tables whose helper uses int elements rather than uint, so values
        /// written through its array helper are signed. The other two are the cb and cr ctb tables
        /// below.
        /// </summary>
        public class noise_params_y_ctb_tabClass
        {
            public noise_params_y_ctb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // Element type int here. Switching it to uint would change the helper's type, and
                // with it the type code using noise_params_y_ctb must work with.
                noise_params_y_ctb = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("noise_params_y_ctb"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// The relayed event names this nested wrapper as sender, not the outer wrapper. A
            /// listener attached here can tell the tables apart by sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> noise_params_y_ctb
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public noise_params_cb_ytb_tabClass noise_params_cb_ytb_tab;

        /// <summary>
        /// Holds the cb table with uint elements, matching the y ytb table. Like every nested
        /// wrapper, it is rebuilt from scratch whenever the outer wrapper rebinds.
        /// </summary>
        public class noise_params_cb_ytb_tabClass
        {
            public noise_params_cb_ytb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                // Setting the same node again leaves one subscription, because Initialize removes
                // the handler before adding it back.
                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // Find runs on the node just stored, and its result is wrapped even if it is null.
                // The helper is always created once a node is bound; no null check on the Find
                // result is made here.
                noise_params_cb_ytb = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("noise_params_cb_ytb"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> noise_params_cb_ytb
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public noise_params_cb_ctb_tabClass noise_params_cb_ctb_tab;

        /// <summary>
        /// The second int-element table, for cb, paired with the uint cb ytb table above.
        /// </summary>
        public class noise_params_cb_ctb_tabClass
        {
            public noise_params_cb_ctb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // Signed elements again, as in the y ctb table; every ytb and fs table in this
                // file uses uint instead.
                noise_params_cb_ctb = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("noise_params_cb_ctb"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// The event is checked for subscribers before invoking, since raising it with none
            /// attached would throw NullReferenceException.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> noise_params_cb_ctb
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public noise_params_cr_ytb_tabClass noise_params_cr_ytb_tab;

        /// <summary>
        /// The cr ytb table, uint elements, completing the three ytb tables for y, cb and cr.
        /// </summary>
        public class noise_params_cr_ytb_tabClass
        {
            public noise_params_cr_ytb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Returns null while unbound. A caller that holds this wrapper after the outer rebind
            /// still sees the old table node here.
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // The helper is replaced together with m_parameter, so the two always refer to the
                // same bind.
                noise_params_cr_ytb = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("noise_params_cr_ytb"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> noise_params_cr_ytb
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public noise_params_cr_ctb_tabClass noise_params_cr_ctb_tab;

        /// <summary>
        /// The last of the three int-element tables, for cr.
        /// </summary>
        public class noise_params_cr_ctb_tabClass
        {
            public noise_params_cr_ctb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // The int element type is part of this helper's declared type below, and it must
                // match the property type for this assignment to compile.
                noise_params_cr_ctb = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("noise_params_cr_ctb"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> noise_params_cr_ctb
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_to_a1_map_y_tabClass fs_to_a1_map_y_tab;

        /// <summary>
        /// Wraps the table found under "fs_to_a1_map_y_tab", exposing the child "fs_to_a1_map_y"
        /// with uint elements.
        /// </summary>
        public class fs_to_a1_map_y_tabClass
        {
            public fs_to_a1_map_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            /// <summary>
            /// Because the previous handler is removed before m_parameter changes, events from a
            /// replaced table node stop reaching this wrapper at once.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // A helper obtained before a rebind keeps wrapping the earlier Find result, since
                // this line creates a new helper instead of rebinding the old one.
                fs_to_a1_map_y = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_to_a1_map_y"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_to_a1_map_y
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_to_a1_map_c_tabClass fs_to_a1_map_c_tab;

        /// <summary>
        /// The c counterpart of fs_to_a1_map_y_tabClass, bound to "fs_to_a1_map_c_tab" and its
        /// "fs_to_a1_map_c" child.
        /// </summary>
        public class fs_to_a1_map_c_tabClass
        {
            public fs_to_a1_map_c_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_to_a1_map_c = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_to_a1_map_c"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_to_a1_map_c
            {
                get;
                private set;
            }

            /// <summary>
            /// Protected rather than private, so a derived class can reach the bound table node
            /// directly, outside the Parameter property.
            /// </summary>
            protected Parameter m_parameter;
        }

        public fs_to_a4_map_y_tabClass fs_to_a4_map_y_tab;

        /// <summary>
        /// Same structure as the a1 maps, for the table under "fs_to_a4_map_y_tab" and its
        /// "fs_to_a4_map_y" child.
        /// </summary>
        public class fs_to_a4_map_y_tabClass
        {
            public fs_to_a4_map_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            /// <summary>
            /// The first bind has nothing to detach, because the constructor clears m_parameter
            /// before calling here.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_to_a4_map_y = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_to_a4_map_y"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_to_a4_map_y
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_to_a4_map_c_tabClass fs_to_a4_map_c_tab;

        /// <summary>
        /// The c counterpart of the a4 y map, with uint elements under "fs_to_a4_map_c".
        /// </summary>
        public class fs_to_a4_map_c_tabClass
        {
            public fs_to_a4_map_c_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_to_a4_map_c = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_to_a4_map_c"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Listeners receive a new EventArgs each time, not the one the table node raised.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_to_a4_map_c
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public lnr_lut_y_tabClass lnr_lut_y_tab;

        /// <summary>
        /// Wraps the "lnr_lut_y_tab" node and exposes its "lnr_lut_y" child with uint elements.
        /// </summary>
        public class lnr_lut_y_tabClass
        {
            public lnr_lut_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // If "lnr_lut_y" is missing, what the helper receives is whatever Find returns for
                // it; this class passes that on without a check.
                lnr_lut_y = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lnr_lut_y"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> lnr_lut_y
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public lnr_lut_c_tabClass lnr_lut_c_tab;

        /// <summary>
        /// The c counterpart of the lnr_lut y table, bound to "lnr_lut_c_tab".
        /// </summary>
        public class lnr_lut_c_tabClass
        {
            public lnr_lut_c_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// This event relays only this table node's Modified. The outer wrapper does not
            /// forward it, so subscribe here for table-level notifications.
            /// </summary>
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                lnr_lut_c = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("lnr_lut_c"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> lnr_lut_c
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_y_c1_tabClass fs_decision_params_y_c1_tab;

        /// <summary>
        /// The first of eight fs_decision_params table wrappers: four for y (c1 to c4), then four
        /// for c. Each binds to its own "_tab" node and exposes a uint array helper.
        /// </summary>
        public class fs_decision_params_y_c1_tabClass
        {
            public fs_decision_params_y_c1_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // Each fs_decision_params wrapper looks up a child named as its table node without
                // "_tab". For this one the child is "fs_decision_params_y_c1".
                fs_decision_params_y_c1 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_y_c1"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_y_c1
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_y_c2_tabClass fs_decision_params_y_c2_tab;

        /// <summary>
        /// Second y table, same structure as c1, bound to "fs_decision_params_y_c2_tab".
        /// </summary>
        public class fs_decision_params_y_c2_tabClass
        {
            public fs_decision_params_y_c2_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Raised with this wrapper as sender, so one handler shared among the eight decision
            /// tables can tell which one fired.
            /// </summary>
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_decision_params_y_c2 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_y_c2"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_y_c2
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_y_c3_tabClass fs_decision_params_y_c3_tab;

        /// <summary>
        /// Third y table, bound to "fs_decision_params_y_c3_tab" with uint elements.
        /// </summary>
        public class fs_decision_params_y_c3_tabClass
        {
            public fs_decision_params_y_c3_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            /// <summary>
            /// Rebinding through the Parameter setter reruns this with the same detach, store,
            /// rebuild, attach order.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_decision_params_y_c3 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_y_c3"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_y_c3
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_y_c4_tabClass fs_decision_params_y_c4_tab;

        /// <summary>
        /// Fourth and last y table, bound to "fs_decision_params_y_c4_tab".
        /// </summary>
        public class fs_decision_params_y_c4_tabClass
        {
            public fs_decision_params_y_c4_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_decision_params_y_c4 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_y_c4"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Null while unbound; otherwise the helper built by the latest Initialize.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_y_c4
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_c_c1_tabClass fs_decision_params_c_c1_tab;

        /// <summary>
        /// The first of the four c decision tables, mirroring the y set and bound to
        /// "fs_decision_params_c_c1_tab".
        /// </summary>
        public class fs_decision_params_c_c1_tabClass
        {
            public fs_decision_params_c_c1_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                // The child name swaps the y in the y set for c, giving "fs_decision_params_c_c1".
                fs_decision_params_c_c1 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_c_c1"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_c_c1
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_c_c2_tabClass fs_decision_params_c_c2_tab;

        /// <summary>
        /// Second c table, bound to "fs_decision_params_c_c2_tab" with uint elements.
        /// </summary>
        public class fs_decision_params_c_c2_tabClass
        {
            public fs_decision_params_c_c2_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                // Stored before Find runs, because the lookup on the next line goes through the
                // field, not the parameter.
                m_parameter = parameter;
                fs_decision_params_c_c2 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_c_c2"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_c_c2
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_c_c3_tabClass fs_decision_params_c_c3_tab;

        /// <summary>
        /// Third c table, bound to "fs_decision_params_c_c3_tab".
        /// </summary>
        public class fs_decision_params_c_c3_tabClass
        {
            public fs_decision_params_c_c3_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_decision_params_c_c3 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_c_c3"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Relays only while bound, because the subscription exists only after Initialize has
            /// run.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_c_c3
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        public fs_decision_params_c_c4_tabClass fs_decision_params_c_c4_tab;

        /// <summary>
        /// The last of the twenty table wrappers, bound to "fs_decision_params_c_c4_tab".
        /// </summary>
        public class fs_decision_params_c_c4_tabClass
        {
            public fs_decision_params_c_c4_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if(parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }

                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if(m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;
                fs_decision_params_c_c4 = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("fs_decision_params_c_c4"));
                // Subscribed after the helper is built, so a relayed event always finds the helper
                // for the current node.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<uint> fs_decision_params_c_c4
            {
                get;
                private set;
            }

            protected Parameter m_parameter;
        }

        /// <summary>
        /// The node the outer wrapper is bound to: null until the first Initialize, then replaced
        /// on each rebind. Every scalar accessor and Find call in the outer class reads it.
        /// </summary>
        protected Parameter m_parameter;
    }
}
