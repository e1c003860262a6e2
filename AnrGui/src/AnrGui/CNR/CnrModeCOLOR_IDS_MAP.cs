/*
 * Paints a color-ID map in which each pixel is tagged with the index of the model color range that
 * contains it, or left at the background value otherwise. The buffers are first filled with the
 * jet color and gray level for 0. Each color index k is then tested in descending order, and a
 * pixel that matches gets the jet color for (k+1)/nColors. Because lower indices are drawn later,
 * the lowest matching index wins where ranges overlap. The number of ranges comes from the view
 * model's number_of_colors value.
 */
namespace AnrGui.CNR
{
    public class CnrModeCOLOR_IDS_MAP : CnrMode
    {
        public AnrCnrVM ViewModel { get; }

        public CnrModeCOLOR_IDS_MAP(AnrCnrModel model, AnrCnrVM viewModel)
            : base(ViewMode.COLOR_IDS_MAP, model) 
        {
            ViewModel = viewModel;
        }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            // clean image
            bool[] isOnLuma = { !Model.IsSatMode, true, true, true, true };
            int nColors = (int)ViewModel.number_of_colors.Value;
            // This clearing pass steps one row at a time, so every row starts at value 0 before
            // any range is drawn.
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    double r, g, b;
                    double weight = 0;
                    ColorMap.ScalarToJet(weight, out r, out g, out b);
                    pixels[i * width * 3 + j * 3] = clipToByte(r * 255);
                    pixels[i * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                    pixels[i * width * 3 + j * 3 + 2] = clipToByte(b * 255);

                    grayPixels[i * width + j] = clipToByte(weight * 255);
                }
            }
            for (int k = nColors - 1; k >= 0; k--)
            {
                var luma = ToLumaMap(height, width, Image.Channel1);
                var angles = ToAnglesMap(height, width, Image.Channel2, Image.Channel3);
                // The map fed to the range test depends on two flags. isOnLuma[k] chooses chroma
                // versus saturation, and RadiusMode chooses the radius form versus the U-plus-V
                // form.
                var chromatixRadius = isOnLuma[k]
                    ? (Model.RadiusMode ? ToChromRadiusMap(height, width, Image.Channel2, Image.Channel3)
                        : ToChromUAddVMap(height, width, Image.Channel2, Image.Channel3))
                    : (Model.RadiusMode ? ToSatRadiusMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3)
                        : ToSatUAddVMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3));
        
                for (int i = 0; i < height; i += 2)
                {
                    for (int j = 0; j < width; j++)
                    {
                        double yVal = luma[i, j];
                        double angle = angles[i, j];
                        double chromRatioOrSat = chromatixRadius[i, j];

                        bool isLocal;
                        if (isOnLuma[k])
                        {
                            isLocal = yVal >= Model.GetYMin(k) && yVal <= Model.GetYMax(k)
                                           && chromRatioOrSat >= Model.GetRadiusMin(k) && chromRatioOrSat <= Model.GetRadiusMax(k);
                        }
                        else
                        {
                            // The saturation bounds are passed through interpolate using the
                            // points (YMin, SatMinYMin) and (YMax, SatMinYMax) for the lower
                            // bound, and the matching SatMax points for the upper bound, all
                            // evaluated at this pixel's luma.
                            double satMin = interpolate(Model.GetYMin(k), Model.GetSatMinYMin(k), Model.GetYMax(k), Model.GetSatMinYMax(k), yVal);
                            double satMax = interpolate(Model.GetYMin(k), Model.GetSatMaxYMin(k), Model.GetYMax(k), Model.GetSatMaxYMax(k), yVal);
                            isLocal = chromRatioOrSat >= satMin && chromRatioOrSat <= satMax;
                        }
                        // When min is below max, the angle must fall inside the inclusive range.
                        // Otherwise the range wraps: with min 300 and max 30, angles 350 and 10
                        // pass but 100 fails. With min equal to max, every angle except that exact
                        // value passes.
                        if (Model.GetAngleMin(k) < Model.GetAngleMax(k))
                            isLocal = isLocal && angle >= Model.GetAngleMin(k) && angle <= Model.GetAngleMax(k);
                        else
                            isLocal = isLocal && (angle < Model.GetAngleMax(k) || angle > Model.GetAngleMin(k));
                        if (isLocal)
                        {
                            // get color
                            double yPix = (k + 1) / (double)nColors;
                            double r, g, b;
                            ColorMap.ScalarToJet(yPix, out r, out g, out b);
                            pixels[i * width * 3 + j * 3] = clipToByte(r * 255);
                            pixels[i * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                            pixels[i * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                            pixels[(i + 1) * width * 3 + j * 3] = clipToByte(r * 255);
                            pixels[(i + 1) * width * 3 + j * 3 + 1] = clipToByte(g * 255);
                            pixels[(i + 1) * width * 3 + j * 3 + 2] = clipToByte(b * 255);
                            grayPixels[i * width + j] = clipToByte(yPix * 255);
                            grayPixels[(i + 1) * width + j] = clipToByte(yPix * 255);
                        }
                    }
                }
            }
        }
    }

}
