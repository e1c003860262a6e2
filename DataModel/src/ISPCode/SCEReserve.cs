/*
 * Follows the same pattern as SCECore for its own node: six float accessors read by name at index
 * 0, and a Get factory that accepts only 1.1.
 */
using System;
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class SCEReserve : XmlWrappersGroop
    {
        /// <summary>
        /// The as cast yields null on a type mismatch instead of throwing, and nothing is cached.
        /// </summary>
        public XmlWrapperFloat a => Node["a", 0] as XmlWrapperFloat;
        public XmlWrapperFloat b => Node["b", 0] as XmlWrapperFloat;
        public XmlWrapperFloat c => Node["c", 0] as XmlWrapperFloat;
        public XmlWrapperFloat d => Node["d", 0] as XmlWrapperFloat;
        public XmlWrapperFloat e => Node["e", 0] as XmlWrapperFloat;
        public XmlWrapperFloat f => Node["f", 0] as XmlWrapperFloat;

        protected SCEReserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }

        public static SCEReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            SCEReserve res = null;
            // Only Major and Minor count, so 1.1.0 and 1.1.9 both give SCE_1_1_0Reserve. A null
            // version throws NullReferenceException here.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.1":
                    res = new SCE_1_1_0Reserve(model, node);
                    break;

                default:
                    throw new Exception($"Wrong Module Version {version}");
            }

            return res;
        }
    }

    public class SCE_1_1_0Reserve : SCEReserve
    {
        /// <summary>
        /// The internal constructor leaves Get as the only way to create one from outside the
        /// assembly.
        /// </summary>
        internal SCE_1_1_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

}
