/*
 * Wraps a node that exposes two XmlWrapperFix values. Get accepts only major/minor 2.0 and throws
 * for anything else.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class CSReserve : XmlWrappersGroop
    {
        public XmlWrapperFix luma_q => Node["luma_q", 0] as XmlWrapperFix;
        public XmlWrapperFix chroma_q => Node["chroma_q", 0] as XmlWrapperFix;
        
        protected CSReserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static CSReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            CSReserve res = null;
            // Build and revision are ignored, so 2.0.9 still matches "2.0".
            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.0":
                    res = new CS_2_0_0Reserve(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class CS_2_0_0Reserve : CSReserve
    {
        /// <summary>
        /// The internal constructor forces callers outside the assembly through CSReserve.Get.
        /// </summary>
        internal CS_2_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

}
