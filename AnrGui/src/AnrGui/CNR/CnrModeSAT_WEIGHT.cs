/*
 * Builds a saturation weight map and paints it as jet colors into the RGB buffer and as weight*255
 * into the grayscale buffer. Each value read at even row i is written to rows i and i+1.
 */
namespace AnrGui.CNR
{
    public class CnrModeSAT_WEIGHT : CnrMode
    {
        public CnrModeSAT_WEIGHT(AnrCnrModel model)
            : base(ViewMode.SAT_WEIGHT, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            // Luma (Channel1) is passed in along with both chroma channels because the saturation
            // limits are given at two luma points. SatMinYMin and SatMaxYMin apply at YMin, and
            // SatMinYMax and SatMaxYMax apply at YMax. RadiusMode selects which chroma measure is
            // compared against those limits.
            var satPickedWeight = ToSatWeightMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3,
                                                 Model.RadiusMode,
                                                 Model.SatMinYMin, Model.SatMaxYMin, Model.SatMinYMax, Model.SatMaxYMax,
                                                 Model.YMin, Model.YMax,
                                                 Model.TransitionRatio, Model.BoundaryWeight);
            for (int i = 0; i < height; i += 2)
            {
                for (int j = 0; j < width; j++)
                {
                    double weight = satPickedWeight[i, j];
                    double r, g, b;
                    ColorMap.ScalarToJet(weight, out r, out g, out b);
                    pixels[i * width * 3 + j * 3] = clipToByte(r * 255);
                    pixels[i * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                    pixels[i * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                    pixels[(i + 1) * width * 3 + j * 3] = clipToByte(r * 255);
                    pixels[(i + 1) * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                    pixels[(i + 1) * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                    grayPixels[i * width + j] = clipToByte(weight * 255);
                    grayPixels[(i + 1) * width + j] = clipToByte(weight * 255);
                }
            }
        }

    }
}
