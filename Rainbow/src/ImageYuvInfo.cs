/*
 * Describes a YUV image: chroma order and subsampling, buffer layout and sample bit depths. It
 * derives the chroma plane size from width, height and format, and saves and loads these settings
 * as XML attributes. ReadYUVImage(string) builds a list of frame files and can split one
 * multi-frame file into separate files. It hands that list to ReadYUVImage(FileInfo[]), which adds
 * each existing file as a frame of a RainbowImageYuv. TP10ToPlaner reads each TP10 frame through
 * RainbowImageYuv.ReadTP10Frame and writes its Y, Cb and Cr samples out as consecutive 16-bit
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;

namespace Rainbow
{
    public class ImageYuvInfo : ImageInfo
    {
        private YuvType m_format;
        private int m_cWidth;
        private int m_cHeight;
        private int m_bpp;

        #region Properties
        /// <summary>
        /// Called by the base Width and Height setters, so the chroma size follows every size
        /// change.
        /// </summary>
        protected override void UpdateInternalData()
        {
            SetChromaWidthHeight();
        }

        public BufferType PixelLayoutFormat { get; set; }

        public int Bpp {
            get { return m_bpp; }
            set
            {
                // BppContainer follows Bpp only while the two are equal. In the constructor both
                // start at 0, so the first assignment sets both. After a distinct container width
                // is set, a later Bpp change leaves it alone.
                if (value != m_bpp)
                {
                    if (m_bpp == BppContainer)
                    {
                        BppContainer = value;
                    }
                    m_bpp = value;
                }
            }
        }
        public int BppContainer { get; private set; }
        public int BPPQ { get; }
        public int BPPQCBCR { get; }

        #endregion Properties

        #region Constructors
        public ImageYuvInfo(ImageYuvInfo info) : this(info.Format, info.PixelLayoutFormat, info.Width, info.Height, info.Bpp, info.BppContainer, info.BPPQ, info.BPPQCBCR)
        { }
        public ImageYuvInfo(YuvType format, BufferType layoutFormat, int width, int height, int bpp, int bppContainer = 0, int bppq = 0, int bppqcbcr = 0) : base(width, height)
        {
            PixelLayoutFormat = layoutFormat;

            m_format = format;
            Bpp = bpp;
            // A container of 0 means the same as Bpp. For example, bpp 10 with container 16 keeps
            // 16, and bpp 10 with container 0 gives 10.
            BppContainer = bppContainer == 0 ? Bpp : bppContainer;
            BPPQ = bppq;
            // A chroma value of 0 takes the value of BPPQ.
            BPPQCBCR = bppqcbcr != 0 ? bppqcbcr : bppq;
            // Calls the non-virtual method directly, so an override of SetChromaWidthHeight is not
            // invoked during construction.
            SetChromaData();
        }
        /// <summary>
        /// Every attribute must be present, because a missing one throws on .Value. Bad text throws
        /// from Enum.Parse or int.Parse.
        /// </summary>
        public ImageYuvInfo(XElement xyuv) :
            this((YuvType)Enum.Parse(typeof(YuvType), xyuv.Attribute("Format").Value),
                 (BufferType)Enum.Parse(typeof(BufferType), xyuv.Attribute("PixelLayoutFormat").Value),
                 int.Parse(xyuv.Attribute("Width").Value),
                 int.Parse(xyuv.Attribute("Height").Value),
                 int.Parse(xyuv.Attribute("Bpp").Value),
                 int.Parse(xyuv.Attribute("BppContainer").Value),
                 int.Parse(xyuv.Attribute("BPPQ").Value),
                 int.Parse(xyuv.Attribute("BPPQCBCR").Value))
        { }
        #endregion Constructors

        public override XElement Save(XElement xparent)
        {
            // Uses the same attribute names that the XElement constructor reads, so the saved
            // element can be loaded back.
            XElement xyuv = new XElement("YuvInfo",
            new XAttribute("Format", Format),
            new XAttribute("PixelLayoutFormat", PixelLayoutFormat),
            new XAttribute("Width", Width),
            new XAttribute("Height", Height),
            new XAttribute("Bpp", Bpp),
            new XAttribute("BppContainer", BppContainer),
            new XAttribute("BPPQ", BPPQ),
            new XAttribute("BPPQCBCR", BPPQCBCR));
            xparent.Add(xyuv);

            return xyuv;
        }

        #region Functions
        public override string ToString()
        { return $"{Width},{Height} {Format} {PixelLayoutFormat} {Bpp}"; }

        /// <summary>
        /// Horizontal halving rounds up: 4:2:2 at width 1921 gives a chroma width of 961, and 4:2:0
        /// at 1920x1081 gives 960x541. Both 4:4:4 orders return the size unchanged.
        /// </summary>
        public static Size GetChromaWidthHeight(int width, int height, YuvType format)
        {
            switch (format)
            {
                case YuvType.YCbCr422:
                case YuvType.YCrCb422:
                    width = (width + 1) / 2;
                    break;
                case YuvType.YCbCr420:
                case YuvType.YCrCb420:
                    width = (width + 1) / 2;
                    height = (height + 1) / 2;
                    break;
                case YuvType.YCbCr444: break;
            }

            return new Size(width, height);
        }

        public enum YuvType { YCbCr444, YCbCr422, YCbCr420, YCrCb444, YCrCb422, YCrCb420 }

        public enum BufferType
        { Undefined, Planar, Semi_Planar, Interleaved, TP10 }

        protected virtual void SetChromaWidthHeight()
        {
            SetChromaData();
        }
        protected void SetChromaData()
        {
            Size csize = GetChromaWidthHeight(Width, Height, m_format);

            m_cWidth = csize.Width;
            m_cHeight = csize.Height;
        }

        public YuvType Format
        {
            get { return m_format; }
            // Setting the format recomputes the chroma size through the virtual hook.
            set
            { m_format = value; SetChromaWidthHeight(); }
        }

        public int ChromaWidth
        { get { return m_cWidth; } }
        public int ChromaHeight
        { get { return m_cHeight; } }

        public void TP10ToPlaner(FileInfo tp10File, DirectoryInfo targetFolder)
        {
            RainbowImageFrames rif = new RainbowImageFrames { Location = tp10File };
            for (int i = 0; i < rif.Files.Length; i++)
            {
                ushort[] y, cb, cr;
                // Stops at the first frame that ReadTP10Frame cannot read. Each output is named
                // base_pln_index with the source extension.
                if (!RainbowImageYuv.ReadTP10Frame(this, rif.Files[i], out y, out cb, out cr))
                    break;
                FileInfo targetFile = new FileInfo(Path.Combine(targetFolder.FullName, $"{rif.BaseName}_pln_{i}{rif.Files[i].Extension}"));
                using (FileStream fs = targetFile.OpenWrite())
                {
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        // Writes little-endian 16-bit samples: the whole Y plane, then Cb, then
                        // Cr.
                        foreach (ushort v in y)
                            bw.Write(v);
                        foreach (ushort v in cb)
                            bw.Write(v);
                        foreach (ushort v in cr)
                            bw.Write(v);
                    }
                }
            }
        }

        public RainbowImageYuv ReadYUVImage(string filename, bool isSingleFile = true, DirectoryInfo targetFolder = null)
        {
            if (!File.Exists(filename))
                return null;

            // Frame size example: 1920x1080 4:2:0 in a 10-bit container gives 2 bytes per item.
            // That makes 2*(2073600+2*518400) = 6220800 bytes. TP10 instead counts 8 bytes per
            // luma pixel.
            long yLen = Height * Width;
            long crcbLen = ChromaHeight * ChromaWidth;
            // (container-1)>>3, plus 1, rounds bits up to whole bytes: 8 gives 1, and 10 or 16
            // gives 2.
            long bytesPerItem = (BppContainer - 1 >> 3) + 1;//needs to be a multiple of byte length
            long frameSize = PixelLayoutFormat == BufferType.TP10 ? 8 * yLen : bytesPerItem * (yLen + crcbLen * 2);
            FileInfo yuvFile = new FileInfo(filename);
            List<FileInfo> yuvFiles = new List<FileInfo>();
            string baseName = yuvFile.Name.Remove(yuvFile.Name.Length - yuvFile.Extension.Length);
            // Frames come from one of three sources: the file itself, a split into per-frame files
            // when the file is larger than one frame and a target folder is given, or the frame
            // set found by RainbowImageFrames.
            if (isSingleFile)
                yuvFiles.Add(yuvFile);
            else if (yuvFile.Length > frameSize && targetFolder != null)
            {
                using (FileStream fs = yuvFile.OpenRead())
                {
                    byte[] yuv = new byte[frameSize];
                    int frameCount = 0;
                    while (fs.Position < fs.Length)
                    {
                        fs.Read(yuv, 0, yuv.Length);
                        // Each pass reads one frameSize chunk and writes it to base_N.ext in
                        // targetFolder, with N counting up from 0.
                        FileInfo planarFile = new FileInfo(Path.Combine(targetFolder.FullName, $"{baseName}_{frameCount++}{yuvFile.Extension}"));
                        yuvFiles.Add(planarFile);
                        File.WriteAllBytes(planarFile.FullName, yuv);
                    }
                }
            }
            else
            {
                RainbowImageFrames rif = new RainbowImageFrames { Location = yuvFile };
                yuvFiles.AddRange(rif.Files);
            }

            return ReadYUVImage(yuvFiles.ToArray());
        }

        public RainbowImageYuv ReadYUVImage(FileInfo[] files, BufferType layoutFormat = BufferType.Undefined)
        {
            if (files == null || files.Length == 0)
            {
                return null;
            }
            RainbowImageYuv ret_image = new RainbowImageYuv(this);

            // Frames.Files gets the full list even when some files are missing or fail to load.
            ret_image.Frames.Files = files;

            int j = 0;
            for (int i = 0; i < files.Length; i++)
            {
                // Missing files are skipped without using a frame index. The first AddFrame that
                // returns null stops reading, and the method returns null when no frame was added.
                if (File.Exists(files[i].FullName) && ret_image.AddFrame(files[i], j++) == null)
                    break;
            }
            return ret_image.Count != 0 ? ret_image : null;
        }

        #endregion Functions
    }
}
