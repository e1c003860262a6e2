/*
 * Builds an angle-weight map from Image.Channel2 and Image.Channel3 using the model's angle range,
 * transition ratio and boundary weight, then paints it into two buffers. One is a jet-colored RGB
 * buffer with 3 bytes per pixel and a row stride of width*3; the other is a grayscale buffer with
 * 1 byte per pixel. Rows are handled in pairs: the value read at even row i is written to rows i
 * and i+1.
 */
namespace AnrGui.CNR
{
    public class CnrModeANGLE_WEIGHT : CnrMode
    {
        public CnrModeANGLE_WEIGHT(AnrCnrModel model)
            : base(ViewMode.ANGLE_WEIGHT, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var lumaRatio = ToAnglesWeightMap(height, width, Image.Channel2, Image.Channel3, Model.AngleMin, Model.AngleMax, Model.TransitionRatio, Model.BoundaryWeight);
            for (int i = 0; i < height; i += 2)
            {
                for (int j = 0; j < width; j++)
                {
                    double weight = lumaRatio[i, j];
                    double r, g, b;
                    ColorMap.ScalarToJet(weight, out r, out g, out b);
                    // For width 4, i=2 and j=1, the RGB bytes land at 27..29 and their copy in row
                    // 3 at 39..41.
                    pixels[i * width * 3 + j * 3] = clipToByte(r * 255);
                    pixels[i * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                    pixels[i * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                    pixels[(1 + i) * width * 3 + j * 3] = clipToByte(r * 255);
                    pixels[(1 + i) * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                    pixels[(1 + i) * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                    grayPixels[i * width + j] = clipToByte(weight * 255);
                    grayPixels[(i + 1) * width + j] = clipToByte(weight * 255);
                }
            }
        }
    }
}
