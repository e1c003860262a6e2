namespace RalnoZa
{
    /// <summary>
    /// Layout of the pixel data of an image. The codes are grouped so that the range checks of
    /// the pipeline hold: Bayer mosaics sort below zero, file-decoded images take 1 to 4, RGB
    /// planes 5 to 9 (ImageData reads code 5 as "the saved RGB choice"), three separate channel
    /// planes 10, and the luma-chroma formats 11 and up (ImageData reads 11 and 12 as "the saved
    /// YUV choice"). Several names for the same layout share a code.
    /// For a Bayer format the sensor data gives the pattern, bit depth and packing; a name that
    /// says MIPI, packed or 16-bit only overrides the packing.
    /// </summary>
    public enum ImageDataFormat
    {
        RAW_IMG_BAYER = -36,
        Bayer,
        BAYER = Bayer,
        BayerRaw,
        RawBayer,
        Raw,
        RawImage,
        RAW8,
        RGGB,
        Bayer_BGGR,
        RAW_10BPP_GBRG,
        BayerRS,
        BilinearGRBG,
        ISP_DATA_FORMAT_BAYER,
        IMAGE_FORMAT_BAYER_QCOM_PRERAW,
        QC_CHROMATIX_BLACK_LEVEL,
        Raw10,
        Bayer10,
        BAYER_10,
        Bayer10bit,
        Bayer10LSB,
        RGGB_Interleaved10,
        BayerRGGB_UpperBits10,
        Bayer12bit,
        RGGB14,
        BAYER_OUTPUT_14BPP,
        PlainRaw,
        unpacked,
        Bayer16,
        Bayer_16bits,
        RawPacked,
        BayerQcom10bit,
        Bayer_MIPI,
        BayerMipi10,
        Mipi_Application_12bit,
        BayerGRBG,
        BayerMipiByteInterleaved,

        Undefined = 0,
        UndefinedFormat = Undefined,

        /// <summary>
        /// Decoded from the file whatever it holds.
        /// </summary>
        Auto = 1,
        Bitmap = 2,
        Jpeg = 3,
        JPEG = Jpeg,
        Jpeg_RGB = Jpeg,
        JPEGDecompressed = Jpeg,
        WxH_JPEG = Jpeg,
        /// <summary>
        /// A JPEG carrying the Bayer statistics of its capture in its metadata.
        /// </summary>
        BayerJPEG = 4,

        RGB = 5,
        Rgb = RGB,
        RGB888 = 6,
        ARGB10 = 7,
        ARGB11 = 8,
        RGB_IMG_RGBA = 9,

        /// <summary>
        /// Three planes of one size, in file order.
        /// </summary>
        Ch0Ch1Ch2 = 10,

        YUV = 11,
        YCbCr = 12,
        YUV444 = 13,
        YCbCr420Linear = 14,
        YCbCr420_Linear = YCbCr420Linear,
        YUV420NV12,
        NV12,
        NV21,
        FlatYuv420NV21,
        YCbCr420,
        YCrCb420,
        YCbCr422,
        YCrCb422,
        YCbCr444,
        YCrCb444,
        YCbCr440,
        YCrCb440,
        YCrCb,
        Y_CBCR420,
        Y_CRCB420,
        Y_CBCR422,
        Y_CRCB422,
        YCbCr_422,
        YCbCr420LineMode,
        YCbCr420Macro00,
        YCbCr420_12BitMSB_MacroTile,
        YCbCr420_10BitTP10_MacroTile,
        YCbCr422_H1V2_Linear,
        YCbCr422_H1V2_Macro00,
        YCbCr422_H1V2_12BitMSB_MacroTile,
        YCbCr422_H1V2_10BitTP10_MacroTile,
        YCbCr420P010,
        YCbCr420_10bit,
        YCbCr_16bits_inline,
        ISPYCbCr,
        YUV420Planar10,
        YUV420Plannar12,
        YUV422Planar10,
        YUV422Plannar12,
        YUV444Planar8,
        YUV444Planar10,
        YVU420Planar10,
        YVU420Planar12,
        YVU422Planar10,
        YVU422Planar12,
        Y8,
        BIN,
        YUYV,
        YVYU,
        CRYCBY,
        Yuv422_UYVY,
        YuYvPd10,
        RAW_IMG_8BIT_YUV,
        RAW_IMG_YUV420_NV61,
        YCBCR_IMG_YUYV,
        YCBCR_IMG_UYVY,
        YCBCR_IMG_VUYA
    }
}
