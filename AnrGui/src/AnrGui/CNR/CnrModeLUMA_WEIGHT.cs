namespace AnrGui.CNR
{
    /// <summary>
    /// Shows the luma weight of the colour's luma range.
    /// </summary>
    public class CnrModeLUMA_WEIGHT : CnrMode
    {
        public CnrModeLUMA_WEIGHT(AnrCnrModel model)
            : base(ViewMode.LUMA_WEIGHT, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            Paint(height, width, grayPixels, pixels, ToLumaWeightMap(height, width, Image.Channel1, Model.YMin, Model.YMax, Model.TransitionRatio, Model.BoundaryWeight));
        }
    }
}
