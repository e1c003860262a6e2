// Stand-in for the WPF Toolkit's Chart control (System.Windows.Controls.DataVisualization.Charting.Chart):
// a plain renderer that draws the title and each LineSeries as a polyline through its points,
// scaled to the data range of all series, with the range printed at the corners. No axes objects,
// legend, styles or animation.
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class Chart : Control
    {
        private static readonly Brush[] Palette = { Brushes.SteelBlue, Brushes.OrangeRed, Brushes.SeaGreen, Brushes.Purple };

        public Chart()
        {
            Series = new ObservableCollection<LineSeries>();
            Series.CollectionChanged += (sender, e) =>
            {
                foreach (LineSeries series in Series)
                {
                    series.Owner = this;
                }
                InvalidateVisual();
            };
        }

        /// <summary>
        /// Title is a plain string here, so it cannot be bound and setting it does not redraw the
        /// chart; in the Toolkit it is a dependency property of type object.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Only LineSeries can be added here, whereas the Toolkit's Series collection takes any
        /// ISeries.
        /// </summary>
        public ObservableCollection<LineSeries> Series { get; private set; }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            dc.DrawRectangle(Background ?? Brushes.White, new Pen(Brushes.Gray, 1), new Rect(0, 0, ActualWidth, ActualHeight));
            Typeface typeface = new Typeface("Segoe UI");
            double top = 4;
            if (!string.IsNullOrEmpty(Title))
            {
                dc.DrawText(Text(Title, typeface, 14), new Point(4, top));
                top += 22;
            }

            Point[][] lines = Series.Select(s => s.GetPoints().ToArray()).ToArray();
            Point[] all = lines.SelectMany(p => p).ToArray();
            if (all.Length == 0)
            {
                return;
            }
            double minX = all.Min(p => p.X), maxX = all.Max(p => p.X);
            double minY = all.Min(p => p.Y), maxY = all.Max(p => p.Y);
            Rect area = new Rect(40, top + 4, Math.Max(1, ActualWidth - 50), Math.Max(1, ActualHeight - top - 28));
            Func<Point, Point> map = p => new Point(
                area.Left + (maxX > minX ? (p.X - minX) / (maxX - minX) : 0.5) * area.Width,
                area.Bottom - (maxY > minY ? (p.Y - minY) / (maxY - minY) : 0.5) * area.Height);

            for (int i = 0; i < lines.Length; i++)
            {
                Pen pen = new Pen(Palette[i % Palette.Length], 1.5);
                for (int j = 1; j < lines[i].Length; j++)
                {
                    dc.DrawLine(pen, map(lines[i][j - 1]), map(lines[i][j]));
                }
                foreach (Point p in lines[i])
                {
                    dc.DrawEllipse(pen.Brush, null, map(p), 2.5, 2.5);
                }
            }
            dc.DrawText(Text(maxY.ToString("G4", CultureInfo.CurrentCulture), typeface, 10), new Point(2, area.Top));
            dc.DrawText(Text(minY.ToString("G4", CultureInfo.CurrentCulture), typeface, 10), new Point(2, area.Bottom - 12));
            dc.DrawText(Text(minX.ToString("G4", CultureInfo.CurrentCulture), typeface, 10), new Point(area.Left, area.Bottom + 2));
            dc.DrawText(Text(maxX.ToString("G4", CultureInfo.CurrentCulture), typeface, 10), new Point(area.Right - 30, area.Bottom + 2));
        }

        private FormattedText Text(string text, Typeface typeface, double size)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, size, Brushes.Black, 1.0);
        }
    }
}
