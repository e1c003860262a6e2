namespace AnrGui.CNR
{
    /// <summary>
    /// Marks the pixels whose chroma (radius or |U|+|V|, by RadiusMode) lies in the colour's range.
    /// </summary>
    public class CnrModeRADIUS_BINARY : CnrMode
    {
        public CnrModeRADIUS_BINARY(AnrCnrModel model)
            : base(ViewMode.RADIUS_BINARY, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var chroma = ToChromaMap(height, width, Image.Channel2, Image.Channel3, Model.RadiusMode);
            Paint(height, width, grayPixels, pixels, ToMap(height, width, (i, j) => InRange(chroma[i, j], Model.RadiusMin, Model.RadiusMax) ? 1 : 0));
        }
    }
}
