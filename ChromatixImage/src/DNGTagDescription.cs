using System;

namespace RalnoZa
{
    /// <summary>
    /// Represents the description of a DNG EXIF tag
    /// </summary>
    public class DNGTagDescription : TagDescription
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tag">The tag value</param>
        /// <param name="name">The name of the tag</param>
        /// <param name="description">The description of the tag</param>
        public DNGTagDescription(ushort tag, string name, string description) :
            base(tag, name, description)
        {

        }

        /// <summary>
        /// Active area indicies
        /// </summary>
        public enum ActiveAreaIndex : int
        {
            /// <summary>
            /// These are element positions within the ActiveArea tag data.
            /// </summary>
            Top = 0,
            Left = 1,
            Width = 2,
            Height = 3
        }

        /// <summary>
        /// Bayer Color filter array pattern index
        /// </summary>
        public enum CFAPattern : int
        {
            Red = 0,
            Green = 1,
            Blue = 2
        }

        /// <summary>
        /// Bayer Color filter array pattern index (short form)
        /// </summary>
        public enum CFAPatternShort : int
        {
            R = 0,
            G = 1,
            B = 2
        }

        /// <summary>
        /// Compression enumeration
        /// </summary>
        public enum Compression : int
        {
            None = 1,
            CCITT_G3 = 2,
            CCITT_T4 = 3,
            CCITT_T6 = 4,
            LZW = 5,
            JPEG = 6,
            JPEG_DCT = 7,
            ZIP = 8,
            /// <summary>
            /// The high values fall in the vendor-defined range, outside the baseline codes 1 to 8.
            /// </summary>
            Pack = 32773,
            JPEGLossy = 34892
        }

        /// <summary>
        /// Extra sample values
        /// </summary>
        public enum ExtraSamples : int
        {
            Unspecified = 0,
            AssociatedAlpha = 1,
            UsassociatedAlpha = 2
        }

        /// <summary>
        /// IFD enumeration
        /// </summary>
        public enum IDs : int
        {
            /// <summary>
            /// These values are the tag numbers as stored in the IFD and are matched against
            /// DNGIFD.Tag.
            /// </summary>
            NewSubfileType = 254,
            Width = 256,
            Height = 257,
            BitsPerSample = 258,
            Compression = 259,
            PhotometricInterpretation = 262,
            StripOffsets = 273,
            Orientation = 274,
            RowPerStrip = 278,
            BytesPerStrip = 279,
            PlanarConfiguration = 284,
            ResolutionUnit = 296,
            DateTime = 306,
            SubIFD = 330,
            ExtraSamples = 338,
            XMLPacket = 700,
            CFARepeatPatternDim = 33421,
            CFAPattern = 33422,
            EXIF = 34665,
            GPS = 34853,
            EXIFVersion = 36864,
            TIFF_EPStandardID = 37398,
            DNGVersion = 50706,
            DNGBackwardVersion = 50707,
            CFAPlaneColor = 50710,
            WhiteLevel = 50717,
            DNGPrivateData = 50740,
            ActiveArea = 50829
        }

        /// <summary>
        /// New SubfileType values
        /// </summary>
        public enum NewSubfileType : int
        {
            /// <summary>
            /// These are bit flags and not exclusive values. GetValueString tests each bit
            /// separately.
            /// </summary>
            FullSize = 0,
            ReducedResolution = 1,
            SinglePage = 2,
            TransparencyMask = 4,
            AlternateRendering = 65536
        }

        /// <summary>
        /// Orientation enumeration
        /// </summary>
        public enum Orientation : int
        {
            Normal = 1,
            FlipHorizontal = 2,
            Rotate180 = 3,
            FlipVertical = 4,
            Rot270_FlipV = 5,
            Rotate90 = 6,
            Rot90_FlipV = 7,
            Rotate270 = 8
        }

        /// <summary>
        /// PhotometricInterpretation enumeration
        /// </summary>
        public enum PhotometricInterpretation : int
        {
            WhiteIsZero = 0,
            BlackIsZero = 1,
            RGB = 2,
            Palette = 3,
            TransparencyMask = 4,
            YCbCr = 6,
            ColorFilterArray = 32803,
            /// <summary>
            /// LinearRaw has the same number as JPEGLossy in Compression; the two belong to
            /// different tags.
            /// </summary>
            LinearRaw = 34892
        }

        /// <summary>
        /// PlanarConfiguration enumeration
        /// </summary>
        public enum PlanarConfiguration : int
        {
            Chunky = 1,
            Planar = 2
        }

        /// <summary>
        /// ResolutionUnit enumerations
        /// </summary>
        public enum ResolutionUnit : int
        {
            None = 1,
            Inch = 2,
            CM = 3
        }
    }
}
