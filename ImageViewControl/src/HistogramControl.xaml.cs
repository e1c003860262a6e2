/*
 * Draws red, green, blue and luma histograms of the pixels inside an image view's rectangle marker
 * onto a chart, either as a count per level or as running totals, as chosen by a radio button.
 * Setting ImageView moves the MarkersChanged subscription from the old view to the new one. Marker
 * changes, the Loaded event and Box_Checked all lead into Refresh. Refresh does nothing until the
 * Loaded handler has set m_loaded, and that handler also switches the view to the rectangle marker
 * first.
 */
using RALNOZA.WPF.Controls;
using System;
using System.Windows;
using System.Windows.Controls;



namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for HistogramControl.xaml
    /// </summary>
    public partial class HistogramControl : UserControl
    {
        private ImageViewControl m_imageView;
        /// <summary>
        /// Stays false until the first Loaded event, so Refresh builds no chart before the control
        /// has loaded.
        /// </summary>
        private bool m_loaded;

        public HistogramControl()
        {
            InitializeComponent();
            m_loaded = false;
        }

        public ImageViewControl ImageView
        {
            get { return m_imageView; }
            set
            {
                // Unhooking the previous view stops it from calling Refresh on this control after
                // it has been replaced.
                if (m_imageView != null)
                {
                    m_imageView.MarkersChanged -= ImageView_MarkersChanged;
                }
                m_imageView = value;
                if (m_imageView != null)
                {
                    m_imageView.MarkersChanged += ImageView_MarkersChanged;
                }
                // Before the control has loaded, this call returns without drawing.
                Refresh();
            }
        }

        /// <summary>
        /// Saturates a channel value to 0..255 so it can index the 256 bins, and truncates
        /// fractions toward zero: 254.7 gives 254, 300 gives 255 and -3 gives 0.
        /// </summary>
        byte Clamp(double value)
        {
            if (value > 255)
            {
                return (byte) 255;
            }
            else if (value < 0)
            {
                return (byte) 0;
            }
            return (byte) value;
        }

        private void Refresh()
        {
            // Only the rectangle marker drives the histogram; with any other marker the chart
            // keeps whatever it last showed.
            if (m_loaded && ImageView != null && ImageView.ImageData != null && ImageView.Marker == ImageMarkerType.RectMarker)
            {
                // One bin per 8-bit level, with long counts so that large selections cannot
                // overflow a bin.
                long[] reds = new long[256];
                long[] greens = new long[256];
                long[] blues = new long[256];
                long[] lumas = new long[256];

                // The marker's position and size are truncated to ints, and pixel (x, y) of the
                // rectangle is read at image (x + left, y + top); a Left of 10.6 starts at column
                // 10.
                int left = (int)ImageView.RectMarker.Left;
                int top = (int)ImageView.RectMarker.Top;

                for (int y = 0; y < (int)ImageView.RectMarker.Height; y++)
                {
                    for (int x = 0; x < (int)ImageView.RectMarker.Width; x++)
                    {
                        PixelData p = ImageView.ImageData.GetPixel(x + left, y + top, false);
                        byte bred = Clamp(p.R);
                        byte bgreen = Clamp(p.G);
                        byte bblue = Clamp(p.B);
                        byte blum = Clamp(p.Luma);

                        reds[bred]++;
                        greens[bgreen]++;
                        blues[bblue]++;
                        lumas[blum]++;
                    }
                }

                // Old series are removed before the four new ones are added, so repeated refreshes
                // do not stack lines.
                Chart.ClearLines();
                ChartLine redLine = Chart.AddLine(LineType.Bar, QCColor.Red, QCColor.Red, "Red", MarkerType.None, 0.0);
                ChartLine greenLine = Chart.AddLine(LineType.Bar, QCColor.Green, QCColor.Green, "Green", MarkerType.None, 0.0);
                ChartLine blueLine = Chart.AddLine(LineType.Bar, QCColor.Blue, QCColor.Blue, "Blue", MarkerType.None, 0.0);
                ChartLine lumaLine = Chart.AddLine(LineType.Bar, QCColor.Gray, QCColor.Gray, "Luma", MarkerType.None, 0.0);


                // IsChecked is a nullable bool, so a null state counts as unchecked and selects
                // the cumulative branch.
                if (HistogramRadioButton.IsChecked == true)
                {
                    for (int i = 0; i < 256; i++)
                    {
                        redLine.AddPoint(null, new PointD(i, reds[i]), null, null, false, null, false, double.NaN, double.NaN);
                        greenLine.AddPoint(null, new PointD(i, greens[i]), null, null, false, null, false, double.NaN, double.NaN);
                        blueLine.AddPoint(null, new PointD(i, blues[i]), null, null, false, null, false, double.NaN, double.NaN);
                        lumaLine.AddPoint(null, new PointD(i, lumas[i]), null, null, false, null, false, double.NaN, double.NaN);
                    }
                }
                else
                {
                    // The running sums make point i the number of pixels at level i or below. Bins
                    // of 2, 3 and 5 give 2, 5 and 10, and the last point equals the rectangle's
                    // pixel count.
                    long totalred = 0;
                    long totalgreen = 0;
                    long totalblue = 0;
                    long totalluma = 0;
                    for (int i = 0; i < 256; i++)
                    {
                        totalred += reds[i];
                        totalgreen += greens[i];
                        totalblue += blues[i];
                        totalluma += lumas[i];
                        redLine.AddPoint(null, new PointD(i, totalred), null, null, false, null, false, double.NaN, double.NaN);
                        greenLine.AddPoint(null, new PointD(i, totalgreen), null, null, false, null, false, double.NaN, double.NaN);
                        blueLine.AddPoint(null, new PointD(i, totalblue), null, null, false, null, false, double.NaN, double.NaN);
                        lumaLine.AddPoint(null, new PointD(i, totalluma), null, null, false, null, false, double.NaN, double.NaN);
                    }

                }
                // Redraws only once all four series are filled.
                Chart.Refresh();
            }
        }

        private void ImageView_MarkersChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!m_loaded)
            {
                // Setting the rectangle marker first lets the Refresh below draw. This handler
                // reads ImageView, so the view must be assigned before the control loads.
                ImageView.Marker = ImageMarkerType.RectMarker;
                m_loaded = true;
                Refresh();
            }
        }

        private void Box_Checked(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

    }
}
