/*
 * Wraps one Parameter node and exposes its named children as typed properties: scalar settings
 * read and written as uint (two as float), and twenty table children, each wrapped in a nested
 * class that holds a ParameterSimpleTypeArrayHelper. Binding happens in Initialize, which the
 * constructor and the Parameter setter both call. It detaches from the previous node, rebuilds
 * every table wrapper from Find lookups, then subscribes to the new node's Modified event. Each
 * nested wrapper repeats that bind-and-forward pattern for its own node. Scalar properties cache
 * nothing and look up their child by name on every access, so they need a bound node first.
 */
using System;
using RalnoZa;

namespace tf_2_0_0
{
    /// <summary>
    /// The object holds no setting values itself, only the bound node in m_parameter and one
    /// wrapper object per table child, and all of these are replaced together whenever the node is
    /// rebound. Until a non-null node is bound, every table field is null and every scalar property
    /// throws NullReferenceException, because the indexer is then applied to a null m_parameter.
    /// </summary>
    public class tf20_rgn_dataTypeClass
    {
        /// <summary>
        /// The table wrapper fields are public and writable, but Initialize overwrites all twenty
        /// on every bind. A wrapper assigned from outside therefore lasts only until the next
        /// Parameter assignment. Each field is built from the child that Find returns for the
        /// string equal to the field's own name.
        /// </summary>
        public tf20_rgn_dataTypeClass.noise_params_y_ytb_tabClass noise_params_y_ytb_tab;
        /// <summary>
        /// The y_ctb, cb_ctb and cr_ctb wrappers expose Int32 arrays, while every other table in
        /// this class uses UInt32. Code that copies values between a ytb table and its ctb partner
        /// must therefore handle the change of element type and sign.
        /// </summary>
        public tf20_rgn_dataTypeClass.noise_params_y_ctb_tabClass noise_params_y_ctb_tab;
        public tf20_rgn_dataTypeClass.noise_params_cb_ytb_tabClass noise_params_cb_ytb_tab;
        public tf20_rgn_dataTypeClass.noise_params_cb_ctb_tabClass noise_params_cb_ctb_tab;
        public tf20_rgn_dataTypeClass.noise_params_cr_ytb_tabClass noise_params_cr_ytb_tab;
        public tf20_rgn_dataTypeClass.noise_params_cr_ctb_tabClass noise_params_cr_ctb_tab;
        /// <summary>
        /// The four fs_to map tables and the two lnr_lut tables below are all UInt32 wrappers of
        /// identical shape; they differ only in the child name passed to Find.
        /// </summary>
        public tf20_rgn_dataTypeClass.fs_to_a1_map_y_tabClass fs_to_a1_map_y_tab;
        public tf20_rgn_dataTypeClass.fs_to_a1_map_c_tabClass fs_to_a1_map_c_tab;
        public tf20_rgn_dataTypeClass.fs_to_a4_map_y_tabClass fs_to_a4_map_y_tab;
        public tf20_rgn_dataTypeClass.fs_to_a4_map_c_tabClass fs_to_a4_map_c_tab;
        public tf20_rgn_dataTypeClass.lnr_lut_y_tabClass lnr_lut_y_tab;
        public tf20_rgn_dataTypeClass.lnr_lut_c_tabClass lnr_lut_c_tab;
        /// <summary>
        /// These eight decision tables are separate children from the scalar
        /// fs_decision_params_oof_* properties further down, which are read through the indexer as
        /// single values rather than wrapped as arrays.
        /// </summary>
        public tf20_rgn_dataTypeClass.fs_decision_params_y_c1_tabClass fs_decision_params_y_c1_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_y_c2_tabClass fs_decision_params_y_c2_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_y_c3_tabClass fs_decision_params_y_c3_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_y_c4_tabClass fs_decision_params_y_c4_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_c_c1_tabClass fs_decision_params_c_c1_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_c_c2_tabClass fs_decision_params_c_c2_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_c_c3_tabClass fs_decision_params_c_c3_tab;
        public tf20_rgn_dataTypeClass.fs_decision_params_c_c4_tabClass fs_decision_params_c_c4_tab;
        /// <summary>
        /// Holds the bound node, which is null from construction until Initialize runs. Because the
        /// field is protected, derived classes reach the same node, and every scalar property
        /// resolves its child through this field at call time rather than through a stored
        /// snapshot.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Passing null, the default, leaves the object unbound: no tables are built and no event
        /// subscription exists, so the caller must assign Parameter before touching any other
        /// member. A non-null argument binds immediately through the same Initialize path that the
        /// setter uses.
        /// </summary>
        public tf20_rgn_dataTypeClass(Parameter parameter = null)
        {
            // The field is cleared before Initialize runs so that its detach step finds null and
            // skips unsubscribing, since there is no earlier node to detach from.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>
        /// Assigning rebinds the whole object. The old node loses its handler, all twenty table
        /// wrappers are replaced with new instances, and the new node gains the handler. Assigning
        /// the same node again still rebuilds the wrappers but leaves exactly one subscription,
        /// because the handler is removed before it is added. The value must be non-null: with
        /// null, the first Find call throws NullReferenceException after the old node has already
        /// been detached and m_parameter cleared.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised with this object as sender whenever the bound node raises its own Modified. This
        /// class never subscribes to the table wrappers' Modified events, so listeners that need a
        /// table's own notification must subscribe to that wrapper directly.
        /// </summary>
        public event System.EventHandler Modified;
        /// <summary>
        /// The steps run in a fixed order: detach from the old node, store the new one, rebuild the
        /// wrappers, then attach. Detaching first stops the old node from raising this object's
        /// Modified and from keeping this object reachable through its handler list. If any Find or
        /// wrapper constructor throws, the method exits with m_parameter already replaced and no
        /// handler attached to either node.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // A freshly created delegate removes the earlier subscription because two
                // delegates for the same method on the same target compare equal. Without this
                // removal, every rebind would add one more forwarding path from an old node.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }

            // The node is stored before the Find calls, so the lookups below and every later
            // scalar access read from the new node.
            m_parameter = parameter;

            // Each wrapper receives the child found under its own name. If Find yields null, the
            // wrapper constructor skips binding and its array property stays null, with no error
            // raised at this point.
            noise_params_y_ytb_tab = new tf20_rgn_dataTypeClass.noise_params_y_ytb_tabClass(m_parameter.Find("noise_params_y_ytb_tab"));
            noise_params_y_ctb_tab = new tf20_rgn_dataTypeClass.noise_params_y_ctb_tabClass(m_parameter.Find("noise_params_y_ctb_tab"));
            noise_params_cb_ytb_tab = new tf20_rgn_dataTypeClass.noise_params_cb_ytb_tabClass(m_parameter.Find("noise_params_cb_ytb_tab"));
            noise_params_cb_ctb_tab = new tf20_rgn_dataTypeClass.noise_params_cb_ctb_tabClass(m_parameter.Find("noise_params_cb_ctb_tab"));
            noise_params_cr_ytb_tab = new tf20_rgn_dataTypeClass.noise_params_cr_ytb_tabClass(m_parameter.Find("noise_params_cr_ytb_tab"));
            noise_params_cr_ctb_tab = new tf20_rgn_dataTypeClass.noise_params_cr_ctb_tabClass(m_parameter.Find("noise_params_cr_ctb_tab"));
            // The wrappers are new instances on every bind. A caller that kept a reference or a
            // Modified subscription from an earlier bind still holds the old wrapper, which stays
            // bound to the old child node.
            fs_to_a1_map_y_tab = new tf20_rgn_dataTypeClass.fs_to_a1_map_y_tabClass(m_parameter.Find("fs_to_a1_map_y_tab"));
            fs_to_a1_map_c_tab = new tf20_rgn_dataTypeClass.fs_to_a1_map_c_tabClass(m_parameter.Find("fs_to_a1_map_c_tab"));
            fs_to_a4_map_y_tab = new tf20_rgn_dataTypeClass.fs_to_a4_map_y_tabClass(m_parameter.Find("fs_to_a4_map_y_tab"));
            fs_to_a4_map_c_tab = new tf20_rgn_dataTypeClass.fs_to_a4_map_c_tabClass(m_parameter.Find("fs_to_a4_map_c_tab"));
            lnr_lut_y_tab = new tf20_rgn_dataTypeClass.lnr_lut_y_tabClass(m_parameter.Find("lnr_lut_y_tab"));
            lnr_lut_c_tab = new tf20_rgn_dataTypeClass.lnr_lut_c_tabClass(m_parameter.Find("lnr_lut_c_tab"));
            // The y decision tables are bound in c1 to c4 order, followed by the c decision tables
            // in the same order; each constructor receives only its own child.
            fs_decision_params_y_c1_tab = new tf20_rgn_dataTypeClass.fs_decision_params_y_c1_tabClass(m_parameter.Find("fs_decision_params_y_c1_tab"));
            fs_decision_params_y_c2_tab = new tf20_rgn_dataTypeClass.fs_decision_params_y_c2_tabClass(m_parameter.Find("fs_decision_params_y_c2_tab"));
            fs_decision_params_y_c3_tab = new tf20_rgn_dataTypeClass.fs_decision_params_y_c3_tabClass(m_parameter.Find("fs_decision_params_y_c3_tab"));
            fs_decision_params_y_c4_tab = new tf20_rgn_dataTypeClass.fs_decision_params_y_c4_tabClass(m_parameter.Find("fs_decision_params_y_c4_tab"));
            fs_decision_params_c_c1_tab = new tf20_rgn_dataTypeClass.fs_decision_params_c_c1_tabClass(m_parameter.Find("fs_decision_params_c_c1_tab"));
            fs_decision_params_c_c2_tab = new tf20_rgn_dataTypeClass.fs_decision_params_c_c2_tabClass(m_parameter.Find("fs_decision_params_c_c2_tab"));
            fs_decision_params_c_c3_tab = new tf20_rgn_dataTypeClass.fs_decision_params_c_c3_tabClass(m_parameter.Find("fs_decision_params_c_c3_tab"));
            fs_decision_params_c_c4_tab = new tf20_rgn_dataTypeClass.fs_decision_params_c_c4_tabClass(m_parameter.Find("fs_decision_params_c_c4_tab"));

            // The subscription is made only after every wrapper exists, so a handler reacting to a
            // forwarded Modified can already read the new tables through this object.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards the bound node's change notification, replacing the sender with this object and
        /// the arguments with a fresh empty EventArgs. Listeners therefore cannot tell from the
        /// event itself which child changed. The null check skips raising when nothing has
        /// subscribed.
        /// </summary>
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each XParameter getter returns the child through the indexer on every call, with no
        /// caching, so it always reflects the currently bound node. The paired uint property reads
        /// and writes that child's Value. For example, setting en to 1 stores a boxed uint 1 into
        /// Value, and reading en casts it back to 1.
        /// </summary>
        public Parameter enParameter { get { return m_parameter["en"]; } }
        /// <summary>
        /// No range check is done here: any uint from 0 to 4294967295 is handed to Value as is, and
        /// whatever happens to an unusual value happens inside Parameter.
        /// </summary>
        public uint en 
        { 
            // If Value is an object, this cast unboxes it, which succeeds only when Value holds a
            // uint. Holding another boxed numeric type, such as an int, makes the cast throw
            // InvalidCastException instead of converting.
            get { return (UInt32)enParameter.Value; } 
            set { enParameter.Value = value; } 
        }
        /// <summary>
        /// The top and bottom limits are stored as independent nodes, and this class does not check
        /// that top is at least bottom. Writing 100 to the bottom limit and 50 to the top limit
        /// stores both values unchanged.
        /// </summary>
        public Parameter noise_params_y_top_limParameter { get { return m_parameter["noise_params_y_top_lim"]; } }
        public uint noise_params_y_top_lim 
        { 
            get { return (UInt32)noise_params_y_top_limParameter.Value; } 
            set { noise_params_y_top_limParameter.Value = value; } 
        }
        public Parameter noise_params_y_bot_limParameter { get { return m_parameter["noise_params_y_bot_lim"]; } }
        public uint noise_params_y_bot_lim 
        { 
            get { return (UInt32)noise_params_y_bot_limParameter.Value; } 
            set { noise_params_y_bot_limParameter.Value = value; } 
        }
        /// <summary>
        /// The cb and cr limit pairs follow the same pattern as the y pair. Each setter writes only
        /// its own node, so changing one channel's limit leaves the other four values as they were.
        /// </summary>
        public Parameter noise_params_cb_top_limParameter { get { return m_parameter["noise_params_cb_top_lim"]; } }
        public uint noise_params_cb_top_lim 
        { 
            get { return (UInt32)noise_params_cb_top_limParameter.Value; } 
            set { noise_params_cb_top_limParameter.Value = value; } 
        }
        public Parameter noise_params_cb_bot_limParameter { get { return m_parameter["noise_params_cb_bot_lim"]; } }
        public uint noise_params_cb_bot_lim 
        { 
            get { return (UInt32)noise_params_cb_bot_limParameter.Value; } 
            set { noise_params_cb_bot_limParameter.Value = value; } 
        }
        public Parameter noise_params_cr_top_limParameter { get { return m_parameter["noise_params_cr_top_lim"]; } }
        public uint noise_params_cr_top_lim 
        { 
            get { return (UInt32)noise_params_cr_top_limParameter.Value; } 
            set { noise_params_cr_top_limParameter.Value = value; } 
        }
        public Parameter noise_params_cr_bot_limParameter { get { return m_parameter["noise_params_cr_bot_lim"]; } }
        public uint noise_params_cr_bot_lim 
        { 
            get { return (UInt32)noise_params_cr_bot_limParameter.Value; } 
            set { noise_params_cr_bot_limParameter.Value = value; } 
        }
        /// <summary>
        /// The max, min and slope values are separate nodes, and setting one never adjusts the
        /// others. For example, setting a2_min_y to 10 leaves a2_max_y at its earlier value, even
        /// if that value is smaller than 10.
        /// </summary>
        public Parameter a2_max_yParameter { get { return m_parameter["a2_max_y"]; } }
        public uint a2_max_y 
        { 
            get { return (UInt32)a2_max_yParameter.Value; } 
            set { a2_max_yParameter.Value = value; } 
        }
        public Parameter a2_min_yParameter { get { return m_parameter["a2_min_y"]; } }
        public uint a2_min_y 
        { 
            get { return (UInt32)a2_min_yParameter.Value; } 
            set { a2_min_yParameter.Value = value; } 
        }
        public Parameter a2_slope_yParameter { get { return m_parameter["a2_slope_y"]; } }
        public uint a2_slope_y 
        { 
            get { return (UInt32)a2_slope_yParameter.Value; } 
            set { a2_slope_yParameter.Value = value; } 
        }
        /// <summary>
        /// These are the c-suffixed counterparts of the three values above; nothing here links a y
        /// value to its c partner.
        /// </summary>
        public Parameter a2_max_cParameter { get { return m_parameter["a2_max_c"]; } }
        public uint a2_max_c 
        { 
            get { return (UInt32)a2_max_cParameter.Value; } 
            set { a2_max_cParameter.Value = value; } 
        }
        public Parameter a2_min_cParameter { get { return m_parameter["a2_min_c"]; } }
        public uint a2_min_c 
        { 
            get { return (UInt32)a2_min_cParameter.Value; } 
            set { a2_min_cParameter.Value = value; } 
        }
        public Parameter a2_slope_cParameter { get { return m_parameter["a2_slope_c"]; } }
        public uint a2_slope_c 
        { 
            get { return (UInt32)a2_slope_cParameter.Value; } 
            set { a2_slope_cParameter.Value = value; } 
        }
        /// <summary>
        /// The flag is exposed as a uint like the other switches. This class does not restrict it
        /// to 0 or 1, so any uint written is stored.
        /// </summary>
        public Parameter is_same_blending_for_all_frequenciesParameter { get { return m_parameter["is_same_blending_for_all_frequencies"]; } }
        public uint is_same_blending_for_all_frequencies 
        { 
            get { return (UInt32)is_same_blending_for_all_frequenciesParameter.Value; } 
            set { is_same_blending_for_all_frequenciesParameter.Value = value; } 
        }
        /// <summary>
        /// Three independent per-channel values, each read and written through its own named child.
        /// </summary>
        public Parameter dither_yParameter { get { return m_parameter["dither_y"]; } }
        public uint dither_y 
        { 
            get { return (UInt32)dither_yParameter.Value; } 
            set { dither_yParameter.Value = value; } 
        }
        public Parameter dither_cbParameter { get { return m_parameter["dither_cb"]; } }
        public uint dither_cb 
        { 
            get { return (UInt32)dither_cbParameter.Value; } 
            set { dither_cbParameter.Value = value; } 
        }
        public Parameter dither_crParameter { get { return m_parameter["dither_cr"]; } }
        public uint dither_cr 
        { 
            get { return (UInt32)dither_crParameter.Value; } 
            set { dither_crParameter.Value = value; } 
        }
        /// <summary>
        /// The center coordinates and the rectangle width and height are independent uints. No
        /// clamping of the center against the width or height happens in this class.
        /// </summary>
        public Parameter lnr_opt_center_xParameter { get { return m_parameter["lnr_opt_center_x"]; } }
        public uint lnr_opt_center_x 
        { 
            get { return (UInt32)lnr_opt_center_xParameter.Value; } 
            set { lnr_opt_center_xParameter.Value = value; } 
        }
        public Parameter lnr_opt_center_yParameter { get { return m_parameter["lnr_opt_center_y"]; } }
        public uint lnr_opt_center_y 
        { 
            get { return (UInt32)lnr_opt_center_yParameter.Value; } 
            set { lnr_opt_center_yParameter.Value = value; } 
        }
        public Parameter lnr_ellipses_bounding_rect_wParameter { get { return m_parameter["lnr_ellipses_bounding_rect_w"]; } }
        public uint lnr_ellipses_bounding_rect_w 
        { 
            get { return (UInt32)lnr_ellipses_bounding_rect_wParameter.Value; } 
            set { lnr_ellipses_bounding_rect_wParameter.Value = value; } 
        }
        public Parameter lnr_ellipses_bounding_rect_hParameter { get { return m_parameter["lnr_ellipses_bounding_rect_h"]; } }
        public uint lnr_ellipses_bounding_rect_h 
        { 
            get { return (UInt32)lnr_ellipses_bounding_rect_hParameter.Value; } 
            set { lnr_ellipses_bounding_rect_hParameter.Value = value; } 
        }
        /// <summary>
        /// These eight decision values are single scalars read through the indexer on this node,
        /// unlike the fs_decision_params_*_tab children, which are wrapped as array tables.
        /// </summary>
        public Parameter fs_decision_params_oof_y_c1Parameter { get { return m_parameter["fs_decision_params_oof_y_c1"]; } }
        public uint fs_decision_params_oof_y_c1 
        { 
            get { return (UInt32)fs_decision_params_oof_y_c1Parameter.Value; } 
            set { fs_decision_params_oof_y_c1Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_y_c2Parameter { get { return m_parameter["fs_decision_params_oof_y_c2"]; } }
        public uint fs_decision_params_oof_y_c2 
        { 
            get { return (UInt32)fs_decision_params_oof_y_c2Parameter.Value; } 
            set { fs_decision_params_oof_y_c2Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_y_c3Parameter { get { return m_parameter["fs_decision_params_oof_y_c3"]; } }
        public uint fs_decision_params_oof_y_c3 
        { 
            get { return (UInt32)fs_decision_params_oof_y_c3Parameter.Value; } 
            set { fs_decision_params_oof_y_c3Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_y_c4Parameter { get { return m_parameter["fs_decision_params_oof_y_c4"]; } }
        public uint fs_decision_params_oof_y_c4 
        { 
            get { return (UInt32)fs_decision_params_oof_y_c4Parameter.Value; } 
            set { fs_decision_params_oof_y_c4Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_c_c1Parameter { get { return m_parameter["fs_decision_params_oof_c_c1"]; } }
        public uint fs_decision_params_oof_c_c1 
        { 
            get { return (UInt32)fs_decision_params_oof_c_c1Parameter.Value; } 
            set { fs_decision_params_oof_c_c1Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_c_c2Parameter { get { return m_parameter["fs_decision_params_oof_c_c2"]; } }
        public uint fs_decision_params_oof_c_c2 
        { 
            get { return (UInt32)fs_decision_params_oof_c_c2Parameter.Value; } 
            set { fs_decision_params_oof_c_c2Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_c_c3Parameter { get { return m_parameter["fs_decision_params_oof_c_c3"]; } }
        public uint fs_decision_params_oof_c_c3 
        { 
            get { return (UInt32)fs_decision_params_oof_c_c3Parameter.Value; } 
            set { fs_decision_params_oof_c_c3Parameter.Value = value; } 
        }
        public Parameter fs_decision_params_oof_c_c4Parameter { get { return m_parameter["fs_decision_params_oof_c_c4"]; } }
        public uint fs_decision_params_oof_c_c4 
        { 
            get { return (UInt32)fs_decision_params_oof_c_c4Parameter.Value; } 
            set { fs_decision_params_oof_c_c4Parameter.Value = value; } 
        }
        /// <summary>
        /// Both switches are separate nodes, and this class does nothing to stop both from being
        /// set at once.
        /// </summary>
        public Parameter apply_fs_rank_filterParameter { get { return m_parameter["apply_fs_rank_filter"]; } }
        public uint apply_fs_rank_filter 
        { 
            get { return (UInt32)apply_fs_rank_filterParameter.Value; } 
            set { apply_fs_rank_filterParameter.Value = value; } 
        }
        public Parameter apply_fs_lpfParameter { get { return m_parameter["apply_fs_lpf"]; } }
        public uint apply_fs_lpf 
        { 
            get { return (UInt32)apply_fs_lpfParameter.Value; } 
            set { apply_fs_lpfParameter.Value = value; } 
        }
        /// <summary>
        /// The mode is a raw uint. Valid modes are neither listed nor checked here, so the node
        /// receives whatever number is written.
        /// </summary>
        public Parameter sad_y_calc_modeParameter { get { return m_parameter["sad_y_calc_mode"]; } }
        public uint sad_y_calc_mode 
        { 
            get { return (UInt32)sad_y_calc_modeParameter.Value; } 
            set { sad_y_calc_modeParameter.Value = value; } 
        }
        public Parameter sad_c_calc_modeParameter { get { return m_parameter["sad_c_calc_mode"]; } }
        public uint sad_c_calc_mode 
        { 
            get { return (UInt32)sad_c_calc_modeParameter.Value; } 
            set { sad_c_calc_modeParameter.Value = value; } 
        }
        /// <summary>
        /// use_indications and the flag after it are stored separately; writing one does not change
        /// the other.
        /// </summary>
        public Parameter use_indicationsParameter { get { return m_parameter["use_indications"]; } }
        public uint use_indications 
        { 
            get { return (UInt32)use_indicationsParameter.Value; } 
            set { use_indicationsParameter.Value = value; } 
        }
        public Parameter indications_affect_fs_decision_also_directlyParameter { get { return m_parameter["indications_affect_fs_decision_also_directly"]; } }
        public uint indications_affect_fs_decision_also_directly 
        { 
            get { return (UInt32)indications_affect_fs_decision_also_directlyParameter.Value; } 
            set { indications_affect_fs_decision_also_directlyParameter.Value = value; } 
        }
        /// <summary>
        /// Erode and dilate sizes are independent uints with no lower or upper bound applied in
        /// this class; 0 is stored like any other value.
        /// </summary>
        public Parameter morph_erode_sizeParameter { get { return m_parameter["morph_erode_size"]; } }
        public uint morph_erode_size 
        { 
            get { return (UInt32)morph_erode_sizeParameter.Value; } 
            set { morph_erode_sizeParameter.Value = value; } 
        }
        public Parameter morph_dilate_sizeParameter { get { return m_parameter["morph_dilate_size"]; } }
        public uint morph_dilate_size 
        { 
            get { return (UInt32)morph_dilate_sizeParameter.Value; } 
            set { morph_dilate_sizeParameter.Value = value; } 
        }
        /// <summary>
        /// tr_enable is only a stored value here. The other tr_* properties stay readable and
        /// writable whatever it holds.
        /// </summary>
        public Parameter tr_enableParameter { get { return m_parameter["tr_enable"]; } }
        public uint tr_enable 
        { 
            get { return (UInt32)tr_enableParameter.Value; } 
            set { tr_enableParameter.Value = value; } 
        }
        /// <summary>
        /// The block counts along x and y are separate nodes. This class does not multiply or
        /// validate them, so a count of 0 is passed through as given.
        /// </summary>
        public Parameter tr_block_num_xParameter { get { return m_parameter["tr_block_num_x"]; } }
        public uint tr_block_num_x 
        { 
            get { return (UInt32)tr_block_num_xParameter.Value; } 
            set { tr_block_num_xParameter.Value = value; } 
        }
        public Parameter tr_block_num_yParameter { get { return m_parameter["tr_block_num_y"]; } }
        public uint tr_block_num_y 
        { 
            get { return (UInt32)tr_block_num_yParameter.Value; } 
            set { tr_block_num_yParameter.Value = value; } 
        }
        public Parameter tr_fs_thresholdParameter { get { return m_parameter["tr_fs_threshold"]; } }
        public uint tr_fs_threshold 
        { 
            get { return (UInt32)tr_fs_thresholdParameter.Value; } 
            set { tr_fs_thresholdParameter.Value = value; } 
        }
        public Parameter tr_dead_zoneParameter { get { return m_parameter["tr_dead_zone"]; } }
        public uint tr_dead_zone 
        { 
            get { return (UInt32)tr_dead_zoneParameter.Value; } 
            set { tr_dead_zoneParameter.Value = value; } 
        }
        /// <summary>
        /// This value is stored as a plain uint, with no upper bound applied by this class.
        /// </summary>
        public Parameter tr_count_percentage_thresholdParameter { get { return m_parameter["tr_count_percentage_threshold"]; } }
        public uint tr_count_percentage_threshold 
        { 
            get { return (UInt32)tr_count_percentage_thresholdParameter.Value; } 
            set { tr_count_percentage_thresholdParameter.Value = value; } 
        }
        public Parameter out_of_frame_pixels_confidenceParameter { get { return m_parameter["out_of_frame_pixels_confidence"]; } }
        public uint out_of_frame_pixels_confidence 
        { 
            get { return (UInt32)out_of_frame_pixels_confidenceParameter.Value; } 
            set { out_of_frame_pixels_confidenceParameter.Value = value; } 
        }
        /// <summary>
        /// Like the other switches, this is an unchecked uint flag backed by its own child node.
        /// </summary>
        public Parameter is_dci_modeParameter { get { return m_parameter["is_dci_mode"]; } }
        public uint is_dci_mode 
        { 
            get { return (UInt32)is_dci_modeParameter.Value; } 
            set { is_dci_modeParameter.Value = value; } 
        }
        /// <summary>
        /// The scale and offset values for t1 and t2 are stored separately, once for y and once for
        /// c. Each getter does its own indexer lookup, so reading all eight values costs eight
        /// lookups.
        /// </summary>
        public Parameter a3_t1_scale_yParameter { get { return m_parameter["a3_t1_scale_y"]; } }
        public uint a3_t1_scale_y 
        { 
            get { return (UInt32)a3_t1_scale_yParameter.Value; } 
            set { a3_t1_scale_yParameter.Value = value; } 
        }
        public Parameter a3_t1_offs_yParameter { get { return m_parameter["a3_t1_offs_y"]; } }
        public uint a3_t1_offs_y 
        { 
            get { return (UInt32)a3_t1_offs_yParameter.Value; } 
            set { a3_t1_offs_yParameter.Value = value; } 
        }
        public Parameter a3_t2_scale_yParameter { get { return m_parameter["a3_t2_scale_y"]; } }
        public uint a3_t2_scale_y 
        { 
            get { return (UInt32)a3_t2_scale_yParameter.Value; } 
            set { a3_t2_scale_yParameter.Value = value; } 
        }
        public Parameter a3_t2_offs_yParameter { get { return m_parameter["a3_t2_offs_y"]; } }
        public uint a3_t2_offs_y 
        { 
            get { return (UInt32)a3_t2_offs_yParameter.Value; } 
            set { a3_t2_offs_yParameter.Value = value; } 
        }
        public Parameter a3_t1_scale_cParameter { get { return m_parameter["a3_t1_scale_c"]; } }
        public uint a3_t1_scale_c 
        { 
            get { return (UInt32)a3_t1_scale_cParameter.Value; } 
            set { a3_t1_scale_cParameter.Value = value; } 
        }
        public Parameter a3_t1_offs_cParameter { get { return m_parameter["a3_t1_offs_c"]; } }
        public uint a3_t1_offs_c 
        { 
            get { return (UInt32)a3_t1_offs_cParameter.Value; } 
            set { a3_t1_offs_cParameter.Value = value; } 
        }
        public Parameter a3_t2_scale_cParameter { get { return m_parameter["a3_t2_scale_c"]; } }
        public uint a3_t2_scale_c 
        { 
            get { return (UInt32)a3_t2_scale_cParameter.Value; } 
            set { a3_t2_scale_cParameter.Value = value; } 
        }
        public Parameter a3_t2_offs_cParameter { get { return m_parameter["a3_t2_offs_c"]; } }
        public uint a3_t2_offs_c 
        { 
            get { return (UInt32)a3_t2_offs_cParameter.Value; } 
            set { a3_t2_offs_cParameter.Value = value; } 
        }
        /// <summary>
        /// There are two blending factors, one for y and one for c, each kept in its own node.
        /// </summary>
        public Parameter constant_blending_factor_yParameter { get { return m_parameter["constant_blending_factor_y"]; } }
        public uint constant_blending_factor_y 
        { 
            get { return (UInt32)constant_blending_factor_yParameter.Value; } 
            set { constant_blending_factor_yParameter.Value = value; } 
        }
        public Parameter constant_blending_factor_cParameter { get { return m_parameter["constant_blending_factor_c"]; } }
        public uint constant_blending_factor_c 
        { 
            get { return (UInt32)constant_blending_factor_cParameter.Value; } 
            set { constant_blending_factor_cParameter.Value = value; } 
        }
        /// <summary>
        /// A plain uint passed straight through; this class applies no bound to the stored value.
        /// </summary>
        public Parameter video_first_frame_spatial_nr_percentageParameter { get { return m_parameter["video_first_frame_spatial_nr_percentage"]; } }
        public uint video_first_frame_spatial_nr_percentage 
        { 
            get { return (UInt32)video_first_frame_spatial_nr_percentageParameter.Value; } 
            set { video_first_frame_spatial_nr_percentageParameter.Value = value; } 
        }
        public Parameter scene_cut_recovery_timeParameter { get { return m_parameter["scene_cut_recovery_time"]; } }
        public uint scene_cut_recovery_time 
        { 
            get { return (UInt32)scene_cut_recovery_timeParameter.Value; } 
            set { scene_cut_recovery_timeParameter.Value = value; } 
        }
        /// <summary>
        /// The four min-strength values are independent nodes, one for each pairing of luma or
        /// chroma with the high or low frequency named in the property.
        /// </summary>
        public Parameter anr_final_blender_luma_min_strength_high_freqParameter { get { return m_parameter["anr_final_blender_luma_min_strength_high_freq"]; } }
        public uint anr_final_blender_luma_min_strength_high_freq 
        { 
            get { return (UInt32)anr_final_blender_luma_min_strength_high_freqParameter.Value; } 
            set { anr_final_blender_luma_min_strength_high_freqParameter.Value = value; } 
        }
        public Parameter anr_final_blender_luma_min_strength_low_freqParameter { get { return m_parameter["anr_final_blender_luma_min_strength_low_freq"]; } }
        public uint anr_final_blender_luma_min_strength_low_freq 
        { 
            get { return (UInt32)anr_final_blender_luma_min_strength_low_freqParameter.Value; } 
            set { anr_final_blender_luma_min_strength_low_freqParameter.Value = value; } 
        }
        public Parameter anr_final_blender_chroma_min_strength_high_freqParameter { get { return m_parameter["anr_final_blender_chroma_min_strength_high_freq"]; } }
        public uint anr_final_blender_chroma_min_strength_high_freq 
        { 
            get { return (UInt32)anr_final_blender_chroma_min_strength_high_freqParameter.Value; } 
            set { anr_final_blender_chroma_min_strength_high_freqParameter.Value = value; } 
        }
        public Parameter anr_final_blender_chroma_min_strength_low_freqParameter { get { return m_parameter["anr_final_blender_chroma_min_strength_low_freq"]; } }
        public uint anr_final_blender_chroma_min_strength_low_freq 
        { 
            get { return (UInt32)anr_final_blender_chroma_min_strength_low_freqParameter.Value; } 
            set { anr_final_blender_chroma_min_strength_low_freqParameter.Value = value; } 
        }
        /// <summary>
        /// The low and high thresholds are separate nodes, and their order is not enforced: writing
        /// 200 to the low threshold and 100 to the high one stores both as given. The same holds
        /// for the cthr pair below.
        /// </summary>
        public Parameter anr_final_blender_strength_decision_ythr_lowParameter { get { return m_parameter["anr_final_blender_strength_decision_ythr_low"]; } }
        public uint anr_final_blender_strength_decision_ythr_low 
        { 
            get { return (UInt32)anr_final_blender_strength_decision_ythr_lowParameter.Value; } 
            set { anr_final_blender_strength_decision_ythr_lowParameter.Value = value; } 
        }
        public Parameter anr_final_blender_strength_decision_ythr_highParameter { get { return m_parameter["anr_final_blender_strength_decision_ythr_high"]; } }
        public uint anr_final_blender_strength_decision_ythr_high 
        { 
            get { return (UInt32)anr_final_blender_strength_decision_ythr_highParameter.Value; } 
            set { anr_final_blender_strength_decision_ythr_highParameter.Value = value; } 
        }
        public Parameter anr_final_blender_strength_decision_cthr_lowParameter { get { return m_parameter["anr_final_blender_strength_decision_cthr_low"]; } }
        public uint anr_final_blender_strength_decision_cthr_low 
        { 
            get { return (UInt32)anr_final_blender_strength_decision_cthr_lowParameter.Value; } 
            set { anr_final_blender_strength_decision_cthr_lowParameter.Value = value; } 
        }
        public Parameter anr_final_blender_strength_decision_cthr_highParameter { get { return m_parameter["anr_final_blender_strength_decision_cthr_high"]; } }
        public uint anr_final_blender_strength_decision_cthr_high 
        { 
            get { return (UInt32)anr_final_blender_strength_decision_cthr_highParameter.Value; } 
            set { anr_final_blender_strength_decision_cthr_highParameter.Value = value; } 
        }
        /// <summary>
        /// lmc_enable is a stored uint; the lmc_* values that follow can be read and written
        /// whatever it holds.
        /// </summary>
        public Parameter lmc_enableParameter { get { return m_parameter["lmc_enable"]; } }
        public uint lmc_enable 
        { 
            get { return (UInt32)lmc_enableParameter.Value; } 
            set { lmc_enableParameter.Value = value; } 
        }
        /// <summary>
        /// The default_sad values and the lmc_sad values further down are distinct children, and
        /// setting one pair leaves the other pair untouched.
        /// </summary>
        public Parameter lmc_default_sad_c1Parameter { get { return m_parameter["lmc_default_sad_c1"]; } }
        public uint lmc_default_sad_c1 
        { 
            get { return (UInt32)lmc_default_sad_c1Parameter.Value; } 
            set { lmc_default_sad_c1Parameter.Value = value; } 
        }
        public Parameter lmc_default_sad_c2Parameter { get { return m_parameter["lmc_default_sad_c2"]; } }
        public uint lmc_default_sad_c2 
        { 
            get { return (UInt32)lmc_default_sad_c2Parameter.Value; } 
            set { lmc_default_sad_c2Parameter.Value = value; } 
        }
        public Parameter lmc_sad_c1Parameter { get { return m_parameter["lmc_sad_c1"]; } }
        public uint lmc_sad_c1 
        { 
            get { return (UInt32)lmc_sad_c1Parameter.Value; } 
            set { lmc_sad_c1Parameter.Value = value; } 
        }
        public Parameter lmc_sad_c2Parameter { get { return m_parameter["lmc_sad_c2"]; } }
        public uint lmc_sad_c2 
        { 
            get { return (UInt32)lmc_sad_c2Parameter.Value; } 
            set { lmc_sad_c2Parameter.Value = value; } 
        }
        public Parameter lmc_smoothness_mParameter { get { return m_parameter["lmc_smoothness_m"]; } }
        public uint lmc_smoothness_m 
        { 
            get { return (UInt32)lmc_smoothness_mParameter.Value; } 
            set { lmc_smoothness_mParameter.Value = value; } 
        }
        public Parameter lmc_smoothness_aParameter { get { return m_parameter["lmc_smoothness_a"]; } }
        public uint lmc_smoothness_a 
        { 
            get { return (UInt32)lmc_smoothness_aParameter.Value; } 
            set { lmc_smoothness_aParameter.Value = value; } 
        }
        /// <summary>
        /// The x and y maximums are separate uint nodes with no range check in this class.
        /// </summary>
        public Parameter lmc_max_xParameter { get { return m_parameter["lmc_max_x"]; } }
        public uint lmc_max_x 
        { 
            get { return (UInt32)lmc_max_xParameter.Value; } 
            set { lmc_max_xParameter.Value = value; } 
        }
        public Parameter lmc_max_yParameter { get { return m_parameter["lmc_max_y"]; } }
        public uint lmc_max_y 
        { 
            get { return (UInt32)lmc_max_yParameter.Value; } 
            set { lmc_max_yParameter.Value = value; } 
        }
        /// <summary>
        /// This is one of only two float properties in the class. If Value is an object, the
        /// getter's cast succeeds only when it holds a float; a boxed double or uint makes the cast
        /// throw InvalidCastException. The setter stores a boxed float.
        /// </summary>
        public Parameter lmc_confParameter { get { return m_parameter["lmc_conf"]; } }
        public float lmc_conf 
        { 
            get { return (float)lmc_confParameter.Value; } 
            set { lmc_confParameter.Value = value; } 
        }
        /// <summary>
        /// Read and written as float like lmc_conf. An integer literal such as 1 assigned here is
        /// converted to 1.0f at compile time before it is stored.
        /// </summary>
        public Parameter lmc_irregParameter { get { return m_parameter["lmc_irreg"]; } }
        public float lmc_irreg 
        { 
            get { return (float)lmc_irregParameter.Value; } 
            set { lmc_irregParameter.Value = value; } 
        }
        /// <summary>
        /// The class returns to uint for this last scalar, with the same unboxing rule as the other
        /// integer properties.
        /// </summary>
        public Parameter lmc_mv_diff_thrParameter { get { return m_parameter["lmc_mv_diff_thr"]; } }
        public uint lmc_mv_diff_thr 
        { 
            get { return (UInt32)lmc_mv_diff_thrParameter.Value; } 
            set { lmc_mv_diff_thrParameter.Value = value; } 
        }
        
        /// <summary>
        /// Binds one table child and exposes its array through a
        /// ParameterSimpleTypeArrayHelper&lt;UInt32&gt;. Every nested class below repeats this
        /// shape, differing only in the child name and the element type.
        /// </summary>
        public class noise_params_y_ytb_tabClass 
        {

            /// <summary>
            /// This is the table node the outer class found, not the array node itself; the array
            /// node sits one level below it and is reached by Find.
            /// </summary>
            protected Parameter m_parameter;

            /// <summary>
            /// A null argument leaves both m_parameter and noise_params_y_ytb null. The outer class
            /// passes whatever its Find returned, so this path is taken whenever that lookup
            /// produced null.
            /// </summary>
            public noise_params_y_ytb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Assigning rebuilds the array helper from the new node. A helper reference obtained
            /// earlier still points at the old node.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Raised only when the node bound here raises Modified. The outer class does not
            /// subscribe to this event, so only callers that attach to this wrapper directly
            /// receive it.
            /// </summary>
            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                // The unsubscribe has to run before m_parameter is overwritten, because afterwards
                // this object no longer holds a reference to the old node.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The helper wraps the child named noise_params_y_ytb under this table node, so
                // the array sits two levels below the outer class's node.
                noise_params_y_ytb = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("noise_params_y_ytb"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Forwards the node's notification with this wrapper as sender and fresh empty
            /// arguments; the null check skips the call when there are no listeners.
            /// </summary>
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            /// <summary>
            /// The setter is private, so only Initialize replaces the helper, and the helper
            /// changes only when this table is rebound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<UInt32> noise_params_y_ytb { get; private set; }
        }
        
        /// <summary>
        /// Same binding as the ytb wrapper, but the helper is typed Int32, so elements can be
        /// negative and must be read as int rather than uint.
        /// </summary>
        public class noise_params_y_ctb_tabClass 
        {

            protected Parameter m_parameter;

            public noise_params_y_ctb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            /// <summary>
            /// Detach, rebind, rebuild and reattach happen in the same order as in the outer class.
            /// A null value throws at the Find call, after the old subscription has already been
            /// removed.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The element type here is Int32, while the matching ytb wrapper uses UInt32; code
                // that loops over both tables must not assume a single element type.
                noise_params_y_ctb = new ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("noise_params_y_ctb"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            /// <summary>
            /// Stays null when the wrapper was constructed with null and never rebound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Int32> noise_params_y_ctb { get; private set; }
        }
        
        /// <summary>
        /// UInt32 table wrapper for the cb_ytb child. Its Modified event fires independently of the
        /// y and cr wrappers, so each one needs its own subscription.
        /// </summary>
        public class noise_params_cb_ytb_tabClass 
        {

            protected Parameter m_parameter;

            public noise_params_cb_ytb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The string passed to Find must match the child name in the bound node exactly;
                // it is the same text as the property name.
                noise_params_cb_ytb = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("noise_params_cb_ytb"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> noise_params_cb_ytb { get; private set; }
        }
        
        /// <summary>
        /// An Int32 table wrapper, like the other ctb tables in this class.
        /// </summary>
        public class noise_params_cb_ctb_tabClass 
        {

            protected Parameter m_parameter;

            public noise_params_cb_ctb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The helper is built with Int32 elements, matching the y_ctb and cr_ctb wrappers.
                noise_params_cb_ctb = new ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("noise_params_cb_ctb"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<Int32> noise_params_cb_ctb { get; private set; }
        }
        
        /// <summary>
        /// UInt32 wrapper for the cr_ytb child, structured exactly like the y and cb ytb wrappers.
        /// </summary>
        public class noise_params_cr_ytb_tabClass 
        {

            protected Parameter m_parameter;

            public noise_params_cr_ytb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // A rebind of this wrapper replaces only this helper; the other tables in the
                // outer object are untouched.
                noise_params_cr_ytb = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("noise_params_cr_ytb"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> noise_params_cr_ytb { get; private set; }
        }
        
        /// <summary>
        /// This is the third and last Int32 table in this class; all remaining wrappers use UInt32.
        /// </summary>
        public class noise_params_cr_ctb_tabClass 
        {

            protected Parameter m_parameter;

            public noise_params_cr_ctb_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // Int32 elements again, so values read here are signed.
                noise_params_cr_ctb = new ParameterSimpleTypeArrayHelper<Int32>(m_parameter.Find("noise_params_cr_ctb"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<Int32> noise_params_cr_ctb { get; private set; }
        }
        
        /// <summary>
        /// UInt32 wrapper for a map table. The outer class creates a new one on every rebind, so
        /// code should keep the outer object rather than this wrapper across rebinds.
        /// </summary>
        public class fs_to_a1_map_y_tabClass 
        {

            protected Parameter m_parameter;

            public fs_to_a1_map_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The helper is recreated every time Initialize runs, never updated in place.
                fs_to_a1_map_y = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_to_a1_map_y"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_to_a1_map_y { get; private set; }
        }
        
        /// <summary>
        /// This is the c counterpart of the map wrapper above; the two are bound to separate nodes
        /// and notify separately.
        /// </summary>
        public class fs_to_a1_map_c_tabClass 
        {

            protected Parameter m_parameter;

            public fs_to_a1_map_c_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_to_a1_map_c = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_to_a1_map_c"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_to_a1_map_c { get; private set; }
        }
        
        /// <summary>
        /// Wrapper for the y map table of the a4 pair, with the same UInt32 binding as the a1 maps.
        /// </summary>
        public class fs_to_a4_map_y_tabClass 
        {

            protected Parameter m_parameter;

            public fs_to_a4_map_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // Nothing links this table to the a1 map table; each is looked up by its own name.
                fs_to_a4_map_y = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_to_a4_map_y"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_to_a4_map_y { get; private set; }
        }
        
        /// <summary>
        /// Wrapper for the c map table of the a4 pair, with UInt32 elements.
        /// </summary>
        public class fs_to_a4_map_c_tabClass 
        {

            protected Parameter m_parameter;

            public fs_to_a4_map_c_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_to_a4_map_c = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_to_a4_map_c"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_to_a4_map_c { get; private set; }
        }
        
        /// <summary>
        /// UInt32 wrapper for the y lookup table. Its Modified fires on changes to this table node
        /// alone.
        /// </summary>
        public class lnr_lut_y_tabClass 
        {

            protected Parameter m_parameter;

            public lnr_lut_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // If Find returns null, the helper is constructed with null; what that helper then
                // does is decided by ParameterSimpleTypeArrayHelper, not here.
                lnr_lut_y = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("lnr_lut_y"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> lnr_lut_y { get; private set; }
        }
        
        /// <summary>
        /// UInt32 wrapper for the c lookup table, bound separately from the y table.
        /// </summary>
        public class lnr_lut_c_tabClass 
        {

            protected Parameter m_parameter;

            public lnr_lut_c_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                lnr_lut_c = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("lnr_lut_c"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> lnr_lut_c { get; private set; }
        }
        
        /// <summary>
        /// First of the eight decision-table wrappers, four for y and four for c, all of them
        /// UInt32.
        /// </summary>
        public class fs_decision_params_y_c1_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_y_c1_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // Each decision wrapper reads only the one child whose name matches its property.
                fs_decision_params_y_c1 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_y_c1"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_y_c1 { get; private set; }
        }
        
        /// <summary>
        /// The y c2 table is independent of c1; rebinding one does not touch the other.
        /// </summary>
        public class fs_decision_params_y_c2_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_y_c2_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_decision_params_y_c2 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_y_c2"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_y_c2 { get; private set; }
        }
        
        /// <summary>
        /// The y c3 table wrapper follows the same bind-and-forward pattern.
        /// </summary>
        public class fs_decision_params_y_c3_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_y_c3_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_decision_params_y_c3 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_y_c3"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_y_c3 { get; private set; }
        }
        
        /// <summary>
        /// The y c4 table wrapper is the last of the y group.
        /// </summary>
        public class fs_decision_params_y_c4_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_y_c4_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_decision_params_y_c4 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_y_c4"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_y_c4 { get; private set; }
        }
        
        /// <summary>
        /// First of the c decision tables; it mirrors the y c1 wrapper but is bound to its own
        /// node.
        /// </summary>
        public class fs_decision_params_c_c1_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_c_c1_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_decision_params_c_c1 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_c_c1"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_c_c1 { get; private set; }
        }
        
        /// <summary>
        /// The c c2 table wrapper, with UInt32 elements.
        /// </summary>
        public class fs_decision_params_c_c2_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_c_c2_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_decision_params_c_c2 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_c_c2"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_c_c2 { get; private set; }
        }
        
        /// <summary>
        /// The c c3 table wrapper; its event is forwarded only to direct subscribers.
        /// </summary>
        public class fs_decision_params_c_c3_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_c_c3_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                fs_decision_params_c_c3 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_c_c3"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_c_c3 { get; private set; }
        }
        
        /// <summary>
        /// The c c4 table wrapper is the last nested class. It follows the same bind order as all
        /// the others: detach, store, build the helper, attach.
        /// </summary>
        public class fs_decision_params_c_c4_tabClass 
        {

            protected Parameter m_parameter;

            public fs_decision_params_c_c4_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The helper is replaced on each rebind; its setter is private, so outside code
                // cannot swap it.
                fs_decision_params_c_c4 = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("fs_decision_params_c_c4"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }


            public ParameterSimpleTypeArrayHelper<UInt32> fs_decision_params_c_c4 { get; private set; }
        }
        
    }
}
