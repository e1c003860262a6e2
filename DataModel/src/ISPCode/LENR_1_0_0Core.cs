/*
 * Version 1.0 LENR module; adds nothing beyond the base accessors.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{    
    public class LENR_1_0_0Core : LENRCore
    {        
        internal LENR_1_0_0Core (ISPBaseModel model, XmlWrapper node) : base(model, node){ }
    }
}
