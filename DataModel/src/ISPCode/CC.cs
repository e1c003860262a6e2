/*
 * Wraps the CC reserve and core parameter groups as typed wrappers. Every entry sits on the two
 * abstract bases, and the 1.3 and 1.2 subclasses add nothing, so both versions expose the same
 * members. Each base's Get chooses the subclass from the version's major and minor numbers and
 * throws for any other pair.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Reserve base; q_factor is its only entry and is read afresh from Node on each access.
    /// </summary>
    public abstract class CCReserve : XmlWrappersGroop
    {
        public XmlWrapperFix q_factor
        {
            get { return Node["q_factor", 0] as XmlWrapperFix; }
        }
        protected CCReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// The key ignores build and revision, so 1.3.2 gives a CC_1_3_0Reserve and 1.2.0 gives a
        /// CC_1_2_0Reserve; 1.4 throws.
        /// </summary>
        public static CCReserve Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            CCReserve xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.3":
                    xmlWrappersGroop = new CC_1_3_0Reserve(model, node);
                    break;
                case "1.2":
                    xmlWrappersGroop = new CC_1_2_0Reserve(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class CC_1_3_0Reserve : CCReserve
    {

        internal CC_1_3_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    public class CC_1_2_0Reserve : CCReserve
    {
        internal CC_1_2_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    /// <summary>
    /// Core base holding two tables that use different array wrapper types.
    /// </summary>
    public abstract class CCCore : XmlWrappersGroop
    {
        /// <summary>
        /// c is cast as XmlWrapperArrFloat and k as XmlWrapperArrFix; if the tree stores the other
        /// array type for either one, that getter returns null.
        /// </summary>
        public XmlWrapperArrFloat c_tab_0_c
        {
            get { return Node["c_tab", 0]["c", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperArrFix k_tab_0_k
        {
            get { return Node["k_tab", 0]["k", 0] as XmlWrapperArrFix; }
        }
        protected CCCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
        /// <summary>
        /// Uses the same rule as CCReserve.Get, but is called separately, so the reserve and core
        /// groups only match when both calls get the same version.
        /// </summary>
        public static CCCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            CCCore xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.3":
                    xmlWrappersGroop = new CC_1_3_0Core(model, node);
                    break;
                case "1.2":
                    xmlWrappersGroop = new CC_1_2_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class CC_1_3_0Core : CCCore
    {


        internal CC_1_3_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    public class CC_1_2_0Core : CCCore
    {
        internal CC_1_2_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
