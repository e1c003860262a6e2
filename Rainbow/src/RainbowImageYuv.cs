/*
 * Loads raw YUV frames into separate Y, Cb and Cr sample arrays as described by an ImageYuvInfo,
 * and saves the image's info and frame list under an "Image" element. The XML constructor reads
 * the info and the frame list, then passes each frame file to AddFrame in order, stopping once
 * AddFrame returns null. AddFrame takes one of two routes. TP10 data goes through ReadTP10Frame.
 * Other data is read as a flat 8- or 16-bit buffer, padded if short, and split by plane layout and
 * chroma order using the static readers at the end.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using RalnoZa;

namespace Rainbow
{
	public partial class RainbowImageYuv : RainbowImage
	{
		public ImageYuvInfo YuvInfo { get; }

		public RainbowImageYuv(ImageYuvInfo info)
			: base(info)
		{
			YuvInfo = info;
		}

		public RainbowImageYuv(XElement xparent, string projectRoot)
			: base(xparent)
		{
			var xcurrent = xparent.Element(NodeName);
			YuvInfo = new ImageYuvInfo(xcurrent.Element("YuvInfo"));
			Info = YuvInfo;
			Frames.LoadParent(xcurrent, projectRoot);
			for (var i = 0; i < Frames.Files.Length; i++)
			{
				var file = Frames.Files[i];
				if (AddFrame(file, i) == null)
					break;
			}
		}

		public string NodeName => "Image";
		public XElement Save(XElement xparent, string projectRoot)
		{
			var ximage = new XElement(NodeName);
			xparent.Add(ximage);
			Info?.Save(ximage);
			Frames.Save(ximage, projectRoot);

			return ximage;
		}
		public override string ToString() => $"{Info} {base.ToString()}";

		public RainbowFrameData AddFrame(FileInfo file, int index)
		{
			// For a 4x4 image with 2x2 chroma, npel is 16, npelUV is 4 and nelems is 24: one Y
			// plane plus two chroma planes.
			var npel = Info.Height * Info.Width;
			var npelUV = YuvInfo.ChromaHeight * YuvInfo.ChromaWidth;
			var nelems = npel + npelUV * 2;

			ushort[] arrayY, arrayCb, arrayCr;
			if (YuvInfo.PixelLayoutFormat == ImageYuvInfo.BufferType.TP10)
			{
				if (!ReadTP10Frame(YuvInfo, file, out arrayY, out arrayCb, out arrayCr))
					return null;
			}
			else
			{
				arrayY = new ushort[npel];
				arrayCb = new ushort[npelUV];
				arrayCr = new ushort[npelUV];

				ushort[] buffer;
				// Containers of up to 8 bits are read as bytes and widened to ushort, and 9 to 16
				// bits are read as ushort words. Anything wider throws.
				if (YuvInfo.BppContainer <= 8)
				{
					var bufferByte = ReadFile(file.FullName);
					buffer = new ushort[bufferByte.Length];
					Array.Copy(bufferByte, buffer, bufferByte.Length);
				}
				else if (YuvInfo.BppContainer > 8 && YuvInfo.BppContainer <= 16)
					buffer = ReadFileUShort(file.FullName);
				else
					throw new Exception($"Y Cb Cr BPP Container not implemented: {YuvInfo.BppContainer}");
				// A null read gives a full-size buffer of zeros.
				if (buffer == null)
					buffer = new ushort[nelems];
				else if (buffer.Length < nelems && YuvInfo.PixelLayoutFormat != ImageYuvInfo.BufferType.TP10)
				{
					var tmpbuf = new ushort[nelems];
					for (var i = 0; i < buffer.Length; i++)
						tmpbuf[i] = buffer[i];
					// Subtraction binds tighter than shift, so this is 1 << (Bpp - 1), the
					// mid-scale value: 512 for Bpp 10. Trailing samples missing from a short file
					// get this value, so decoding can still fill every array.
					var defaultVal = (ushort)(1 << YuvInfo.Bpp - 1);
					for (var i = buffer.Length; i < tmpbuf.Length; i++)
						tmpbuf[i] = defaultVal;
					buffer = tmpbuf;
				}

				// The readers clamp each sample to this mask. BppContainer 10 gives 1023, so a
				// stored 1500 becomes 1023.
				var mask = (ushort)((1 << YuvInfo.BppContainer) - 1);
				switch (YuvInfo.PixelLayoutFormat)
				{
					case ImageYuvInfo.BufferType.Planar:
						switch (YuvInfo.Format)
						{
							case ImageYuvInfo.YuvType.YCrCb444:
							case ImageYuvInfo.YuvType.YCrCb422:
							case ImageYuvInfo.YuvType.YCrCb420:
								// The CrCb and CbCr cases share a reader; only the order of the
								// chroma arrays passed in differs.
								ReadYCrCbPlanarImage(buffer, arrayY, arrayCr, arrayCb, npel, npelUV, mask);
								break;
							case ImageYuvInfo.YuvType.YCbCr444:
							case ImageYuvInfo.YuvType.YCbCr422:
							case ImageYuvInfo.YuvType.YCbCr420:
								ReadYCbCrPlanarImage(buffer, arrayY, arrayCb, arrayCr, npel, npelUV, mask);
								break;
						}

						break;
					case ImageYuvInfo.BufferType.Semi_Planar:
						switch (YuvInfo.Format)
						{
							case ImageYuvInfo.YuvType.YCrCb444:
							case ImageYuvInfo.YuvType.YCrCb422:
							case ImageYuvInfo.YuvType.YCrCb420:
								ReadCrCbSemiPlanarImage(buffer, arrayY, arrayCr, arrayCb, npel, npelUV, mask);
								break;
							case ImageYuvInfo.YuvType.YCbCr444:
							case ImageYuvInfo.YuvType.YCbCr422:
							case ImageYuvInfo.YuvType.YCbCr420:
								ReadCbCrSemiPlanarImage(buffer, arrayY, arrayCb, arrayCr, npel, npelUV, mask);
								break;
						}

						break;
					case ImageYuvInfo.BufferType.Interleaved:
						throw new Exception("Interleaved not implemented");
				}
			}

			RainbowFrameDataYuv frame = null;

			AddImage(frame, index);
			return frame;
		}
		public static bool ReadTP10Frame(ImageYuvInfo info, FileInfo file, out ushort[] y16, out ushort[] cb16, out ushort[] cr16)
		{
			file = new FileInfo(file.FullName);

			var npel = info.Height * info.Width;
			var npelUV = info.ChromaHeight * info.ChromaWidth;
			y16 = new ushort[npel];
			cb16 = new ushort[npelUV];
			cr16 = new ushort[npelUV];

			var ubwcTileInfo = new UBWCTileInfoTP10(info.Width, info.Height, info.ChromaWidth, info.ChromaHeight);
			bool retVal;
			// A file whose length equals the tiled UBWC size is rejected with a message box and
			// false. Any other length goes to the overload that fills the supplied arrays.
			if (ubwcTileInfo.FileSize == file.Length)
			{
				retVal = false;
				MessageBox.Show($"UBWC TP10 is not supported.{Environment.NewLine}Please use Linear TP10.");
			}
			else
				retVal = ReadTP10Frame(info, file, y16, cb16, cr16);

			return retVal;
		}

		/// <summary>
		/// Planar layout: the buffer holds all Y samples, then the whole first chroma plane, then
		/// the second. The caller decides which array receives which plane.
		/// </summary>
		private static void ReadYCrCbPlanarImage(ushort[] buffer, ushort[] y, ushort[] cr, ushort[] cb, long yItemsToRead, long crcbItemsToRead, ushort mask)
		{
			var index = 0L;
			for (long i = 0; i < yItemsToRead; i++)
			{
				var val = buffer[index++];
				y[i] = val > mask ? mask : val;
			}

			for (long i = 0; i < crcbItemsToRead; i++)
			{
				var val = buffer[index++];
				cr[i] = val > mask ? mask : val;
			}

			for (long i = 0; i < crcbItemsToRead; i++)
			{
				var val = buffer[index++];
				cb[i] = val > mask ? mask : val;
			}
		}
		/// <summary>
		/// The layout is the same as YCrCb, and swapping the cb and cr arguments sends the first
		/// chroma plane into cb.
		/// </summary>
		private static void ReadYCbCrPlanarImage(ushort[] buffer, ushort[] y, ushort[] cb, ushort[] cr, long yItemsToRead, long crcbItemsToRead, ushort mask) => ReadYCrCbPlanarImage(buffer, y, cb, cr, yItemsToRead, crcbItemsToRead, mask);

		/// <summary>
		/// Semi-planar layout: a Y plane followed by chroma pairs. The first element of each pair
		/// goes into cr and the second into cb, with every sample clamped to the mask.
		/// </summary>
		private static void ReadCrCbSemiPlanarImage(ushort[] buffer, ushort[] y, ushort[] cr, ushort[] cb, long yItemsToRead, long crcbItemsToRead, ushort mask)
		{
			var index = 0L;
			for (long i = 0; i < yItemsToRead; i++)
			{
				var val = buffer[index++];
				y[i] = val > mask ? mask : val;
			}

			for (long i = 0; i < crcbItemsToRead; i++)
			{
				var val = buffer[index++];
				cr[i] = val > mask ? mask : val;

				val = buffer[index++];
				cb[i] = val > mask ? mask : val;
			}
		}

		/// <summary>
		/// Swapping the arguments sends the first element of each pair to cb.
		/// </summary>
		private static void ReadCbCrSemiPlanarImage(ushort[] buffer, ushort[] y, ushort[] cb, ushort[] cr, long yItemsToRead, long crcbItemsToRead, ushort mask) => ReadCrCbSemiPlanarImage(buffer, y, cb, cr, yItemsToRead, crcbItemsToRead, mask);
	}
}
