namespace RalnoZa
{
    /// <summary>
    /// What an image asked of the user shows (a chart, a flat field, a preview, ...); it picks the
    /// prompt of the open dialog and does not change how the file is read.
    /// </summary>
    public enum ImageType
    {
        AUTO,
        OTHER,
        MACBETH,
        FLAT_FIELD,
        ROLLOFF,
        BLACK_LEVEL,
        GRAY_CHART,
        AwbMacbethLEDA,
        BAYER,
        Bayer = BAYER,
        BAYER_PATTERN_IMAGE,
        BayerBilinear,
        BayerChannel,
        CHROMATIX_RAW_IMAGE,
        DarkRef,
        Flat,
        ImageB,
        Input,
        Layer,
        LumaBeforeNRImage,
        Preview,
        PreviewImage,
        RES_1080P,
        ROI_8x8,
        Raw,
        Snapshot,
        Standard,
        Tuning
    }
}
