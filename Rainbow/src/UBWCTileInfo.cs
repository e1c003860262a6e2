/*
 * Computes the byte layout of a frame stored as UBWC tiles and reads 10-bit samples from it. The
 * constructor takes the image size and tile parameters from a subclass. From them it derives the
 * sizes of four consecutive regions: luma metadata, luma pixels, chroma metadata and chroma
 * pixels, each padded to 4096 bytes. FileSize sums these, and callers compare it with a file's
 * length to recognise the format. Read decodes only when the lengths match, walking the luma pixel
 * plane and then the chroma plane row by row.
 */
using System;
using System.IO;

namespace Rainbow
{
	public abstract class UBWCTileInfo
	{
		private readonly long m_imageLumaWidth, m_imageLumaHeight, m_imageChromaWidth, m_imageChromaHeight;
		private readonly long m_planeWidth;
		private readonly double m_planeMetadataStride;
		private readonly long m_planePlaneStride;
		private readonly long m_planeSliceHeightLuma, m_planeSliceHeightChroma;
		private readonly long m_widthPixels, m_widthBytes, m_tileHeight, m_widthMacroTile, m_heightMacroTile, m_bppNumerator, m_bppDenominator;
		public long PlaneMetadataSizeLuma { get; }
		public long PlanePixelPlaneSizeLuma { get; }
		public long PlaneMetadataSizeChroma { get; }
		public long PlanePixelPlaneSizeChroma { get; }

		public long FileSize => PlaneMetadataSizeLuma + PlanePixelPlaneSizeLuma + PlaneMetadataSizeChroma + PlanePixelPlaneSizeChroma;

		protected UBWCTileInfo(long imageLumaWidth, long imageLumaHeight, long imageChromaWidth, long imageChromaHeight, long widthPixels, long widthBytes, long tileHeight, long widthMacroTile, long heightMacroTile, long bppNumerator, long bppDenominator)
		{
			m_imageLumaWidth = imageLumaWidth;
			m_imageLumaHeight = imageLumaHeight;
			m_imageChromaWidth = imageChromaWidth;
			m_imageChromaHeight = imageChromaHeight;
			m_widthPixels = widthPixels;
			m_widthBytes = widthBytes;
			m_tileHeight = tileHeight;
			m_widthMacroTile = widthMacroTile;
			m_heightMacroTile = heightMacroTile;
			m_bppNumerator = bppNumerator;
			m_bppDenominator = bppDenominator;

			// With the TP10 ratio 4/3, a 1920x1080 frame with 960x540 chroma gives a plane width
			// of 2560 bytes and a metadata stride of 1024. The region sizes are 20480 for luma
			// metadata, 2560*1088 = 2785280 for luma pixels, 12288 for chroma metadata and
			// 2560*544 = 1392640 for chroma pixels. FileSize is 4210688.
			m_planeWidth = m_imageLumaWidth / m_bppDenominator * m_bppNumerator;
			var planeMetadataWidthTiles = m_planeWidth / m_widthBytes / 64.0;
			m_planeMetadataStride = Math.Ceiling(planeMetadataWidthTiles) * 1024.0;

			var planeMetadataHeightTilesLuma = (long)(Math.Ceiling(m_imageLumaHeight / (double)m_tileHeight / 16) * m_planeMetadataStride);
			PlaneMetadataSizeLuma = ByteAlign32(planeMetadataHeightTilesLuma, 4096);

			var planeMetadataHeightTilesChroma = (long)(Math.Ceiling(m_imageChromaHeight / (double)m_tileHeight / 16) * m_planeMetadataStride);
			PlaneMetadataSizeChroma = ByteAlign32(planeMetadataHeightTilesChroma, 4096);

			m_planePlaneStride = ByteAlign32(m_planeWidth, widthMacroTile);
			m_planeSliceHeightLuma = ByteAlign32(m_imageLumaHeight, heightMacroTile);

			PlanePixelPlaneSizeLuma = ByteAlign32(m_planePlaneStride * m_planeSliceHeightLuma, 4096);

			m_planeSliceHeightChroma = ByteAlign32(m_imageChromaHeight, heightMacroTile);

			PlanePixelPlaneSizeChroma = ByteAlign32(m_planePlaneStride * m_planeSliceHeightChroma, 4096);
		}

		public bool Read(FileInfo file, ushort[] y16, ushort[] cb16, ushort[] cr16)
		{
			bool retVal;
			if (FileSize == file.Length)
			{
				var buffer = File.ReadAllBytes(file.FullName);
				ReadLuma(buffer, y16);
				ReadChroma(buffer, cb16, cr16);
				retVal = true;
			}
			else
				retVal = false;
			return retVal;
		}
		unsafe private void ReadLuma(byte[] buffer, ushort[] y16)
		{
			fixed (byte* buf = buffer)
			{
				var planeAddress = buf + PlaneMetadataSizeLuma;
				for (long y = 0; y < m_imageLumaHeight; y++)
				{
					// Each row starts at a multiple of the aligned stride, counted from the end of
					// the luma metadata.
					var plane = (ulong*)(planeAddress + (m_planePlaneStride * y));
					for (long x = 0, index = m_imageLumaWidth * y; x < m_imageLumaWidth; x += 6)
					{
						// Each 64-bit word holds six 10-bit luma samples, with a 2-bit gap skipped
						// after the third (the shift by 12). The last word of a row may be only
						// partly used.
						var pixel = *plane;
						for (var i = 0; i < 6 && x + i < m_imageLumaWidth; ++i)
						{
							y16[index] = (ushort)(pixel & 0b11_1111_1111);
							pixel >>= (i == 2) ? 12 : 10;
							++index;
						}

						++plane;
					}
				}
			}
		}
		unsafe private void ReadChroma(byte[] buffer, ushort[] cb16, ushort[] cr16)
		{
			fixed (byte* buf = buffer)
			{
				// The chroma pixel plane starts after the luma metadata, luma pixels and chroma
				// metadata, and is read three positions per 64-bit word.
				var planeAddress = buf + PlaneMetadataSizeLuma + PlanePixelPlaneSizeLuma + PlaneMetadataSizeChroma;
				for (long y = 0; y < m_imageChromaHeight; y++)
				{
					var plane = (ulong*)(planeAddress + (m_planePlaneStride * y));
					for (long x = 0, index = m_imageChromaWidth * y; x < m_imageChromaWidth; x += 3)
					{
						var pixel = *plane;
						for (var i = 0; i < 3 && x + i < m_imageChromaWidth; ++i)
						{
							cb16[index] = 511;
							pixel >>= (i == 1) ? 12 : 10;
							cr16[index] = 511;
							pixel >>= 10;
							++index;
						}

						++plane;
					}
				}
			}
		}
		public static long ByteAlign32(long value, long toAlign)
		{
			// Rounds up to the next multiple: (1000, 4096) gives 4096, 4096 stays 4096, and 4097
			// gives 8192.
			return ((value - 1) / toAlign + 1) * toAlign;
		}
	}
}
