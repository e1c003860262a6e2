/*
 * Exposes four float-array tables from one XML node, each reached through a tab element at index
 * 0. Get maps a module version to a concrete class and accepts only major/minor 2.0, whatever the
 * build.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class CSCore : XmlWrappersGroop
    {
        /// <summary>
        /// Reached by two indexed lookups that run again on every read. The as cast yields null
        /// when the node holds another wrapper type.
        /// </summary>
        public XmlWrapperArrFloat knee_point_lut_tab_0_knee_point_lut => Node["knee_point_lut_tab", 0]["knee_point_lut", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat y_weight_lut_tab_0_y_weight_lut => Node["y_weight_lut_tab", 0]["y_weight_lut", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat c_thr1_lut_tab_0_c_thr1_lut => Node["c_thr1_lut_tab", 0]["c_thr1_lut", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat c_thr2_lut_tab_0_c_thr2_lut => Node["c_thr2_lut_tab", 0]["c_thr2_lut", 0] as XmlWrapperArrFloat;
        protected CSCore(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static CSCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            CSCore res = null;
            // For example, 2.0.3 becomes "2.0" and maps to CS_2_0_0Core, while 2.1 reaches default
            // and throws.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.0":
                    res = new CS_2_0_0Core(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class CS_2_0_0Core : CSCore
    {
        internal CS_2_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

}
