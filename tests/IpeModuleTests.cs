using AnrGui.CNR;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class IpeModuleTests
    {
        /// <summary>
        /// The ANR chroma-noise view marks the pixels whose luma lies in the colour's range.
        /// </summary>
        [Fact]
        public void CnrLumaPreviewMarksThePixelsInTheColoursLumaRange()
        {
            YCbCrImageReaderInfo info = new YCbCrImageReaderInfo(ImageDataFormat.YCbCr420, YCbCrImageReaderInfo.LayoutFormat.Semi_Planar, 4, 2, 10);
            ushort[] luma = { 100, 200, 300, 400, 500, 600, 700, 800 };
            ChromatixImageData frame = new ChromatixImageData(null, info, luma, new ushort[] { 512, 512 }, new ushort[] { 512, 512 });
            AnrCnrModel model = new AnrCnrModel(null) { ImageData = new AnrGui.ScalableImage(frame) };
            model.YMin = 250;
            model.YMax = 650;

            CnrMode preview = model[ViewMode.LUMA_BINARY];
            preview.ConvertValidMap();

            // rows are painted in pairs from the even row: 300 and 400 of the first row are in range
            Assert.Equal(new byte[] { 0, 0, 255, 255, 0, 0, 255, 255 }, preview.GrayPixels);
        }
    }
}
