/*
 * Shows colour statistics for the region picked by an image view's current marker: channel
 * averages, HSV and HSL, noise, SNR, gains and R/G and B/G ratios, plus the selected
 * auto-white-balance R/G and B/G values. Setting ImageView subscribes to the new view's
 * MarkersChanged and clears the remembered selection. Marker changes go to UpdateAWBRGBG when the
 * marker is AWBStats and to Refresh otherwise. Refresh turns the marker into a rectangle, skips
 * the work if it matches the last one, and otherwise builds an ImageProperties and fills the
 * labels. All of that runs in a background-priority dispatcher callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;



using System.Windows.Input;

using System.Windows.Threading;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ImageStatisticsControl.xaml
    /// </summary>
    public partial class ImageStatisticsControl : UserControl
    {
        private ImageViewControl m_imageView;
        /// <summary>
        /// The region the labels were last computed for; together with m_selectionSet, it lets
        /// Refresh skip recomputing when the same region is reported again.
        /// </summary>
        private Rect m_selection;
        /// <summary>
        /// False until a selection has been stored, so the first Refresh always computes, even when
        /// the region equals a default Rect.
        /// </summary>
        private bool m_selectionSet;

        public ImageStatisticsControl()
        {
            InitializeComponent();
            m_selectionSet = false;
        }

        public ImageViewControl ImageView
        {
            get { return m_imageView; }
            set
            {
                // Cleared so that a newly assigned view always gets fresh statistics, even if its
                // region matches the previous view's.
                m_selectionSet = false;
                if (m_imageView != null)
                {
                    m_imageView.MarkersChanged -= ImageView_MarkersChanged;
                }
                m_imageView = value;
                if (m_imageView != null)
                {
                    m_imageView.MarkersChanged += ImageView_MarkersChanged;
                }
                Refresh();
            }
        }

        private void ImageView_MarkersChanged(object sender, EventArgs e)
        {
            // With the AWBStats marker only the two white-balance fields are updated, and the full
            // statistics are left as they are.
            if (m_imageView.Marker == ImageMarkerType.AWBStats)
            {
                UpdateAWBRGBG();
            }
            else
            {
                Refresh();
            }
        }

        private void UpdateAWBRGBG()
        {
            double rg = 0;
            double bg = 0;
            bool haverg = false;
            // With any other marker, or with no AWBDecision, haverg stays false and the
            // white-balance fields are hidden.
            if (m_imageView.Marker == ImageMarkerType.AWBStats && m_imageView.ImageData.AWBDecision != null)
            {
                // GetSelectedRGBG fills rg and bg through ref, and its result decides whether they
                // are shown.
                haverg = m_imageView.ImageData.AWBDecision.GetSelectedRGBG(ref rg, ref bg);
            }

            //Display RG and BG values if available
            if (haverg)
            {
                RGStat.Content = rg.ToString("N5");
                BGStat.Content = bg.ToString("N5");
            }
            else
            {
                RGStat.Content = "";
                BGStat.Content = "";
            }

            // All five white-balance elements follow this label's visibility; Collapsed removes
            // them from the layout instead of leaving a gap.
            AWBStatsLabel.Visibility = haverg ? Visibility.Visible : Visibility.Collapsed;
            RGStatLabel.Visibility = AWBStatsLabel.Visibility;
            BGStatLabel.Visibility = AWBStatsLabel.Visibility;
            RGStat.Visibility = AWBStatsLabel.Visibility;
            BGStat.Visibility = AWBStatsLabel.Visibility;
        }

        private void Refresh()
        {
            if (m_imageView != null && m_imageView.ImageData != null)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Background priority lets pending input and rendering run before the statistics
                // are computed.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                {
                    bool selectionChanged = false;
                    Rect selection;
                    // The region is taken from the first match. A rectangle marker is used only if
                    // it has a positive size. Otherwise the first rectangle of a multi-rect or
                    // crop marker is used, then the first POI as a zero-size rectangle, and
                    // failing those the whole bitmap. A POI at (12, 40) gives Rect(12, 40, 0, 0).
                    if (m_imageView.Marker == ImageMarkerType.RectMarker && m_imageView.RectMarker.Width > 0 && m_imageView.RectMarker.Height > 0)
                    {
                        selection = new Rect(m_imageView.RectMarker.X, m_imageView.RectMarker.Y, m_imageView.RectMarker.Width, m_imageView.RectMarker.Height);
                    }
                    else if ((m_imageView.Marker == ImageMarkerType.MultiRectMarker || m_imageView.Marker == ImageMarkerType.Crop) &&
                        m_imageView.MultiRectMarkers != null && m_imageView.MultiRectMarkers.Length > 0)
                    {
                        selection = m_imageView.MultiRectMarkers[0];
                    }
                    else if (m_imageView.Marker == ImageMarkerType.POIMarker && m_imageView.POIMarkers != null && m_imageView.POIMarkers.Length > 0)
                    {
                        selection = new Rect(m_imageView.POIMarkers[0].X, m_imageView.POIMarkers[0].Y, 0, 0);
                    }
                    else
                    {
                        selection = new Rect(0, 0, m_imageView.ImageData.BitmapWidth, m_imageView.ImageData.BitmapHeight);
                    }


                    // Rect.Equals compares both position and size, so an unchanged region leaves
                    // every label untouched.
                    if (!m_selectionSet || !selection.Equals(m_selection))
                    {
                        selectionChanged = true;
                        m_selection = selection;
                    }
                    m_selectionSet = true;
                    if (selectionChanged)
                    {
                        // When IsValid is false the labels keep their old values. m_selection has
                        // already been updated at this point, so the same region is not recomputed
                        // until it changes.
                        ImageProperties props = new ImageProperties(m_imageView.ImageData, m_selection);
                        if (props.IsValid)
                        {
                            // The coordinates are shown truncated to whole pixels.
                            XSelection.Content = ((int)m_selection.X).ToString();
                            YSelection.Content = ((int)m_selection.Y).ToString();
                            WSelection.Content = ((int)m_selection.Width).ToString();
                            HSelection.Content = ((int)m_selection.Height).ToString();

                            // A zero-size selection is a single point, as in the POI case, so the
                            // captions drop the word "Average".
                            ColorLabel.Content = m_selection.Width == 0 && m_selection.Height == 0 ? "Color:" : "Average Color:";
                            RAverage.Content = props.RAverage.ToString("N5");
                            GAverage.Content = props.GAverage.ToString("N5");
                            BAverage.Content = props.BAverage.ToString("N5");
                            YAverage.Content = props.Y.ToString("N5");
                            CbAverage.Content = props.Cb.ToString("N5");
                            CrAverage.Content = props.Cr.ToString("N5");

                            HSVLabel.Content = m_selection.Width == 0 && m_selection.Height == 0 ? "HSV:" : "Average HSV:";
                            Hue.Content = props.HueAverage.ToString("F1");
                            // Fractions are shown as percentages with one decimal: 0.4567 gives
                            // "45.7%".
                            Sat.Content = (props.SatAverage * 100).ToString("F1") + "%";
                            HSV.Content = (props.HSVAverage * 100).ToString("F1") + "%";
                            HSLLabel.Content = m_selection.Width == 0 && m_selection.Height == 0 ? "HSL:" : "Average HSL:";
                            // The HSL hue shows the same HueAverage as the HSV hue.
                            HSLHue.Content = props.HueAverage.ToString("F1");
                            HSLSat.Content = (props.HSLSatAverage * 100).ToString("F1") + "%";
                            Lightness.Content = (props.LightnessAverage * 100).ToString("F1") + "%";
                            RNoise.Content = props.RNoise.ToString("N5");
                            GNoise.Content = props.GNoise.ToString("N5");
                            BNoise.Content = props.BNoise.ToString("N5");
                            YNoise.Content = props.YNoise.ToString("N5");
                            CbNoise.Content = props.CbNoise.ToString("N5");
                            CrNoise.Content = props.CrNoise.ToString("N5");
                            RSNR.Content = props.RSNR.ToString("N5");
                            GSNR.Content = props.GSNR.ToString("N5");
                            BSNR.Content = props.BSNR.ToString("N5");
                            YSNR.Content = props.YSNR.ToString("N5");
                            CbSNR.Content = props.CbSNR.ToString("N5");
                            CrSNR.Content = props.CrSNR.ToString("N5");
                            RGain.Content = props.RGain.ToString("N5");
                            GGain.Content = props.GGain.ToString("N5");
                            BGain.Content = props.BGain.ToString("N5");

                            // The ratios are guarded against a zero green average, which shows
                            // "0"; an R average of 120 and a G average of 100 give "1.20000".
                            RGRatio.Content = (props.GAverage > 0 ? (props.RAverage / props.GAverage).ToString("N5") : "0");
                            BGRatio.Content = (props.GAverage > 0 ? (props.BAverage / props.GAverage).ToString("N5") : "0");

                            //Display RG and BG if available
                            UpdateAWBRGBG();

                        }
                    }
                }));
                // BeginInvoke returns without waiting, so this reset runs as soon as the work is
                // queued rather than after it completes.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
