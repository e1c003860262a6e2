using System;
using System.IO;

namespace Rainbow
{
	public partial class RainbowImageYuv
	{
		/// <summary>
		/// Linear TP10: the Y plane, then the plane of interleaved Cb/Cr pairs; each 32-bit
		/// little-endian word holds three 10-bit samples in bits 0-29. Rows may be padded, so the
		/// row stride is the file length shared out over all luma and chroma rows.
		/// </summary>
		private static bool ReadTP10Frame(ImageYuvInfo info, FileInfo file, ushort[] y16, ushort[] cb16, ushort[] cr16)
		{
			long rows = info.Height + info.ChromaHeight;
			long packedStride = Math.Max((info.Width + 2) / 3, (2 * info.ChromaWidth + 2) / 3) * 4;
			if (!file.Exists || rows == 0 || file.Length < packedStride * rows)
				return false;

			var stride = file.Length / rows;
			var buffer = File.ReadAllBytes(file.FullName);
			for (long y = 0; y < info.Height; y++)
				for (long x = 0; x < info.Width; x++)
					y16[y * info.Width + x] = TP10Sample(buffer, y * stride, x);

			var chromaStart = info.Height * stride;
			for (long y = 0; y < info.ChromaHeight; y++)
			{
				var rowStart = chromaStart + y * stride;
				for (long x = 0; x < info.ChromaWidth; x++)
				{
					cb16[y * info.ChromaWidth + x] = TP10Sample(buffer, rowStart, 2 * x);
					cr16[y * info.ChromaWidth + x] = TP10Sample(buffer, rowStart, 2 * x + 1);
				}
			}
			return true;
		}

		private static ushort TP10Sample(byte[] buffer, long rowStart, long index)
		{
			var word = BitConverter.ToUInt32(buffer, (int)(rowStart + index / 3 * 4));
			return (ushort)((word >> (int)(index % 3 * 10)) & 0x3FF);
		}
	}
}
