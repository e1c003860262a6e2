/*
 * Samples a 24-patch color checker chart from an RGB image. The planes of the image's first frame
 * are interleaved into one array. Four rows of six patches are located from the chart rectangles
 * stored with the image. For each patch, CollectRGBData computes the mean and noise normalized to
 * 0–1 and writes them into the MacbethChartData. It also reports whether too many of the sampled
 * pixels sit at the top of the range.
 */
using System;
using System.Windows;

namespace RalnoZa
{
    public class ImageUtils
    {
        /// <summary>
        /// Returns false for a null image, or after showing a message box for formats other than
        /// bitmap, JPEG or RGB. scale is the top code, for example 255 at 8 bits.
        /// </summary>
        public static bool ExtractMacbethChartRGB(ChromatixImage image, MacbethChartData pMacbeth)
        {
            var m_ImageData = image?.First;

            if (m_ImageData == null)
            {
                return false;
            }

            if (m_ImageData.IsBitmap || m_ImageData.IsJPEG || m_ImageData.IsRGB)
            {
                double scale = (System.Math.Pow(2, m_ImageData.BPP) - 1);
                bool isClipped = false;

                if(!ExtractMacbethRGB(image, pMacbeth, scale, ref isClipped))
                {
                    return false;
                }
            }
            else
            {
                MessageBox.Show("unsupported format, please save as jpg or bmp file and reload.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true whenever it finishes, so false from ExtractMacbethChartRGB comes only from
        /// its own null and format checks.
        /// </summary>
        public static bool ExtractMacbethRGB(ChromatixImage image, MacbethChartData pMacbeth, double scale, ref bool isClipped)
        {
            var m_ImageData = image?.First;
            if (m_ImageData != null)
            {
                Rect[] Macbeth = m_ImageData.Macbeth;

                int width = m_ImageData.ChannelCropWidth;
                int height = m_ImageData.ChannelCropHeight;
                int imgSize = width * height;

                ushort[] planeR = m_ImageData.Ch0Data;
                ushort[] planeG = m_ImageData.Ch1Data;
                ushort[] planeB = m_ImageData.Ch2Data;

                // Pixel i of the cropped channel frame becomes the triple at 3i, 3i+1 and 3i+2,
                // which is the layout CollectRGBData indexes.
                ushort[] pRGB12 = new ushort[imgSize * 3];

                int index = 0;
                for (int i = 0; i < imgSize; ++i)
                {
                    pRGB12[index++] = planeR[i];
                    pRGB12[index++] = planeG[i];
                    pRGB12[index++] = planeB[i];
                }

                int[] leftX = new int[4];
                int[] leftY = new int[4];
                int[] rightX = new int[4];
                int[] rightY = new int[4];
                // Patch k*6 starts row k and patch k*6+5 ends it; Bottom minus Height is the
                // rect's top edge, and both ends of a row share that top.
                for (int i = 0; i < 4; i++)
                {
                    leftX[i] = (int)Macbeth[i * 6].Left;
                    leftY[i] = (int)Macbeth[i * 6].Bottom - (int)Macbeth[i * 6].Height;
                    rightX[i] = (int)Macbeth[i * 6 + 5].Left;
                    rightY[i] = leftY[i];
                }
                int[] deltaXY = new int[2];
                // Every patch is sampled with the width and height of patch 0.
                deltaXY[0] = (int)Macbeth[0].Width;
                deltaXY[1] = (int)Macbeth[0].Height;

                CollectRGBData(ref isClipped, pMacbeth, pRGB12, width, height, leftX, leftY, rightX, rightY, deltaXY, scale);
            }
            return true;
        }

        public static bool ExtractMacbethRGB(ChromatixImage image, double scale)
        {
            var m_ImageData = image?.First;
            if (m_ImageData != null)
            {
                Rect[] Macbeth = m_ImageData.Macbeth;

                int width = m_ImageData.ChannelCropWidth;
                int height = m_ImageData.ChannelCropHeight;
                int imgSize = width * height;

                ushort[] planeR = m_ImageData.Ch0Data;
                ushort[] planeG = m_ImageData.Ch1Data;
                ushort[] planeB = m_ImageData.Ch2Data;

                ushort[] pRGB12 = new ushort[imgSize * 3];

                int index = 0;
                for (int i = 0; i < imgSize; ++i)
                {
                    pRGB12[index++] = planeR[i];
                    pRGB12[index++] = planeG[i];
                    pRGB12[index++] = planeB[i];
                }

                int[] leftX = new int[4];
                int[] leftY = new int[4];
                int[] rightX = new int[4];
                int[] rightY = new int[4];
                for (int i = 0; i < 4; i++)
                {
                    leftX[i] = (int)Macbeth[i * 6].Left;
                    leftY[i] = (int)Macbeth[i * 6].Bottom - (int)Macbeth[i * 6].Height;
                    rightX[i] = (int)Macbeth[i * 6 + 5].Left;
                    rightY[i] = leftY[i];
                }
                int[] deltaXY = new int[2];
                deltaXY[0] = (int)Macbeth[0].Width;
                deltaXY[1] = (int)Macbeth[0].Height;
            }
            return true;
        }

        /// <summary>
        /// Sampling requires each sampled patch to lie inside the w-wide frame, since the indices
        /// are computed from x and y without bounds checks.
        /// </summary>
        public unsafe static void CollectRGBData(ref bool isClipped, MacbethChartData pMacbethRGB, ushort[] pRGB12, int w, int h, int[] leftX, int[] leftY, int[] rightX, int[] rightY, int[] deltaXY, double scale)
        {
            double diff = 0;
            double scale2 = scale - 2;
            ulong hitCount = 0;

            int deltaW = deltaXY[0];
            int deltaH = deltaXY[1];
            int pixel_size = deltaW * deltaH;

            int lineSize = w;
            for (int k = 0; k < 4; k++)
            {
                // Six patch origins are spaced evenly between the row's ends. For example, leftX
                // 100 and rightX 350 give a step of 50 and origins at 100, 150 and so on up to
                // 350.
                double deltaStepW = (rightX[k] - leftX[k]) / 5.0;
                double deltaStepH = (rightY[k] - leftY[k]) / 5.0;

                for (int j = 0; j < 6; j++)
                {
                    int pixelX = (int)(leftX[k] + deltaStepW * j);
                    int pixelY = (int)(leftY[k] + deltaStepH * j);

                    int offYLine; double valR, valG, valB;

                    int index = k * 6 + j;
                    ulong RHist = 0, GHist = 0, BHist = 0;

                    for (int y = pixelY; y < pixelY + deltaH; y++)
                    {
                        offYLine = y * lineSize;
                        for (int x = pixelX; x < pixelX + deltaW; x++)
                        {
                            valR = pRGB12[(offYLine + x) * 3];
                            RHist += (ulong)valR;

                            valG = pRGB12[(offYLine + x) * 3 + 1];
                            GHist += (ulong)valG;

                            valB = pRGB12[(offYLine + x) * 3 + 2];
                            BHist += (ulong)valB;

                            // A pixel counts as clipped when any channel exceeds scale minus 2,
                            // for example above 253 at 8 bits.
                            if (valR > scale2 || valG > scale2 || valB > scale2)
                            {
                                hitCount++;
                            }
                        }
                    }
                    (*(pMacbethRGB.m_RGB + index))[0] = (double)(RHist) / pixel_size / scale;
                    (*(pMacbethRGB.m_RGB + index))[1] = (double)(GHist) / pixel_size / scale;
                    (*(pMacbethRGB.m_RGB + index))[2] = (double)(BHist) / pixel_size / scale;

                    double RVar = 0, GVar = 0, BVar = 0;
                    for (int y = pixelY; y < pixelY + deltaH; y++)
                    {
                        offYLine = y * lineSize;
                        for (int x = pixelX; x < pixelX + deltaW; x++)
                        {
                            diff = pRGB12[(offYLine + x) * 3] / scale - (*(pMacbethRGB.m_RGB + index))[0];
                            RVar += diff * diff;

                            diff = pRGB12[(offYLine + x) * 3 + 1] / scale - (*(pMacbethRGB.m_RGB + index))[1];
                            GVar += diff * diff;

                            diff = pRGB12[(offYLine + x) * 3 + 2] / scale - (*(pMacbethRGB.m_RGB + index))[2];
                            BVar += diff * diff;
                        }
                    }
                    (*(pMacbethRGB.m_Noise + index))[0] = Math.Sqrt(RVar / (pixel_size - 1));
                    (*(pMacbethRGB.m_Noise + index))[1] = Math.Sqrt(GVar / (pixel_size - 1));
                    (*(pMacbethRGB.m_Noise + index))[2] = Math.Sqrt(BVar / (pixel_size - 1));
                }
            }

            // The image is flagged as clipped when more than 5 per 1000 of all sampled pixels were
            // counted as clipped.
            int clippedThreshold = 5;
            if (((double)hitCount / (MacbethChartData.PatchCount * pixel_size) > clippedThreshold / 1000.0))
            {
                isClipped = true;
            }
            else
            {
                isClipped = false;
            }
        }
    }
}
