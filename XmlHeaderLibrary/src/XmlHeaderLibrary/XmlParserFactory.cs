/*
 * Turns a HeaderType into a new XML parser object derived from BaseXmlHeader, with
 * createHeaderParser_main and createHeaderParser_ss choosing between two families of parser
 * classes. Unlike the mapper factory, both methods also handle the four module-list types. All
 * DS4to1 types and the BPS DEMUX type have no parser case and go to the error path. Each call
 * returns a new instance and the factory holds no state; CBaseTuningData caches the result per
 * type and later calls parseHeaderData on it.
 */
using System;

namespace XmlHeaderLibrary
{
    /// <summary>
    /// Has no fields or resources, so one instance can be shared across all create calls.
    /// </summary>
    public class XmlParserFactory : IDisposable
    {
        public XmlParserFactory()
        {
        }

        /// <summary>
        /// Returns the main-line parser for each supported type. Class names do not always track
        /// the enum version, so the mapping must be read from the cases; for example,
        /// PDPC_V10_MODULE yields IfePdpc11Header.
        /// </summary>
        public BaseXmlHeader createHeaderParser_main(HeaderType hdType)
        {
            // For ABF_V34 this method returns the class with the 2 suffix and the ss method the
            // plain one, the reverse of the pedestal, linearization and other suffixed IFE cases.
            switch (hdType)
            {
                // IFE modules
                case HeaderType.ABF_V34_MODULE: return new IfeAbf34Header2();
                case HeaderType.PEDEST_V13_MODULE: return new IfePedestal13Header();
                case HeaderType.LINEAR_V33_MODULE: return new IfeLinearization33Header();
                case HeaderType.PDPC_V10_MODULE: return new IfePdpc11Header();
                case HeaderType.HDR_V22_MODULE: return new IfeHdr22Header();
                case HeaderType.DEMUX_V13_MODULE: return new IfeDemux13Header();
                case HeaderType.BPCBCC_V50_MODULE: return new IfeBpcbcc50Header();
                case HeaderType.BLS_V12_MODULE: return new IfeBls12Header();
                case HeaderType.ROLLOFF_V34_MODULE: return new IfeLsc34Header();
                case HeaderType.DEMOSAIC_V36_MODULE: return new IfeDemosaic36Header();
                case HeaderType.CC_V12_MODULE: return new IfeCc12Header();
                case HeaderType.GTM_V10_MODULE: return new IfeGtm10Header();
                case HeaderType.GAMMA_V16_MODULE: return new IfeGamma16Header();
                // The IFE group ends at CST with no DS4to1 cases, so those four IFE values return
                // null here, while the mapper factory builds a mapper for them.
                case HeaderType.CST_V12_MODULE: return new IfeCst12Header();

                // BPS modules
                case HeaderType.LINEAR_V34_BPS_MODULE: return new BpsLinearization34Header();
                case HeaderType.PDPC_V20_BPS_MODULE: return new BpsPdpc20Header();
                case HeaderType.GIC_V30_BPS_MODULE: return new BpsGic30Header();
                case HeaderType.ABF_V40_BPS_MODULE: return new BpsAbf40Header();
                case HeaderType.CC_V13_BPS_MODULE: return new BpsCc13Header();
                case HeaderType.HNR_V10_BPS_MODULE: return new BpsHnr10Header();
                case HeaderType.PEDEST_V13_BPS_MODULE: return new BpsPedestal13Header();
                case HeaderType.HDR_V22_BPS_MODULE: return new BpsHdr22Header();
                case HeaderType.BLS_V12_BPS_MODULE: return new BpsBls12Header();
                case HeaderType.ROLLOFF_V34_BPS_MODULE: return new BpsLsc34Header();
                case HeaderType.DEMOSAIC_V36_BPS_MODULE: return new BpsDemosaic36Header();
                case HeaderType.GAMMA_V16_BPS_MODULE: return new BpsGamma16Header();
                case HeaderType.GTM_V10_BPS_MODULE: return new BpsGtm10Header();
                case HeaderType.CST_V12_BPS_MODULE: return new BpsCst12Header();

                // IPE modules
                case HeaderType.CAC2_V22_IPE_MODULE: return new IpeCac22Header();
                case HeaderType.LTM_V13_IPE_MODULE: return new IpeLtm13Header();
                case HeaderType.GAMMA_V15_IPE_MODULE: return new IpeGamma15Header();
                case HeaderType.CV_V12_IPE_MODULE: return new IpeCv12Header();
                case HeaderType.CS_V20_IPE_MODULE: return new IpeCs20Header();
                case HeaderType.SCE_V11_IPE_MODULE: return new IpeSce11Header();
                case HeaderType.ASF_V30_IPE_MODULE: return new IpeAsf30Header();
                case HeaderType.ANR_V10_IPE_MODULE: return new IpeAnr10Header();
                case HeaderType.TF_V10_IPE_MODULE: return new IpeTf10Header();
                case HeaderType.CC_V13_IPE_MODULE: return new IpeCc13Header();
                case HeaderType.CST_V12_IPE_MODULE: return new IpeCst12Header();
                // LUT2D_V10_IPE_MODULE maps to a class named with "Tdl", so a search by the enum's
                // name will not find it.
                case HeaderType.LUT2D_V10_IPE_MODULE: return new IpeTdl10Header();
                case HeaderType.UPSCALE_V20_IPE_MODULE: return new IpeUpscale20Header();
                case HeaderType.GRA_V10_IPE_MODULE: return new IpeGra10Header();
                // ICA1 and ICA2 share one parser class, as on the mapper side.
                case HeaderType.ICA1_V20_IPE_MODULE:
                case HeaderType.ICA2_V20_IPE_MODULE:
                    return new IpeIca20Header();
                // The DS4to1_V10_IPE_MODULE case that sits between ICA and LRME in the mapper
                // factory is absent here, so that type returns null.
                case HeaderType.LRME_V10_IPE_MODULE: return new IpeLrme10Header();

                // software control modules
                case HeaderType.TINTLESS_V20_SWCONTROL_MODULE: return new SwTintless20Header();
                case HeaderType.TMC_V11_SWCONTROL_MODULE: return new SwTmc11Header();
                case HeaderType.MF_V10_SWCONTROL_MODULE: return new SwMf10Header();

                // module lists
                case HeaderType.IFE_MODULELIST: return new IfeMainHeader();
                // Module-list types return whole-block header parsers. The mapper factory has no
                // case for them, so for these types only the parsing steps in CBaseTuningData get
                // a handler, and createXmlMapperHandler returns null.
                case HeaderType.BPS_MODULELIST: return new BpsMainHeader();
                case HeaderType.IPE_MODULELIST: return new IpeChromatixHeader();
                case HeaderType.SWCONTROL_MODULELIST: return new SwControlHeader();
            }

            // Reached for any type without a case, such as the DS4to1 values or an out-of-range
            // int; the numeric value is printed, and the null return leaves the CBaseTuningData
            // slot empty.
            Console.WriteLine("XmlParserFactory::Error: unsupported header type {0}", (int)hdType);
            return null;
        }

