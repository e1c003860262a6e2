/*
 * Maps a point of interest from full-image coordinates onto one pass's smaller image.
 */
namespace ANR
{
    using RalnoZa;
    using DataModel.ISPCode;

    public static class YCbCrDCImageReaderExtension
    {
        public static POI GetPassPOI(this YCbCrDCImageReaderInfo info, POI poiFull, int passIndex)
        {
            var res = info.PassSizes[passIndex];
            // Integer division truncates: X 1000 on a 4000-wide image with a 1000-wide pass gives
            // 250.
            var x = (poiFull.X * res.Width) / info.Width;
            var y = (poiFull.Y * res.Height) / info.Height;
            return new POI(x, y, res.Width, res.Height, POI.Raduses[passIndex], 0, null, null);
        }
    }
}
