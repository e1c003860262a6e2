// Stand-in for the renderer of OxyPlot.Wpf: draws an OxyPlot.Core model (through its
// IRenderContext) onto a WPF DrawingContext, for PlotView and PngExporter. Lines, polygons,
// text and clipping only; ellipses and rectangles come through the base class as polygons.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    internal class DrawingRenderContext : RenderContextBase
    {
        private readonly DrawingContext dc;
        private int clips;

        public DrawingRenderContext(DrawingContext dc)
        {
            this.dc = dc;
        }

        public override int ClipCount
        {
            get { return this.clips; }
        }

        /// <summary>
        /// The edgeRenderingMode argument is ignored here, as it is in DrawPolygon, so edges always
        /// get WPF's default antialiasing; OxyPlot's own WPF renderer applies the mode it is given.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            this.DrawGeometry(points, false, OxyColors.Undefined, stroke, thickness, dashArray, lineJoin);
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            this.DrawGeometry(points, true, fill, stroke, thickness, dashArray, lineJoin);
        }

        /// <summary>
        /// The maxSize argument is ignored in this stub, so text is never clipped to the size
        /// OxyPlot asks for, unlike the library's renderer.
        /// </summary>
        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || fill.IsInvisible())
            {
                return;
            }

            FormattedText ft = Format(text, fontFamily, fontSize, fontWeight, ToBrush(fill));
            double x = halign == HorizontalAlignment.Center ? -ft.Width / 2 : halign == HorizontalAlignment.Right ? -ft.Width : 0;
            double y = valign == VerticalAlignment.Middle ? -ft.Height / 2 : valign == VerticalAlignment.Bottom ? -ft.Height : 0;

            this.dc.PushTransform(new TranslateTransform(p.X, p.Y));
            this.dc.PushTransform(new RotateTransform(rotation));
            this.dc.DrawText(ft, new Point(x, y));
            this.dc.Pop();
            this.dc.Pop();
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }

            FormattedText ft = Format(text, fontFamily, fontSize, fontWeight, Brushes.Black);
            return new OxySize(ft.Width, ft.Height);
        }

        public override void PushClip(OxyRect clippingRectangle)
        {
            this.dc.PushClip(new RectangleGeometry(new Rect(clippingRectangle.Left, clippingRectangle.Top, clippingRectangle.Width, clippingRectangle.Height)));
            this.clips++;
        }

        public override void PopClip()
        {
            this.dc.Pop();
            this.clips--;
        }

        private void DrawGeometry(IList<ScreenPoint> points, bool closed, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            if (points == null || points.Count < 2)
            {
                return;
            }

            var geometry = new StreamGeometry();
            using (StreamGeometryContext ctx = geometry.Open())
            {
                ctx.BeginFigure(new Point(points[0].X, points[0].Y), closed, closed);
                for (int i = 1; i < points.Count; i++)
                {
                    ctx.LineTo(new Point(points[i].X, points[i].Y), true, false);
                }
            }

            geometry.Freeze();
            this.dc.DrawGeometry(ToBrush(fill), ToPen(stroke, thickness, dashArray, lineJoin), geometry);
        }

        private static FormattedText Format(string text, string fontFamily, double fontSize, double fontWeight, Brush brush)
        {
            var typeface = new Typeface(
                new FontFamily(string.IsNullOrEmpty(fontFamily) ? "Segoe UI" : fontFamily),
                FontStyles.Normal,
                FontWeight.FromOpenTypeWeight(fontWeight > 0 ? (int)fontWeight : 400),
                FontStretches.Normal);
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize > 0 ? fontSize : 12, brush, 1.0);
        }

        internal static Brush ToBrush(OxyColor color)
        {
            return color.IsInvisible() ? null : new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        private static Pen ToPen(OxyColor color, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            if (color.IsInvisible() || thickness <= 0)
            {
                return null;
            }

            var pen = new Pen(ToBrush(color), thickness);
            if (dashArray != null && dashArray.Length > 0)
            {
                pen.DashStyle = new DashStyle(dashArray, 0);
            }

            pen.LineJoin = lineJoin == LineJoin.Round ? PenLineJoin.Round : lineJoin == LineJoin.Bevel ? PenLineJoin.Bevel : PenLineJoin.Miter;
            return pen;
        }
    }
}
