/*
 * Holds two float-array tables, two float scalars and two XmlWrapperFix values from one node. Get
 * admits only major/minor 1.0 and throws otherwise.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class TDLReserve : XmlWrappersGroop
    {
        /// <summary>
        /// Runs two indexed lookups, tab element then table, each at index 0, and repeats them on
        /// every access.
        /// </summary>
        public XmlWrapperArrFloat lut_1d_h_tab_0_lut_1d_h => Node["lut_1d_h_tab", 0]["lut_1d_h", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat lut_1d_s_tab_0_lut_1d_s => Node["lut_1d_s_tab", 0]["lut_1d_s", 0] as XmlWrapperArrFloat;
        public XmlWrapperFloat k_b_integer => Node["k_b_integer", 0] as XmlWrapperFloat;
        public XmlWrapperFloat k_r_integer => Node["k_r_integer", 0] as XmlWrapperFloat;
        /// <summary>
        /// The as cast returns null if the node holds another wrapper type.
        /// </summary>
        public XmlWrapperFix h_shift => Node["h_shift", 0] as XmlWrapperFix;
        public XmlWrapperFix s_shift => Node["s_shift", 0] as XmlWrapperFix;

        protected TDLReserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static TDLReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            TDLReserve res = null;
            // For example, 1.0.3 formats to "1.0" and gives TDL_1_0_0Reserve, and all other pairs
            // throw.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.0":
                    res = new TDL_1_0_0Reserve(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class TDL_1_0_0Reserve : TDLReserve
    {
        /// <summary>
        /// The constructor is internal, so outside the assembly only Get creates instances.
        /// </summary>
        internal TDL_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
}
