namespace AnrGui.CNR
{
    /// <summary>
    /// Shows the chroma radius, relative to its largest value.
    /// </summary>
    public class CnrModeCHROM_RADIUS : CnrMode
    {
        public CnrModeCHROM_RADIUS(AnrCnrModel model)
            : base(ViewMode.CHROM_RADIUS, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            Paint(height, width, grayPixels, pixels, Normalize(ToChromRadiusMap(height, width, Image.Channel2, Image.Channel3), height, width));
        }
    }
}
