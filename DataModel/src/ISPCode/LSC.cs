/*
 * Wraps the LSC reserve and core parameter groups as typed wrappers. The core base exposes four
 * gain tables and accepts 3.4 or 4.0, with the 4.0 subclass adding six scalar entries. The reserve
 * group accepts only 4.0. Both Get methods select by "Major.Minor" and throw on anything else.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Reserve base with one Float and two Fix entries, each cast with as, so a node of another
    /// wrapper type yields null.
    /// </summary>
    public abstract class LSCReserve : XmlWrappersGroop
    {
        public XmlWrapperFloat luma_weight_base_scale
        {
            get { return Node["luma_weight_base_scale", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperFix luma_weight_base_min
        {
            get { return Node["luma_weight_base_min", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix lum_weight_min
        {
            get { return Node["lum_weight_min", 0] as XmlWrapperFix; }
        }
        protected LSCReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
        /// <summary>
        /// Only "4.0" is accepted, so a 3.4 version throws here even though LSCCore.Get accepts it;
        /// code handling 3.4 has to skip the reserve group.
        /// </summary>
        public static LSCReserve Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            LSCReserve xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "4.0":
                    xmlWrappersGroop = new LSC_4_0_0Reserve(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class LSC_4_0_0Reserve : LSCReserve
    {
        internal LSC_4_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    public abstract class LSCCore : XmlWrappersGroop
    {
        /// <summary>
        /// The four gain tables share one pattern: the first table element, then its first
        /// same-named child, cast as XmlWrapperArrFloat.
        /// </summary>
        public XmlWrapperArrFloat r_gain_tab_0_r_gain
        {
            get { return Node["r_gain_tab", 0]["r_gain", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat gr_gain_tab_0_gr_gain
        {
            get { return Node["gr_gain_tab", 0]["gr_gain", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat gb_gain_tab_0_gb_gain
        {
            get { return Node["gb_gain_tab", 0]["gb_gain", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFloat b_gain_tab_0_b_gain
        {
            get { return Node["b_gain_tab", 0]["b_gain", 0] as XmlWrapperArrFloat; }
        }
        protected LSCCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
        /// <summary>
        /// 3.4.x gives LSC_3_4_0Core and 4.0.x gives LSC_4_0_0Core; other pairs throw
        /// System.Exception, and a null version throws at version.Major.
        /// </summary>
        public static LSCCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            LSCCore xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "3.4":
                    xmlWrappersGroop = new LSC_3_4_0Core(model, node);
                    break;
                case "4.0":
                    xmlWrappersGroop = new LSC_4_0_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class LSC_3_4_0Core : LSCCore
    {


        internal LSC_3_4_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }

    /// <summary>
    /// Adds six Fix entries found only in the 4.0 layout; code holding an LSCCore must cast to this
    /// type to read them.
    /// </summary>
    public class LSC_4_0_0Core : LSCCore
    {
        public XmlWrapperFix threshold_highlight
        {
            get { return Node["threshold_highlight", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix threshold_lowlight
        {
            get { return Node["threshold_lowlight", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix adaptive_gain_low
        {
            get { return Node["adaptive_gain_low", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix adaptive_gain_high
        {
            get { return Node["adaptive_gain_high", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix lowlight_gain_strength
        {
            get { return Node["lowlight_gain_strength", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix highlight_gain_strength
        {
            get { return Node["highlight_gain_strength", 0] as XmlWrapperFix; }
        }
        internal LSC_4_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
