/*
 * Wraps the demosaic core parameters as typed wrappers. All eight entries are declared on the
 * abstract base, and the 3.6 and 3.7 subclasses add none, so the version only decides which
 * concrete type Get returns. Every getter looks up its entry by name on each access.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class DEMOSAICCore : XmlWrappersGroop
    {
        /// <summary>
        /// The only Float entry in this group; the other seven are cast as XmlWrapperFix and give
        /// null if the node has another wrapper type.
        /// </summary>
        public XmlWrapperFloat edge_det_weight
        {
            get { return Node["edge_det_weight", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperFix edge_det_noise_offset
        {
            get { return Node["edge_det_noise_offset", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix dis_directional_g
        {
            get { return Node["dis_directional_g", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix dis_directional_rb
        {
            get { return Node["dis_directional_rb", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix lambda_g
        {
            get { return Node["lambda_g", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix lambda_rb
        {
            get { return Node["lambda_rb", 0] as XmlWrapperFix; }
        }

        public XmlWrapperFix en_dyna_clamp_g
        {
            get { return Node["en_dyna_clamp_g", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix en_dyna_clamp_rb
        {
            get { return Node["en_dyna_clamp_rb", 0] as XmlWrapperFix; }
        }
        protected DEMOSAICCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Matches on the "Major.Minor" string, so case order does not matter: 3.7.1 gives
        /// DEMOSAIC_3_7_0Core and 3.6.0 gives DEMOSAIC_3_6_0Core. Other pairs throw
        /// System.Exception, and a null version throws at version.Major.
        /// </summary>
        public static DEMOSAICCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            DEMOSAICCore xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "3.6":
                    xmlWrappersGroop = new DEMOSAIC_3_6_0Core(model, node);
                    break;
                case "3.7":
                    xmlWrappersGroop = new DEMOSAIC_3_7_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class DEMOSAIC_3_6_0Core : DEMOSAICCore
    {

        internal DEMOSAIC_3_6_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
    public class DEMOSAIC_3_7_0Core : DEMOSAICCore
    {
        internal DEMOSAIC_3_7_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
