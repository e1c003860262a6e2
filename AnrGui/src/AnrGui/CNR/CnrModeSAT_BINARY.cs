namespace AnrGui.CNR
{
    /// <summary>
    /// Marks the pixels whose saturation lies in the colour's limits at their luma.
    /// </summary>
    public class CnrModeSAT_BINARY : CnrMode
    {
        public CnrModeSAT_BINARY(AnrCnrModel model)
            : base(ViewMode.SAT_BINARY, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            Paint(height, width, grayPixels, pixels, ToSatBinaryMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3));
        }
    }
}
