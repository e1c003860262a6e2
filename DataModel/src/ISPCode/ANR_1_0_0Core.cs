using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Represented class ANR v1_0_0_Core
    /// </summary>
    public class ANR_1_0_0Core : ANRCore
    {
        /// <summary>
        /// Internal, so only code in this assembly can create it.
        /// </summary>
        internal ANR_1_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
