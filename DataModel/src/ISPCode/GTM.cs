/*
 * Wraps the two GTM reserve flags as typed wrappers on an abstract base. Get builds the only
 * subclass, for version 1.0, and rejects every other major and minor pair.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class GTMReserve : XmlWrappersGroop
    {
        public XmlWrapperFix v2_enable
        {
            get { return Node["v2_enable", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix manual_curve_enable
        {
            get { return Node["manual_curve_enable", 0] as XmlWrapperFix; }
        }
        protected GTMReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Any build or revision of 1.0 gives a GTM_1_0_0Reserve; other pairs throw.
        /// </summary>
        public static GTMReserve Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            GTMReserve xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    xmlWrappersGroop = new GTM_1_0_0Reserve(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class GTM_1_0_0Reserve : GTMReserve
    {


        internal GTM_1_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
