using System;
using System.Linq;
using System.Windows;
using RalnoZa;

namespace ColorCorrection
{
    /// <summary>
    /// Measures the colour chart in the input image for the matrix optimisation.
    /// </summary>
    public class ColorCorrectionEx
    {
        /// <summary>
        /// Writes the mean R, G, B (0..1 of the image's full scale) and their deviation over each
        /// of the 24 chart patches marked on image into macbeth.m_RGB and m_Noise. With a
        /// flat-field image, each patch is then divided by the lens shading at its place: the flat
        /// sampled at the same patches (scaled to the flat's size), per channel relative to its
        /// brightest patch, so the chart reads as if evenly lit at its brightest point.
        /// </summary>
        public unsafe void CalculateRGB(ChromatixImage image, ChromatixImage flatImage, MacbethChartData macbeth)
        {
            ChromatixImageData data = image.First;
            bool isClipped = false;
            ImageUtils.ExtractMacbethRGB(image, macbeth, Math.Pow(2, data.BPP) - 1, ref isClipped);

            ChromatixImageData flat = flatImage != null ? flatImage.First : null;
            if (flat == null)
            {
                return;
            }

            // The flat is sampled where the chart patches are; the markers are laid on the flat,
            // so its view shows the places too.
            double sx = (double)flat.ChannelCropWidth / data.ChannelCropWidth;
            double sy = (double)flat.ChannelCropHeight / data.ChannelCropHeight;
            flat.Macbeth = data.Macbeth.Select(r => new Rect(r.X * sx, r.Y * sy, r.Width * sx, r.Height * sy)).ToArray();

            using (MacbethChartData flatChart = new MacbethChartData())
            {
                bool flatClipped = false;
                ImageUtils.ExtractMacbethRGB(flatImage, flatChart, Math.Pow(2, flat.BPP) - 1, ref flatClipped);

                for (int c = 0; c < 3; c++)
                {
                    double peak = 0;
                    for (int i = 0; i < MacbethChartData.PatchCount; i++)
                    {
                        peak = Math.Max(peak, flatChart.m_RGB[i][c]);
                    }
                    for (int i = 0; i < MacbethChartData.PatchCount; i++)
                    {
                        double shading = flatChart.m_RGB[i][c] / peak;
                        if (shading > 0)
                        {
                            macbeth.m_RGB[i][c] /= shading;
                            macbeth.m_Noise[i][c] /= shading;
                        }
                    }
                }
            }
        }
    }
}
