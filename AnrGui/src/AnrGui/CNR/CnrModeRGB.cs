namespace AnrGui.CNR
{
    /// <summary>
    /// Shows the image itself; the grey view shows its luma.
    /// </summary>
    public class CnrModeRGB : CnrMode
    {
        public CnrModeRGB(AnrCnrModel model)
            : base(ViewMode.RGB, model)
        { }

        protected override void ConvertMap(int height, int width, byte[] grayPixels, byte[] pixels)
        {
            // Samples are shifted down to 8 bits before the YCbCr to RGB conversion, as the pixel readout does.
            int shift = Image.Frame.BPP - 8;
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    int y = (int)Image.Channel1[i, j] >> shift;
                    RalnoZa.ChromatixImage.YCbCr2RGB(y, (int)Image.Channel2[i, j] >> shift, (int)Image.Channel3[i, j] >> shift, out double r, out double g, out double b);
                    pixels[i * width * 3 + j * 3] = clipToByte(r);
                    pixels[i * width * 3 + j * 3 + 1] = clipToByte(g);
                    pixels[i * width * 3 + j * 3 + 2] = clipToByte(b);
                    grayPixels[i * width + j] = clipToByte(y);
                }
            }
        }
    }
}
