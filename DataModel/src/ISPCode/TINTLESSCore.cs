/*
 * Exposes the TINTLESS module's settings, held in an XML node, as typed wrapper properties, and
 * picks the concrete class for a module version. Callers go through Get, which builds the subclass
 * matching the version over the same model and node.
 */
namespace DataModel.ISPCode
{
    using Xml;

    public abstract class TINTLESSCore : XmlWrappersGroop
    {
        /// <summary>
        /// Walks two levels: the first tintless_threshold_tab child, then its first
        /// tintless_threshold child. The as cast yields null if that element is not an array
        /// wrapper.
        /// </summary>
        public XmlWrapperArrFix tintless_threshold_tab_0_tintless_threshold => Node["tintless_threshold_tab", 0]["tintless_threshold", 0] as XmlWrapperArrFix;

        public XmlWrapperFix tintless_high_accuracy_mode => Node["tintless_high_accuracy_mode", 0] as XmlWrapperFix;

        public XmlWrapperFix tintless_update_delay => Node["tintless_update_delay", 0] as XmlWrapperFix;

        public XmlWrapperFloat tintless_trace_percentage => Node["tintless_trace_percentage", 0] as XmlWrapperFloat;

        public XmlWrapperFloat center_weight => Node["center_weight", 0] as XmlWrapperFloat;

        public XmlWrapperFloat corner_weight => Node["corner_weight", 0] as XmlWrapperFloat;

        // Use static function Get
        protected TINTLESSCore(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static TINTLESSCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            TINTLESSCore result = null;
            // Build and revision are dropped, so version 2.0.5 gives the key "2.0", while 2.1
            // falls to default and throws.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "2.0":
                    result = new TINTLESS_2_0_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }
            return result;
        }
    }

    public class TINTLESS_2_0_0Core : TINTLESSCore
    {
        internal TINTLESS_2_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
}
