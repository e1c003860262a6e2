/*
 * Typed read accessors over one XML node whose entries include gains, exposure ratios, LED
 * settings and CCM matrices, plus a factory that picks a subclass from the module version. Every
 * property looks up a named child at index 0 on Node, going down one level per name for nested
 * entries, and casts the result with as. An element of a different wrapper type therefore reads as
 * null rather than throwing. Get maps Major.Minor to one of five subclasses, which add the entries
 * only some versions carry: shortGain in four of them and the IOT exposure ratio array in 2.7.
 */
using System;
using DataModel.Xml;
namespace DataModel.ISPCode
{
    public abstract class meta_config : XmlWrappersGroop
    {
        /// <summary>
        /// Float, enum, fixed and float-array accessors differ only in the cast. Picking the wrong
        /// wrapper type here makes the property return null for an element that is present.
        /// </summary>
        public XmlWrapperFloat CCT => Node["CCT", 0] as XmlWrapperFloat;
        public XmlWrapperFloat LuxIdx => Node["LuxIdx", 0] as XmlWrapperFloat;
        public XmlWrapperFloat Gain => Node["Gain", 0] as XmlWrapperFloat;
        public XmlWrapperFloat digitalGain => Node["digitalGain", 0] as XmlWrapperFloat;
        public XmlWrapperFloat ExpSensitivityRatio => Node["ExpSensitivityRatio", 0] as XmlWrapperFloat;
        public XmlWrapperFloat ExpTimeRatio => Node["ExpTimeRatio", 0] as XmlWrapperFloat;
        public XmlWrapperFloat ExpGainRatio => Node["ExpGainRatio", 0] as XmlWrapperFloat;
        public XmlWrapperFloat DrcGain => Node["DrcGain", 0] as XmlWrapperFloat;
        public XmlWrapperFloat DrcGainDark => Node["DrcGainDark", 0] as XmlWrapperFloat;
        public XmlWrapperFloat LensPosition => Node["LensPosition", 0] as XmlWrapperFloat;
        public XmlWrapperEnum HDRMode => Node["HDRMode", 0] as XmlWrapperEnum;
        public XmlWrapperFloat gain_r => Node["gain_r", 0] as XmlWrapperFloat;
        public XmlWrapperFloat gain_g => Node["gain_g", 0] as XmlWrapperFloat;
        public XmlWrapperFloat gain_b => Node["gain_b", 0] as XmlWrapperFloat;
        public XmlWrapperFix HDRZrecSel => Node["HDRZrecSel", 0] as XmlWrapperFix;
        public XmlWrapperFix HDRZrecPattern => Node["HDRZrecPattern", 0] as XmlWrapperFix;
        public XmlWrapperFix HDRZrecFirstRBExp => Node["HDRZrecFirstRBExp", 0] as XmlWrapperFix;
        public XmlWrapperFloat LEDSensitivity => Node["LEDSensitivity", 0] as XmlWrapperFloat;
        public XmlWrapperFix NumOfLed => Node["NumOfLed", 0] as XmlWrapperFix;
        public XmlWrapperFloat Led1IdxRatio => Node["Led1IdxRatio", 0] as XmlWrapperFloat;
        public XmlWrapperFloat Led2IdxRatio => Node["Led2IdxRatio", 0] as XmlWrapperFloat;
        public XmlWrapperEnum SensorType => Node["SensorType", 0] as XmlWrapperEnum;
        public XmlWrapperArrFloat CustomAec => Node["CustomAec", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat CustomAwb => Node["CustomAwb", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat CustomAf => Node["CustomAf", 0] as XmlWrapperArrFloat;
        /// <summary>
        /// Three chained lookups, CCM then IFE then Flag, each taking the first match. The index
        /// passed at every level is 0, whatever digits the property name holds.
        /// </summary>
        public XmlWrapperFix CCM_0_IFE_1_Flag => Node["CCM", 0]["IFE", 0]["Flag", 0] as XmlWrapperFix;
        public XmlWrapperArrFloat CCM_0_IFE_1_Matrix => Node["CCM", 0]["IFE", 0]["Matrix", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat CCM_0_IFE_1_Offset => Node["CCM", 0]["IFE", 0]["Offset", 0] as XmlWrapperArrFloat;
        public XmlWrapperFix CCM_0_BPS_1_Flag => Node["CCM", 0]["BPS", 0]["Flag", 0] as XmlWrapperFix;
        public XmlWrapperArrFloat CCM_0_BPS_1_Matrix => Node["CCM", 0]["BPS", 0]["Matrix", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat CCM_0_BPS_1_Offset => Node["CCM", 0]["BPS", 0]["Offset", 0] as XmlWrapperArrFloat;
        public XmlWrapperFix CCM_0_IPE_1_Flag => Node["CCM", 0]["IPE", 0]["Flag", 0] as XmlWrapperFix;
        public XmlWrapperArrFloat CCM_0_IPE_1_Matrix => Node["CCM", 0]["IPE", 0]["Matrix", 0] as XmlWrapperArrFloat;
        public XmlWrapperArrFloat CCM_0_IPE_1_Offset => Node["CCM", 0]["IPE", 0]["Offset", 0] as XmlWrapperArrFloat;

        /// <summary>
        /// Protected so that only the version subclasses construct the base.
        /// </summary>
        protected meta_config(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }
        /// <summary>
        /// Only Major and Minor are compared, so Version 2.8.5 formats as "2.8" and yields
        /// meta_config_2_8_0. A null version fails on the Major read before any case is tried.
        /// </summary>
        public static meta_config Get(ISPBaseModel model, Xml.XmlWrapper node, Version version)
        {
            meta_config model2;

            // Components are formatted without padding, so Version 2.10 becomes "2.10", which
            // matches no case.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.7":
                    model2 = new meta_config_2_7_0(model, node);
                    break;
                case "2.3":
                    model2 = new meta_config_2_3_0(model, node);
                    break;
                case "2.8":
                    model2 = new meta_config_2_8_0(model, node);
                    break;
                case "3.8":
                    model2 = new meta_config_3_8_0(model, node);
                    break;
                case "4.8":
                    model2 = new meta_config_4_8_0(model, node);
                    break;
                default:
                    // Unsupported versions throw a plain Exception whose message carries the
                    // version as passed in.
                    throw new Exception($"Wrong Module Version {version}");
            }
            return model2;
        }
    }
    /// <summary>
    /// 2.7 is the one version here without shortGain; it exposes the IOT exposure ratio array
    /// instead.
    /// </summary>
    public class meta_config_2_7_0 : meta_config
    {
        public XmlWrapperArrFloat IOT_0_exposure_ratio => Node["IOT", 0]["exposure_ratio", 0] as XmlWrapperArrFloat;

        /// <summary>
        /// Internal, so code outside this assembly gets instances through Get.
        /// </summary>
        internal meta_config_2_7_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class meta_config_2_3_0 : meta_config
    {
        /// <summary>
        /// shortGain is redeclared in each of the four subclasses rather than in meta_config.
        /// Callers holding the base type must cast to the concrete class to reach it.
        /// </summary>
        public XmlWrapperFloat shortGain => Node["shortGain", 0] as XmlWrapperFloat;

        internal meta_config_2_3_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class meta_config_2_8_0 : meta_config
    {
        public XmlWrapperFloat shortGain => Node["shortGain", 0] as XmlWrapperFloat;

        internal meta_config_2_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class meta_config_3_8_0 : meta_config
    {
        public XmlWrapperFloat shortGain => Node["shortGain", 0] as XmlWrapperFloat;

        internal meta_config_3_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class meta_config_4_8_0 : meta_config
    {
        public XmlWrapperFloat shortGain => Node["shortGain", 0] as XmlWrapperFloat;

        internal meta_config_4_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
}
