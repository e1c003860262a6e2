/*
 * Wraps the TMC module's reserve parameters, held in an XML node, as typed properties, with one
 * subclass per module version adding the fields that version carries. Get is the entry point: it
 * keys on Major.Minor and returns the matching subclass. The shared use_gtm, use_ltm and
 * reserve_rsv_para1 to 5 properties work on any of them, while version-only fields need a cast to
 * the concrete type.
 */
namespace DataModel.ISPCode
{
    using Xml;

    public abstract class TMCReserve : XmlWrappersGroop
    {
        /// <summary>
        /// Each property looks up the first child with that name on every read. The as cast returns
        /// null when the element is of another wrapper type, so callers must check before use.
        /// </summary>
        public XmlWrapperFix use_gtm => Node["use_gtm", 0] as XmlWrapperFix;
        public XmlWrapperFix use_ltm => Node["use_ltm", 0] as XmlWrapperFix;

        public XmlWrapperFloat reserve_rsv_para1 => Node["reserve_rsv_para1", 0] as XmlWrapperFloat;
        public XmlWrapperFloat reserve_rsv_para2 => Node["reserve_rsv_para2", 0] as XmlWrapperFloat;
        public XmlWrapperFloat reserve_rsv_para3 => Node["reserve_rsv_para3", 0] as XmlWrapperFloat;
        public XmlWrapperFloat reserve_rsv_para4 => Node["reserve_rsv_para4", 0] as XmlWrapperFloat;
        public XmlWrapperFloat reserve_rsv_para5 => Node["reserve_rsv_para5", 0] as XmlWrapperFloat;

        protected TMCReserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static TMCReserve Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            TMCReserve result = null;
            // Only Major and Minor form the key, so version 1.2.7 maps to "1.2". Any other pair,
            // such as 2.0, throws rather than returning null.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.1":
                    result = new TMC_1_1_0Reserve(model, node);
                    break;
                case "1.0":
                    result = new TMC_1_0_0Reserve(model, node);
                    break;
                case "1.2":
                    result = new TMC_1_2_0Reserve(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }
            return result;
        }
    }

    /// <summary>
    /// Adds the curve fields on top of the shared set; these are reachable only after casting the
    /// Get result to this type.
    /// </summary>
    public class TMC_1_1_0Reserve : TMCReserve
    {
        public XmlWrapperFix curve_model => Node["curve_model", 0] as XmlWrapperFix;
        public XmlWrapperFix curve_order => Node["curve_order", 0] as XmlWrapperFix;
        public XmlWrapperFloat tone_max_ratio => Node["tone_max_ratio", 0] as XmlWrapperFloat;

        internal TMC_1_1_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

    /// <summary>
    /// The 1.0 layout carries use_la and use_gamma instead of the curve fields that 1.1 adds.
    /// </summary>
    public class TMC_1_0_0Reserve : TMCReserve
    {
        public XmlWrapperFix use_la => Node["use_la", 0] as XmlWrapperFix;
        public XmlWrapperFix use_gamma => Node["use_gamma", 0] as XmlWrapperFix;

        internal TMC_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
}
