namespace AnrGui.CNR
{
    /// <summary>
    /// Shows the saturation from |U|+|V|, relative to its largest value.
    /// </summary>
    public class CnrModeSAT_U_ADD_V : CnrMode
    {
        public CnrModeSAT_U_ADD_V(AnrCnrModel model)
            : base(ViewMode.SAT_U_ADD_V, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            Paint(height, width, grayPixels, pixels, Normalize(ToSatUAddVMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3), height, width));
        }
    }
}
