/*
 * Exposes four XmlWrapperArrFix tables and fifteen float scalars from one node. Get is the only
 * version-aware part: it accepts 1.3 and 1.4 and maps each to its own subclass. Both subclasses
 * are empty, so the two versions share every accessor.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class LTMCore : XmlWrappersGroop
    {
        /// <summary>
        /// These tables use the fix-array wrapper rather than the float arrays used elsewhere. Each
        /// is a two-step lookup, tab element then entry, both at index 0, and gives null on a type
        /// mismatch.
        /// </summary>
        public XmlWrapperArrFix la_curve_tab_0_la_curve => Node["la_curve_tab", 0]["la_curve", 0] as XmlWrapperArrFix;
        public XmlWrapperArrFix ltm_scale_tab_0_ltm_scale => Node["ltm_scale_tab", 0]["ltm_scale", 0] as XmlWrapperArrFix;
        public XmlWrapperArrFix lce_scale_pos_tab_0_lce_scale_pos => Node["lce_scale_pos_tab", 0]["lce_scale_pos", 0] as XmlWrapperArrFix;
        public XmlWrapperArrFix lce_scale_neg_tab_0_lce_scale_neg => Node["lce_scale_neg_tab", 0]["lce_scale_neg", 0] as XmlWrapperArrFix;
        /// <summary>
        /// Each scalar is one lookup at index 0, evaluated anew on each read, and no value is
        /// cached in this class.
        /// </summary>
        public XmlWrapperFloat y_ratio_max => Node["y_ratio_max", 0] as XmlWrapperFloat;
        public XmlWrapperFloat ltm_strength => Node["ltm_strength", 0] as XmlWrapperFloat;
        public XmlWrapperFloat exp_atten_start => Node["exp_atten_start", 0] as XmlWrapperFloat;
        public XmlWrapperFloat exp_atten_end => Node["exp_atten_end", 0] as XmlWrapperFloat;
        public XmlWrapperFloat dark_boost => Node["dark_boost", 0] as XmlWrapperFloat;
        public XmlWrapperFloat bright_suppress => Node["bright_suppress", 0] as XmlWrapperFloat;
        public XmlWrapperFloat lce_strength => Node["lce_strength", 0] as XmlWrapperFloat;
        public XmlWrapperFloat p0 => Node["p0", 0] as XmlWrapperFloat;
        public XmlWrapperFloat p1 => Node["p1", 0] as XmlWrapperFloat;
        public XmlWrapperFloat dark_range => Node["dark_range", 0] as XmlWrapperFloat;
        public XmlWrapperFloat bright_range => Node["bright_range", 0] as XmlWrapperFloat;
        public XmlWrapperFloat dark_max => Node["dark_max", 0] as XmlWrapperFloat;
        public XmlWrapperFloat bright_max => Node["bright_max", 0] as XmlWrapperFloat;
        public XmlWrapperFloat dark_gamma => Node["dark_gamma", 0] as XmlWrapperFloat;
        public XmlWrapperFloat bright_gamma => Node["bright_gamma", 0] as XmlWrapperFloat;

        protected LTMCore(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static LTMCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LTMCore res = null;
            // For example, 1.3.2 becomes "1.3" and gives LTM_1_3_0Core, and 1.4.0 gives
            // LTM_1_4_0Core. Versions 1.5 or 2.0 fall to default and throw.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.3":
                    res = new LTM_1_3_0Core(model, node);
                    break;
                case "1.4":
                    res = new LTM_1_4_0Core(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class LTM_1_3_0Core : LTMCore
    {
        internal LTM_1_3_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

    /// <summary>
    /// This class differs from LTM_1_3_0Core only in type. Accessors added here would apply to 1.4
    /// instances alone.
    /// </summary>
    public class LTM_1_4_0Core : LTMCore
    {
        internal LTM_1_4_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
}
