using System;

namespace RalnoZa
{
    /// <summary>
    /// Kind of image file. The values are flags so that a file dialog can offer several kinds at
    /// once; GetFileFormat returns a single kind. Raw is a headerless Bayer mosaic (which some
    /// callers name Bmp, "Bayer map"), BMP a Windows bitmap or PNG. Image is what a test image
    /// is read from: a JPEG or a YUV file.
    /// </summary>
    [Flags]
    public enum ImageFileFormat
    {
        Unknown = 0,
        Undefined = Unknown,
        Raw = 0x0001,
        RAW = Raw,
        Bmp = Raw,
        Bayer = Raw,
        BayerRawImage = Raw,
        Bayer_Bitmap = Raw,
        MIPI_RAW = Raw,
        Raw10 = Raw,
        Raw12 = Raw,
        Unpacked = Raw,
        SO_RAW = Raw,
        RawReference = Raw,
        BMP = 0x0002,
        Jpg = 0x0004,
        JPG = Jpg,
        JPEG = Jpg,
        JPEG_RGB = Jpg,
        Yuv = 0x0008,
        YUV = Yuv,
        YCbCr = Yuv,
        YUV_Planar = Yuv,
        RAW_YUV_8 = Yuv,
        FLAT_10 = Yuv,
        DNG = 0x0010,
        PGM = 0x0020,
        /// <summary>
        /// Image made by the program (simulator output and the like) rather than read from a file
        /// of one of the kinds above.
        /// </summary>
        Chromatix_Image = 0x0040,
        Chromatix_Header_And_Data = 0x0080,
        SSTP = 0x0100,
        RAW_IMG_BAYER = 0x0200,
        RAW_IMG_YUV422_INTLEAVED_FORMAT = 0x0400,
        RAW_IMG_YUV422_2_PLANE_CH1CH2_FORMAT = 0x0800,
        RAW_IMG_YUV422_2_PLANE_CH2CH1_FORMAT = 0x1000,
        YUV_8BIT_STRIPED_FORMAT = 0x2000,
        Image = Jpg | Yuv,
        All = 0x3FFF,
        Auto = All
    }
}
