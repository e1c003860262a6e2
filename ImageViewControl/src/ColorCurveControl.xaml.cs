/*
 * Plots colour profiles of the pixels under an ImageViewControl's rectangle or line marker on a
 * chart. Setting ImageView subscribes to that view's MarkersChanged event, and that event, the
 * Loaded event and radio button changes all call Refresh. Refresh picks RectangleMethod or
 * LineMethod by marker type. Each method turns the marker into an ordered PixelData array, a
 * starting image coordinate and a direction text. Refresh then draws either red, green, blue and
 * luma series or R/G and B/G series, depending on RGBLumaCheckBox. Nothing is drawn until the
 * control has loaded.
 */
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Shapes;
using System.Security.Permissions;

namespace RalnoZa
{
    public partial class ColorCurveControl : UserControl
    {
        private ImageViewControl m_imageView;
        /// <summary>
        /// Chart series created by the latest Refresh; each call clears the chart and reassigns
        /// only the series for the mode in use.
        /// </summary>
        private ChartLine m_red;
        private ChartLine m_blue;
        private ChartLine m_green;
        private ChartLine m_luma;
        private ChartLine m_rg;
        private ChartLine m_bg;
        /// <summary>
        /// Set once by UserControl_Loaded; Refresh does nothing while it is false, so assigning
        /// ImageView earlier only subscribes.
        /// </summary>
        private bool m_loaded;

        public ColorCurveControl()
        {
            InitializeComponent();
        }

        public ImageViewControl ImageView
        {
            get { return m_imageView; }
            set
            {
                // Detach from the previous view first so that only the current view's marker
                // changes trigger Refresh; assigning null leaves the control detached, and Refresh
                // then does nothing.
                if (m_imageView != null)
                    m_imageView.MarkersChanged -= ImageView_MarkersChanged;
                m_imageView = value;
                if (m_imageView != null)
                    m_imageView.MarkersChanged += ImageView_MarkersChanged;
                Refresh();
            }
        }

        private void ImageView_MarkersChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Averages the marker rectangle across its short side: a wider-than-tall rectangle yields
        /// one sample per column, averaged over its rows, and otherwise one per row, averaged over
        /// its columns. For Rect(5,10,8,3), w=8 &gt; h=3, so the result has 8 entries, start is 5
        /// and direction is Horizontal. An empty array and the prompt text come back when the image
        /// is null, the rectangle has no area, or it extends past the bitmap.
        /// </summary>
        private PixelData[] RectangleMethod(ChromatixImageData image, System.Windows.Rect rectangle, 
            out string direction, out int start)
        {
            List<PixelData> result = new List<PixelData>();
            direction = "Please add a rectangle or line marker";
            start = 0;
            if (image != null)
            {
                if ((rectangle.Width > 0) && (rectangle.Height > 0))
                {
                    // Edges are truncated to int; the bounds check compares Right and Bottom with
                    // <=, so a rectangle ending exactly at the bitmap edge passes.
                    int xMin = (int)rectangle.Left;
                    int xMax = (int)rectangle.Right;
                    int yMin = (int)rectangle.Top;
                    int yMax = (int)rectangle.Bottom;
                    int w = (int)(rectangle.Width);
                    int h = (int)(rectangle.Height);
                    if ((xMin >= 0) && (xMax <= image.BitmapWidth) && (yMin >= 0) && (yMax <= image.BitmapHeight))
                    {
                        if (w > h)
                        {
                            direction = "Horizontal";
                            start = xMin;
                            for (int dx = 0; dx < w; dx++)
                            {
                                double r = 0;
                                double g = 0;
                                double b = 0;
                                byte red = 0, rb = 0, gb = 0, bb = 0;
                                for (int dy = 0; dy < h; dy++)
                                {
                                    image.GetPixel(xMin + dx, yMin + dy, ref red, ref rb, ref gb, ref bb, false);
                                    r += rb;
                                    g += gb;
                                    b += bb;
                                }
                                // Each column's channel sums are divided by h to give the mean as
                                // a double.
                                result.Add(new PixelData(r / ((double)h), g / ((double)h), b / ((double)h), true));
                            }
                        }
                        else
                        {
                            direction = "Vertical";
                            start = yMin;
                            for (int dy = 0; dy < h; dy++)
                            {
                                double r = 0;
                                double g = 0;
                                double b = 0;
                                byte red = 0, rb = 0, gb = 0, bb = 0;
                                for (int dx = 0; dx < w; dx++)
                                {
                                    image.GetPixel(xMin + dx, yMin + dy, ref red, ref rb, ref gb, ref bb, false);
                                    r += rb;
                                    g += gb;
                                    b += bb;
                                }
                                // Same averaging turned sideways: each row's sums are divided by
                                // w.
                                result.Add(new PixelData(r / ((double)w), g / ((double)w), b / ((double)w), true));
                            }
                        }
                    }
                }
            }

            return (result.ToArray());
        }

