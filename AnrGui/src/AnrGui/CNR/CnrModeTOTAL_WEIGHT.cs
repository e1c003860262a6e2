/*
 * Combines three per-pixel weight maps into one total weight and paints it as jet colors into the
 * RGB buffer and as weight*255 into the grayscale buffer. The three maps are a luma weight from
 * Channel1, an angle weight from the two chroma channels, and either a saturation or a radius
 * weight. All three share the model's transition ratio and boundary weight. Each value read at
 * even row i is written to rows i and i+1.
 */
namespace AnrGui.CNR
{
    public class CnrModeTOTAL_WEIGHT : CnrMode
    {
        public CnrModeTOTAL_WEIGHT(AnrCnrModel model)
            : base(ViewMode.TOTAL_WEIGHT, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var lumaWeight = ToLumaWeightMap(height, width, Image.Channel1,
                                             Model.YMin, Model.YMax,
                                             Model.TransitionRatio, Model.BoundaryWeight);
            var anglesWeight = ToAnglesWeightMap(height, width, Image.Channel2, Image.Channel3,
                                                 Model.AngleMin, Model.AngleMax,
                                                 Model.TransitionRatio, Model.BoundaryWeight);
            // IsSatMode chooses the third factor. The saturation weight depends on luma as well as
            // chroma, while the radius weight uses the chroma channels only.
            var satPickedWeight = Model.IsSatMode 
                ? ToSatWeightMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3,
                                 Model.RadiusMode,
                                 Model.SatMinYMin, Model.SatMaxYMin, Model.SatMinYMax, Model.SatMaxYMax,
                                 Model.YMin, Model.YMax,
                                 Model.TransitionRatio, Model.BoundaryWeight)
                : ToRadiusWeightMap(height, width, Image.Channel2, Image.Channel3, 
                                    Model.RadiusMode, Model.RadiusMin, Model.RadiusMax,
                                    Model.TransitionRatio, Model.BoundaryWeight);
            for (int i = 0; i < height; i += 2)
            {
                for (int j = 0; j < width; j++)
                {
                    // The factors are multiplied, so a 0 in any map zeroes the pixel. For example,
                    // 0.5 * 1.0 * 0.8 gives 0.4, which is painted as gray level 102.
                    double weight = lumaWeight[i, j] * anglesWeight[i, j] * satPickedWeight[i, j];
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
