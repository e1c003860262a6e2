using DataModel.Xml;
using System;
using System.Linq;

namespace DataModel.ISPCode
{
    /// <summary>
    /// Base for the local tone mapping reserve parameters, supporting versions 1.3 and 1.4 only.
    /// The coefficients c1 to c4, r0 and r1 are XmlWrapperFloat and the rest are fix, so reading
    /// one through the other wrapper type gives null.
    /// </summary>
    public abstract class LTMReserve : XmlWrappersGroop
    {
        /// <summary>
        /// Enable for the local tone mapping
        /// </summary>
        public XmlWrapperFix ltm_en { get { return this.Node["ltm_en", 0] as XmlWrapperFix; } }

        /// <summary>
        /// enable for the data collection chain
        /// </summary>
        public XmlWrapperFix data_collect_en { get { return this.Node["data_collect_en", 0] as XmlWrapperFix; } }

        /// <summary>
        /// enable for the  image processing chain
        /// </summary>
        public XmlWrapperFix img_process_en { get { return this.Node["img_process_en", 0] as XmlWrapperFix; } }

        /// <summary>
        /// enable for inverse gamma stage
        /// </summary>
        public XmlWrapperFix igamma_en { get { return this.Node["igamma_en", 0] as XmlWrapperFix; } }

        /// <summary>
        /// enable for LA stage
        /// </summary>
        public XmlWrapperFix la_en { get { return this.Node["la_en", 0] as XmlWrapperFix; } }

        /// <summary>
        /// enable for mask filter
        /// </summary>
        public XmlWrapperFix mask_filter_en { get { return this.Node["mask_filter_en", 0] as XmlWrapperFix; } }

        /// <summary>
        /// use gain mappding based on manual curve. if 0 it based on entropy curve
        /// </summary>
        public XmlWrapperFix ltm_scale_manual_curve_enable { get { return this.Node["ltm_scale_manual_curve_enable", 0] as XmlWrapperFix; } }

        /// <summary>
        /// use LA based on manual curve. if 0 it based on entropy curve
        /// </summary>
        public XmlWrapperFix la_manual_curve_enable { get { return this.Node["la_manual_curve_enable", 0] as XmlWrapperFix; } }

        /// <summary>
        /// C1 coefficient for local tone mapping in the WT domain
        /// </summary>
        public XmlWrapperFloat c1 { get { return this.Node["c1", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// C2 coefficient for local tone mapping in the WT domain
        /// </summary>
        public XmlWrapperFloat c2 { get { return this.Node["c2", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// C3 coefficient for local tone mapping in the WT domain
        /// </summary>
        public XmlWrapperFloat c3 { get { return this.Node["c3", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// C4 coefficient for local tone mapping in the WT domain
        /// </summary>
        public XmlWrapperFloat c4 { get { return this.Node["c4", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// defualt wavelet table when no LA is used
        /// </summary>
        public XmlWrapperArrFix wt_tab_0_wt { get { return this.Node["wt_tab", 0]["wt", 0] as XmlWrapperArrFix; } }

        /// <summary>
        /// mask filter kernel in linear domain. central value is the center of the kernel
        /// </summary>
        public XmlWrapperArrFix mask_filter_kernel_tab_0_mask_filter_kernel { get { return this.Node["mask_filter_kernel_tab", 0]["mask_filter_kernel", 0] as XmlWrapperArrFix; } }

        /// <summary>
        /// values for the curve that represent drivation of the linear output value vs intensity value in rectyify domain. linear even spacing of intensity value bin from 0 dark to max intensity value bright
        /// </summary>
        public XmlWrapperArrFix mask_rect_curve_tab_0_mask_rect_curve { get { return this.Node["mask_rect_curve_tab", 0]["mask_rect_curve", 0] as XmlWrapperArrFix; } }

        /// <summary>
        /// values for the gain curve vs intensity value with linear even spacing of intensity value bin from 0 dark to max intensity value bright. in case that ltm_scale_manual_curve_enable is 0 this values represent entropy distribution 9 - max entropy 0 - min entropy 
        /// </summary>
        public XmlWrapperArrFix ltm_curve_tab_0_ltm_curve { get { return this.Node["ltm_curve_tab", 0]["ltm_curve", 0] as XmlWrapperArrFix; } }

        /// <summary>
        /// threshold for value that considered too low and will be identify as bad pixel - mapped to 0
        /// </summary>
        public XmlWrapperFix lce_thd { get { return this.Node["lce_thd", 0] as XmlWrapperFix; } }

        /// <summary>
        /// R0 coefficient for local tone mapping
        /// </summary>
        public XmlWrapperFloat r0 { get { return this.Node["r0", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// R1 coefficient for local tone mapping
        /// </summary>
        public XmlWrapperFloat r1 { get { return this.Node["r1", 0] as XmlWrapperFloat; } }

        /// <summary>
        /// Protected, so only the version subclasses construct the base. Their own constructors are
        /// internal, which leaves Get as the route for outside callers.
        /// </summary>
        protected LTMReserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }

        /// <summary>
        /// Major.Minor selects the variant: 1.3.x gives LTM_1_3_0Reserve and 1.4.x gives
        /// LTM_1_4_0Reserve. The 1.0 and 2.0 versions that the TF factories accept are rejected
        /// here, so each module needs its own version number. A null version throws
        /// NullReferenceException before the check.
        /// </summary>
        public static LTMReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            LTMReserve ret = null;
            // The key is built from Major and Minor only. For example, Version(1,4,2) formats to
            // "1.4".
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "1.3":
                    ret = new LTM_1_3_0Reserve(model, node);
                    break;
                case "1.4":
                    ret = new LTM_1_4_0Reserve(model, node);
                    break;
            }
            // Any other key leaves ret null and throws a plain Exception. The message prints the
            // whole version, including any Build and Revision, even though only Major and Minor
            // were compared.
            if (null == ret)
            {
                throw new Exception(string.Format("Wrong Module Version {0}", version));
            }

            return ret;
        }
    }

    /// <summary>
    /// Represented class LTM v1_3_0_Reserve
    /// </summary>
    public class LTM_1_3_0Reserve : LTMReserve
    {
        internal LTM_1_3_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }

    /// <summary>
    /// Represented class LTM v1_4_0_Reserve
    /// </summary>
    public class LTM_1_4_0Reserve : LTMReserve
    {
        /// <summary>
        /// Neither LTM variant adds members, so every property above behaves the same for 1.3 and
        /// 1.4.
        /// </summary>
        internal LTM_1_4_0Reserve(ISPBaseModel model, XmlWrapper node)
            : base(model, node)
        {
        }
    }
}
