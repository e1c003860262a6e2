/*
 * Picks the GIC reserve wrapper for a module version and exposes one float-array element of the
 * wrapped XML node. Get is the way in from other assemblies, because the 3.0 subclass constructor
 * is internal.
 */
using System;

using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public abstract class GICReserve : XmlWrappersGroop
    {
        public XmlWrapperArrFloat radial_anchor_tab_0_radial_anchor
        {
            get
            {
                // Takes the first radial_anchor_tab child, then that child's first radial_anchor
                // child; the as cast gives null when the result is not an XmlWrapperArrFloat.
                return Node["radial_anchor_tab", 0]["radial_anchor", 0] as XmlWrapperArrFloat;
            }
        }
        protected GICReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        public static GICReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            GICReserve res = null;

            // Build and revision are ignored, so 3.0.5 formats to "3.0"; any other major.minor
            // throws.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "3.0": res = new GIC_3_0_0Reserve(model, node); break;
                default:
                    throw (new Exception(string.Format("Wrong Module Version {0}", version)));
            }

            return res;
        }

    }
}
