/*
 * Chooses which versioned HDR reserve wrapper to build for a node. Get keys on Major.Minor only
 * and maps 2.0, 2.2, 2.3 and 3.0 to their classes, throwing for any other pair. The base adds no
 * accessors, so callers reach fields through the concrete type.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class HDRReserve : XmlWrappersGroop
    {
        protected HDRReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
        public static HDRReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            HDRReserve r = null;
            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.2":
                    r = new HDR_2_2_0Reserve(model, node);
                    break;
                case "2.3":
                    r = new HDR_2_3_0Reserve(model, node);
                    break;
                case "2.0":
                    r = new HDR_2_0_0Reserve(model, node);
                    break;
                case "3.0":
                    r = new HDR_3_0_0Reserve(model, node);
                    break;
                default:
                    throw new Exception($"Wrong Module Version {version}");
            }
            return r;
        }
    }
}
