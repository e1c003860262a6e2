/*
 * Paints each pixel's luma over the frame's full scale as jet and grey.
 */
namespace AnrGui.CNR
{
    /// <summary>
    /// Shows luma over its full scale.
    /// </summary>
    public class CnrModeLUMA : CnrMode
    {
        public CnrModeLUMA(AnrCnrModel model)
            : base(ViewMode.LUMA, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            // For 10 bits the divisor is 1023, so luma 512 maps to about 0.5.
            Paint(height, width, grayPixels, pixels, ToMap(height, width, (i, j) => Image.Channel1[i, j] / LumaMax));
        }
    }
}
