/*
 * Exposes fourteen scalar float parameters of one node, each looked up by name at index 0 on every
 * access. Get accepts only major/minor 1.2 and throws for others. CV_1_2_0Core adds no members, so
 * the version choice decides only the runtime type.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class CVCore : XmlWrappersGroop
    {
        /// <summary>
        /// Every accessor returns null through the as cast if the named node is not an
        /// XmlWrapperFloat, so dereferencing the result unchecked can raise NullReferenceException.
        /// </summary>
        public XmlWrapperFloat r_to_y => Node["r_to_y", 0] as XmlWrapperFloat;
        public XmlWrapperFloat g_to_y => Node["g_to_y", 0] as XmlWrapperFloat;
        public XmlWrapperFloat b_to_y => Node["b_to_y", 0] as XmlWrapperFloat;
        public XmlWrapperFloat y_offset => Node["y_offset", 0] as XmlWrapperFloat;
        public XmlWrapperFloat ap => Node["ap", 0] as XmlWrapperFloat;
        public XmlWrapperFloat am => Node["am", 0] as XmlWrapperFloat;
        public XmlWrapperFloat bp => Node["bp", 0] as XmlWrapperFloat;
        public XmlWrapperFloat bm => Node["bm", 0] as XmlWrapperFloat;
        public XmlWrapperFloat cp => Node["cp", 0] as XmlWrapperFloat;
        public XmlWrapperFloat cm => Node["cm", 0] as XmlWrapperFloat;
        public XmlWrapperFloat dp => Node["dp", 0] as XmlWrapperFloat;
        public XmlWrapperFloat dm => Node["dm", 0] as XmlWrapperFloat;
        public XmlWrapperFloat kcr => Node["kcr", 0] as XmlWrapperFloat;
        public XmlWrapperFloat kcb => Node["kcb", 0] as XmlWrapperFloat;
        protected CVCore(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static CVCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            CVCore res = null;
            // For example, 1.2.4 formats to "1.2" and yields CV_1_2_0Core. Version 1.3 reaches
            // default and throws an Exception naming the full version.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.2":
                    res = new CV_1_2_0Core(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class CV_1_2_0Core : CVCore
    {
        internal CV_1_2_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }


}
