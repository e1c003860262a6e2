/*
 * Turns a HeaderType into a new mapper object derived from BaseChromatixHeader, choosing between
 * two class families. createHeaderMapper_main builds the ChromatixHeader_ classes, and
 * createHeaderMapper_ss builds the SChromatixHeader_ classes for the same set of types. Each call
 * returns a fresh instance, and the factory keeps no state, so caching is left to the caller, as
 * CBaseTuningData does in its per-type array. A type with no case writes an error with its numeric
 * value to the console and returns null rather than throwing.
 */
using System;

namespace XmlHeaderLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of create calls for any types.
    /// </summary>
    public class XmlMapperFactory : IDisposable
    {
        public XmlMapperFactory()
        {
        }

        /// <summary>
        /// Returns the main-line mapper for each supported type. The cases are grouped by the block
        /// named in the enum (IFE, BPS, IPE, software control) and match createHeaderMapper_ss case
        /// for case, so a type added here needs a matching case there.
        /// </summary>
        public BaseChromatixHeader createHeaderMapper_main(HeaderType hdType)
        {
            switch (hdType)
            {
                // IFE modules
                case HeaderType.ABF_V34_MODULE: return new ChromatixHeader_ABF340();
                case HeaderType.PEDEST_V13_MODULE: return new ChromatixHeader_PED130();
                case HeaderType.LINEAR_V33_MODULE: return new ChromatixHeader_LINEAR330();
                case HeaderType.PDPC_V10_MODULE: return new ChromatixHeader_PDPC100();
                case HeaderType.HDR_V22_MODULE: return new ChromatixHeader_HDR220();
                case HeaderType.DEMUX_V13_MODULE: return new ChromatixHeader_DEMUX130();
                case HeaderType.BPCBCC_V50_MODULE: return new ChromatixHeader_BPCBCC500();
                case HeaderType.BLS_V12_MODULE: return new ChromatixHeader_BLS120();
                case HeaderType.ROLLOFF_V34_MODULE: return new ChromatixHeader_ROLLOFF340();
                case HeaderType.DEMOSAIC_V36_MODULE: return new ChromatixHeader_DEMOSAIC360();
                case HeaderType.CC_V12_MODULE: return new ChromatixHeader_CC120();
                case HeaderType.GTM_V10_MODULE: return new ChromatixHeader_GTM100();
                case HeaderType.GAMMA_V16_MODULE: return new ChromatixHeader_GAMMA160();
                case HeaderType.CST_V12_MODULE: return new ChromatixHeader_CST120();
                // The four IFE DS4to1 values share one mapper class: each call still returns a new
                // instance, but of the same class whichever variant was asked for.
                case HeaderType.DS4to1_V10_FULL_DC4_MODULE:
                case HeaderType.DS4to1_V10_DC4_DC16_MODULE:
                case HeaderType.DS4to1_V10_DISP_FULL_DC4_MODULE:
                case HeaderType.DS4to1_V10_DISP_DC4_DC16_MODULE:
                    return new ChromatixHeader_DS4v100();

                // BPS modules
                case HeaderType.LINEAR_V34_BPS_MODULE: return new ChromatixHeader_LINEAR340_BPS();
                // BPS types have their own mapper classes, separate from the IFE ones even where
                // the enum version matches, as with PEDEST_V13 and PEDEST_V13_BPS.
                case HeaderType.PDPC_V20_BPS_MODULE: return new ChromatixHeader_PDPC200_BPS();
                case HeaderType.GIC_V30_BPS_MODULE: return new ChromatixHeader_GIC300_BPS();
                case HeaderType.ABF_V40_BPS_MODULE: return new ChromatixHeader_ABF400_BPS();
                case HeaderType.CC_V13_BPS_MODULE: return new ChromatixHeader_CC130_BPS();
                case HeaderType.HNR_V10_BPS_MODULE: return new ChromatixHeader_HNR100_BPS();
                case HeaderType.PEDEST_V13_BPS_MODULE: return new ChromatixHeader_PED130_BPS();
                case HeaderType.HDR_V22_BPS_MODULE: return new ChromatixHeader_HDR220_BPS();
                case HeaderType.BLS_V12_BPS_MODULE: return new ChromatixHeader_BLS120_BPS();
                case HeaderType.ROLLOFF_V34_BPS_MODULE: return new ChromatixHeader_ROLLOFF340_BPS();
                case HeaderType.DEMOSAIC_V36_BPS_MODULE: return new ChromatixHeader_DEMOSAIC360_BPS();
                case HeaderType.GAMMA_V16_BPS_MODULE: return new ChromatixHeader_GAMMA160_BPS();
                case HeaderType.GTM_V10_BPS_MODULE: return new ChromatixHeader_GTM100_BPS();
                case HeaderType.CST_V12_BPS_MODULE: return new ChromatixHeader_CST120_BPS();
                // Only these two BPS DS4to1 values have a case, and both collapse onto one class,
                // unlike the four IFE variants above.
                case HeaderType.DS4to1_V10_FULL_DC4_BPS_MODULE:
                case HeaderType.DS4to1_V10_DC4_DC16_BPS_MODULE:
                    return new ChromatixHeader_DS4v100_BPS();
                // BPS DEMUX uses a version 10 enum value and class, distinct from the IFE
                // DEMUX_V13 case, so the two never share a mapper.
                case HeaderType.DEMUX_V10_BPS_MODULE: return new ChromatixHeader_DEMUX100_BPS();

                // IPE modules
                case HeaderType.CAC2_V22_IPE_MODULE: return new ChromatixHeader_CAC220_IPE();
                case HeaderType.LTM_V13_IPE_MODULE: return new ChromatixHeader_LTM130_IPE();
                case HeaderType.GAMMA_V15_IPE_MODULE: return new ChromatixHeader_GAMMA150_IPE();
                case HeaderType.CV_V12_IPE_MODULE: return new ChromatixHeader_CV120_IPE();
                case HeaderType.CS_V20_IPE_MODULE: return new ChromatixHeader_CS200_IPE();
                case HeaderType.SCE_V11_IPE_MODULE: return new ChromatixHeader_SCE110_IPE();
                case HeaderType.ASF_V30_IPE_MODULE: return new ChromatixHeader_ASF300_IPE();
                case HeaderType.ANR_V10_IPE_MODULE: return new ChromatixHeader_ANR100_IPE();
                case HeaderType.TF_V10_IPE_MODULE: return new ChromatixHeader_TF100_IPE();
                case HeaderType.CC_V13_IPE_MODULE: return new ChromatixHeader_CC130_IPE();
                case HeaderType.CST_V12_IPE_MODULE: return new ChromatixHeader_CST120_IPE();
                case HeaderType.LUT2D_V10_IPE_MODULE: return new ChromatixHeader_LUT2D100_IPE();
                case HeaderType.UPSCALE_V20_IPE_MODULE: return new ChromatixHeader_UPSCALE200_IPE();
                case HeaderType.GRA_V10_IPE_MODULE: return new ChromatixHeader_GRA100_IPE();
                // ICA1 and ICA2 both yield the same mapper class; nothing in this switch tells
                // them apart.
                case HeaderType.ICA1_V20_IPE_MODULE:
                case HeaderType.ICA2_V20_IPE_MODULE:
                    return new ChromatixHeader_ICA200_IPE();
                // This IPE DS4to1 case has no counterpart in XmlParserFactory, so a mapper can be
                // created for this type while the parser factory returns null for it.
                case HeaderType.DS4to1_V10_IPE_MODULE: return new ChromatixHeader_DS4v100_IPE();
                case HeaderType.LRME_V10_IPE_MODULE: return new ChromatixHeader_LRME100_IPE();

                // software control modules
                case HeaderType.TINTLESS_V20_SWCONTROL_MODULE: return new ChromatixHeader_TINTLESS200_SWCONTROL();
                // The software control group ends the switch. Neither mapper method has a case for
                // the module-list types such as IFE_MODULELIST, so those fall through to the error
                // below and return null.
                case HeaderType.TMC_V11_SWCONTROL_MODULE: return new ChromatixHeader_TMC110_SWCONTROL();
                case HeaderType.MF_V10_SWCONTROL_MODULE: return new ChromatixHeader_MF100_SWCONTROL();
            }

            // Reached for any type without a case, including HEADER_TYPE_MAX itself or an
            // arbitrary int cast to HeaderType; for example, a value of 999 prints "unsupported
            // header type 999". CBaseTuningData then leaves the slot null.
            Console.WriteLine("XmlMapperFactory::Error: unsupported header type {0}", (int)hdType);
            return null;
        }

        /// <summary>
        /// Takes the same set of types as createHeaderMapper_main and returns the SChromatixHeader_
        /// counterpart of each class; CBaseTuningData calls it when isMainline is false.
        /// </summary>
        public BaseChromatixHeader createHeaderMapper_ss(HeaderType hdType)
        {
            switch (hdType)
            {
                // IFE modules
                case HeaderType.ABF_V34_MODULE: return new SChromatixHeader_ABF340();
                case HeaderType.PEDEST_V13_MODULE: return new SChromatixHeader_PED130();
                case HeaderType.LINEAR_V33_MODULE: return new SChromatixHeader_LINEAR330();
                case HeaderType.PDPC_V10_MODULE: return new SChromatixHeader_PDPC100();
                case HeaderType.HDR_V22_MODULE: return new SChromatixHeader_HDR220();
                case HeaderType.DEMUX_V13_MODULE: return new SChromatixHeader_DEMUX130();
                case HeaderType.BPCBCC_V50_MODULE: return new SChromatixHeader_BPCBCC500();
                case HeaderType.BLS_V12_MODULE: return new SChromatixHeader_BLS120();
                case HeaderType.ROLLOFF_V34_MODULE: return new SChromatixHeader_ROLLOFF340();
                case HeaderType.DEMOSAIC_V36_MODULE: return new SChromatixHeader_DEMOSAIC360();
                case HeaderType.CC_V12_MODULE: return new SChromatixHeader_CC120();
                case HeaderType.GTM_V10_MODULE: return new SChromatixHeader_GTM100();
                case HeaderType.GAMMA_V16_MODULE: return new SChromatixHeader_GAMMA160();
                case HeaderType.CST_V12_MODULE: return new SChromatixHeader_CST120();
                // Same collapse of the four IFE DS4to1 values onto one class as in the main
                // method.
                case HeaderType.DS4to1_V10_FULL_DC4_MODULE:
                case HeaderType.DS4to1_V10_DC4_DC16_MODULE:
                case HeaderType.DS4to1_V10_DISP_FULL_DC4_MODULE:
                case HeaderType.DS4to1_V10_DISP_DC4_DC16_MODULE:
                    return new SChromatixHeader_DS4v100();

                // BPS modules
                case HeaderType.LINEAR_V34_BPS_MODULE: return new SChromatixHeader_LINEAR340_BPS();
                case HeaderType.PDPC_V20_BPS_MODULE: return new SChromatixHeader_PDPC200_BPS();
                case HeaderType.GIC_V30_BPS_MODULE: return new SChromatixHeader_GIC300_BPS();
                case HeaderType.ABF_V40_BPS_MODULE: return new SChromatixHeader_ABF400_BPS();
                case HeaderType.CC_V13_BPS_MODULE: return new SChromatixHeader_CC130_BPS();
                case HeaderType.HNR_V10_BPS_MODULE: return new SChromatixHeader_HNR100_BPS();
                case HeaderType.PEDEST_V13_BPS_MODULE: return new SChromatixHeader_PED130_BPS();
                case HeaderType.HDR_V22_BPS_MODULE: return new SChromatixHeader_HDR220_BPS();
                case HeaderType.BLS_V12_BPS_MODULE: return new SChromatixHeader_BLS120_BPS();
                case HeaderType.ROLLOFF_V34_BPS_MODULE: return new SChromatixHeader_ROLLOFF340_BPS();
                case HeaderType.DEMOSAIC_V36_BPS_MODULE: return new SChromatixHeader_DEMOSAIC360_BPS();
                case HeaderType.GAMMA_V16_BPS_MODULE: return new SChromatixHeader_GAMMA160_BPS();
                case HeaderType.GTM_V10_BPS_MODULE: return new SChromatixHeader_GTM100_BPS();
                case HeaderType.CST_V12_BPS_MODULE: return new SChromatixHeader_CST120_BPS();
                // As in the main method, only the two BPS DS4to1 values are handled, and both
                // share one class.
                case HeaderType.DS4to1_V10_FULL_DC4_BPS_MODULE:
                case HeaderType.DS4to1_V10_DC4_DC16_BPS_MODULE:
                    return new SChromatixHeader_DS4v100_BPS();
                case HeaderType.DEMUX_V10_BPS_MODULE: return new SChromatixHeader_DEMUX100_BPS();

                // IPE modules
                case HeaderType.CAC2_V22_IPE_MODULE: return new SChromatixHeader_CAC220_IPE();
                case HeaderType.LTM_V13_IPE_MODULE: return new SChromatixHeader_LTM130_IPE();
                case HeaderType.GAMMA_V15_IPE_MODULE: return new SChromatixHeader_GAMMA150_IPE();
                case HeaderType.CV_V12_IPE_MODULE: return new SChromatixHeader_CV120_IPE();
                case HeaderType.CS_V20_IPE_MODULE: return new SChromatixHeader_CS200_IPE();
                case HeaderType.SCE_V11_IPE_MODULE: return new SChromatixHeader_SCE110_IPE();
                case HeaderType.ASF_V30_IPE_MODULE: return new SChromatixHeader_ASF300_IPE();
                case HeaderType.ANR_V10_IPE_MODULE: return new SChromatixHeader_ANR100_IPE();
                case HeaderType.TF_V10_IPE_MODULE: return new SChromatixHeader_TF100_IPE();
                case HeaderType.CC_V13_IPE_MODULE: return new SChromatixHeader_CC130_IPE();
                case HeaderType.CST_V12_IPE_MODULE: return new SChromatixHeader_CST120_IPE();
                case HeaderType.LUT2D_V10_IPE_MODULE: return new SChromatixHeader_LUT2D100_IPE();
                case HeaderType.UPSCALE_V20_IPE_MODULE: return new SChromatixHeader_UPSCALE200_IPE();
                case HeaderType.GRA_V10_IPE_MODULE: return new SChromatixHeader_GRA100_IPE();
                // ICA1 and ICA2 again share one class here.
                case HeaderType.ICA1_V20_IPE_MODULE:
                case HeaderType.ICA2_V20_IPE_MODULE:
                    return new SChromatixHeader_ICA200_IPE();
                // Handled here as in the main method, with no parser counterpart in either
                // XmlParserFactory method.
                case HeaderType.DS4to1_V10_IPE_MODULE: return new SChromatixHeader_DS4v100_IPE();
                case HeaderType.LRME_V10_IPE_MODULE: return new SChromatixHeader_LRME100_IPE();

                // software control modules
                case HeaderType.TINTLESS_V20_SWCONTROL_MODULE: return new SChromatixHeader_TINTLESS200_SWCONTROL();
                case HeaderType.TMC_V11_SWCONTROL_MODULE: return new SChromatixHeader_TMC110_SWCONTROL();
                case HeaderType.MF_V10_SWCONTROL_MODULE: return new SChromatixHeader_MF100_SWCONTROL();
            }

            // The message names the factory but not the method, so the same text can come from
            // either the main or the ss path.
            Console.WriteLine("XmlMapperFactory::Error: unsupported header type {0}", (int)hdType);
            return null;
        }

        /// <summary>
        /// The factory owns nothing to release, so the body is empty; derived classes can override
        /// it to free their own state.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// The usual IDisposable pattern: it runs the virtual overload with true and stops
        /// finalization. Since the overload is empty, repeated calls change nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
