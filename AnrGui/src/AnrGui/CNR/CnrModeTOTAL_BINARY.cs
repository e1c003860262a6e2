namespace AnrGui.CNR
{
    /// <summary>
    /// Marks the pixels inside the luma, angle and saturation-or-radius ranges together.
    /// </summary>
    public class CnrModeTOTAL_BINARY : CnrMode
    {
        public CnrModeTOTAL_BINARY(AnrCnrModel model)
            : base(ViewMode.TOTAL_BINARY, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            var angles = ToAnglesMap(height, width, Image.Channel2, Image.Channel3);
            // Only one of the saturation or radius masks is built, chosen by IsSatMode, as in the
            // total weight.
            var chroma = ToChromaMap(height, width, Image.Channel2, Image.Channel3, Model.RadiusMode);
            var picked = Model.IsSatMode
                ? ToSatBinaryMap(height, width, Image.Channel1, Image.Channel2, Image.Channel3)
                : ToMap(height, width, (i, j) => InRange(chroma[i, j], Model.RadiusMin, Model.RadiusMax) ? 1 : 0);
            Paint(height, width, grayPixels, pixels, ToMap(height, width, (i, j) =>
                InRange(Image.Channel1[i, j], Model.YMin, Model.YMax) && InAngles(angles[i, j], Model.AngleMin, Model.AngleMax) && picked[i, j] > 0 ? 1 : 0));
        }
    }
}