        /// <summary>
        /// Samples one pixel per step along the longer axis of the line marker, rounding the other
        /// coordinate along the slope. line must hold at least two points, because both are read
        /// before the image null check. The stepping axis runs from its minimum up to, but not
        /// including, its maximum, so a line spanning 4 columns gives 4 samples.
        /// </summary>
        private PixelData[] LineMethod(ChromatixImageData image, System.Windows.Point[] line, 
            out string direction, out int start)
        {
            List<PixelData> result = new List<PixelData>();
            direction = "Please add a rectangle or line marker";
            start = 0;
            double w = Math.Abs(line[1].X - line[0].X);
            double h = Math.Abs(line[1].Y - line[0].Y);
            if (image != null)
            {
                // A zero-length line yields the empty array and the prompt text.
                if ((w > 0.0) || (h > 0.0))
                {
                    // The line is sampled from the endpoint at its minimum x (or minimum y),
                    // whichever endpoint comes first in the array.
                    bool rising = ((line[1].X - line[0].X) * (line[1].Y - line[0].Y)) < 0.0;
                    // rising is true when x and y change in opposite directions; the cross
                    // coordinate is then counted down from its maximum instead of up from its
                    // minimum.
                    int xMin = (int)Math.Min(line[0].X, line[1].X);
                    int xMax = (int)Math.Max(line[0].X, line[1].X);
                    int yMin = (int)Math.Min(line[0].Y, line[1].Y);
                    int yMax = (int)Math.Max(line[0].Y, line[1].Y);
                    if ((xMin >= 0) && (xMax <= image.BitmapWidth) && (yMin >= 0) && (yMax <= image.BitmapHeight))
                    {
                        if (w > h)
                        {
                            double slope = (double)h / (double)w;
                            int y;
                            int x;
                            for (x = xMin, y = 0; x < xMax; x++, y++)
                            {
                                // Example: (10,20) to (14,18) gives w=4, h=2, rising, slope 0.5;
                                // x=10..13 maps to z = 20, 19, 19, 18, since adding 0.5 before the
                                // int cast rounds halves up.
                                int z = rising ? yMax - (int)((slope * y) + 0.5) : yMin + (int)((slope * y) + 0.5);
                                result.Add(image.GetPixel(x, z, false));
                            }
                            start = xMin;
                            // The direction text comes from the actual geometry, not from the
                            // marker type that Refresh checked.
                            if (h == 0.0)
                            {
                                direction = "Horizontal Line";
                            }
                            else
                            {
                                direction = "Diagonal Line";
                            }
                        }
                        else
                        {
                            // Same stepping with the axes swapped; for a vertical line w is 0,
                            // rising is false, and x stays at xMin.
                            double slope = (double)w / (double)h;
                            int x;
                            int y;
                            for (y = yMin, x = 0; y < yMax; y++, x++)
                            {
                                int z = rising ? xMax - (int)((slope * x) + 0.5) : xMin + (int)((slope * x) + 0.5);
                                result.Add(image.GetPixel(z, y, false));
                            }
                            start = yMin;
                            if (w == 0.0)
                            {
                                direction = "Vertical Line";
                            }
                            else
                            {
                                direction = "Diagonal Line";
                            }
                        }
                    }
                }
            }
            return (result.ToArray());
        }

