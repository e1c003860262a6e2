/*
 * Collects per-image Bayer channel levels, averages them and turns the averages into per-channel
 * linearization tables. AddImage measures one image and recomputes the average. LoadFromValueStore
 * and SaveToValueStore persist the list and the average under the region Parameter's path.
 * BaseCalculate seeds each channel's first p entry, and CalculateLinearizationArray then fills the
 * rest of the p and base tables. Version-specific subclasses supply the region Parameter, the
 * table sizes and the write-back into their own data objects.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Linearization
{
    public abstract class LinearizationRegionBase
    {
        /// <summary>
        /// Set by subclasses; its Path keys every value-store entry, and a null value turns load
        /// and save into no-ops.
        /// </summary>
        protected Parameter m_CurrentRegionParameter;
        protected ushort m_bpp;
        private ObservableCollection<ImageData> m_ImageDatas;
        /// <summary>
        /// Average of all entries in m_ImageDatas, kept current by CalculateAverage and read by
        /// BaseCalculate.
        /// </summary>
        private ImageData m_ImageDataAvg;

        public abstract Parameter GetR();
        public abstract Parameter GetGR();
        public abstract Parameter GetGB();
        public abstract Parameter GetB();

        public abstract void Calculate(bool isBLS);
        public abstract void CalculateUserInput(bool isBLS, double r, double gr, double gb, double b);

        public LinearizationRegionBase()
        {
            // Default depth; subclasses may set it again, and AddImage converts every image to it.
            m_bpp = 14;
            m_ImageDatas = new ObservableCollection<ImageData>();
            m_ImageDataAvg = new ImageData();
        }

        public void LoadFromValueStore(IValueStore store, string pipeline, string moduleName)
        {
            if (m_CurrentRegionParameter == null)
                return;

            String path = m_CurrentRegionParameter.Path;

            // Six parallel arrays, one value per stored image, read under the same pipeline,
            // module and path keys that SaveToValueStore writes.
            string[] filePaths = store.GetValueArray<string>((string)null, pipeline, moduleName, path, "filepaths");
            uint[] rs = store.GetValueArray<uint>((string)null, pipeline, moduleName, path, "rs");
            uint[] grs = store.GetValueArray<uint>((string)null, pipeline, moduleName, path, "grs");
            uint[] gbs = store.GetValueArray<uint>((string)null, pipeline, moduleName, path, "gbs");
            uint[] bs = store.GetValueArray<uint>((string)null, pipeline, moduleName, path, "bs");
            uint[] sds = store.GetValueArray<uint>((string)null, pipeline, moduleName, path, "sds");

            // Only as many rows as the shortest array are restored. Each row gets a 1-based Index
            // and is appended to the existing list, which is empty when the model calls this on a
            // newly built region.
            for (int i = 0; i < filePaths.Length && i < rs.Length && i < grs.Length && i < gbs.Length && i < bs.Length && i < sds.Length; i++)
            {
                ImageData d = new ImageData();
                d.Index = (i+1).ToString();
                d.FilePath = filePaths[i];
                d.R = rs[i];
                d.GR = grs[i];
                d.GB = gbs[i];
                d.B = bs[i];
                d.SD = sds[i];

                m_ImageDatas.Add(d);
            }

            // The averages are read back as stored rather than recomputed from the restored rows.
            m_ImageDataAvg.R = store.GetValue<uint>((string)null, pipeline, moduleName, path, "avgr", m_ImageDataAvg.R);
            m_ImageDataAvg.GR = store.GetValue<uint>((string)null, pipeline, moduleName, path, "avggr", m_ImageDataAvg.GR);
            m_ImageDataAvg.GB = store.GetValue<uint>((string)null, pipeline, moduleName, path, "avggb", m_ImageDataAvg.GB);
            m_ImageDataAvg.B = store.GetValue<uint>((string)null, pipeline, moduleName, path, "avgb", m_ImageDataAvg.B);
            m_ImageDataAvg.SD = store.GetValue<uint>((string)null, pipeline, moduleName, path, "avgsd", m_ImageDataAvg.SD);

        }

        public void SaveToValueStore(IValueStore store, string pipeline, string moduleName)
        {
            if (m_CurrentRegionParameter == null)
                return;

            String path = m_CurrentRegionParameter.Path;

            // Per-image values are written as decimal strings in parallel arrays, so position k of
            // every array describes the same image; the averages below are written as uint.
            List<string> filePaths = new List<string>();
            List<string> rs = new List<string>();
            List<string> grs = new List<string>();
            List<string> gbs = new List<string>();
            List<string> bs = new List<string>();
            List<string> sds = new List<string>();

            foreach (var d in m_ImageDatas)
            {
                filePaths.Add(d.FilePath);
                rs.Add(d.R.ToString());
                grs.Add(d.GR.ToString());
                gbs.Add(d.GB.ToString());
                bs.Add(d.B.ToString());
                sds.Add(d.SD.ToString());
            }

            store.SetValueArray<string>((string)null, pipeline, moduleName, path, "filepaths", filePaths.ToArray());
            store.SetValueArray<string>((string)null, pipeline, moduleName, path, "rs", rs.ToArray());
            store.SetValueArray<string>((string)null, pipeline, moduleName, path, "grs", grs.ToArray());
            store.SetValueArray<string>((string)null, pipeline, moduleName, path, "gbs", gbs.ToArray());
            store.SetValueArray<string>((string)null, pipeline, moduleName, path, "bs", bs.ToArray());
            store.SetValueArray<string>((string)null, pipeline, moduleName, path, "sds", sds.ToArray());

            store.SetValue<uint>((string)null, pipeline, moduleName, path, "avgr", m_ImageDataAvg.R);
            store.SetValue<uint>((string)null, pipeline, moduleName, path, "avggr", m_ImageDataAvg.GR);
            store.SetValue<uint>((string)null, pipeline, moduleName, path, "avggb", m_ImageDataAvg.GB);
            store.SetValue<uint>((string)null, pipeline, moduleName, path, "avgb", m_ImageDataAvg.B);
            store.SetValue<uint>((string)null, pipeline, moduleName, path, "avgsd", m_ImageDataAvg.SD);

        }

        /// <summary>
        /// Subclasses call this with zeroed or caller-seeded arrays; it works on them in place.
        /// </summary>
        protected void BaseCalculate(
            int numBits,
            uint[] r_lut_p, uint[] r_lut_base,
            uint[] gr_lut_p, uint[] gr_lut_base,
            uint[] gb_lut_p, uint[] gb_lut_base,
            uint[] b_lut_p, uint[] b_lut_base,
            bool isBLS)
        {
            // Stays 0 unless BLS is on, so in that case the seed levels are the raw averages.
            uint offset = 0;

            // if BLS module is enabled then offset is BL level
            if (isBLS)
            {
                offset = m_ImageDataAvg.SD;
            }

            // ideal black level
            if (r_lut_p[0] == 0 && gr_lut_p[0] == 0 && gb_lut_p[0] == 0 && b_lut_p[0] == 0)
            {
                r_lut_p[0] = m_ImageDataAvg.R - offset;
                gr_lut_p[0] = m_ImageDataAvg.GR - offset;
                gb_lut_p[0] = m_ImageDataAvg.GB - offset;
                b_lut_p[0] = m_ImageDataAvg.B - offset;
            }

            CalculateLinearizationArray(
                numBits,
                r_lut_p, r_lut_base,
                gr_lut_p, gr_lut_base,
                gb_lut_p, gb_lut_base,
                b_lut_p, b_lut_base);
        }

        /// <summary>
        /// Fills entries 1 onward of each p array with an even ramp from entry 0 toward maxVal, and
        /// each base array with multiples of one eighth of that span after two leading zeros. The
        /// arithmetic is integer: with numBits 14, b = 1000 and 9 p entries, the step is (16383 -
        /// 1000) / 9 = 1709, so entry 1 is 2709 and entry 8 is 14672; base entries 2 and 3 are 1922
        /// and 3844. Each channel is handled on its own, from its own entry 0.
        /// </summary>
        public static void CalculateLinearizationArray(
            int numBits,
            uint[] r_lut_p, uint[] r_lut_base,
            uint[] gr_lut_p, uint[] gr_lut_base,
            uint[] gb_lut_p, uint[] gb_lut_base,
            uint[] b_lut_p, uint[] b_lut_base
            )
        {
            int maxVal = 0;
            if (numBits == 14)
            {
                //2^14-1
                maxVal = 16383;
            }
            else if (numBits == 12)
            {
                //2^12-1
                maxVal = 4095;
            }
            else
            {
                // Other depths use 2^numBits - 1, so 10 bits gives 1023.
                maxVal = (int)Math.Pow(2, numBits) - 1;
            }

            UInt32 b;
            UInt32 i, j;
            UInt32 b1;
            UInt32 j1;
            UInt32 b2;
            UInt32 j2;
            UInt32 b3;
            UInt32 j3;

            /* R channel */
            b = r_lut_p[0];
            for (i = 1; i < r_lut_p.Length; i++)
                r_lut_p[i] = (UInt32)(i * (((maxVal) - b) / (r_lut_p.Length)) + b);

            // Update R_base LUT
            r_lut_base[0] = 0;
            // Base arrays must hold at least two entries, since indexes 0 and 1 are written
            // unconditionally.
            r_lut_base[1] = 0;
            for (j = 1; j < r_lut_base.Length - 1; j++)
                r_lut_base[j + 1] = (UInt32)(j * (((maxVal) - b) / 8));

            /* GR channel */
            b1 = gr_lut_p[0];
            for (i = 1; i < gr_lut_p.Length; i++)
                gr_lut_p[i] = (UInt32)(i * (((maxVal) - b1) / (gr_lut_p.Length)) + b1);

            // Update GR_base LUT
            gr_lut_base[0] = 0;
            gr_lut_base[1] = 0;
            for (j1 = 1; j1 < gr_lut_base.Length - 1; j1++)
                gr_lut_base[j1 + 1] = (UInt32)(j1 * (((maxVal) - b1) / 8));

            /* GB channel */
            b2 = gb_lut_p[0];
            for (i = 1; i < gb_lut_p.Length; i++)
                gb_lut_p[i] = (UInt32)(i * (((maxVal) - b2) / (gb_lut_p.Length)) + b2);

            // Update GB_base LUT
            gb_lut_base[0] = 0;
            gb_lut_base[1] = 0;
            for (j2 = 1; j2 < gb_lut_base.Length - 1; j2++)
                gb_lut_base[j2 + 1] = (UInt32)(j2 * (((maxVal) - b2) / 8));

            /* B channel */
            b3 = b_lut_p[0];
            for (i = 1; i < b_lut_p.Length; i++)
                b_lut_p[i] = (UInt32)(i * (((maxVal) - b3) / (b_lut_p.Length)) + b3);

            // Update B_base LUT
            b_lut_base[0] = 0;
            b_lut_base[1] = 0;
            for (j3 = 1; j3 < b_lut_base.Length - 1; j3++)
                b_lut_base[j3 + 1] = (UInt32)(j3 * (((maxVal) - b3) / 8));

        }

        internal void ClearAll()
        {
            m_ImageDatas.Clear();
            // Leaves the average at zero through CalculateAverage's empty-list branch.
            CalculateAverage();
        }

        public void AddImage(ChromatixImage image)
        {
            // Images that are null, cannot be converted to m_bpp, or have no first image data are
            // ignored, and the list stays unchanged.
            if (image == null)
                return;

            if (!image.ConvertToBPP(m_bpp))
                return;

            ChromatixImageData p = image.GetFirstChromatixImageData();
            if (p == null)
                return;

            UInt64 minR = 0;
            UInt64 minGR = 0;
            UInt64 minGB = 0;
            UInt64 minB = 0;

            // Pixels are read as one interleaved Bayer plane, in row-major order over the crop
            // width.
            ushort[] pixelData = p.Ch0Data;

            // For even crop dimensions, each 2x2 cell gives one pixel to every sum, so each
            // channel's count is a quarter of the crop; a 4x4 crop gives an areaNum of 4. The sums
            // are named for RGGB positions whatever the actual pattern is.
            UInt64 areaNum = (UInt64)(p.ChannelCropHeight * p.ChannelCropWidth / 4);


            for (int y = 0; y < p.ChannelCropHeight; y++)
            {
                for (int x = 0; x < p.ChannelCropWidth; x++)
                {
                    int c = y * p.ChannelCropWidth + x;
                    if (y % 2 == 0 && x % 2 == 0)
                    {
                        //even row, even column , r channel
                        minR += pixelData[c];
                    }

                    if (y % 2 == 0 && x % 2 == 1)
                    {
                        //even row, odd column , gr channel
                        minGR += pixelData[c];
                    }

                    if (y % 2 == 1 && x % 2 == 0)
                    {
                        //odd row, even clumn, gb channel
                        minGB += pixelData[c];
                    }

                    if (y % 2 == 1 && x % 2 == 1)
                    {
                        // odd row, odd column, b channel
                        minB += pixelData[c];
                    }
                }
            }

            // Integer division truncates, so 4 pixels summing to 4098 give 1024.
            minR = minR / areaNum;
            minGR = minGR / areaNum;
            minGB = minGB / areaNum;
            minB = minB / areaNum;

            UInt64[] channelData = new UInt64[4];
            // Remaps position averages to true colours. For GRBG, the R value comes from the
            // even-row, odd-column sum and GR from the even-row, even-column one. Mono and unknown
            // patterns return before anything is stored.
            switch (p.SensorData.Pattern)
            {
                case BayerPattern.RGGB:
                    channelData[0] = minR;
                    channelData[1] = minGR;
                    channelData[2] = minGB;
                    channelData[3] = minB;
                    break;
                case BayerPattern.GRBG:
                    channelData[0] = minGR;
                    channelData[1] = minR;
                    channelData[2] = minB;
                    channelData[3] = minGB;
                    break;
                case BayerPattern.BGGR:
                    channelData[0] = minB;
                    channelData[1] = minGB;
                    channelData[2] = minGR;
                    channelData[3] = minR;
                    break;
                case BayerPattern.GBRG:
                    channelData[0] = minGB;
                    channelData[1] = minB;
                    channelData[2] = minR;
                    channelData[3] = minGR;
                    break;
                case BayerPattern.MONO:
                default:
                    return;
            }

            ImageData imageData = new ImageData();
            imageData.R = (uint)channelData[0];
            imageData.GR = (uint)channelData[1];
            imageData.GB = (uint)channelData[2];
            imageData.B = (uint)channelData[3];
            double sd = 0;
            p.CalculateStdDeviation(ref sd);
            // SD stores twice the standard deviation, truncated, so 3.7 becomes 7.
            imageData.SD = (uint)(2 * sd);

            imageData.FilePath = image.FilePath;

            m_ImageDatas.Add(imageData);
            // Index is set after Add so that it equals the new 1-based position in the list.
            imageData.Index = m_ImageDatas.Count.ToString();

            CalculateAverage();

        }

        public void CalculateAverage()
        {
            // Sums in float and rounds half up: R values 100 and 101 average to 100.5 + 0.5,
            // stored as 101. An empty list resets the average to zeros.
            int n = m_ImageDatas.Count;
            if (n > 0)
            {
                float r = 0, gr = 0, gb = 0, b = 0, sd = 0;
                for (int i = 0; i < n; i++)
                {
                    r += m_ImageDatas[i].R;
                    gr += m_ImageDatas[i].GR;
                    gb += m_ImageDatas[i].GB;
                    b += m_ImageDatas[i].B;
                    sd += m_ImageDatas[i].SD;
                }

                m_ImageDataAvg.R = (UInt32)(r / n + 0.5);
                m_ImageDataAvg.GR = (UInt32)(gr / n + 0.5);
                m_ImageDataAvg.GB = (UInt32)(gb / n + 0.5);
                m_ImageDataAvg.B = (UInt32)(b / n + 0.5);
                m_ImageDataAvg.SD = (UInt32)(sd / n + 0.5);
            }
            else
            {
                m_ImageDataAvg.Reset();
            }
        }

        /// <summary>
        /// Changing Bpp affects later AddImage conversions and the ramp ceiling that subclasses
        /// pass to BaseCalculate.
        /// </summary>
        public ushort Bpp
        {
            get { return m_bpp; }
            set { m_bpp = value; }
        }

        /// <summary>
        /// ObservableCollection raises change notifications on Add and Clear, so bound lists follow
        /// AddImage and ClearAll.
        /// </summary>
        internal ObservableCollection<ImageData> ImageDatas
        {
            get { return m_ImageDatas; }
        }

        internal ImageData ImageDataAvg
        {
            get { return m_ImageDataAvg; }
        }
    }

}
