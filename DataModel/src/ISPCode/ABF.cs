/*
 * Presents one module's XML parameters as typed wrapper objects, split into a reserve group and a
 * core group. Each group has an abstract base that holds the entries shared by versions 4.0 and
 * 3.4, and concrete subclasses that add entries found only in one version. Callers get an instance
 * from each base's static Get, which picks the subclass from the major and minor parts of a
 * System.Version. The concrete constructors are internal, so code outside the assembly has to go
 * through Get. No property caches anything: each getter runs the Node indexer on every access and
 * casts the result with as.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Base of the reserve group, holding the two entries present in both the 4.0 and the 3.4
    /// layout.
    /// </summary>
    public abstract class ABFReserve : XmlWrappersGroop
    {
        /// <summary>
        /// Returns the first child named cross_plane_en; if that child is another wrapper type, the
        /// as-cast gives null instead of throwing.
        /// </summary>
        public XmlWrapperFix cross_plane_en
        {
            get { return Node["cross_plane_en", 0] as XmlWrapperFix; }
        }
        /// <summary>
        /// Two-step lookup: it takes the first radial_anchor_tab element, then the first
        /// radial_anchor inside it. Should the outer indexer return null, the second index throws a
        /// NullReferenceException rather than yielding null.
        /// </summary>
        public XmlWrapperArrFloat radial_anchor_tab_0_radial_anchor
        {
            get { return Node["radial_anchor_tab", 0]["radial_anchor", 0] as XmlWrapperArrFloat; }
        }
        /// <summary>
        /// Passes model and node straight to XmlWrappersGroop, so the Node used by every getter is
        /// whatever the base builds from node.
        /// </summary>
        protected ABFReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
        /// <summary>
        /// The key is "Major.Minor", so build and revision are ignored: 4.0.12 gives "4.0" and an
        /// ABF_4_0_0Reserve, while 3.4.0 gives an ABF_3_4_0Reserve. A null version throws at
        /// version.Major. Any other pair, such as 3.5, throws System.Exception with the full
        /// version in the message.
        /// </summary>
        public static ABFReserve Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            // Both cases overwrite this null and the default throws, so Get never returns null.
            ABFReserve xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "4.0":
                    xmlWrappersGroop = new ABF_4_0_0Reserve(model, node);
                    break;
                case "3.4":
                    xmlWrappersGroop = new ABF_3_4_0Reserve(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    /// <summary>
    /// Adds four flags that exist only in the 4.0 layout; code holding an ABFReserve must cast to
    /// this type to reach them.
    /// </summary>
    public class ABF_4_0_0Reserve : ABFReserve
    {
        public XmlWrapperFix dark_desat_en
        {
            get { return Node["dark_desat_en", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix dark_smooth_en
        {
            get { return Node["dark_smooth_en", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix act_adj_en
        {
            get { return Node["act_adj_en", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix blk_opt
        {
            get { return Node["blk_opt", 0] as XmlWrapperFix; }
        }
        internal ABF_4_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    /// <summary>
    /// Adds no members, so the 3.4 reserve group offers only what ABFReserve declares.
    /// </summary>
    public class ABF_3_4_0Reserve : ABFReserve
    {
        internal ABF_3_4_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    /// <summary>
    /// Base of the core group; the curve_offset table is its only entry shared by 4.0 and 3.4.
    /// </summary>
    public abstract class ABFCore : XmlWrappersGroop
    {
        /// <summary>
        /// Cast as XmlWrapperArrFix, while some tables in this group are cast as
        /// XmlWrapperArrFloat; a tree holding the other array type here gives null.
        /// </summary>
        public XmlWrapperArrFix curve_offset_tab_0_curve_offset
        {
            get { return Node["curve_offset_tab", 0]["curve_offset", 0] as XmlWrapperArrFix; }
        }
        protected ABFCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Same dispatch rule as ABFReserve.Get: 4.0.x gives ABF_4_0_0Core, 3.4.x gives
        /// ABF_3_4_0Core, and anything else throws. The reserve and core groups are chosen by
        /// separate calls, so they match only when the caller passes the same version to both.
        /// </summary>
        public static ABFCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            ABFCore xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "4.0":
                    xmlWrappersGroop = new ABF_4_0_0Core(model, node);
                    break;
                case "3.4":
                    xmlWrappersGroop = new ABF_3_4_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }
    /// <summary>
    /// Core layout for 4.0: scalar Fix and Float entries plus many tables, each table read as the
    /// first named child of the first matching _tab element.
    /// </summary>
    public class ABF_4_0_0Core : ABFCore
    {
        public XmlWrapperFix minmax_maxshft
        {
            get { return Node["minmax_maxshft", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix minmax_minshft
        {
            get { return Node["minmax_minshft", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix minmax_offset
        {
            get { return Node["minmax_offset", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix minmax_bls
        {
            get { return Node["minmax_bls", 0] as XmlWrapperFix; }
        }
        /// <summary>
        /// Like every table getter here, this one fails with an exception if blkpix_lev_tab is
        /// absent, and returns null if the inner entry is absent or not an XmlWrapperArrFix.
        /// </summary>
        public XmlWrapperArrFix blkpix_lev_tab_0_blkpix_lev
        {
            get { return Node["blkpix_lev_tab", 0]["blkpix_lev", 0] as XmlWrapperArrFix; }
        }
        public XmlWrapperArrFloat noise_std_lut_tab_0_noise_std_lut
        {
            get { return Node["noise_std_lut_tab", 0]["noise_std_lut", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFix dist_ker_tab_0_dist_ker
        {
            get { return Node["dist_ker_tab", 0]["dist_ker", 0] as XmlWrapperArrFix; }
        }
        public XmlWrapperArrFloat edge_softness_tab_0_edge_softness
        {
            get { return Node["edge_softness_tab", 0]["edge_softness", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat denoise_strength_tab_0_denoise_strength
        {
            get { return Node["denoise_strength_tab", 0]["denoise_strength", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat noise_prsv_anchor_tab_0_noise_prsv_anchor
        {
            get { return Node["noise_prsv_anchor_tab", 0]["noise_prsv_anchor", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat noise_prsv_base_tab_0_noise_prsv_base
        {
            get { return Node["noise_prsv_base_tab", 0]["noise_prsv_base", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat radial_edge_softness_adj_tab_0_radial_edge_softness_adj
        {
            get { return Node["radial_edge_softness_adj_tab", 0]["radial_edge_softness_adj", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat radial_noise_prsv_adj_tab_0_radial_noise_prsv_adj
        {
            get { return Node["radial_noise_prsv_adj_tab", 0]["radial_noise_prsv_adj", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFix act_fac_lut_tab_0_act_fac_lut
        {
            get { return Node["act_fac_lut_tab", 0]["act_fac_lut", 0] as XmlWrapperArrFix; }
        }
        public XmlWrapperFix act_fac0
        {
            get { return Node["act_fac0", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix act_fac1
        {
            get { return Node["act_fac1", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix act_thd0
        {
            get { return Node["act_thd0", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix act_thd1
        {
            get { return Node["act_thd1", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix act_smth_thd0
        {
            get { return Node["act_smth_thd0", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix act_smth_thd1
        {
            get { return Node["act_smth_thd1", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix dark_thd
        {
            get { return Node["dark_thd", 0] as XmlWrapperFix; }
        }
        public XmlWrapperArrFix dark_fac_lut_tab_0_dark_fac_lut
        {
            get { return Node["dark_fac_lut_tab", 0]["dark_fac_lut", 0] as XmlWrapperArrFix; }
        }
        public XmlWrapperFix edge_detect_thd
        {
            get { return Node["edge_detect_thd", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix edge_count_low
        {
            get { return Node["edge_count_low", 0] as XmlWrapperFix; }
        }
        /// <summary>
        /// One of the few scalar XmlWrapperFloat entries among Fix neighbours; reading it through a
        /// Fix-typed variable would not compile, and a Fix node under this name yields null.
        /// </summary>
        public XmlWrapperFloat edge_detect_noise_scaler
        {
            get { return Node["edge_detect_noise_scaler", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperFloat edge_smooth_strength
        {
            get { return Node["edge_smooth_strength", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperArrFloat edge_smooth_scaler_tab_0_edge_smooth_scaler
        {
            get { return Node["edge_smooth_scaler_tab", 0]["edge_smooth_scaler", 0] as XmlWrapperArrFloat; }
        }
        internal ABF_4_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    /// <summary>
    /// Core layout for 3.4, with its own entry names; none of the 4.0 core members are declared
    /// here, so callers must check which subclass Get returned before using either set.
    /// </summary>
    public class ABF_3_4_0Core : ABFCore
    {
        public XmlWrapperFix bpc_fmax
        {
            get { return Node["bpc_fmax", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix bpc_fmin
        {
            get { return Node["bpc_fmin", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix bpc_maxshft
        {
            get { return Node["bpc_maxshft", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix bpc_minshft
        {
            get { return Node["bpc_minshft", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix bpc_offset
        {
            get { return Node["bpc_offset", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix blk_pix_matching_rb
        {
            get { return Node["blk_pix_matching_rb", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix blk_pix_matching_g
        {
            get { return Node["blk_pix_matching_g", 0] as XmlWrapperFix; }
        }
        public XmlWrapperArrFloat noise_stdlut_level_tab_0_noise_stdlut_level
        {
            get { return Node["noise_stdlut_level_tab", 0]["noise_stdlut_level", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFix distance_ker_tab_0_distance_ker
        {
            get { return Node["distance_ker_tab", 0]["distance_ker", 0] as XmlWrapperArrFix; }
        }
        public XmlWrapperFix noise_prsv_anchor_lo
        {
            get { return Node["noise_prsv_anchor_lo", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix noise_prsv_anchor_hi
        {
            get { return Node["noise_prsv_anchor_hi", 0] as XmlWrapperFix; }
        }
        public XmlWrapperArrFloat noise_prsv_lo_tab_0_noise_prsv_lo
        {
            get { return Node["noise_prsv_lo_tab", 0]["noise_prsv_lo", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat noise_prsv_hi_tab_0_noise_prsv_hi
        {
            get { return Node["noise_prsv_hi_tab", 0]["noise_prsv_hi", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat radial_gain_tab_0_radial_gain
        {
            get { return Node["radial_gain_tab", 0]["radial_gain", 0] as XmlWrapperArrFloat; }
        }
        /// <summary>
        /// A single Float value here, whereas the 4.0 core reads edge_softness from a table.
        /// </summary>
        public XmlWrapperFloat edge_softness
        {
            get { return Node["edge_softness", 0] as XmlWrapperFloat; }
        }
        internal ABF_3_4_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
