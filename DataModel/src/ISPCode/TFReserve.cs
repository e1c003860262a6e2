/*
 * Exposes the TF reserve parameter block of an XML-backed ISP model as typed scalar properties, in
 * the same way as the core block but with no nested tables. TFReserve declares every property, and
 * both version subclasses add nothing. The static Get chooses between the two subclasses from the
 * major and minor version and throws for any other version.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Every property is a single XmlWrapperFix taken from the first child with that name and
    /// looked up again on each access. The as cast turns a child of any other type into null.
    /// </summary>
    public abstract class TFReserve : XmlWrappersGroop
    {
        public XmlWrapperFix blending_mode { get { return this.Node["blending_mode", 0] as XmlWrapperFix; } }
        public XmlWrapperFix is_anr_strength_blender_mode { get { return this.Node["is_anr_strength_blender_mode", 0] as XmlWrapperFix; } }
        public XmlWrapperFix disable_luma_ghost_detection { get { return this.Node["disable_luma_ghost_detection", 0] as XmlWrapperFix; } }
        public XmlWrapperFix disable_chroma_ghost_detection { get { return this.Node["disable_chroma_ghost_detection", 0] as XmlWrapperFix; } }
        public XmlWrapperFix enable_lnr { get { return this.Node["enable_lnr", 0] as XmlWrapperFix; } }
        public XmlWrapperFix noise_params_y_uv_limit { get { return this.Node["noise_params_y_uv_limit", 0] as XmlWrapperFix; } }
        public XmlWrapperFix noise_params_cb_uv_limit { get { return this.Node["noise_params_cb_uv_limit", 0] as XmlWrapperFix; } }
        public XmlWrapperFix noise_params_cr_uv_limit { get { return this.Node["noise_params_cr_uv_limit", 0] as XmlWrapperFix; } }
        public XmlWrapperFix use_anr_for_decisions_y { get { return this.Node["use_anr_for_decisions_y", 0] as XmlWrapperFix; } }
        public XmlWrapperFix use_anr_for_decisions_c { get { return this.Node["use_anr_for_decisions_c", 0] as XmlWrapperFix; } }
        public XmlWrapperFix enable_noise_est_by_luma { get { return this.Node["enable_noise_est_by_luma", 0] as XmlWrapperFix; } }
        public XmlWrapperFix enable_noise_est_by_chroma { get { return this.Node["enable_noise_est_by_chroma", 0] as XmlWrapperFix; } }
        /// <summary>
        /// padding_by_reflection_override and padding_by_reflection are exposed as two independent
        /// scalars, and nothing here ties one to the other.
        /// </summary>
        public XmlWrapperFix padding_by_reflection_override { get { return this.Node["padding_by_reflection_override", 0] as XmlWrapperFix; } }
        public XmlWrapperFix padding_by_reflection { get { return this.Node["padding_by_reflection", 0] as XmlWrapperFix; } }
        public XmlWrapperFix morph_erode_en { get { return this.Node["morph_erode_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix morph_dilate_en { get { return this.Node["morph_dilate_en", 0] as XmlWrapperFix; } }
        public XmlWrapperFix smear_inputs_for_decisions { get { return this.Node["smear_inputs_for_decisions", 0] as XmlWrapperFix; } }
        public XmlWrapperFix indications_premultiply_factor { get { return this.Node["indications_premultiply_factor", 0] as XmlWrapperFix; } }
        public XmlWrapperFix invert_temporal_blending_weights { get { return this.Node["invert_temporal_blending_weights", 0] as XmlWrapperFix; } }
        /// <summary>
        /// Protected, so instances come only through the two version subclasses; model and node
        /// pass straight to the base.
        /// </summary>
        protected TFReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Uses the same mapping as TFCore.Get: version 1.0.x gives TF_1_0_0Reserve, 2.0.x gives
        /// TF_2_0_0Reserve, and anything else throws an Exception that names the version.
        /// </summary>
        public static TFReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            TFReserve ret = null;
            // Build and Revision are ignored, so new Version(2, 0, 9) selects the 2.0 case.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.0":
                    ret = new TF_1_0_0Reserve(model, node);
                    break;
                case "2.0":
                    ret = new TF_2_0_0Reserve(model, node);
                    break;
            }
            // Null here only when no case matched, so the method never returns null.
            if (null == ret)
            {
                throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return ret;
        }
    }

    /// <summary>
    /// Represented class TF v1_0_0_Reserve
    /// </summary>
    public class TF_1_0_0Reserve : TFReserve
    {
        /// <summary>
        /// Adds no members, so a 1.0 reserve block has only the shared property set.
        /// </summary>
        internal TF_1_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }

    /// <summary>
    /// Represented class TF v2_0_0_Reserve
    /// </summary>
    public class TF_2_0_0Reserve : TFReserve
    {
        /// <summary>
        /// Also adds no members, so 1.0 and 2.0 reserve objects differ only in their runtime type.
        /// </summary>
        internal TF_2_0_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
