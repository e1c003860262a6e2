using RalnoZa;
using globalelements;

using System;
using System.Linq;

namespace afpdlibelements
{
    /// \ingroup afColorSeparation
    /// \brief Enum to select the split axis.
    public enum chromatixPDAxisControlEnum
    {
        /// <summary>
        /// Each axis value states which way the PD data is split.
        /// </summary>
        Horizontal,	///< Split from left-right.
        Vertical, ///< Split from top-bottom.
        HorizontalVertical, ///< Split data from left-right and top-bottom
    };

    /// \ingroup afColorSeparation
    /// \brief Enum to select the phase detection processing mode.
    public enum chromatixPDProcessingModeEnum
    {
        /// <summary>
        /// Members have no explicit values, so their order fixes the stored integers.
        /// </summary>
        PD_PROCESSING_MODE_DYNAMIC,
        PD_PROCESSING_MODE_LOW,
        PD_PROCESSING_MODE_MED,
        PD_PROCESSING_MODE_HIGH,
        PD_PROCESSING_MODE_CONSTANT_QUALITY,
        PD_PROCESSING_MODE_CONSTANT_COST
    };

    /// \ingroup afPhaseDetection
    /// \brief Enum to control which raw figure is being used for phase detection
    public enum chromatixLCRRawTypeEnum
    {
        PDAF_BAYER_RAW,
        PDAF_IDEAL_RAW,
        PDAF_CAMIF_RAW
    }

    /// \ingroup afPhaseDetection
    /// \brief Enum to select the sparse PD processing mode.
    public enum chromatixSparsePDProcModeEnum
    {
        /// <summary>
        /// Members have no explicit values, so their order fixes the stored integers.
        /// </summary>
        SPARSE_PD_PROC_SIMPLE,//<! Simple mode
        SPARSE_PD_PROC_LCR	 //<! LCR mode
    }

    public enum chromatixHDRChannelSelectionEnum
    {
        DPD_HDR_AUTO_MODE,	///< Automatic channel selection.
        DPD_HDR_LONG_MODE,	///< PD phase detection in Long mode.
        DPD_HDR_SHORT_MODE ///< PD phase detection in short mode.
    }

    public enum chromatixLCRChannelEnum
    {
        PDAF_LCR_CHANNEL_G,
        PDAF_LCR_CHANNEL_Y
    }

    public enum chromatixLCRBinningModeEnum
    {
        PDAF_LCR_BINNING_DEFAULT,
        PDAF_LCR_BINNING_ALL,
        PDAF_LCR_BINNING_SHIELD
    }
}
