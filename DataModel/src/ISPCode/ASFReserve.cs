/*
 * Exposes one float-array table and six XmlWrapperFix values from a single XML node, and chooses a
 * concrete wrapper class from a module version. Outside callers go through Get, which looks only
 * at major and minor. Any 3.0.x version maps to ASF_3_0_0Reserve, and every other pair throws.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class ASFReserve : XmlWrappersGroop
    {
        /// <summary>
        /// Looks up the tab element at index 0, then its child at index 0. The lookup runs again on
        /// every read, and the as cast gives null if the node found is not an XmlWrapperArrFloat.
        /// </summary>
        public XmlWrapperArrFloat radial_anchor_tab_0_radial_anchor => Node["radial_anchor_tab", 0]["radial_anchor", 0] as XmlWrapperArrFloat;
        
        /// <summary>
        /// Each value here is a fresh name lookup at index 0, and none is cached. On a type
        /// mismatch the result is null, with no exception.
        /// </summary>
        public XmlWrapperFix face_enable => Node["face_enable", 0] as XmlWrapperFix;
        public XmlWrapperFix edge_alignment_enable => Node["edge_alignment_enable", 0] as XmlWrapperFix;
        public XmlWrapperFix layer_1_enable => Node["layer_1_enable", 0] as XmlWrapperFix;
        public XmlWrapperFix layer_2_enable => Node["layer_2_enable", 0] as XmlWrapperFix;
        public XmlWrapperFix radial_enable => Node["radial_enable", 0] as XmlWrapperFix;
        public XmlWrapperFix contrast_enable => Node["contrast_enable", 0] as XmlWrapperFix;
        
        protected ASFReserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static ASFReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            ASFReserve res = null;
            // Build and revision are dropped, so 3.0.7 becomes "3.0" and matches. A null version
            // throws NullReferenceException here.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "3.0":
                    res = new ASF_3_0_0Reserve(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class ASF_3_0_0Reserve : ASFReserve
    {
        /// <summary>
        /// The constructor is internal, so code outside this assembly gets instances only through
        /// ASFReserve.Get.
        /// </summary>
        internal ASF_3_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
}
