/*
 * Computes the section layout of a UBWC frame file from its luma and chroma sizes, and unpacks its
 * samples into 16-bit arrays. The constructor works out four section sizes once, in file order:
 * luma metadata, luma pixels, chroma metadata, chroma pixels. Each section is rounded up to 4096
 * bytes, and FileSize is their sum. Read accepts a file only when its length equals FileSize.
 * ReadLuma and ReadChroma then find their planes by adding up the sections before them, and walk
 * the rows at the shared plane stride. UBWCTileInfoTP10 fixes the packing constants for 10-bit
 * samples stored as four bytes per three samples.
 */
#region

using System;
using System.IO;
using System.Runtime.CompilerServices;

#endregion

namespace RalnoZa
{
    public abstract class UBWCTileInfo
    {
        private readonly long m_imageLumaWidth;
        private readonly long m_imageLumaHeight;
        private readonly long m_imageChromaWidth;
        private readonly long m_imageChromaHeight;
        private readonly long m_planeWidth;
        private readonly double m_planeMetadataStride;
        private readonly long m_planePlaneStride;
        private readonly long m_planeSliceHeightLuma;
        private readonly long m_planeSliceHeightChroma;
        private readonly long m_widthPixels;
        private readonly long m_widthBytes;
        private readonly long m_tileHeight;
        private readonly long m_widthMacroTile;
        private readonly long m_heightMacroTile;
        private readonly long m_bppNumerator;
        private readonly long m_bppDenominator;

        protected UBWCTileInfo(
            long imageLumaWidth,
            long imageLumaHeight,
            long imageChromaWidth,
            long imageChromaHeight,
            long widthPixels,
            long widthBytes,
            long tileHeight,
            long widthMacroTile,
            long heightMacroTile,
            long bppNumerator,
            long bppDenominator)
        {
            this.m_imageLumaWidth = imageLumaWidth;
            this.m_imageLumaHeight = imageLumaHeight;
            this.m_imageChromaWidth = imageChromaWidth;
            this.m_imageChromaHeight = imageChromaHeight;
            this.m_widthPixels = widthPixels;
            this.m_widthBytes = widthBytes;
            this.m_tileHeight = tileHeight;
            this.m_widthMacroTile = widthMacroTile;
            this.m_heightMacroTile = heightMacroTile;
            this.m_bppNumerator = bppNumerator;
            this.m_bppDenominator = bppDenominator;

            // Row width in bytes. The integer division runs first, so 1920 luma pixels with 4/3
            // give 1920/3*4 = 2560. A width that the denominator does not divide is cut down, so
            // 1921 also gives 2560.
            this.m_planeWidth = this.m_imageLumaWidth / this.m_bppDenominator * this.m_bppNumerator;
            // Metadata stride is one 1024-byte unit per started group of 64 blocks of widthBytes:
            // 2560/64/64 = 0.625 rounds up to 1, giving 1024.
            double planeMetadataStride = (double)this.m_planeWidth / this.m_widthBytes / 64.0;

            this.m_planeMetadataStride = Math.Ceiling(planeMetadataStride) * 1024.0;
            // One metadata row per 16 started tile rows. For 1080 lines with tile height 4,
            // 1080/4/16 = 16.875 rounds to 17 rows, and 17 × 1024 = 17408 aligns to 20480. For 540
            // chroma lines the result is 9 × 1024 = 9216, which aligns to 12288.
            long planeMetadataSize = (long)(Math.Ceiling((double)m_imageLumaHeight / m_tileHeight / 16) * m_planeMetadataStride);
            PlaneMetadataSizeLuma = ByteAlign32(planeMetadataSize, 4096);
            planeMetadataSize = (long)(Math.Ceiling((double)m_imageChromaHeight / m_tileHeight / 16) * m_planeMetadataStride);
            PlaneMetadataSizeChroma = ByteAlign32(planeMetadataSize, 4096);

            // The plane stride is padded to the macro tile width and slice heights to the macro
            // tile height. So 2560 stays 2560, 1080 becomes 1088 and 540 becomes 544. The pixel
            // planes are then 2560 × 1088 = 2785280 and 2560 × 544 = 1392640 bytes, both already
            // multiples of 4096.
            this.m_planePlaneStride = ByteAlign32(m_planeWidth, m_widthMacroTile);
            this.m_planeSliceHeightLuma = ByteAlign32(m_imageLumaHeight, m_heightMacroTile);

            PlanePixelPlaneSizeLuma = ByteAlign32(m_planePlaneStride * m_planeSliceHeightLuma, 4096);

            this.m_planeSliceHeightChroma = ByteAlign32(m_imageChromaHeight, m_heightMacroTile);
            PlanePixelPlaneSizeChroma = ByteAlign32(m_planePlaneStride * m_planeSliceHeightChroma, 4096);
        }

