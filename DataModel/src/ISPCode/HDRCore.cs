/*
 * Maps a module version to one of four HDR core wrappers over the same XML node. Callers receive
 * the base type and must cast it to reach version-specific properties.
 */
using System;

using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public abstract class HDRCore : XmlWrappersGroop
    {
        protected HDRCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        public static HDRCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            HDRCore res = null;

            // The build number is ignored, so 2.3.4 yields "2.3" and an HDR_2_3_0Core; versions
            // such as 2.1 or 4.0 fall to the default and throw.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "2.2": res = new HDR_2_2_0Core(model, node); break;
                case "2.3": res = new HDR_2_3_0Core(model, node); break;
                case "2.0": res = new HDR_2_0_0Core(model, node); break;
                case "3.0": res = new HDR_3_0_0Core(model, node); break;
                default:
                    throw (new Exception(string.Format("Wrong Module Version {0}", version)));
            }

            return res;
        }

    }
}
