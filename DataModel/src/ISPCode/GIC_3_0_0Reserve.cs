/*
 * Concrete GIC reserve for version 3.0, built by GICReserve.Get; it adds nothing to the inherited
 * accessor.
 */
using DataModel.Extensions;
using DataModel.Xml;
using DataModel.Base;
using DataModel.ISPCode;
using DataModel.Code.ISPCode;

namespace DataModel.ISPCode
{
    public class GIC_3_0_0Reserve : GICReserve
    {
        internal GIC_3_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

    }
}
