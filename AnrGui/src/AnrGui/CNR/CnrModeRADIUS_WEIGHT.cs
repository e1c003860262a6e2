/*
 * Builds a chroma-radius weight map from Image.Channel2 and Image.Channel3 using RadiusMode, the
 * radius range, the transition ratio and the boundary weight. It paints the map as jet colors into
 * the 3-byte-per-pixel RGB buffer and as weight*255 into the grayscale buffer. Each value read at
 * even row i is written to rows i and i+1.
 */
namespace AnrGui.CNR
{
    public class CnrModeRADIUS_WEIGHT : CnrMode
    {
        public CnrModeRADIUS_WEIGHT(AnrCnrModel model)
            : base(ViewMode.RADIUS_WEIGHT, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var satPickedWeight = ToRadiusWeightMap(height, width, Image.Channel2, Image.Channel3, Model.RadiusMode, Model.RadiusMin, Model.RadiusMax, Model.TransitionRatio, Model.BoundaryWeight);
            for (int i = 0; i < height; i += 2)
            {
                for (int j = 0; j < width; j++)
                {
                    // The same weight drives both outputs, so the color and the gray level of a
                    // pixel always describe one value.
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
