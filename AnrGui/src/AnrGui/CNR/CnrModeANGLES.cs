/*
 * Paints each pixel's chroma angle as jet and grey, scaling degrees into 0..1 by dividing by 360.
 */
namespace AnrGui.CNR
{
    /// <summary>
    /// Shows the chroma angle over the full circle.
    /// </summary>
    public class CnrModeANGLES : CnrMode
    {
        public CnrModeANGLES(AnrCnrModel model)
            : base(ViewMode.ANGLES, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var angles = ToAnglesMap(height, width, Image.Channel2, Image.Channel3);
            // An angle of 90 degrees becomes 0.25, and angles near 360 come close to 1.
            Paint(height, width, grayPixels, pixels, ToMap(height, width, (i, j) => angles[i, j] / 360));
        }
    }
}