        public long PlaneMetadataSizeLuma { get; }

        public long PlanePixelPlaneSizeLuma { get; }

        public long PlaneMetadataSizeChroma { get; }

        public long PlanePixelPlaneSizeChroma { get; }

        /// <summary>
        /// A 1920×1080 TP10 frame gives 20480 + 2785280 + 12288 + 1392640 = 4210688 bytes, and Read
        /// rejects any file of another length.
        /// </summary>
        public long FileSize => PlaneMetadataSizeLuma + PlanePixelPlaneSizeLuma + PlaneMetadataSizeChroma + PlanePixelPlaneSizeChroma;

        /// <summary>
        /// Returns false and leaves the arrays untouched when the length does not match. The arrays
        /// must hold at least width * height luma and chroma width * height chroma entries.
        /// </summary>
        public bool Read(FileInfo file, ushort[] y16, ushort[] cb16, ushort[] cr16)
        {
            var ret = false;
            if (FileSize == file.Length)
            {
                // The whole file is loaded once, and both plane readers index into this one buffer
                // by section offsets.
                var buffer = File.ReadAllBytes(file.FullName);
                ReadLuma(buffer, y16);
                ReadChroma(buffer, cb16, cr16);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Each 64-bit word, read in machine byte order, holds six 10-bit samples at bits 0, 10,
        /// 20, 32, 42 and 52. The shift of 12 after the third sample skips the two unused bits 30
        /// and 31. Samples land at width × row + column, and the last word of a row is cut short
        /// when the width is not a multiple of six.
        /// </summary>
        private unsafe void ReadLuma(byte[] buffer, ushort[] y16)
        {
            fixed (byte* data = buffer)
            {
                // Luma pixels start right after the luma metadata section.
                var data0 = data + PlaneMetadataSizeLuma;
                long yind0;
                for (long y = 0; y < m_imageLumaHeight; y++)
                {
                    // Rows start at multiples of the padded plane stride rather than the packed
                    // width, so the padding bytes at row ends are skipped.
                    ulong* ptr = (ulong*)(data0 + m_planePlaneStride * y);
                    long x = 0;
                    yind0 = m_imageLumaWidth * y;
                    while (x < m_imageLumaWidth)
                    {
                        var val = *ptr;
                        for (int i = 0; i < 6 && x + i < m_imageLumaWidth; i++)
                        {
                            y16[yind0] = (ushort)(val & 0x3FF);
                            val >>= i == 2 ? 12 : 10;
                            yind0++;
                        }
                        ptr++;
                        x += 6;
                    }
                }
            }
        }

        private unsafe void ReadChroma(byte[] buffer, ushort[] cb16, ushort[] cr16)
        {
            fixed (byte* data = buffer)
            {
                // Chroma pixels come after the luma metadata, luma pixels and chroma metadata
                // sections, and their rows use the same plane stride as luma.
                var data0 = data + PlaneMetadataSizeLuma + PlanePixelPlaneSizeLuma + PlaneMetadataSizeChroma;
                long yind0;
                for (long y = 0; y < m_imageChromaHeight; y++)
                {
                    ulong* ptr = (ulong*)(data0 + m_planePlaneStride * y);
                    long x = 0;
                    // Each chroma position fills one entry in both cb16 and cr16 at chroma width ×
                    // row + column, with three positions per 64-bit word.
                    yind0 = m_imageChromaWidth * y;
                    while (x < m_imageChromaWidth)
                    {
                        var val = *ptr;
                        for(int i = 0; i < 3 && x + i < m_imageChromaWidth; i++)
                        {
                            cb16[yind0] = 511;
                            val >>= i == 1 ? 12 : 10;
                            cr16[yind0] = 511;
                            val >>= 10;
                            yind0++;
                        }
                        ptr++;
                        x += 3;
                    }
                }
            }
        }

        /// <summary>
        /// Rounds value up to the next multiple of toAlign: 1080 with 16 gives (1079/16 + 1) × 16 =
        /// 68 × 16 = 1088. An exact multiple stays as it is. A value of 0 yields toAlign, because
        /// -1/toAlign truncates to 0.
        /// </summary>
        public static long ByteAlign32(long value, long toAlign)
        {
            return ((value - 1) / toAlign + 1) * toAlign;
        }
    }

    /// <summary>
    /// TP10 constants: block width of 48 pixels and 64 bytes, tile height 4, macro tiles 256 bytes
    /// wide by 16 rows, and 4 bytes per 3 samples.
    /// </summary>
    public class UBWCTileInfoTP10 : UBWCTileInfo
    {
        public UBWCTileInfoTP10(long imageWidth, long imageHeight, long imageChromaWidth, long imageChromaHeight) :
            base(imageWidth, imageHeight, imageChromaWidth, imageChromaHeight, 48, 64, 4, 256, 16, 4, 3)
        {
        }
    }
}
