/*
 * Describes a YCbCr image (format, layout, size, sample depths, MSB alignment), derives its chroma
 * plane size, and reads YUV files into ChromatixYuvImage objects. Constructor values left at zero
 * or Undefined are filled from Settings.Instance under REGKEY. SaveToRegistry writes the format,
 * size, depth and alignment back there. Changing Width, Height or Format through their setters
 * recomputes the chroma size via the virtual SetChromaWidthHeight, so subclasses can keep derived
 * data current. ReadYUVImage builds a frame file list, splitting a multi-frame file when asked,
 * and then adds the frames one by one.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

#endregion

namespace RalnoZa
{
    public class YCbCrImageReaderInfo
    {
        /// <summary>
        /// NotSet is an alias of Undefined, so both are 0 and both trigger the settings fallback in
        /// the constructor.
        /// </summary>
        public enum LayoutFormat
        {
            Undefined = 0,
            NotSet = Undefined,
            Planar,
            Semi_Planar,
            Interleaved,
            TP10
        }

        /// <summary>
        /// Layout codes as the simulator configuration names them; each converts to the
        /// LayoutFormat of the same value.
        /// </summary>
        public enum Layout
        {
            LAYOUT_FORMAT_DEFAULT = (int)LayoutFormat.Undefined,
            LAYOUT_FORMAT_NV12 = (int)LayoutFormat.Semi_Planar,
            LAYOUT_FORMAT_INTERLEAVED = (int)LayoutFormat.Interleaved
        }

        public const string REGKEY = "YCbCrImageInfo";
        private const string REG_FORMAT = "Format";
        private const string REG_WIDTH = "Width";
        private const string REG_HEIGHT = "Height";
        private const string REG_BPP = "Bpp";

        private const string REG_MSB = "MSBAligned";

        public const string REG_LAYOUTFORMAT = "LayoutFormat";

        /// <summary>
        /// Backing fields for the setters below; m_cWidth and m_cHeight are written only by
        /// SetChromaData.
        /// </summary>
        private int m_width;
        private int m_height;
        private ImageDataFormat m_format;
        private int m_cWidth;
        private int m_cHeight;
        private int m_bpp;

        public YCbCrImageReaderInfo(YCbCrImageReaderInfo info)
            : this(info.Format, info.PixelLayoutFormat, info.Width, info.Height, info.Bpp, info.BppContainer, info.BPPQ, info.BPPQCBCR, info.MSBAligned)
        {
        }

        public YCbCrImageReaderInfo(
            ImageDataFormat format,
            LayoutFormat layoutFormat,
            int width,
            int height,
            int bpp,
            int bppContainer = 0,
            int bppq = 0,
            int bppqcbcr = 0,
            bool? msbAligned = null)
        {
            // An Undefined format or layout is replaced by the stored setting, parsed by name.
            // YCbCr420Linear and Semi_Planar are the defaults when nothing is stored.
            if (format == ImageDataFormat.Undefined)
            {
                Enum.TryParse(
                    Settings.Instance.GetValue(null, null, null, REGKEY, REG_FORMAT, ImageDataFormat.YCbCr420Linear.ToString()),
                    out format);
            }
            if (layoutFormat == LayoutFormat.Undefined)
            {
                Enum.TryParse(
                    Settings.Instance.GetValue(null, null, null, REGKEY,
                        REG_LAYOUTFORMAT,
                        LayoutFormat.Semi_Planar.ToString()),
                    out layoutFormat);
            }
            this.PixelLayoutFormat = layoutFormat;
            m_format = format;
            // Zero width, height or bpp likewise fall back to stored values, which default to 0. A
            // null msbAligned falls back to the stored flag, which defaults to false.
            m_width = width != 0 ? width : Settings.Instance.GetValue(null, null, null, REGKEY, REG_WIDTH, 0);
            m_height = height != 0 ? height : Settings.Instance.GetValue(null, null, null, REGKEY, REG_HEIGHT, 0);
            // This goes through the Bpp setter, which at this point also copies the value into
            // BppContainer. The assignment below then sets the container explicitly, using Bpp
            // when bppContainer is 0.
            this.Bpp = bpp != 0 ? bpp : Settings.Instance.GetValue(null, null, null, REGKEY, REG_BPP, 0);
            this.MSBAligned = msbAligned ?? Settings.Instance.GetValue(null, null, null, REGKEY, REG_MSB, false);
            this.BppContainer = bppContainer == 0 ? this.Bpp : bppContainer;
            this.BPPQ = bppq;
            // The chroma depth defaults to bppq when it is not given.
            this.BPPQCBCR = bppqcbcr != 0 ? bppqcbcr : bppq;
            // Called directly rather than through the virtual SetChromaWidthHeight, so no override
            // runs during base construction.
            SetChromaData();
        }

        /// <summary>
        /// Reads a YuvInfo element as written by Save. Every attribute except MSBAligned must be
        /// present, because .Value on a missing attribute throws; MSBAligned defaults to false.
        /// Enum and int parsing throw on bad text, and zero or Undefined values still fall back to
        /// settings in the main constructor.
        /// </summary>
        public YCbCrImageReaderInfo(XElement xyuv):
            this(
            (ImageDataFormat)Enum.Parse(typeof(ImageDataFormat), xyuv.Attribute("Format").Value),
            (YCbCrImageReaderInfo.LayoutFormat)Enum.Parse(typeof(YCbCrImageReaderInfo.LayoutFormat), xyuv.Attribute("PixelLayoutFormat").Value), 
            int.Parse(xyuv.Attribute("Width").Value), int.Parse(xyuv.Attribute("Height").Value), 
            int.Parse(xyuv.Attribute("Bpp").Value), int.Parse(xyuv.Attribute("BppContainer").Value),
            int.Parse(xyuv.Attribute("BPPQ").Value), int.Parse(xyuv.Attribute("BPPQCBCR").Value), bool.Parse(xyuv.Attribute("MSBAligned")?.Value??"false"))
        {
           
        }

        /// <summary>
        /// Appends a YuvInfo child to xparent and returns it. The attribute names match those the
        /// XElement constructor reads, so the element can be read back.
        /// </summary>
        public virtual XElement Save(XElement xparent)
        {
            XElement xinfo = new XElement("YuvInfo",
                new XAttribute(REG_FORMAT, Format),
                new XAttribute("PixelLayoutFormat", PixelLayoutFormat),
                new XAttribute(REG_WIDTH, Width),
                new XAttribute(REG_HEIGHT, Height),
                new XAttribute(REG_BPP, Bpp),
                new XAttribute("BppContainer", BppContainer),
                new XAttribute("BPPQ", BPPQ),
                new XAttribute("BPPQCBCR", BPPQCBCR),
                new XAttribute(REG_MSB, MSBAligned));
            xparent.Add(xinfo);
            return xinfo;

        }
        public override string ToString()
        {
            // For example "1920,1080 YCbCr420Linear Semi_Planar 10".
            return string.Format("{0},{1} {2} {3} {4}", this.Width,this.Height, this.Format, this.PixelLayoutFormat,this.Bpp);
        }

        public LayoutFormat PixelLayoutFormat { get; set; }

        /// <summary>
        /// Setting the width, height or format recomputes the chroma size through the virtual hook,
        /// so subclasses such as the DC variant rebuild their derived data on each change.
        /// </summary>
        public int Width {
            get { return m_width; }
            set {
              
                m_width = value;
                SetChromaWidthHeight();
            }
        }

        public int Height {
            get { return m_height; }
            set {
                m_height = value;
                SetChromaWidthHeight();
            }
        }

        public ImageDataFormat Format {
            get { return m_format; }
            set {
                m_format = value;
                SetChromaWidthHeight();
            }
        }

        public int ChromaWidth => m_cWidth;

        public int ChromaHeight => m_cHeight;

        /// <summary>
        /// Keeps BppContainer in step only while the two were equal. Bpp 10 with container 10, set
        /// to 12, moves the container to 12, while a container of 16 stays 16. Setting the same
        /// value does nothing.
        /// </summary>
        public int Bpp {
            get { return m_bpp; }
            set
            {
                if (value != m_bpp)
                {
                    if (m_bpp == this.BppContainer)
                    {
                        this.BppContainer = value;
                    }
                    m_bpp = value;
                }
            }
        }
        
        public int BppContainer { get; private set; }
        
        public int BPPQ { get; }

        public int BPPQCBCR { get; }

        public bool MSBAligned { get; internal set; }

        /// <summary>
        /// 422 H1V2 halves only the width and 420 halves both, rounding up, so 1921 gives 961.
        /// Other names take the subsampling the loader reads them with (ChromatixImage.GetYuvLayout:
        /// NV12, NV21 and P010 4:2:0, YCbCr_422 and YUYV 4:2:2, ...); the 4:4:4 and 4:4:0 names
        /// and YUV keep full-size chroma.
        /// </summary>
        public static Size GetChromaWidthHeight(int width, int height, ImageDataFormat format)
        {
            switch(format)
            {
                case ImageDataFormat.YCbCr422_H1V2_12BitMSB_MacroTile:
                case ImageDataFormat.YCbCr422_H1V2_Linear:
                case ImageDataFormat.YCbCr422_H1V2_Macro00:
                case ImageDataFormat.YCbCr422_H1V2_10BitTP10_MacroTile:
                case ImageDataFormat.YCbCr422:
                case ImageDataFormat.YCrCb422:
                    width = ((width + 1) / 2);
                    break;
                // Undefined is sized as 4:2:0, the same as the named 4:2:0 formats.
                case ImageDataFormat.Undefined:
                case ImageDataFormat.YCbCr420_12BitMSB_MacroTile:
                case ImageDataFormat.YCbCr420Linear:
                case ImageDataFormat.YCbCr420Macro00:
                case ImageDataFormat.YCbCr420_10BitTP10_MacroTile:
                case ImageDataFormat.YCbCr420:
                case ImageDataFormat.YCrCb420:
                    width = ((width + 1) / 2);
                    height = ((height + 1) / 2);
                    break;
                default:
                    ImageDataFormat named;
                    LayoutFormat layout;
                    int bits;
                    bool msbAligned;
                    string packedOrder;
                    // Unlisted formats are mapped to a named equivalent and sized by a recursive
                    // call. The named != format test prevents the call from recursing on the same
                    // format. When no different name comes back, the size is returned unchanged.
                    ChromatixImage.GetYuvLayout(format, out named, out layout, out bits, out msbAligned, out packedOrder);
                    if (named != format && named != ImageDataFormat.Undefined)
                    {
                        return GetChromaWidthHeight(width, height, named);
                    }
                    break;
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Stores the format, width, height, bpp and MSB alignment under the keys the constructor
        /// falls back to.
        /// </summary>
        public void SaveToRegistry()
        {
            Settings.Instance.SetValue(null, null, null, REGKEY, REG_FORMAT, Format);
            Settings.Instance.SetValue(null, null, null, REGKEY, REG_WIDTH, m_width);
            Settings.Instance.SetValue(null, null, null, REGKEY, REG_HEIGHT, m_height);
            Settings.Instance.SetValue(null, null, null, REGKEY, REG_BPP, Bpp);

            Settings.Instance.SetValue(null, null, null, REGKEY, REG_MSB, MSBAligned);
        }

        protected virtual void SetChromaWidthHeight()
        {
            SetChromaData();
        }

        /// <summary>
        /// Caches the chroma size for the current width, height and format; ChromaWidth and
        /// ChromaHeight only return these cached values.
        /// </summary>
        protected void SetChromaData()
        {
            Size cSize = GetChromaWidthHeight(m_width, m_height, m_format);
            m_cWidth = cSize.Width;
            m_cHeight = cSize.Height;
        }

        /// <summary>
        /// Converts each frame found from tp10File into a plain file of 16-bit samples in
        /// targetFolder. Each file holds the whole Y plane, then Cb, then Cr, with every value in
        /// BinaryWriter's little-endian order. Conversion stops at the first frame ReadTP10Frame
        /// rejects, and files written before it remain.
        /// </summary>
        public void TP10ToPlaner(FileInfo tp10File, DirectoryInfo targetFolder)
        {
            ChromatixImageFrames files = new ChromatixImageFrames() { Location = tp10File };
            for (int i = 0; i < files.Files.Length; i++)
            {
                ushort[] y16, cb16, cr16;
                if (!ChromatixYuvImage.ReadTP10Frame(this, files.Files[i], out y16, out cb16, out cr16))
                    break;
                // The name is BaseName_pln_index plus the source extension, with .yuv appended
                // unless that extension is already .yuv in any letter case. Base "clip" with
                // ".raw" gives "clip_pln_0.raw.yuv".
                string outName = string.Format("{0}_pln_{1}{2}", files.BaseName, i, files.Files[i].Extension);
                var oext = System.IO.Path.GetExtension(outName);
                if (oext == null || string.Compare(oext, ".yuv", true) != 0)
                    outName += ".yuv";
                FileInfo outpath = new FileInfo(System.IO.Path.Combine(targetFolder.FullName, outName));
                // Deleted first because OpenWrite does not truncate an existing file, so a longer
                // older file would keep its tail.
                outpath.Delete();
                using (System.IO.FileStream fs = outpath.OpenWrite())
                using (System.IO.BinaryWriter bw = new BinaryWriter(fs))
                {
                    foreach (ushort us in y16)
                        bw.Write(us);
                    foreach (ushort us in cb16)
                        bw.Write(us);
                    foreach (ushort us in cr16)
                        bw.Write(us);
                }
            }
        }

        /// <summary>
        /// Returns null when the file does not exist. Otherwise builds the frame file list in one
        /// of three ways and reads it through the array overload.
        /// </summary>
        public ChromatixYuvImage ReadYUVImage(
            string filename,
            bool isSingleFile = true,
            DirectoryInfo targetFolder = null)
        {
            if (!File.Exists(filename))
                return null;
            long lumasize = Height * Width;
            long chromasize = ChromaHeight * ChromaWidth;
            // Bytes per sample are the container depth rounded up to whole bytes, so 10 bits gives
            // 2. For 1920×1080 4:2:0 at 2 bytes, the frame size is 2 × (2073600 + 2 × 518400) =
            // 6220800 bytes. The TP10 layout uses 8 bytes per luma pixel instead.
            long bytes = (BppContainer + 7) >> 3;
            long frameSize = PixelLayoutFormat == LayoutFormat.TP10 ? 
                8 * lumasize : bytes*(lumasize + 2 * chromasize);
            
            FileInfo file = new FileInfo(filename);
            List<FileInfo> files = new List<FileInfo>();
            var name = file.Name.Remove(file.Name.Length - file.Extension.Length);
            // isSingleFile takes the file as a single entry. Otherwise a file longer than one
            // frame is cut into frameSize pieces, written as name_index.ext in targetFolder.
            // Without a target folder, or with a file no longer than one frame, the frames come
            // from ChromatixImageFrames.
            if (isSingleFile)
                files.Add(file);
            else if (file.Length > frameSize && targetFolder != null)
            {
                using (FileStream fs = file.OpenRead())
                {
                    var data = new byte[frameSize];
                    int index = 0;
                    while (fs.Position < fs.Length)
                    {
                        fs.Read(data, 0, data.Length);
                        var target = new FileInfo(System.IO.Path.Combine(targetFolder.FullName, String.Format("{0}_{1}{2}", name, index++, file.Extension)));
                        files.Add(target);
                        System.IO.File.WriteAllBytes(target.FullName, data);
                    }
                }
            }
            else
            {
                var frames = new ChromatixImageFrames() { Location = file };
                files.AddRange(frames.Files);
            }
            // The layout passed is Undefined, not this object's PixelLayoutFormat.
            return ReadYUVImage(files.ToArray(), LayoutFormat.Undefined);
        }

        /// <summary>
        /// Returns null for null or empty input, or when no frame was added. Adding stops at the
        /// first file AddFrame rejects, and the frames before it are kept.
        /// </summary>
        public ChromatixYuvImage ReadYUVImage(
            FileInfo[] files,
            LayoutFormat layoutFormat = LayoutFormat.Undefined)
        {
            if (files == null || files.Length == 0)
                return null;
            // The image keeps a reference to this description and to the full file list, even if
            // adding stops early.
            ChromatixYuvImage img = new ChromatixYuvImage(this, layoutFormat);
            img.Frames.Files = files;
            for (int i = 0, j = 0; i < files.Length; i++)
            {
                if (img.AddFrame(this, files[i], j++) == null)
                    break;
            }
            if (img.Length != 0)
                return img;
            return null;
        }
    }
}
