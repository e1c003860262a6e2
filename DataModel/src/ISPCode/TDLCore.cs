/*
 * Exposes two float-array tables, each under a tab element, plus five float scalars from one node.
 * Get maps major/minor 1.0 to TDL_1_0_0Core and throws for anything else, so callers must hold a
 * 1.0.x version.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class TDLCore : XmlWrappersGroop
    {
        /// <summary>
        /// Looks up the tab element at index 0, then the table at index 0. The result is null if
        /// the node is not an XmlWrapperArrFloat.
        /// </summary>
        public XmlWrapperArrFloat lut_2d_h_tab_0_lut_2d_h => Node["lut_2d_h_tab", 0]["lut_2d_h", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat lut_2d_s_tab_0_lut_2d_s => Node["lut_2d_s_tab", 0]["lut_2d_s", 0] as XmlWrapperArrFloat;
        /// <summary>
        /// The scalars are single lookups at index 0, repeated on every access.
        /// </summary>
        public XmlWrapperFloat l_boundary_start_a => Node["l_boundary_start_a", 0] as XmlWrapperFloat;
        public XmlWrapperFloat l_boundary_start_b => Node["l_boundary_start_b", 0] as XmlWrapperFloat;
        public XmlWrapperFloat l_boundary_end_a => Node["l_boundary_end_a", 0] as XmlWrapperFloat;
        public XmlWrapperFloat l_boundary_end_b => Node["l_boundary_end_b", 0] as XmlWrapperFloat;
        
        public XmlWrapperFloat y_blend_factor_integer => Node["y_blend_factor_integer", 0] as XmlWrapperFloat;

        protected TDLCore(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static TDLCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            TDLCore res = null;
            // For example, 1.0.2 becomes "1.0" and matches. Version 1.1 throws, with the full
            // version in the message.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.0":
                    res = new TDL_1_0_0Core(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class TDL_1_0_0Core : TDLCore
    {
        internal TDL_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }


}