        /// <summary>
        /// Handles exactly the same types as createHeaderParser_main but returns the ss parser
        /// family; CBaseTuningData calls it when isMainline is false.
        /// </summary>
        public BaseXmlHeader createHeaderParser_ss(HeaderType hdType)
        {
            switch (hdType)
            {
                // IFE modules
                case HeaderType.ABF_V34_MODULE: return new IfeAbf34Header();
                case HeaderType.PEDEST_V13_MODULE: return new IfePedestal13Header2();
                case HeaderType.LINEAR_V33_MODULE: return new IfeLinearization33Header2();
                case HeaderType.PDPC_V10_MODULE: return new IfePdpc11Header2();
                case HeaderType.HDR_V22_MODULE: return new IfeHdr22Header2();
                case HeaderType.DEMUX_V13_MODULE: return new IfeDemux13Header2();
                case HeaderType.BPCBCC_V50_MODULE: return new IfeBpcbcc50Header2();
                case HeaderType.BLS_V12_MODULE: return new IfeBls12Header2();
                // The ss IFE classes mix numbered names with a 2 suffix and descriptive names such
                // as IfeLensShadingHeader for ROLLOFF_V34, so the matching main class must be
                // found through the enum value.
                case HeaderType.ROLLOFF_V34_MODULE: return new IfeLensShadingHeader();
                case HeaderType.DEMOSAIC_V36_MODULE: return new IfeDemosaic36Header2();
                case HeaderType.CC_V12_MODULE: return new IfeColorCorrectionHeader();
                case HeaderType.GTM_V10_MODULE: return new IfeGlobalToneMappingHeader();
                case HeaderType.GAMMA_V16_MODULE: return new IfeGamma16Header2();
                case HeaderType.CST_V12_MODULE: return new IfeColorSpaceTransformHeader();

                // BPS modules
                case HeaderType.LINEAR_V34_BPS_MODULE: return new BpsLinearizationHeader();
                case HeaderType.PDPC_V20_BPS_MODULE: return new BpsPdpcHeader();
                case HeaderType.GIC_V30_BPS_MODULE: return new BpsGreenImbalanceHeader();
                case HeaderType.ABF_V40_BPS_MODULE: return new BpsAdaptiveBilateralHeader();
                case HeaderType.CC_V13_BPS_MODULE: return new BpsColorCorrectionHeader();
                case HeaderType.HNR_V10_BPS_MODULE: return new BpsNoiseReductionHeader();
                case HeaderType.PEDEST_V13_BPS_MODULE: return new BpsPedestalHeader();
                case HeaderType.HDR_V22_BPS_MODULE: return new BpsHdrHeader();
                case HeaderType.BLS_V12_BPS_MODULE: return new BpsBlackLevelHeader();
                case HeaderType.ROLLOFF_V34_BPS_MODULE: return new BpsLensShadingHeader();
                case HeaderType.DEMOSAIC_V36_BPS_MODULE: return new BpsDemosaicHeader();
                case HeaderType.GAMMA_V16_BPS_MODULE: return new BpsGammaHeader();
                case HeaderType.GTM_V10_BPS_MODULE: return new BpsGlobalToneMappingHeader();
                case HeaderType.CST_V12_BPS_MODULE: return new BpsColorSpaceTransformHeader();

                // IPE modules
                case HeaderType.CAC2_V22_IPE_MODULE: return new IpeChromaAberrationHeader();
                case HeaderType.LTM_V13_IPE_MODULE: return new IpeLocalToneMappingHeader();
                case HeaderType.GAMMA_V15_IPE_MODULE: return new IpeGammaHeader();
                case HeaderType.CV_V12_IPE_MODULE: return new IpeChromaVarianceHeader();
                case HeaderType.CS_V20_IPE_MODULE: return new IpeChromaSuppressionHeader();
                case HeaderType.SCE_V11_IPE_MODULE: return new IpeSkyColorHeader();
                case HeaderType.ASF_V30_IPE_MODULE: return new IpeSharpnessFilterHeader();
                case HeaderType.ANR_V10_IPE_MODULE: return new IpeNoiseReductionHeader();
                case HeaderType.TF_V10_IPE_MODULE: return new IpeTemporalFilterHeader();
                case HeaderType.CC_V13_IPE_MODULE: return new IpeColorCorrectionHeader();
                case HeaderType.CST_V12_IPE_MODULE: return new IpeColorSpaceTransformHeader();
                // LUT2D again maps to a "Tdl" class in this family.
                case HeaderType.LUT2D_V10_IPE_MODULE: return new IpeTdlHeader();
                case HeaderType.UPSCALE_V20_IPE_MODULE: return new IpeUpscaleHeader();
                case HeaderType.GRA_V10_IPE_MODULE: return new IpeGraphicsHeader();
                // ICA1 and ICA2 share one ss parser class.
                case HeaderType.ICA1_V20_IPE_MODULE:
                case HeaderType.ICA2_V20_IPE_MODULE:
                    return new IpeImageCorrectionHeader();
                // From LRME onward the ss family returns classes ending in SsParser, and there is
                // still no DS4to1 IPE case before this one.
                case HeaderType.LRME_V10_IPE_MODULE: return new LrmeV10IpeSsParser();

                // software control modules
                case HeaderType.TINTLESS_V20_SWCONTROL_MODULE: return new TintlessV20SwControlSsParser();
                case HeaderType.TMC_V11_SWCONTROL_MODULE: return new TmcV11SwControlSsParser();
                case HeaderType.MF_V10_SWCONTROL_MODULE: return new MfV10SwControlSsParser();

                // module lists
                case HeaderType.IFE_MODULELIST: return new IfeChromatixHeader();
                case HeaderType.BPS_MODULELIST: return new BpsTuningHeader();
                case HeaderType.IPE_MODULELIST: return new IpeTuningHeader();
                case HeaderType.SWCONTROL_MODULELIST: return new SwControlModuleListSsParser();
            }

            // Same fallback and message as the main method, so the console text alone does not
            // show which family was asked for.
            Console.WriteLine("XmlParserFactory::Error: unsupported header type {0}", (int)hdType);
            return null;
        }

        /// <summary>
        /// The factory has nothing to release, so the hook stays empty for derived classes to
        /// override.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls the virtual overload with true and suppresses finalization; repeated calls have no
        /// effect because the overload is empty.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
