/*
 * Exposes one module's settings from a wrapped XML node as typed properties, and picks the
 * concrete subclass for a given module version. Each property looks up a named child of Node at
 * index 0, and sometimes a named child of that child. It then casts the result with `as` to the
 * wrapper type it expects, so a node of another wrapper type comes back as null rather than
 * throwing. The properties only read through Node on each access and keep no fields or cache, so
 * they always reflect the current tree. Callers get an instance through Get, which maps the
 * version to a subclass.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    public abstract class LENRCore : XmlWrappersGroop
    {
        /// <summary>
        /// Table properties walk two levels: first the "&lt;name&gt;_tab" container at index 0,
        /// then the element of the same base name inside it at index 0. Only the first table and
        /// its first entry are reachable through these accessors.
        /// </summary>
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_th_tab_0_lenr_dn4_8_16_bltr_th { get { return this.Node["lenr_dn4_8_16_bltr_th_tab", 0]["lenr_dn4_8_16_bltr_th", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_gap_tab_0_lenr_dn4_8_16_bltr_gap { get { return this.Node["lenr_dn4_8_16_bltr_gap_tab", 0]["lenr_dn4_8_16_bltr_gap", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_ctrl_th_tab_0_lenr_dn4_8_16_bltr_ctrl_th { get { return this.Node["lenr_dn4_8_16_bltr_ctrl_th_tab", 0]["lenr_dn4_8_16_bltr_ctrl_th", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_bltr_ctrl_w_tab_0_lenr_dn4_8_16_bltr_ctrl_w { get { return this.Node["lenr_dn4_8_16_bltr_ctrl_w_tab", 0]["lenr_dn4_8_16_bltr_ctrl_w", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_bltr_snr_gain_arr_tab_0_lenr_dn4_bltr_snr_gain_arr { get { return this.Node["lenr_dn4_bltr_snr_gain_arr_tab", 0]["lenr_dn4_bltr_snr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn8_bltr_snr_gain_arr_tab_0_lenr_dn8_bltr_snr_gain_arr { get { return this.Node["lenr_dn8_bltr_snr_gain_arr_tab", 0]["lenr_dn8_bltr_snr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn16_bltr_snr_gain_arr_tab_0_lenr_dn16_bltr_snr_gain_arr { get { return this.Node["lenr_dn16_bltr_snr_gain_arr_tab", 0]["lenr_dn16_bltr_snr_gain_arr", 0] as XmlWrapperArrFix; } }
        /// <summary>
        /// This property and lce_rnr_gain_arr below are read as float arrays, while their
        /// neighbours are fixed-point arrays. Changing the expected wrapper type here without
        /// changing the XML content makes the getter return null.
        /// </summary>
        public XmlWrapperArrFloat bltr_rnr_gain_arr_tab_0_bltr_rnr_gain_arr { get { return this.Node["bltr_rnr_gain_arr_tab", 0]["bltr_rnr_gain_arr", 0] as XmlWrapperArrFloat; } }
        public XmlWrapperArrFix lenr_dn4_8_16_lce_core_p_tab_0_lenr_dn4_8_16_lce_core_p { get { return this.Node["lenr_dn4_8_16_lce_core_p_tab", 0]["lenr_dn4_8_16_lce_core_p", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_lce_core_n_tab_0_lenr_dn4_8_16_lce_core_n { get { return this.Node["lenr_dn4_8_16_lce_core_n_tab", 0]["lenr_dn4_8_16_lce_core_n", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_lce_scale_p_tab_0_lenr_dn4_8_16_lce_scale_p { get { return this.Node["lenr_dn4_8_16_lce_scale_p_tab", 0]["lenr_dn4_8_16_lce_scale_p", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_lce_scale_n_tab_0_lenr_dn4_8_16_lce_scale_n { get { return this.Node["lenr_dn4_8_16_lce_scale_n_tab", 0]["lenr_dn4_8_16_lce_scale_n", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_lce_clamp_p_tab_0_lenr_dn4_8_16_lce_clamp_p { get { return this.Node["lenr_dn4_8_16_lce_clamp_p_tab", 0]["lenr_dn4_8_16_lce_clamp_p", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_8_16_lce_clamp_n_tab_0_lenr_dn4_8_16_lce_clamp_n { get { return this.Node["lenr_dn4_8_16_lce_clamp_n_tab", 0]["lenr_dn4_8_16_lce_clamp_n", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn4_lce_snr_gain_arr_tab_0_lenr_dn4_lce_snr_gain_arr { get { return this.Node["lenr_dn4_lce_snr_gain_arr_tab", 0]["lenr_dn4_lce_snr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn8_lce_snr_gain_arr_tab_0_lenr_dn8_lce_snr_gain_arr { get { return this.Node["lenr_dn8_lce_snr_gain_arr_tab", 0]["lenr_dn8_lce_snr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFix lenr_dn16_lce_snr_gain_arr_tab_0_lenr_dn16_lce_snr_gain_arr { get { return this.Node["lenr_dn16_lce_snr_gain_arr_tab", 0]["lenr_dn16_lce_snr_gain_arr", 0] as XmlWrapperArrFix; } }
        public XmlWrapperArrFloat lce_rnr_gain_arr_tab_0_lce_rnr_gain_arr { get { return this.Node["lce_rnr_gain_arr_tab", 0]["lce_rnr_gain_arr", 0] as XmlWrapperArrFloat; } }
        /// <summary>
        /// Scalar settings sit directly under Node at index 0, with no table level between them.
        /// </summary>
        public XmlWrapperFloat skin_hue_min { get { return Node["skin_hue_min", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_hue_max { get { return Node["skin_hue_max", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_y_min { get { return Node["skin_y_min", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_y_max { get { return Node["skin_y_max", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_saturation_min_y_max { get { return Node["skin_saturation_min_y_max", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_saturation_max_y_max { get { return Node["skin_saturation_max_y_max", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_saturation_min_y_min { get { return Node["skin_saturation_min_y_min", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_saturation_max_y_min { get { return Node["skin_saturation_max_y_min", 0] as XmlWrapperFloat; } }
        /// <summary>
        /// This is the only scalar read as a fixed-point value; the other scalars here are floats.
        /// </summary>
        public XmlWrapperFix skin_boundary_probability { get { return Node["skin_boundary_probability", 0] as XmlWrapperFix; } }
        public XmlWrapperFloat skin_percent { get { return Node["skin_percent", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat skin_non_skin_to_skin_q_ratio { get { return Node["skin_non_skin_to_skin_q_ratio", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat face_boundary { get { return Node["face_boundary", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat face_transition { get { return Node["face_transition", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// Protected, so only subclasses construct instances; Get is the public way to obtain one.
        /// </summary>
        protected LENRCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
        /// <summary>
        /// Dispatches on Major and Minor only, so Build and Revision are ignored. For example,
        /// 1.0.3 and 1.0.0 both give LENR_1_0_0Core.
        /// </summary>
        public static LENRCore Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LENRCore module = null;
            // The key is built as "Major.Minor", so 1.0 becomes "1.0" and 1.10 becomes "1.10".
            // Cases must be written in that exact form to match.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    module = new LENR_1_0_0Core(model, node);
                    break;
                // Any unlisted Major.Minor pair fails here, with the full version in the message,
                // and no instance is created. A new version therefore needs a case added above.
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return module;
        }
    }
}
