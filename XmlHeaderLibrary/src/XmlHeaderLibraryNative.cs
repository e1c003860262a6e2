// Stands in for the native (C++) half of the mixed-mode XmlHeaderLibrary assembly: the enums of
// its native headers and the Module1 functions that the managed classes call. Only the members
// the managed code names are here.
using System;
using System.Runtime.InteropServices;
using System.Xml.Schema;

/// <summary>
/// Header (module) kinds that the parser and mapper factories and CBaseTuningData index by.
/// HEADER_TYPE_MAX stays last: it sizes the handler lists.
/// </summary>
public enum HeaderType
{
    // IFE modules
    ABF_V34_MODULE,
    PEDEST_V13_MODULE,
    LINEAR_V33_MODULE,
    PDPC_V10_MODULE,
    HDR_V22_MODULE,
    DEMUX_V13_MODULE,
    BPCBCC_V50_MODULE,
    BLS_V12_MODULE,
    ROLLOFF_V34_MODULE,
    DEMOSAIC_V36_MODULE,
    CC_V12_MODULE,
    GTM_V10_MODULE,
    GAMMA_V16_MODULE,
    CST_V12_MODULE,
    DS4to1_V10_FULL_DC4_MODULE,
    DS4to1_V10_DC4_DC16_MODULE,
    DS4to1_V10_DISP_FULL_DC4_MODULE,
    DS4to1_V10_DISP_DC4_DC16_MODULE,

    // BPS modules
    LINEAR_V34_BPS_MODULE,
    PDPC_V20_BPS_MODULE,
    GIC_V30_BPS_MODULE,
    ABF_V40_BPS_MODULE,
    CC_V13_BPS_MODULE,
    HNR_V10_BPS_MODULE,
    PEDEST_V13_BPS_MODULE,
    HDR_V22_BPS_MODULE,
    BLS_V12_BPS_MODULE,
    ROLLOFF_V34_BPS_MODULE,
    DEMOSAIC_V36_BPS_MODULE,
    GAMMA_V16_BPS_MODULE,
    GTM_V10_BPS_MODULE,
    CST_V12_BPS_MODULE,
    DS4to1_V10_FULL_DC4_BPS_MODULE,
    DS4to1_V10_DC4_DC16_BPS_MODULE,
    DEMUX_V10_BPS_MODULE,

    // IPE modules
    CAC2_V22_IPE_MODULE,
    LTM_V13_IPE_MODULE,
    GAMMA_V15_IPE_MODULE,
    CV_V12_IPE_MODULE,
    CS_V20_IPE_MODULE,
    SCE_V11_IPE_MODULE,
    ASF_V30_IPE_MODULE,
    ANR_V10_IPE_MODULE,
    TF_V10_IPE_MODULE,
    CC_V13_IPE_MODULE,
    CST_V12_IPE_MODULE,
    LUT2D_V10_IPE_MODULE,
    UPSCALE_V20_IPE_MODULE,
    GRA_V10_IPE_MODULE,
    ICA1_V20_IPE_MODULE,
    ICA2_V20_IPE_MODULE,
    DS4to1_V10_IPE_MODULE,
    LRME_V10_IPE_MODULE,

    // software control modules
    TINTLESS_V20_SWCONTROL_MODULE,
    TMC_V11_SWCONTROL_MODULE,
    MF_V10_SWCONTROL_MODULE,

    // module lists
    IFE_MODULELIST,
    BPS_MODULELIST,
    IPE_MODULELIST,
    SWCONTROL_MODULELIST,

    HEADER_TYPE_MAX
}

/// <summary>
/// Trigger kinds of the native chromatix headers that the control-variable maps of
/// BaseChromatixHeader return.
/// </summary>
public enum ControlVariableType
{
    CONTROL_TRIGGER_LUXINDEX,
    CONTROL_TRIGGER_SENSORGAIN,
    CONTROL_TRIGGER_DRCGAIN,
    CONTROL_TRIGGER_ET_RATIO,
    CONTROL_TRIGGER_AEC_SENSITIVITY_RATIO,
    CONTROL_TRIGGER_EXPOSURE_GAIN_RATIO,
    CONTROL_TRIGGER_CCT,
    CONTROL_TRIGGER_TOTALSCALE_RATIO,
    CONTROL_TRIGGER_LENSPOSITION,
    CONTROL_TRIGGER_LEDINDEX,
    CONTROL_TRIGGER_LED_SENSITIVITY,
    CONTROL_TRIGGER_POSTSCALE_RATIO,
    CONTROL_TRIGGER_LENSZOOM,
    CONTROL_TRIGGER_PRESCALE_RATIO,
    CONTROL_TRIGGER_MODE,
    CONTROL_TRIGGER_CUSTOM1,
    CONTROL_TRIGGER_CUSTOM2,
    CONTROL_TRIGGER_CUSTOM3
}

/// <summary>
/// Hysteresis direction of a trigger, as BaseChromatixHeader.mapHystDirectionType returns it.
/// </summary>
public enum HystDirectionType
{
    HYST_DIR_UPWARD,
    HYST_DIR_DOWNWARD,
    HYST_DIR_BIDIRECTION
}

/// <summary>
/// Global functions of the mixed-mode assembly that the managed classes call.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// Releases a native block held by a header mapper or the test handler. Like the native
    /// delete, a null pointer is a no-op.
    /// </summary>
    internal static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Validation callback of BaseXmlHeader.validateHeaderSchema: reports each schema warning or
    /// error on the console.
    /// </summary>
    internal static void qr(object sender, ValidationEventArgs e)
    {
        Console.WriteLine("{0}: {1}", e.Severity, e.Message);
    }
}
