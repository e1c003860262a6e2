/*
 * Paints |U|+|V| of each pixel's chroma, divided by the image's largest value, as jet and grey.
 */
namespace AnrGui.CNR
{
    /// <summary>
    /// Shows |U|+|V|, relative to its largest value.
    /// </summary>
    public class CnrModeCHROM_U_ADD_V : CnrMode
    {
        public CnrModeCHROM_U_ADD_V(AnrCnrModel model)
            : base(ViewMode.CHROM_U_ADD_V, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            // An image with no chroma anywhere normalizes to all 0, painted dark blue.
            Paint(height, width, grayPixels, pixels, Normalize(ToChromUAddVMap(height, width, Image.Channel2, Image.Channel3), height, width));
        }
    }
}
