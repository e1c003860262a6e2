/*
 * Wraps an HDR video node with two fix accessors, maxcll and maxfall, declared on the base so
 * every version shares them. Get accepts only Major.Minor 1.0, returning HDRVIDEO_1_0_0Reserve,
 * which adds nothing. Any other version, such as 1.1, throws.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    public abstract class HDRVIDEOReserve : XmlWrappersGroop
    {

        public XmlWrapperFix maxcll { get { return Node["maxcll", 0] as XmlWrapperFix; } }
        public XmlWrapperFix maxfall { get { return Node["maxfall", 0] as XmlWrapperFix; } }
        protected HDRVIDEOReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
        public static HDRVIDEOReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            HDRVIDEOReserve r = null;
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.0":
                    r = new HDRVIDEO_1_0_0Reserve(model, node);
                    break;
                default:
                    throw new Exception($"Wrong Module Version {version}");
            }
            return r;
        }
    }

    public class HDRVIDEO_1_0_0Reserve : HDRVIDEOReserve
    {
        internal HDRVIDEO_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
}
