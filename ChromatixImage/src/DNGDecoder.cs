/*
 * Parses a TIFF-structured DNG byte buffer into image file directories and turns each directory's
 * strip data into an image. DNGDecoder checks the byte-order header, reads the IFD0 offset, and
 * walks the next-IFD chain and SubIFD links with one shared visited set, so a cycle ends the walk.
 * Each directory becomes a DNGData, whose constructor reads its tags, follows EXIF and GPS chains,
 * and gathers its strips, expanding them with PackBits if the compression tag asks for it. It then
 * passes the bytes to an RGB or colour-filter-array decoder. Directories that produced an image
 * are added, in discovery order, to one ChromatixImage.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// One parsed directory: its tags, any EXIF and GPS tags it points to, and the image built from
    /// its strips, if one could be built.
    /// </summary>
    public class DNGData
    {
        /// <summary>
        /// Tags of this directory, read with the DNG tag definitions.
        /// </summary>
        public IFDCollection IFD;
        public IFDCollection EXIF;
        public IFDCollection GPS;
        /// <summary>
        /// Stays null when the directory has no strips, uses an unsupported compression or
        /// interpretation, or has a CFA pattern that is not recognised.
        /// </summary>
        public ChromatixImageData Image;
        /// <summary>
        /// Position of this directory in the decoder's list, which is the depth-first order in
        /// which ReadData found it.
        /// </summary>
        public int Index;
        public DNGDecoder Decoder;

        /// <summary>
        /// On return, offset has been moved past the directory by the IFDCollection constructor.
        /// That is where ReadData reads the next-IFD link. Exceptions are not caught here; they
        /// reach the catch in DNGDecoder.Decode.
        /// </summary>
        public DNGData(byte[] buffer, ref int offset, bool bigEndian, DNGDecoder decoder, int index)
        {
            Image = null;
            EXIF = null;
            GPS = null;
            IFD = new IFDCollection(buffer, ref offset, bigEndian, DNGTagDefinitions.Instance);
            Index = index;
            Decoder = decoder;

            // Decode EXIF data
            DNGIFD exifIFD = IFD.Get(DNGTagDescription.IDs.EXIF);
            if (exifIFD != null)
            {
                // Offsets already parsed in this chain, so a next-IFD link pointing back into the
                // chain ends the loop instead of repeating forever.
                HashSet<int> exifOffsets = new HashSet<int>();
                // The IFDCollection constructor advances exifOffset by ref to the end of the
                // directory. The update expression then reads the next-IFD offset stored there,
                // and a zero link ends the chain. An offset above int.MaxValue becomes negative
                // after the cast and stops the loop at the bounds check.
                for (int exifOffset = (int)(uint)exifIFD.Data[0]; exifOffset != 0;
                     exifOffset = (int)Payload.Get<uint>(buffer, ref exifOffset, bigEndian))
                {
                    if (exifOffset < 0 || exifOffset >= buffer.Length || !exifOffsets.Add(exifOffset))
                    {
                        break;
                    }
                    IFDCollection exif = new IFDCollection(buffer, ref exifOffset, bigEndian,
                                                           EXIFTagDefinitions.Instance);
                    if (EXIF == null)
                    {
                        EXIF = exif;
                    }
                    else
                    {
                        // Later directories in the chain are merged into the first one, so EXIF
                        // holds the tags of the whole chain.
                        EXIF.Add(exif);
                    }
                }
            }

            DNGIFD gpsIFD = IFD.Get(DNGTagDescription.IDs.GPS);
            if (gpsIFD != null)
            {
                HashSet<int> gpsOffsets = new HashSet<int>();
                // Same chain walk as for EXIF, with its own visited set and the GPS tag
                // definitions.
                for (int gpsOffset = (int)(uint)gpsIFD.Data[0]; gpsOffset != 0;
                     gpsOffset = (int)Payload.Get<uint>(buffer, ref gpsOffset, bigEndian))
                {
                    if (gpsOffset < 0 || gpsOffset >= buffer.Length || !gpsOffsets.Add(gpsOffset))
                    {
                        break;
                    }
                    IFDCollection gps = new IFDCollection(buffer, ref gpsOffset, bigEndian,
                                                          GPSTagDefinitions.Instance);
                    if (GPS == null)
                    {
                        GPS = gps;
                    }
                    else
                    {
                        GPS.Add(gps);
                    }
                }
            }

            uint width = IFD.GetValue(DNGTagDescription.IDs.Width, (uint)0);
            uint height = IFD.GetValue(DNGTagDescription.IDs.Height, (uint)0);
            ushort compression = IFD.GetValue(DNGTagDescription.IDs.Compression, (ushort)1);
            IFD.GetValue(DNGTagDescription.IDs.PlanarConfiguration, (ushort)1);
            ushort interp = IFD.GetValue(DNGTagDescription.IDs.PhotometricInterpretation, (ushort)0);
            // WhiteLevel is read as uint and cast to ushort, which keeps only the low 16 bits. The
            // default 0xFFFF applies when the tag is absent.
            ushort maxValue = (ushort)IFD.GetValue(DNGTagDescription.IDs.WhiteLevel, (uint)0xFFFF);
            DNGIFD bpsIFD = IFD.Get(DNGTagDescription.IDs.BitsPerSample);
            DNGIFD stripOffsetsIFD = IFD.Get(DNGTagDescription.IDs.StripOffsets);
            IFD.Get(DNGTagDescription.IDs.RowPerStrip);
            DNGIFD bytesPerStripIFD = IFD.Get(DNGTagDescription.IDs.BytesPerStrip);
            // Without StripOffsets the constructor returns before DNGPrivateData is read, so such
            // a directory gets no metadata either.
            if (stripOffsetsIFD == null)
            {
                // Image data in tiles is not decoded: this IFD keeps its tags but gives no image.
                return;
            }
            // totalBits is the sum over all samples. For example, three 8-bit samples give 24.
            int totalBits = 0;
            int[] bitsPerSample = new int[bpsIFD.Data.Length];
            for (int i = 0; i < bpsIFD.Data.Length; ++i)
            {
                bitsPerSample[i] = Utilities.ConvertToInt(bpsIFD.Data[i]);
                totalBits += bitsPerSample[i];
            }

            // bufferOffset is where the next strip is written in buf, so strips are laid end to
            // end in tag order.
            uint expectedSize = 0;
            int bufferOffset = 0;
            if (bytesPerStripIFD != null)
            {
                for (int i = 0; i < bytesPerStripIFD.Data.Length; ++i)
                {
                    expectedSize = checked(expectedSize + Utilities.ConvertToUInt(bytesPerStripIFD.Data[i]));
                }
            }
            else
            {
                // Without BytesPerStrip, one byte per sample is assumed. For example, 100 x 50
                // pixels with 3 samples gives 15000 bytes. checked makes an overflow throw
                // OverflowException.
                expectedSize = checked(width * height * bpsIFD.Count);
            }
            // This bounds only the total size. A strip whose offset plus size passes the end of
            // the buffer still makes Array.Copy throw.
            if (expectedSize > buffer.Length)
            {
                throw new InvalidDataException("Strip data exceeds file size.");
            }

            byte[] buf = new byte[expectedSize];
            if (bytesPerStripIFD != null)
            {
                for (int i = 0; i < bytesPerStripIFD.Data.Length; ++i)
                {
                    uint stripOffset = Utilities.ConvertToUInt(stripOffsetsIFD.Data[i]);
                    uint sizePerStrip = Utilities.ConvertToUInt(bytesPerStripIFD.Data[i]);
                    // Strips may lie anywhere in the file. Copying them in order gives one
                    // contiguous buffer for the decoders.
                    Array.Copy(buffer, stripOffset, buf, bufferOffset, sizePerStrip);
                    bufferOffset += (int)sizePerStrip;
                }
            }
            else
            {
                // With no byte counts, all the data is taken as one block starting at the first
                // strip offset.
                uint stripOffset = Utilities.ConvertToUInt(stripOffsetsIFD.Data[0]);
                Array.Copy(buffer, stripOffset, buf, bufferOffset, expectedSize);
            }
            if (compression == (ushort)DNGTagDescription.Compression.None ||
                compression == (ushort)DNGTagDescription.Compression.Pack)
            {
                if (compression == (ushort)DNGTagDescription.Compression.Pack)
                {
                    // The unpacked size assumes whole bytes per pixel. For example, three 8-bit
                    // samples give 24 / 8 = 3 bytes per pixel, so 100 x 50 pixels needs 15000
                    // bytes.
                    expectedSize = checked(width * height * ((uint)totalBits / 8));
                    // PackBits expands at most 128 bytes from every 2 input bytes
                    if (expectedSize > (long)buf.Length * 64)
                    {
                        throw new InvalidDataException("Unpacked size exceeds packed data.");
                    }
                    buf = Unpack(buf, expectedSize);
                }
                // Any other interpretation leaves Image null, while the tags are kept.
                switch (interp)
                {
                    case (ushort)DNGTagDescription.PhotometricInterpretation.RGB:
                        DecodeRGB(buf, (int)width, (int)height, bitsPerSample, bigEndian);
                        break;
                    case (ushort)DNGTagDescription.PhotometricInterpretation.ColorFilterArray:
                        DecodeCFA(buf, (int)width, (int)height, bitsPerSample, bigEndian, maxValue);
                        break;
                }
                if (Image != null)
                {
                    // Back link from the image to the directory it came from.
                    Image.DNG = this;
                }
            }

            // Decode DNG data
            DNGIFD dngPrivateDataIFD = IFD.Get(DNGTagDescription.IDs.DNGPrivateData);
            if (dngPrivateDataIFD != null)
            {
                // Copies the tag values into a new byte array. SetMetadata runs only if an image
                // was built.
                byte[] metadata = new byte[dngPrivateDataIFD.Data.Length];
                Array.Copy(dngPrivateDataIFD.Data, metadata, metadata.Length);
                Image?.SetMetadata(metadata);
            }
        }

        public bool IsPreview { get; }

        public void ShowProperties()
        {
        }

        /// <summary>
        /// Expands PackBits data until expectedSize bytes are written. A header byte from 0 to 127
        /// copies that many plus one literal bytes. A header from -127 to -1 repeats the next byte
        /// -count plus one times, and -128 is skipped. For example, 02 a b c FE x gives a b c x x
        /// x. Reading past the end of either array throws IndexOutOfRangeException, which is caught
        /// in Decode.
        /// </summary>
        byte[] Unpack(byte[] buffer, uint expectedSize)
        {
            int k = 0;
            int p = 0;
            byte[] data = new byte[expectedSize];
            while (k < data.Length)
            {
                sbyte count = (sbyte)buffer[p];
                if (count >= 0 && count <= 127)
                {
                    p++;
                    for (int i = 0; i <= count; ++i)
                    {
                        data[k++] = buffer[p++];
                    }
                    continue;
                }
                if (count >= -127 && count <= -1)
                {
                    p++;
                    for (int i = 0; i <= -count; ++i)
                    {
                        // p stays on the repeated byte during the run and moves past it only after
                        // the loop.
                        data[k++] = buffer[p];
                    }
                    p++;
                    continue;
                }
                if (count == -128) p++;
            }
            return data;
        }

        /// <summary>
        /// The bits per pixel are the sum of the sample sizes, and the strip buffer is passed
        /// unchanged to the image.
        /// </summary>
        void DecodeRGB(byte[] buffer, int width, int height, int[] bitsPerSample, bool bigEndian)
        {
            int bpp = 0;
            foreach (int i in bitsPerSample)
            {
                bpp += i;
            }
            Image = new ChromatixImageData(null, width, height, bpp, true, bigEndian, buffer);
        }

        /// <summary>
        /// Builds a Bayer image only when the CFA pattern, its two-value repeat dimension, and a
        /// matching pattern count are all present. mask is the WhiteLevel value from the
        /// constructor.
        /// </summary>
        void DecodeCFA(byte[] buffer, int width, int height, int[] bitsPerSample, bool bigEndian, ushort mask)
        {
            DNGIFD patternIFD = IFD.Get(DNGTagDescription.IDs.CFAPattern);
            DNGIFD patternDimIFD = IFD.Get(DNGTagDescription.IDs.CFARepeatPatternDim);
            DNGIFD activeAreaIFD = IFD.Get(DNGTagDescription.IDs.ActiveArea);
            // Normal is the default when the directory has no Orientation tag.
            DNGTagDescription.Orientation orientation = IFD.GetValue(DNGTagDescription.IDs.Orientation, DNGTagDescription.Orientation.Normal);
            if (patternIFD != null && patternDimIFD != null && patternDimIFD.Count == 2)
            {
                ushort patternHorz = patternDimIFD.GetValue(0, (ushort)0);
                ushort patternVert = patternDimIFD.GetValue(1, (ushort)0);
                // The pattern must hold exactly horizontal times vertical entries. For example, a
                // 2 x 2 repeat needs 4 entries.
                if ((long)patternIFD.Count == (patternHorz * patternVert))
                {
                    // Only the first four entries are compared, in row order: top-left, top-right,
                    // bottom-left, bottom-right of the 2 x 2 cell.
                    sbyte a = patternIFD.GetValue<sbyte>(0);
                    sbyte b = patternIFD.GetValue<sbyte>(1);
                    sbyte c = patternIFD.GetValue<sbyte>(2);
                    sbyte d = patternIFD.GetValue<sbyte>(3);
                    SensorData sensor = new SensorData(false, 0, 0, 0, false)
                    {
                        Pattern = BayerPattern.Unknown
                    };
                    if (a == (sbyte)DNGTagDescription.CFAPattern.Red &&
                        b == (sbyte)DNGTagDescription.CFAPattern.Green &&
                        c == (sbyte)DNGTagDescription.CFAPattern.Green &&
                        d == (sbyte)DNGTagDescription.CFAPattern.Blue)
                    {
                        sensor.Pattern = BayerPattern.RGGB;
                    }
                    else if (a == (sbyte)DNGTagDescription.CFAPattern.Green &&
                             b == (sbyte)DNGTagDescription.CFAPattern.Red &&
                             c == (sbyte)DNGTagDescription.CFAPattern.Blue &&
                             d == (sbyte)DNGTagDescription.CFAPattern.Green)
                    {
                        sensor.Pattern = BayerPattern.GRBG;
                    }
                    else if (a == (sbyte)DNGTagDescription.CFAPattern.Blue &&
                             b == (sbyte)DNGTagDescription.CFAPattern.Green &&
                             c == (sbyte)DNGTagDescription.CFAPattern.Green &&
                             d == (sbyte)DNGTagDescription.CFAPattern.Red)
                    {
                        sensor.Pattern = BayerPattern.BGGR;
                    }
                    else if (a == (sbyte)DNGTagDescription.CFAPattern.Green &&
                             b == (sbyte)DNGTagDescription.CFAPattern.Blue &&
                             c == (sbyte)DNGTagDescription.CFAPattern.Red &&
                             d == (sbyte)DNGTagDescription.CFAPattern.Green)
                    {
                        sensor.Pattern = BayerPattern.GBRG;
                    }
                    // Any other colour arrangement leaves the pattern Unknown, so no image is
                    // created.
                    if (sensor.Pattern != BayerPattern.Unknown)
                    {
                        sensor.Pack = PackFormat.Unpacked;
                        sensor.FullWidth = width;
                        sensor.FullHeight = height;
                        sensor.BPP = 0;
                        foreach (int j in bitsPerSample)
                        {
                            sensor.BPP += j;
                        }

                        // Orientation values not listed here leave Flip and Rotate as the
                        // SensorData constructor set them.
                        switch (orientation)
                        {
                            case DNGTagDescription.Orientation.Normal:
                                sensor.Flip = ImageFlip.None;
                                sensor.Rotate = ImageRotate.None;
                                break;
                            case DNGTagDescription.Orientation.FlipHorizontal:
                                sensor.Flip = ImageFlip.Horizontal;
                                sensor.Rotate = ImageRotate.None;
                                break;
                            case DNGTagDescription.Orientation.Rotate180:
                                sensor.Flip = ImageFlip.None;
                                sensor.Rotate = ImageRotate.Rotate180;
                                break;
                            case DNGTagDescription.Orientation.FlipVertical:
                                sensor.Flip = ImageFlip.Vertical;
                                sensor.Rotate = ImageRotate.None;
                                break;
                            case DNGTagDescription.Orientation.Rot270_FlipV:
                                sensor.Flip = ImageFlip.Vertical;
                                sensor.Rotate = ImageRotate.Rotate270;
                                break;
                            case DNGTagDescription.Orientation.Rotate90:
                                sensor.Flip = ImageFlip.None;
                                sensor.Rotate = ImageRotate.Rotate90;
                                break;
                            case DNGTagDescription.Orientation.Rot90_FlipV:
                                sensor.Flip = ImageFlip.Vertical;
                                sensor.Rotate = ImageRotate.Rotate90;
                                break;
                            case DNGTagDescription.Orientation.Rotate270:
                                sensor.Flip = ImageFlip.None;
                                sensor.Rotate = ImageRotate.Rotate270;
                                break;
                        }

                        // ActiveArea holds top, left, bottom and right edges. Bottom and right
                        // become margins from the far edges. For example, height 3000 and bottom
                        // 2990 give CropBottom 10. A missing entry gives a margin of 0.
                        if (activeAreaIFD != null)
                        {
                            sensor.CropTop = activeAreaIFD.GetValue(0, 0);
                            sensor.CropLeft = activeAreaIFD.GetValue(1, 0);
                            sensor.CropBottom = height - activeAreaIFD.GetValue(2, height);
                            sensor.CropRight = width - activeAreaIFD.GetValue(3, width);
                        }
                        // && binds before ||, so samples other than 8 or 16 bits are always
                        // treated as big-endian. For example, 12-bit data from a little-endian
                        // file gives true.
                        bool bayerBigEndian = bigEndian || (sensor.BPP != 8) && (sensor.BPP != 16);
                        Image = new ChromatixImageData(null, ImageDataFormat.RAW8, sensor, buffer, bayerBigEndian, mask);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads a DNG file or buffer at construction and exposes the decoded images through Image.
    /// </summary>
    public class DNGDecoder
    {
        public TagDefinitions Tags;
        /// <summary>
        /// Null when the header is not recognised, when no directory was read, or when decoding
        /// threw before the image was created.
        /// </summary>
        public ChromatixImage Image;
        public string FileName;

        public DNGDecoder(string fileName)
        {
            var buffer = File.ReadAllBytes(fileName);
            FileName = fileName;
            Decode(buffer);
        }

        public DNGDecoder(byte[] buffer)
        {
            Decode(buffer);
        }

        void ReadData(List<DNGData> data, byte[] buffer, int offset, bool bigEndian)
        {
            ReadData(data, buffer, offset, bigEndian, new HashSet<int>());
        }

        /// <summary>
        /// Walks a chain of directories starting at offset. After each directory it recurses into
        /// that directory's SubIFD before moving on to the next link. One visited set is shared
        /// across all levels, so a directory reached twice is parsed only once. Offsets that are
        /// zero, negative or outside the buffer end the chain.
        /// </summary>
        private void ReadData(List<DNGData> data, byte[] buffer, int offset, bool bigEndian, HashSet<int> visited)
        {
            // The DNGData constructor moves offset to the end of the directory, where the update
            // expression reads the next-IFD link.
            for (; offset != 0; offset = (int)Payload.Get<uint>(buffer, ref offset, bigEndian))
            {
                if (offset < 0 || offset >= buffer.Length || !visited.Add(offset))
                {
                    break;
                }
                DNGData rec = new DNGData(buffer, ref offset, bigEndian, this, data.Count);
                data.Add(rec);
                if (rec.IFD.Contains((ushort)DNGTagDescription.IDs.SubIFD))
                {
                    // Only the first SubIFD offset is followed.
                    int subIfd = (int)rec.IFD.GetValue(DNGTagDescription.IDs.SubIFD, (uint)0);
                    ReadData(data, buffer, subIfd, bigEndian, visited);
                }
            }
        }

        void Decode(byte[] buffer)
        {
            try
            {
                byte[] headerLittleEndian = { 0x49, 0x49, 0x2A, 0x00 }; //  II*.
                byte[] headerBigEndian =    { 0x4D, 0x4D, 0x00, 0x2A}; //  MM.*
                // Bytes 0 to 3 must be II*\0 for little-endian or MM\0* for big-endian data.
                // bigEndian then selects the byte order for every later read.
                bool bigEndian = Payload.Compare(buffer, 0, headerBigEndian, 0, headerBigEndian.Length);
                bool littleEndian = Payload.Compare(buffer, 0, headerLittleEndian, 0, headerLittleEndian.Length);
                int offset = 4;
                if (bigEndian || littleEndian)
                {
                    List<DNGData> data = new List<DNGData>();
                    // Bytes 4 to 7 hold the offset of the first directory.
                    int ifd0 = (int)Payload.Get<uint>(buffer, ref offset, bigEndian);
                    ReadData(data, buffer, ifd0, bigEndian);
                    if (data.Count > 0)
                    {
                        Image = new ChromatixImage(ImageFileFormat.RAW);
                        foreach (var d in data)
                        {
                            if (d.Image != null)
                            {
                                // Only directories that produced an image are added, in the order
                                // ReadData found them.
                                Image.AddImage(d.Image, -1);
                            }
                        }
                    }
                }
            }
            catch
            { }
        }
    }
}
