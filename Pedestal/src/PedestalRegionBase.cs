/*
 * Collects pedestal statistics from loaded Bayer images for one trigger region and keeps their
 * per-entry average. AddImage converts an image to m_bpp, splits it into four channels, runs the
 * PedestalCPP calculation, stores the result as an ImageData and recomputes the average.
 * Subclasses turn that average into version-specific black-level tables through Calculate and
 * expose their parameters. Images are only appended one at a time or cleared all together.
 */
using System.Collections.Generic;
using RalnoZa;
using ChromatixFramework;

namespace Pedestal
{
    public abstract class PedestalRegionBase
    {



        public PedestalRegionBase()
        {
            // Subclasses may set their own depth in their constructors.
            m_bpp = 14;

            m_ImageDatas = new List<ImageData>();
            m_ImageDataAvg = new ImageData();

        }

        public void LoadFromSession(ISessionService session, string moduleName)
        {
            if (m_CurrentRegionParameter == null)
                return;
            string path = m_CurrentRegionParameter.Path;

        }

        public void SaveToSession(ISessionService session, string moduleName)
        {
            if (m_CurrentRegionParameter == null)
                return;
            string path = m_CurrentRegionParameter.Path;
        }

        internal void ClearAll()
        {
            m_ImageDatas.Clear();
            // Recomputing after clearing resets the average to zeros.
            CalculateAverage();
        }

        public void AddImage(ChromatixImage image)
        {
            if (image == null)
                return;

            // Every failure along the way, from conversion through channel split, returns without
            // adding an image.
            if (image.ConvertToBPP(m_bpp) == true)
            {
                ChromatixImageData d0 = image.GetFirstChromatixImageData();
                ushort[] r, gr, gb, b;

                if (d0 != null)
                {
                    
                    if (d0.BayerTo4Channels(out r, out gr, out gb, out b) == true)
                    {
                        PedestalCPP.PedestalCPP ped = new PedestalCPP.PedestalCPP();
                        // The calculation works on the crop size, and its per-channel outputs are
                        // copied into a grid of NX*NY entries, so they must not be longer.
                        ped.Calculate_Pedestal(r, gr, gb, b, d0.ChannelCropWidth, d0.ChannelCropHeight);

                        ImageData data = new ImageData() ;
                        for (int i = 0; i < ped.r_data.Length; i++)
                        {
                            data.R[i] = (uint)ped.r_data[i];
                            data.GR[i] = (uint)ped.gr_data[i];
                            data.GB[i] = (uint)ped.gb_data[i];
                            data.B[i] = (uint)ped.b_data[i];
                        }
                        double average = 0;
                        d0.CalculateStdDeviation(ref average);
                        // SD is twice the value CalculateStdDeviation writes into average,
                        // truncated: 31.6 gives 63.
                        data.SD = (uint)((1 * average) + (1 * average));
                        data.FilePath = image.FilePath;
                        m_ImageDatas.Add(data);
                        CalculateAverage();
                    }
                }
            }
        }

        /// <summary>
        /// Integer mean per entry across all stored images, so R values 100 and 103 give 203 / 2 =
        /// 101; SD is averaged the same way. The results overwrite the average's arrays in place.
        /// </summary>
        public void CalculateAverage()
        {
            uint count = (uint)m_ImageDatas.Count;
            // With no images the average is reset to zeros rather than divided by zero.
            if (count > 0)
            {
                int total = PedestalCPP.PedestalCPP.NX * PedestalCPP.PedestalCPP.NY;

                for (int i = 0; i < total; i++)
                {
                    uint r = 0;
                    uint gr = 0;
                    uint gb = 0;
                    uint b = 0;
                    for (int j = 0; j < count;++j)
                    {
                        r += m_ImageDatas[j].R[i];
                        gr += m_ImageDatas[j].GR[i];
                        gb += m_ImageDatas[j].GB[i];
                        b += m_ImageDatas[j].B[i];
                    }
                    r = r / count;
                    gr = gr / count;
                    b = b / count;
                    gb = gb / count;

                    m_ImageDataAvg.R[i] = r;
                    m_ImageDataAvg.GR[i] = gr;
                    m_ImageDataAvg.GB[i] = gb;
                    m_ImageDataAvg.B[i] = b;
                }

                uint sd = 0;
                for (int j = 0; j < count; ++j)
                {
                    sd += m_ImageDatas[j].SD;
                }
                sd = sd / count;
                m_ImageDataAvg.SD = sd;
            }
            else
            {
                m_ImageDataAvg.Reset();
            }
        }


        public abstract Parameter GetR();
        public abstract Parameter GetGR();
        public abstract Parameter GetGB();
        public abstract Parameter GetB();
        public abstract void Calculate(bool isBLS, uint[] r, uint[] gr, uint[] gb, uint[] b, uint stddev);

        public abstract Parameter[] GetParametersForDisplay();

        protected Parameter m_CurrentRegionParameter;


        protected ushort m_bpp;
        public ushort Bpp
        {
            get { return m_bpp; }
            set { m_bpp = value; }
        }


        /// <summary>
        /// One entry per successfully added image, in load order.
        /// </summary>
        List<ImageData> m_ImageDatas;
        ImageData m_ImageDataAvg;

        internal ImageData ImageDataAvg
        {
            get { return m_ImageDataAvg; }
        }
    }
}
