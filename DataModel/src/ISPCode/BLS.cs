/*
 * Exposes the BLS core parameters as typed wrappers: all five entries sit on the abstract base,
 * and the only version subclass adds nothing. Get accepts only the 1.2 version pair.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class BLSCore : XmlWrappersGroop
    {
        public XmlWrapperFix offset
        {
            get { return Node["offset", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix threshold_r
        {
            get { return Node["threshold_r", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix threshold_gr
        {
            get { return Node["threshold_gr", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix threshold_gb
        {
            get { return Node["threshold_gb", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix threshold_b
        {
            get { return Node["threshold_b", 0] as XmlWrapperFix; }
        }
        protected BLSCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Only the key "1.2" matches, so 1.2.5 yields a BLS_1_2_0Core, while 1.3 or 2.0 throws
        /// System.Exception naming the full version.
        /// </summary>
        public static BLSCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            BLSCore xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.2":
                    xmlWrappersGroop = new BLS_1_2_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class BLS_1_2_0Core : BLSCore
    {


        internal BLS_1_2_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
