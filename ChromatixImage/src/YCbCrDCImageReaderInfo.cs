/*
 * Extends the YCbCr image description with four successively smaller pass sizes derived from the
 * full image size. Each pass has its own chroma size and a full YCbCrImageReaderInfo. SetDCsData
 * rebuilds all four arrays, and the constructors call it after base construction. The
 * SetChromaWidthHeight override calls it again whenever Width, Height or Format change through
 * their setters, so the pass data follows the current size.
 */
#region

using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Microsoft.Win32;

#endregion

namespace RalnoZa
{
    /// <summary>
    /// specialization for DC YCbCr input images
    /// </summary>
    public class YCbCrDCImageReaderInfo : YCbCrImageReaderInfo
    {
        /// <summary>
        /// Passes 0 as the container depth, so the container falls back to info.Bpp rather than
        /// copying info.BppContainer.
        /// </summary>
        public YCbCrDCImageReaderInfo(YCbCrImageReaderInfo info)
            : this(info.Format, info.PixelLayoutFormat, info.Width, info.Height, info.Bpp, 0, info.BPPQ, info.BPPQCBCR, info.MSBAligned)
        {
        }

        public YCbCrDCImageReaderInfo(YCbCrDCImageReaderInfo info, int bpp, int bppContainer, int bppq, int bppqcbcr)
            : this(info.Format, info.PixelLayoutFormat, info.Width, info.Height, bpp, bppContainer, bppq, bppqcbcr)
        {
        }

        public YCbCrDCImageReaderInfo(
            ImageDataFormat format,
            YCbCrImageReaderInfo.LayoutFormat layoutFormat,
            int width,
            int height,
            int bpp,
            int bppContainer = 0,
            int bppq = 0,
            int bppqcbcr = 0,
            bool? msbAligned = null)
            : base(format, layoutFormat, width, height, bpp, bppContainer, bppq, bppqcbcr, msbAligned)
        {
            // Needed here because the base constructor calls the non-virtual SetChromaData, which
            // does not reach the override below.
            SetDCsData();
        }

        public YCbCrDCImageReaderInfo(XElement xyuv)
            : base(xyuv)
        {
            SetDCsData();
        }

        protected override void SetChromaWidthHeight()
        {
            base.SetChromaWidthHeight();
            // update dc specific info
            SetDCsData();
        }

        /// <summary>
        /// Pass 0 is the full image, and each later pass shrinks according to the format. TP10
        /// formats divide both sides by 4. The listed 422 H1V2 formats take ceil(w/8)×2 for width
        /// and h/4 for height. All others take ceil(w/8)×2 and ceil(h/8)×2. For 1920×1080 under the
        /// default rule the passes are 1920×1080, 480×270, 120×68 and 30×18.
        /// </summary>
        public void SetDCsData()
        {
            var cnt = 4;
            PassSizes = new Size[cnt];
            PassCSizes = new Size[cnt];
            PassAlignSizes = new Size[cnt];
            ActualInfo = new YCbCrImageReaderInfo[cnt];
            var dpdw = Width;
            var dpdh = Height;
            var format = Format;
            for (var i = 0; i < cnt; i++)
            {
                PassSizes[i] = new Size(dpdw, dpdh);
                PassCSizes[i] = GetChromaWidthHeight(dpdw, dpdh, format);
                ActualInfo[i] = new YCbCrImageReaderInfo(format, this.PixelLayoutFormat, dpdw, dpdh, this.Bpp, this.BppContainer, this.BPPQ, this.BPPQCBCR, this.MSBAligned);
                switch (format)
                {
                    case ImageDataFormat.YCbCr422_H1V2_10BitTP10_MacroTile:
                    case ImageDataFormat.YCbCr420_10BitTP10_MacroTile:
                        dpdw >>= 2;
                        dpdh >>= 2;
                        break;
                    case ImageDataFormat.YCbCr422_H1V2_12BitMSB_MacroTile:
                    case ImageDataFormat.YCbCr422_H1V2_Linear:
                    case ImageDataFormat.YCbCr422_H1V2_Macro00:
                        // The shift binds looser than the subtraction, so this is (((w - 1) >> 3)
                        // + 1) doubled: 1920 gives (239 + 1) × 2 = 480.
                        dpdw = ((dpdw - 1 >> 3) + 1) << 1;
                        dpdh >>= 2;
                        break;
                    default:
                        dpdw = ((dpdw - 1 >> 3) + 1) << 1;
                        dpdh = ((dpdh - 1 >> 3) + 1) << 1;
                        break;
                }
            }

            // Aligned sizes are rebuilt from the smallest pass upward by multiplying by 4, so each
            // is an exact multiple of the next. From 30×18 this gives 120×72, 480×288 and
            // 1920×1152, which can be larger than the matching PassSizes.
            PassAlignSizes[cnt - 1] = PassSizes[cnt - 1];
            dpdw = PassAlignSizes[cnt - 1].Width;
            dpdh = PassAlignSizes[cnt - 1].Height;
            for (var i = cnt - 2; i >= 0; i--)
            {
                dpdw <<= 2;
                dpdh <<= 2;
                PassAlignSizes[i] = new Size(dpdw, dpdh);
            }
        }

        public Size[] PassSizes { get; private set; }

        public Size[] PassCSizes { get; private set; }

        public Size[] PassAlignSizes { get; private set; }

        /// <summary>
        /// container for tile size surfaces
        /// </summary>
        public YCbCrImageReaderInfo[] ActualInfo { get; private set; }
    }
}