        /// <summary>
        /// Rebuilds the chart from scratch: the chart is cleared, the marker is resampled, and new
        /// series are added for the current checkbox state. For any other marker type pixels stays
        /// null, so the label keeps its old text and empty series are added without a Chart.Refresh
        /// call.
        /// </summary>
        private void Refresh()
        {
            if (m_loaded && (ImageView != null))
            {
                Chart.ClearLines();
                PixelData[] pixels = null;
                int start = 0;
                if (this.ImageView.Marker == ImageMarkerType.rectangle)
                {
                    string direction = null;
                    pixels = this.RectangleMethod(ImageView.ImageData, ImageView.RectMarker, out direction, out start);
                    this.DirectionLabel.Content = direction;
                }
                else if ((ImageView.Marker == ImageMarkerType.DiagLine) 
                    || (ImageView.Marker == ImageMarkerType.HorizLine)
                    || (ImageView.Marker == ImageMarkerType.VertLine))
                {
                    string direction = null;
                    pixels = this.LineMethod(ImageView.ImageData, ImageView.LineMarker, out direction, out start);
                    this.DirectionLabel.Content = direction;
                }
                // IsChecked is a nullable bool, so an indeterminate checkbox falls through to the
                // ratio series.
                if (RGBLumaCheckBox.IsChecked == true)
                {
                    m_red = Chart.AddLine(LineType.Line, QCColor.Red, QCColor.Red, "Red", MarkerType.None, 0.0);
                    m_blue = Chart.AddLine(LineType.Line, QCColor.Blue, QCColor.Blue, "Blue", MarkerType.None, 0.0);
                    m_green = Chart.AddLine(LineType.Line, QCColor.Green, QCColor.Green, "Green", MarkerType.None, 0.0);
                    m_luma = Chart.AddLine(LineType.Line, QCColor.Yellow, QCColor.Yellow, "Luma", MarkerType.None, 0.0);
                    if (pixels != null)
                    {
                        foreach (PixelData data in pixels)
                        {
                            // start grows by one per sample, so the x axis is the image column or
                            // row each sample came from, beginning at the marker's minimum.
                            m_red.AddPoint(null, new PointD(start, data.R), null, null);
                            m_blue.AddPoint(null, new PointD(start, data.B), null, null);
                            m_green.AddPoint(null, new PointD(start, data.G), null, null);
                            m_luma.AddPoint(null, new PointD(start, data.Luma), null, null);
                            start++;
                        }
                        Chart.Refresh();
                    }
                }
                else
                {
                    m_rg = Chart.AddLine(LineType.Line, QCColor.Orange, QCColor.Orange, "R/G", MarkerType.None, 0.0);
                    m_bg = Chart.AddLine(LineType.Line, QCColor.Cyan, QCColor.Cyan, "B/G", MarkerType.None, 0.0);
                    if (pixels != null)
                    {
                        foreach (PixelData data in pixels)
                        {
                            // Ratios come straight from the PixelData RG and BG values, plotted
                            // against the same running coordinate.
                            m_rg.AddPoint(null, new PointD(start, data.RG), null, null);
                            m_bg.AddPoint(null, new PointD(start, data.BG), null, null);
                            start++;
                        }
                        Chart.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Any radio button change just redraws, because Refresh reads all the state it needs
        /// itself.
        /// </summary>
        private void RadioButtonChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            Refresh();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once in WPF; the guard lets only the first call enable
            // drawing and draw.
            if (!m_loaded)
            {
                m_loaded = true;
                Refresh();
            }
        }
    }
}
