namespace AnrGui.CNR
{
    /// <summary>
    /// Shows the saturation from the chroma radius, relative to its largest value.
    /// </summary>
    public class CnrModeSAT_RADIUS : CnrMode
    {
        public CnrModeSAT_RADIUS(AnrCnrModel model)
            : base(ViewMode.SAT_RADIUS, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            Paint(height, width, grayPixels, pixels, Normalize(ToSatRadiusMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3), height, width));
        }
    }
}
