namespace AnrGui.CNR
{
    /// <summary>
    /// Marks the pixels whose chroma angle lies in the colour's angle range.
    /// </summary>
    public class CnrModeANGLE_BINARY : CnrMode
    {
        public CnrModeANGLE_BINARY(AnrCnrModel model)
            : base(ViewMode.ANGLE_BINARY, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var angles = ToAnglesMap(height, width, Image.Channel2, Image.Channel3);
            Paint(height, width, grayPixels, pixels, ToMap(height, width, (i, j) => InAngles(angles[i, j], Model.AngleMin, Model.AngleMax) ? 1 : 0));
        }
    }
}
