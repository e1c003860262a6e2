using globalelements;
using System;
using RalnoZa;

namespace camxpdafconfig
{
    /// <summary>
    /// Pixel coordinates and shield information for the PD pattern
    /// </summary>
    public enum PDAFPixelShieldInformationEnum
    {
        /// <summary>
        /// Left diode and right shielded both go into the left list; right diode and left shielded
        /// both go into the right list.
        /// </summary>
        LEFTDIODE,     ///< The native pixel is a left shielded photodiode
        RIGHTDIODE,    ///< The native pixel is a right shielded photodiode
        LEFTSHIELDED,  ///< The native is left shielded but is not a photodiode
        RIGHTSHIELDED 	///< The native is right shielded but is not a photodiode
    }

    /// <summary>
    /// Enum to select the PD algorithm type
    /// Defines the different PD algorithm types. The PD type in combination with the native pattern
    /// configuration is used to determine additional PD specific configuration for each PD
    /// component. This is a static selection and will not change during runtime.
    /// </summary>
    public enum PDAFTypeEnum
    {
        /// <summary>
        /// Member order fixes the stored integers; PDType3 is the only value with its own buffer
        /// packing path here.
        /// </summary>
        PDTypeUnknown,   ///< Default(not configured). An error is issued and PDAF processing is
                         //disabled.
        PDType1,         ///< Simple LeRe Disabled
        PDType2,         ///< Simple LeRe Enabled
        PDType3,         ///< LCR
        PDType2PD        ///< Super Pixel PDAF
    }

    /// <summary>
    /// The alignment orientation of the sensor relative to the module
    /// </summary>
    public enum PDAFOrientationEnum
    {
        /// <summary>
        /// Only DEFAULT is given a value explicitly; the rest follow on in order.
        /// </summary>
        DEFAULT = 0,
        MIRROR,
        FLIP,
        MIRRORANDFLIP
    }

    /// <summary>
    /// The RAW format of the PD buffer
    /// </summary>
    public enum PDAFBufferDataFormatEnum
    {
        MIPI8,
        MIPI10,
        PACKED10,
        UNPACKED16
    }

    /// <summary>
    /// Enum to select PD pixel order
    /// </summary>
    public enum PDAFPixelOrderTypeEnum
    {
        DEFAULT,
        LEFTTORIGHT,
        RIGHTTOLEFT
    }

    public enum SensorPDStatsFormatEnum
    {
        SensorPDStatsCustom,
        SensorPDStatsRaw10Conf8BitPd10Bit,
        SensorPDStatsRaw10Conf11BitPd11Bit,
        SensorPDStatsRaw10Conf11BitPd10Bit
    }
}
