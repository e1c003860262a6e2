// Stand-in for OxyPlot.Wpf.PngExporter: renders a model with DrawingRenderContext into a bitmap
// and saves it as PNG.
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace OxyPlot.Wpf
{
    public static class PngExporter
    {
        public static void Export(IPlotModel model, string fileName, int width, int height, OxyColor background)
        {
            model.Update(true);

            var visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                Brush brush = DrawingRenderContext.ToBrush(background);
                if (brush != null)
                {
                    dc.DrawRectangle(brush, null, new Rect(0, 0, width, height));
                }

                model.Render(new DrawingRenderContext(dc), new OxyRect(0, 0, width, height));
            }

            // This stub always renders at 96 dpi, while OxyPlot's exporter takes the resolution as
            // an argument.
            var bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (FileStream stream = File.Create(fileName))
            {
                encoder.Save(stream);
            }
        }
    }
}
