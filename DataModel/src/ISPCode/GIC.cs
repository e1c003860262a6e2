/*
 * Wraps the GIC core parameters as typed wrappers, mixing Fix and Float scalars with three tables.
 * All members sit on the abstract base, and the single 3.0 subclass adds nothing. Get accepts only
 * major 3 with minor 0.
 */
using DataModel.Xml;

namespace DataModel.ISPCode
{
    public abstract class GICCore : XmlWrappersGroop
    {
        public XmlWrapperFix enable_gic
        {
            get { return Node["enable_gic", 0] as XmlWrapperFix; }
        }
        public XmlWrapperFix enable_pnr
        {
            get { return Node["enable_pnr", 0] as XmlWrapperFix; }
        }
        /// <summary>
        /// The first noise_std_lut inside the first noise_std_lut_tab; if the outer lookup returns
        /// null, the inner index throws instead of returning null.
        /// </summary>
        public XmlWrapperArrFloat noise_std_lut_tab_0_noise_std_lut
        {
            get { return Node["noise_std_lut_tab", 0]["noise_std_lut", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperFloat gic_noise_scale
        {
            get { return Node["gic_noise_scale", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperFloat gic_correction_strength
        {
            get { return Node["gic_correction_strength", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperFix thin_line_noise_offset
        {
            get { return Node["thin_line_noise_offset", 0] as XmlWrapperFix; }
        }
        public XmlWrapperArrFloat pnr_noise_scale_tab_0_pnr_noise_scale
        {
            get { return Node["pnr_noise_scale_tab", 0]["pnr_noise_scale", 0] as XmlWrapperArrFloat; }
        }
        public XmlWrapperFloat pnr_correction_strength
        {
            get { return Node["pnr_correction_strength", 0] as XmlWrapperFloat; }
        }
        public XmlWrapperArrFloat radial_pnr_str_adj_tab_0_radial_pnr_str_adj
        {
            get { return Node["radial_pnr_str_adj_tab", 0]["radial_pnr_str_adj", 0] as XmlWrapperArrFloat; }
        }
        protected GICCore(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Only "3.0" is accepted, so 3.0.4 builds a GIC_3_0_0Core and 3.1 throws System.Exception
        /// with the full version text.
        /// </summary>
        public static GICCore Get(ISPBaseModel model, XmlWrapper node, System.Version version)
        {
            GICCore xmlWrappersGroop = null;
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "3.0":
                    xmlWrappersGroop = new GIC_3_0_0Core(model, node);
                    break;
                default:
                    throw new System.Exception(string.Format("Wrong Module Version {0}", version));
            }

            return xmlWrappersGroop;
        }
    }

    public class GIC_3_0_0Core : GICCore
    {


        internal GIC_3_0_0Core(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
