/*
 * Gives typed access to eight per-channel lookup tables of a linearization node: a p table and a
 * base table for each of r, gr, gb and b. All eight getters sit on the abstract base, and both
 * version classes add nothing, so 3.3 and 3.4 nodes expose the same members. Get only decides
 * which concrete class the caller holds, and any Major.Minor other than 3.3 or 3.4 throws.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    public abstract class LINEARIZATIONCore : XmlWrappersGroop
    {

        /// <summary>
        /// Each table getter reads the _tab child, then the array inside it, and returns the whole
        /// array as XmlWrapperArrFix. It returns null if that node holds another wrapper type.
        /// </summary>
        public XmlWrapperArrFix r_lut_p_tab_0_r_lut_p { get { return Node["r_lut_p_tab", 0]["r_lut_p", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix r_lut_base_tab_0_r_lut_base { get { return Node["r_lut_base_tab", 0]["r_lut_base", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix gr_lut_p_tab_0_gr_lut_p { get { return Node["gr_lut_p_tab", 0]["gr_lut_p", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix gr_lut_base_tab_0_gr_lut_base { get { return Node["gr_lut_base_tab", 0]["gr_lut_base", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix gb_lut_p_tab_0_gb_lut_p { get { return Node["gb_lut_p_tab", 0]["gb_lut_p", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix gb_lut_base_tab_0_gb_lut_base { get { return Node["gb_lut_base_tab", 0]["gb_lut_base", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix b_lut_p_tab_0_b_lut_p { get { return Node["b_lut_p_tab", 0]["b_lut_p", 0] as XmlWrapperArrFix; } }

        public XmlWrapperArrFix b_lut_base_tab_0_b_lut_base { get { return Node["b_lut_base_tab", 0]["b_lut_base", 0] as XmlWrapperArrFix; } }
        protected LINEARIZATIONCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
        public static LINEARIZATIONCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LINEARIZATIONCore r = null;
            // The switch string drops Build and Revision, so a version of 3.4.2 still selects
            // LINEARIZATION_3_4_0Core.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "3.4":
                    r = new LINEARIZATION_3_4_0Core(model, node);
                    break;
                case "3.3":
                    r = new LINEARIZATION_3_3_0Core(model, node);
                    break;
                default:
                    throw new Exception($"Wrong Module Version {version}");
            }
            return r;
        }
    }

    public class LINEARIZATION_3_4_0Core : LINEARIZATIONCore
    {
        internal LINEARIZATION_3_4_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }

    public class LINEARIZATION_3_3_0Core : LINEARIZATIONCore
    {
        internal LINEARIZATION_3_3_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
}
