namespace AnrGui.CNR
{
    /// <summary>
    /// Marks the pixels whose luma lies in the colour's luma range.
    /// </summary>
    public class CnrModeLUMA_BINARY : CnrMode
    {
        public CnrModeLUMA_BINARY(AnrCnrModel model)
            : base(ViewMode.LUMA_BINARY, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            Paint(height, width, grayPixels, pixels, ToMap(height, width, (i, j) => InRange(Image.Channel1[i, j], Model.YMin, Model.YMax) ? 1 : 0));
        }
    }
}
