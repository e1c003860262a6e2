using globalelements;
using System;
using RalnoZa;

namespace camxsensorcommon
{
    public enum PowerConfigurationTypeEnum
    {
        /// <summary>
        /// Member order fixes the stored integers, so new entries belong at the end.
        /// </summary>
        MCLK,
        VANA,
        VDIG,
        VIO,
        VAF,
        VAF_PWDN,
        CUSTOM_REG1,
        CUSTOM_REG2,
        RESET,
        STANDBY,
        CUSTOM_GPIO1,
        CUSTOM_GPIO2
    }

    /// <summary>
    /// Default I2C frequency mode
    /// </summary>
    public enum I2CFrequencyModeEnum
    {
        /// <summary>
        /// standard mode 100KHz
        /// </summary>
        STANDARD,
        /// <summary>
        /// Fast mode 400KHz
        /// </summary>
        FAST,
        /// <summary>
        /// Custom frequency set by lab tool
        /// </summary>
        CUSTOM,
        /// <summary>
        /// Fast plus mode 1MHz
        /// </summary>
        FAST_PLUS
    }

    /// <summary>
    /// Enum to define the supported operation types
    /// </summary>
    public enum OperationTypeEnum
    {
        /// <summary>
        /// Write operation
        /// </summary>
        WRITE,
        /// <summary>
        /// Write burst operation
        /// </summary>
        WRITE_BURST,
        /// <summary>
        /// Write sequential operation
        /// </summary>
        WRITE_SEQUENTIAL,
        /// <summary>
        /// Read operation
        /// </summary>
        READ,
        /// <summary>
        /// Poll operation
        /// </summary>
        POLL,
        /// <summary>
        /// MAX comes after every real operation type and can serve as a count or bound.
        /// </summary>
        MAX,

    }
}
