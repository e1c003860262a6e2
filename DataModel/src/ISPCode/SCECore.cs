/*
 * Exposes two float parameters of a node. Through Get, it selects SCE_1_1_0Core for major/minor
 * 1.1, and every other version throws.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class SCECore : XmlWrappersGroop
    {
        /// <summary>
        /// Each read repeats the name lookup, and the result is null if the node is not an
        /// XmlWrapperFloat.
        /// </summary>
        public XmlWrapperFloat shift_vector_cb => Node["shift_vector_cb", 0] as XmlWrapperFloat;
        public XmlWrapperFloat shift_vector_cr => Node["shift_vector_cr", 0] as XmlWrapperFloat;
        
        protected SCECore(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static SCECore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            SCECore res = null;
            // For example, 1.1.5 formats to "1.1" and matches.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.1":
                    res = new SCE_1_1_0Core(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class SCE_1_1_0Core : SCECore
    {
        internal SCE_1_1_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

}
