/*
 * Zooms, pans, rotates and flips the displayed bitmap, maps between bitmap pixels and screen
 * positions, and draws overlay markers for the image viewer. Zoom and Pan work only by changing
 * the ImageBox margins. CalculateOffsetAndRatio turns the laid-out ImageBox size into m_ratio
 * (bitmap pixels per screen pixel) and centering offsets, and DrawMarkers and GetImagePoint use
 * these to go from image to screen and back. DrawMarkers clears ClipGrid and rebuilds its overlay
 * shapes on each call. Two viewers can be paired through m_sync: zoom, margins, angle, flip and
 * markers are pushed to the partner, and a flag or an equality check keeps the partner from
 * forwarding them back endlessly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using System.IO;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Timers;
using RALNOZA.WPF.Controls;
using System.Windows.Threading;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ImageViewControl.xaml
    /// </summary>
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        /// <summary>
        /// Sentinel colour checked by the drawing helpers: when a sub or fill colour equals it, the
        /// second outline, shadow line or fill is not drawn. DrawMarkerEllipse uses it as the
        /// default fill.
        /// </summary>
        private const QCColors NoColor = (QCColors)(-2);

        public System.Windows.Rect[] MultiRectMarkers
        {
            get { return m_multiRectMarkers; }
            // Assigning a new array redraws all overlays at once, so callers must replace the
            // array rather than edit it in place to see a change.
            set
            { 
                m_multiRectMarkers = value;
                DrawMarkers();
            }
        }


        /// <summary>
        ///  Get or set the collection of points to be used for MARKER_VECTOR
        /// </summary>
        public System.Windows.Point[] POIMarkers
        {
            get { return m_poiMarkers; }
            // Setting this redraws at once; the points are drawn only when the marker type is POI
            // and no higher-priority branch in DrawMarkers matches.
            set
            {
                m_poiMarkers = value;
                DrawMarkers();
            }
        }
 
        /// <summary>
        /// Get or set the collection of custom markers
        /// </summary>
        public CustomMarker[] CustomMarkers
        {
            get { return m_customMarkers; }
            // Setting this redraws at once; these markers are drawn only when the marker type
            // matches the custom-marker branch in DrawMarkers.
            set 
            { 
                m_customMarkers = value;
                DrawMarkers();
            }
        }
        /// <summary>
        /// SensorData dictates this image's channel width and height.
        /// </summary>
        public SensorData SensorData
        {
            get { return m_sensorData; }
            set { m_sensorData = value; }
        }

        /// <summary>
        /// Path from which this image was loaded.
        /// </summary>
        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        /// <summary>
        /// Partner side of Sync: breaks any pairing this viewer already had and points back at the
        /// primary, without marking itself primary. It does nothing if this viewer disallows
        /// syncing.
        /// </summary>
        private void SyncToPrimary(ImageViewControl ivc)
        {
            if (m_allowSync)
            {
                Desync();
                m_sync = ivc;
            }
        }

        /// <summary>
        /// Sync the view of this image viewer to another image viewer.
        /// </summary>
        public void Sync(ImageViewControl ivc)
        {
            // Both viewers must allow syncing; otherwise the call leaves any existing pairing
            // untouched.
            if (m_allowSync && ivc.m_allowSync)
            {
                // Clears this viewer's old pairing first, so a viewer is never paired with two
                // others at once.
                Desync();
                if (this != ivc)
                {
                    m_sync = ivc;
                    m_isSyncPrimary = true;
                    if (m_sync != null)
                    {
                        // Makes the other viewer point back here, then copies the current margins
                        // (zoom and pan), markers, marker type and pixel-stats point. Passing
                        // false keeps the partner from pushing them back.
                        m_sync.SyncToPrimary(this);
                        m_sync.ImageBox.Margin = this.ImageBox.Margin;
                        // copy over marker if available
                        m_sync.m_imageData.CopyMarkers(this.m_imageData);
                        m_sync.SetMarker(m_markerType, false);
                        m_sync.ShowPixelStats(m_statsPoint, false);
                    }

                    // The compare toolbar only makes sense when both images are loaded and have
                    // the same channel width and height; otherwise it is hidden.
                    ImageCompareToolbar.Visibility = m_sync != null && this.ImageData != null && ivc.ImageData != null
                       && this.ImageData.ChannelWidth == ivc.ImageData.ChannelWidth
                       && this.ImageData.ChannelHeight == ivc.ImageData.ChannelHeight ?
                       Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Runs its body synchronously on the application dispatcher. Afterwards ImageBox and
        /// MetadataViewer are null, so no method that touches them may be called on this instance
        /// again.
        /// </summary>
        public void Closed() // should be on main thread (we are not checking for thread continued with 4.5)
        {
            Application.Current.Dispatcher.Invoke(delegate
            {
                if (m_metadataViewer != null)
                {
                    // Detaches the handler before dropping the reference, so the metadata viewer
                    // no longer holds this control through its Closing event.
                    m_metadataViewer.Closing -= MetadataViewer_Closing;
                    m_metadataViewer = null;
                }
                Dock = null;
                if (m_rcc != null)
                {
                    m_rcc.Modified -= RCC_Modified;
                }
                ImageData = null;
                if (MetadataViewer?.Metadata != null)
                {
                    MetadataViewer.Metadata = null;
                }
                // release all controls as producer thread holds them
                MainGrid.Children.Remove(this.MetadataViewer);
                MainGrid.Children.Remove(ImageBox);
                this.MetadataViewer = null;

                // Unsubscribes every mouse and size handler before ImageBox is dropped, so the box
                // holds no delegates back to this control.
                ImageBox.MouseWheel -= ImageBox_MouseWheel;
                ImageBox.MouseMove -= ImageBox_MouseMove;
                ImageBox.MouseDown -= ImageBox_MouseDown;
                ImageBox.MouseLeave -= ImageBox_MouseLeave;
                ImageBox.MouseUp -= ImageBox_MouseUp;
                ImageBox.SizeChanged -= ImageBox_SizeChanged;
                ImageBox = null;
            });
        }

        /// <summary>
        /// Breaks the pairing on both sides and restores this viewer's own bitmap. m_sync is
        /// cleared before the partner's Desync runs, so when the partner calls back here the
        /// recursion stops after one round.
        /// </summary>
        public void Desync()
        {
            ImageViewControl imageViewer = m_sync;
            m_sync = null;
            if (imageViewer != null)
            {
                imageViewer.Desync();
            }
            CancelDeltaImageToggle();
            m_isSyncPrimary = false;
            m_diff = null;

            // Resets the delta button to its normal look, since any difference view ends with the
            // pairing.
            ImageDeltaButton.Background = FindResource("Brush.ToolbarItem.Normal.Background") as SolidColorBrush;

            ImageCompareToolbar.Visibility = Visibility.Collapsed;

            // m_imageData must be set, because its Bitmap is read here and in
            // CancelDeltaImageToggle.
            SetImage(m_imageData.Bitmap);
        }

        /// <summary>
        /// Shows the image's display name when data is loaded, for example in lists, and falls back
        /// to the default type name otherwise.
        /// </summary>
        public override string ToString()
        {
            if (m_imageData == null)
            {
                return base.ToString();
            }
            return m_imageData.DisplayName;
        }

        /// <summary>
        /// Turns off the difference view and puts the original bitmap back. Rotate and flip call
        /// this first, so a transform always applies to the plain image.
        /// </summary>
        private void CancelDeltaImageToggle()
        {
            m_deltaToggled = false;
            ImageDeltaButton.Background = FindResource("Brush.ToolbarItem.Normal.Background") as SolidColorBrush;
            SetImage(m_imageData.Bitmap);
        }

        private void CancelCropSelection()
        {
        }


        /// <summary>
        /// Resizes ImageBox by setting its margins. When absolute is true, amount is ZOOM_FULL (1:1
        /// pixels), ZOOM_FIT, or a factor of the bitmap width; otherwise it multiplies the current
        /// on-screen width. The zoom always centers on the middle of the container: the point
        /// argument is only passed on to the partner. The call is ignored while a crop is being
        /// drawn, moved or resized.
        /// </summary>
        private void Zoom(double amount, bool absolute, System.Windows.Point point, bool sync = true)
        {
            if (m_moveAction == MouseMoveAction.Cropping ||
                m_moveAction == MouseMoveAction.CroppingMove ||
                m_moveAction == MouseMoveAction.CroppingResize)
            {
                return;
            }
            double imageBoxWidth = ImageBox.ActualWidth;
            // Container size is the box size plus its margins. Margins can be negative when the
            // image is larger than the view.
            double containerWidth = ImageBox.ActualWidth + ImageBox.Margin.Left + ImageBox.Margin.Right;
            double containerHeight = ImageBox.ActualHeight + ImageBox.Margin.Top + ImageBox.Margin.Bottom;

            double x = point.X;
            double y = point.Y;
            double newWidth;

            if (m_imageData == null)
            {
                return;
            }

            // Height-to-width ratio of the bitmap; the new height is always newWidth times this,
            // so the aspect ratio is kept.
            double ratio = (double)ImageData.BitmapHeight / (double)ImageData.BitmapWidth;

            // Remembers whether the view is in fit mode.
            m_fit = amount == ZOOM_FIT;

            // Center the zoom at the center of the containing window
            x = containerWidth / 2;
            y = containerHeight / 2;

            // scale absoultely
            if (absolute && m_imageData != null)
            {
                // set to actual dimensions
                if (amount == ZOOM_FULL)
                {
                    newWidth = m_imageData.BitmapWidth;
                }
                // set to fit
                else if (amount == ZOOM_FIT)
                {
                    // Fit picks the limiting side. Example: container 800x600 and bitmap 4000x3000
                    // (ratio 0.75): 800*0.75 = 600 is not < 600, so newWidth = 600/0.75 = 800.
                    if (containerWidth * ratio < containerHeight)
                    {
                        newWidth = containerWidth;
                    }
                    else
                    {
                        newWidth = containerHeight / ratio;
                    }
                }
                else
                {
                    newWidth = m_imageData.BitmapWidth * amount;
                }
            }
            // scale relatively
            else
            {
                newWidth = imageBoxWidth * amount;
            }
            // Where the container center falls within the current image, as a fraction of its
            // width and height. Keeping this fraction under the center makes the same image point
            // stay put.
            double xProportion = (x - ImageBox.Margin.Left) / imageBoxWidth;
            double yProportion = (y - ImageBox.Margin.Top) / (imageBoxWidth * ratio);

            // New margins. Example: container 800 wide, box 400 wide with 200 margins, x = 400, so
            // xProportion = 0.5. A relative zoom of 4 gives newWidth 1600, left = 400-800 = -400
            // and right = -400.
            double left = x - (newWidth * xProportion);
            double right = x - (newWidth * (1 - xProportion));

            double top = y - (newWidth * ratio * yProportion);
            double bottom = y - (newWidth * ratio * (1 - yProportion));

            // A zero-sized box, for example before the first layout, makes the proportions divide
            // by zero. NaN or infinite margins are reset to 0 so the Thickness stays valid.
            if (Double.IsNaN(left) || Double.IsInfinity(left))
            {
                left = 0;
            }
            if (Double.IsNaN(right) || Double.IsInfinity(right))
            {
                right = 0;
            }
            if (Double.IsNaN(top) || Double.IsInfinity(top))
            {
                top = 0;
            }
            if (Double.IsNaN(bottom) || Double.IsInfinity(bottom))
            {
                bottom = 0;
            }

            // If the image no longer overflows on both sides, the two margins are averaged so it
            // sits centered. Example: left 100 and right -50 both become 25.
            if (left >= 0 || right >= 0)
            {
                left = (left + right) / 2;
                right = left;
            }
            if (top >= 0 || bottom >= 0)
            {
                top = (top + bottom) / 2;
                bottom = top;
            }

            ImageBox.Margin = new Thickness(left, top, right, bottom);

            m_imageBoxWidth = newWidth;
            m_imageBoxHeight = newWidth * ratio;
            // bitmap scaling ifnormation
            if (m_autoScale)
            {
                if (m_imageBoxWidth > ImageData.BitmapWidth)
                {
                    RenderOptions.SetBitmapScalingMode(ImageBox, BitmapScalingMode.NearestNeighbor);
                }
                else
                {
                    RenderOptions.SetBitmapScalingMode(ImageBox, BitmapScalingMode.HighQuality);
                }
            }

            if (m_sync != null & sync)
            {
                // Applies the same zoom to the partner with sync false, so the partner does not
                // zoom this viewer again.
                m_sync.Zoom(amount, absolute, point, false);
            }
        }

        /// <summary>
        /// Update zoom percentage in menu header
        /// Should be called everytime an ImageData is Zoomed (relatively or absolutely) or changed.
        /// </summary>
        private void UpdateZoomMenuHeader()
        {
            // Header shows on-screen width as a percentage of bitmap width, rounded to one
            // decimal. Example: 640/1280*100 gives "50%". A zero bitmap width is skipped to avoid
            // division by zero.
            if (m_imageData != null && m_imageData.BitmapWidth != 0)
            {
                double zoom = Math.Round(ImageBox.ActualWidth / m_imageData.BitmapWidth * 100, 1);
                ZoomMenu.Header = zoom.ToString() + "%";
            }
        }

        /// <summary>
        /// Shifts the image by the mouse delta (x, y) in screen pixels by moving equal amounts
        /// between opposite margins, so the size is unchanged.
        /// </summary>
        private void Pan(double x, double y)
        {
            // Deltas of 4 pixels or less on both axes are ignored, so small mouse jitter does not
            // pan.
            if (Math.Abs(x) > 4 || Math.Abs(y) > 4)
            {
                double left = ImageBox.Margin.Left;
                double right = ImageBox.Margin.Right;
                double top = ImageBox.Margin.Top;
                double bottom = ImageBox.Margin.Bottom;

                // Pans an axis only while both of its margins stay negative, that is, while the
                // image still overflows both edges. This keeps the image from being dragged away
                // from an edge and showing empty space.
                if (left + x < 0 && right - x < 0)
                {
                    left += x;
                    right -= x;
                }
                if (top + y < 0 && bottom - y < 0)
                {
                    top += y;
                    bottom -= y;
                }
                ImageBox.Margin = new Thickness(left, top, right, bottom);

                if (m_sync != null)
                {
                    // The partner gets the same margins, so paired views show the same region.
                    m_sync.ImageBox.Margin = this.ImageBox.Margin;
                }
            }
        }

        /// <summary>
        /// Turns by angle degrees relative to the current rotation.
        /// </summary>
        private void Rotate(int angle)
        {
            SetAngle(m_angle + angle);
        }

        private void SetAngle(int angle)
        {
            // Runs even when the angle is unchanged, so the difference view is always cleared.
            CancelDeltaImageToggle();
            // Stops the ping-pong with the partner: the partner calls back with the same
            // normalized angle, which then equals m_angle.
            if (angle != m_angle)
            {
                m_angle = angle;

                // Normalizes into [0, 360). Example: -90 becomes 270, and 450 becomes 90.
                while (m_angle < 0)
                {
                    m_angle += 360;
                }
                while (m_angle >= 360)
                {
                    m_angle -= 360;
                }
                // Only these four angles set the image rotation; any other value leaves
                // ImageData.Rotate as it was.
                if (m_angle == 0)
                {
                    m_imageData.Rotate = ImageRotate.Rotate0;
                }
                else if (m_angle == CW)
                {
                    m_imageData.Rotate = ImageRotate.Rotate90;
                }
                else if (m_angle == 180)
                {
                    m_imageData.Rotate = ImageRotate.Rotate180;
                }
                else if (m_angle == 270)
                {
                    m_imageData.Rotate = ImageRotate.Rotate270;
                }

                if (m_sync != null)
                {
                    m_sync.SetAngle(m_angle);
                }

                UpdateRotateMenu(m_angle);

                Redraw();
            }
        }

        /// <summary>
        /// Parses a flip name such as one bound from a menu. Enum.TryParse sets flip to the default
        /// ImageFlip value when the name does not parse.
        /// </summary>
        private void SetFlip(string direction)
        {
            ImageFlip flip;
            Enum.TryParse(direction, out flip);
            SetFlip(flip);
        }

        private void SetFlip(ImageFlip direction)
        {
            CancelDeltaImageToggle();
            // Same pattern as SetAngle: the inequality check ends the call back from the partner.
            if (m_imageData.Flip != direction)
            {
                m_imageData.Flip = direction;

                if (m_sync != null)
                {
                    m_sync.SetFlip(direction);
                }

                UpdateFlipMenu(direction);
                Redraw();
            }
        }

        /// <summary>
        /// Draws a rectangle given in bitmap pixels, converting it to ClipGrid coordinates by
        /// dividing by m_ratio. Unless fill is set, it draws a two-tone outline: an inner rectangle
        /// in lineColor inset by one pixel and an outer one in subColor, so the outline shows on
        /// both light and dark images.
        /// </summary>
        private void DrawMarker(System.Windows.Rect mark, QCColors lineColor = QCColors.Yellow, QCColors subColor = QCColors.Black, double lineOpacity = 1, double subOpacity = 1, bool fill = false)
        {
            Rectangle rect = new Rectangle();
            double widthOnScreen = mark.Width / m_ratio;
            double heightOnScreen = mark.Height / m_ratio;

            // Very small marks are enlarged to at least 4 screen pixels so they stay visible when
            // zoomed out.
            if (widthOnScreen < 4)
            {
                widthOnScreen = 4;
            }
            if (heightOnScreen < 4)
            {
                heightOnScreen = 4;
            }

            rect.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)lineColor));
            // When filled, a single rectangle is drawn with a subColor fill at subOpacity and no
            // second outline.
            if (fill && subColor != NoColor && subOpacity != 0)
            {
                rect.Fill = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)subColor));
                rect.Fill.Opacity = subOpacity;
            }
            else
            {
                rect.Fill = null;
            }
            // The inner outline is 2 pixels smaller and offset by 1, so it fits just inside the
            // subColor rectangle drawn below.
            rect.Width = widthOnScreen - 2;
            rect.Height = heightOnScreen - 2;
            rect.Margin = new System.Windows.Thickness((mark.Left / m_ratio) + 1, (mark.Top / m_ratio) + 1, 0, 0);
            rect.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            rect.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            ClipGrid.Children.Add(rect);

            if (!fill && subColor != NoColor && subOpacity != 0)
            {
                Rectangle rect2 = new Rectangle();
                rect2.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)subColor));
                rect2.Stroke.Opacity = subOpacity;
                rect2.Fill = null;
                rect2.Width = widthOnScreen;
                rect2.Height = heightOnScreen;
                rect2.Margin = new System.Windows.Thickness(mark.Left / m_ratio, mark.Top / m_ratio, 0, 0);
                rect2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                rect2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                ClipGrid.Children.Add(rect2);
            }

            // Swatch mode adds a red cross at the center, with arms a sixth of the smaller screen
            // side (for example 60x30 gives arms of 5), and a 1-based swatch number.
            if (m_markerType == ImageMarkerType.Macbeth_Swatches)
            {
                System.Windows.Shapes.Line line = new System.Windows.Shapes.Line();
                System.Windows.Shapes.Line line2 = new System.Windows.Shapes.Line();
                double lineSize = Math.Min(widthOnScreen, heightOnScreen) / 6;
                double lineX1 = mark.X / m_ratio + widthOnScreen / 2;
                double lineY1 = mark.Y / m_ratio + heightOnScreen / 2;
                line.Stroke = new SolidColorBrush(System.Windows.Media.Colors.Red);
                line.X1 = lineX1 - lineSize;
                line.Y1 = lineY1;
                line.X2 = lineX1 + lineSize;
                line.Y2 = lineY1;
                line.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                line.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                line.Opacity = 0.5;

                line2.Stroke = new SolidColorBrush(System.Windows.Media.Colors.Red);
                line2.X1 = lineX1;
                line2.Y1 = lineY1 - lineSize;
                line2.X2 = lineX1;
                line2.Y2 = lineY1 + lineSize;
                line2.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                line2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                line2.Opacity = 0.5;

                ClipGrid.Children.Add(line);
                ClipGrid.Children.Add(line2);

                System.Windows.Controls.TextBlock number = new System.Windows.Controls.TextBlock();
                // The number is the mark's position in m_multiRectMarkers plus one, so that array
                // must be set in this mode. A mark not found there gets "0" because IndexOf
                // returns -1.
                number.Text = (Array.IndexOf(m_multiRectMarkers, mark) + 1).ToString();
                number.FontWeight = FontWeights.Bold;
                number.Foreground = Brushes.Lime;
                number.FontSize = 14;
                // Places the number at the horizontal center of the mark, 18 screen pixels above
                // its bottom edge.
                number.Margin = new Thickness((mark.Right - mark.Width / 2) / m_ratio, mark.Bottom / m_ratio - 18, 0, 0);
                ClipGrid.Children.Add(number);
            }
        }

        /// <summary>
        /// Draws a crosshair at a bitmap-pixel point. Each arm is size bitmap pixels long, scaled
        /// to the screen with a 4-pixel minimum.
        /// </summary>
        private void DrawMarkerPoint(
            System.Windows.Point mark,
            double size = 100,
            QCColors lineColor = QCColors.Red,
            QCColors subColor = QCColors.Black,
            double lineOpacity = 1,
            double subOpacity = 1)
        {

            double widthOnScreen = size / m_ratio;

            if (widthOnScreen < 4)
            {
                widthOnScreen = 4;
            }
            double lineSize = widthOnScreen;

            System.Windows.Shapes.Line line = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line2 = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line3 = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line4 = new System.Windows.Shapes.Line();
            
            double center_x = mark.X / m_ratio;
            double center_y = mark.Y / m_ratio;
            double lineMargin = 1;
            
            line.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)lineColor));
            line.X1 = center_x - lineSize;
            line.Y1 = center_y;
            line.X2 = center_x + lineSize;
            line.Y2 = center_y;
            line.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            line.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            line.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            line.Opacity = lineOpacity;

            // The subColor lines are copies shifted 1 pixel right and down, which gives a drop
            // shadow.
            line3.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)subColor));
            line3.X1 = center_x - lineSize + lineMargin;
            line3.Y1 = center_y + lineMargin;
            line3.X2 = center_x + lineSize + lineMargin;
            line3.Y2 = center_y + lineMargin;
            line3.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            line3.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            line3.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            line3.Opacity = subOpacity;

            line2.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)lineColor));
            line2.X1 = center_x;
            line2.Y1 = center_y - lineSize;
            line2.X2 = center_x;
            line2.Y2 = center_y + lineSize;
            line2.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            line2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            line2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            line2.Opacity = lineOpacity;

            line4.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)subColor));
            line4.X1 = center_x + lineMargin;
            line4.Y1 = center_y - lineSize + lineMargin;
            line4.X2 = center_x + lineMargin;
            line4.Y2 = center_y + lineSize + lineMargin;
            line4.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            line4.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            line4.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            line4.Opacity = subOpacity;

            // The shadows are added first, so the main lines are drawn on top of them.
            ClipGrid.Children.Add(line3);
            ClipGrid.Children.Add(line4);
            ClipGrid.Children.Add(line);
            ClipGrid.Children.Add(line2);
        }

        /// <summary>
        /// Draws a line between two bitmap-pixel points in ClipGrid coordinates. The lineColor line
        /// is shifted 1 pixel right and down, and a subColor line is laid at the exact position
        /// unless subColor is NoColor.
        /// </summary>
        public void DrawMarkerLine(double x1, double y1, double x2, double y2, QCColors lineColor = QCColors.Yellow, QCColors subColor = QCColors.Black, double lineOpacity = 1, double subOpacity = 1)
        {
            System.Windows.Shapes.Line line = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line2 = new System.Windows.Shapes.Line();

            x1 /= m_ratio;
            y1 /= m_ratio;
            x2 /= m_ratio;
            y2 /= m_ratio;

            line.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)lineColor));
            line.X1 = x1;
            line.Y1 = y1;
            line.X2 = x2;
            line.Y2 = y2;
            line.Margin = new System.Windows.Thickness(1, 1, 0, 0);
            line.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            line.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            ClipGrid.Children.Add(line);

            if (subColor != NoColor)
            {
                line2.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)subColor));
                line2.X1 = x1;
                line2.Y1 = y1;
                line2.X2 = x2;
                line2.Y2 = y2;
                line2.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                line2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                ClipGrid.Children.Add(line2);
            }
        }

        /// <summary>
        /// Takes a center and radii in bitmap pixels and converts them to a bounding box: the
        /// margin is the center minus the radius and the size is twice the radius. A fill is added
        /// only when a fill colour is given and fillOpacity is not zero.
        /// </summary>
        public void DrawMarkerEllipse(double centerX, double centerY, double radiusW, double radiusH, QCColors lineColor = QCColors.Yellow, QCColors fillColor = NoColor, double lineOpacity = 1, double fillOpacity = 0)
        {
            double radiusWOnScreen = radiusW / m_ratio;
            double radiusHOnScreen = radiusH / m_ratio;
            double centerXOnScreen = centerX / m_ratio;
            double centerYOnScreen = centerY / m_ratio;

            System.Windows.Shapes.Ellipse ellipse = new System.Windows.Shapes.Ellipse();
            ellipse.Width = radiusWOnScreen * 2;
            ellipse.Height = radiusHOnScreen * 2;
            ellipse.Margin = new System.Windows.Thickness(centerXOnScreen - radiusWOnScreen, centerYOnScreen - radiusHOnScreen, 0, 0);
            ellipse.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)lineColor));
            ellipse.Stroke.Opacity = lineOpacity;
            ellipse.StrokeThickness = 1;
            ellipse.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ellipse.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            if (fillColor != NoColor && fillOpacity != 0)
            {
                ellipse.Fill = new SolidColorBrush(WPFUtilities.QCColorToMediaColor((QCColor)fillColor));
                ellipse.Fill.Opacity = fillOpacity;
            }
            ClipGrid.Children.Add(ellipse);
        }

        /// <summary>
        /// Draws grid, crosshair, cropping marker, and other markers.
        /// Also used to resize and reposition the "clip grid".
        /// Sync is true when primary counterpart needs to sync the secondary.
        /// </summary>
        public void DrawMarkers(bool sync = true)
        {
            // Nothing is drawn until image data is loaded.
            if (m_imageData != null)
            {
                ClipGrid.Children.Clear();

                // The ratio and offsets must be fresh before any shape is placed, since each
                // helper divides by m_ratio.
                CalculateOffsetAndRatio();

                // ClipGrid is sized to the displayed bitmap and placed at the centering offsets,
                // so child coordinates start at the image's top-left corner rather than the
                // ImageBox's.
                ClipGrid.Width = m_imageData.BitmapWidth / m_ratio;
                ClipGrid.Height = m_imageData.BitmapHeight / m_ratio;

                Canvas.SetLeft(ClipGrid, m_xOffset);
                Canvas.SetTop(ClipGrid, m_yOffset);

                // Only one marker kind is drawn per call, checked in this order: custom markers,
                // AWB stats, line, single rect, multi-rect, POI, then the radial rings. The
                // circles and grid dots below are added in every case.
                if (m_markerType == (ImageMarkerType)MACBETH_SG_WIDTH && m_customMarkers != null)
                {
                    foreach (CustomMarker mark in m_customMarkers)
                    {
                        if (mark != null)
                        {
                            if (mark.Type == CustomMarkerType.Box)
                            {
                                Rect bounds = new Rect(mark.X, mark.Y, mark.Width, mark.Height);
                                DrawMarker(bounds, (QCColors)mark.LineColor.RGB, (QCColors)mark.SubColor.RGB, mark.LineOpacity, mark.SubOpacity, mark.Fill);
                            }
                            else if (mark.Type == CustomMarkerType.Ellipse)
                            {
                                // For ellipses, X and Y are the center and Width and Height are
                                // diameters; for boxes, the same fields are the top-left corner
                                // and the size.
                                double centerX = mark.X;
                                double centerY = mark.Y;
                                double radiusW = mark.Width / 2;
                                double radiusH = mark.Height / 2;
                                DrawMarkerEllipse(centerX, centerY, radiusW, radiusH, (QCColors)mark.LineColor.RGB, (QCColors)mark.SubColor.RGB, mark.LineOpacity, mark.SubOpacity);
                            }
                            else if (mark.Type == CustomMarkerType.Line)
                            {
                                double x1 = mark.X;
                                double y1 = mark.Y;
                                double x2 = mark.X2;
                                double y2 = mark.Y2;
                                DrawMarkerLine(x1, y1, x2, y2, (QCColors)mark.LineColor.RGB, (QCColors)mark.SubColor.RGB, mark.LineOpacity, mark.SubOpacity);
                            }
                            else if (mark.Type == CustomMarkerType.Text)
                            {
                                System.Windows.Controls.TextBlock myText = new System.Windows.Controls.TextBlock();
                                myText.Text = mark.Text;
                                myText.Foreground = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(mark.LineColor));
                                myText.Foreground.Opacity = mark.LineOpacity;
                                // Text position is scaled to the screen, but FontSize is
                                // mark.Height used as is, so the text does not grow or shrink with
                                // zoom.
                                myText.Margin = new Thickness(mark.X / m_ratio, mark.Y / m_ratio, 0, 0);
                                myText.FontSize = mark.Height;
                                myText.ToolTip = mark.Tooltip;

                                if (mark.Angle != 0)
                                {
                                    // The angle is negated because a WPF RotateTransform turns
                                    // clockwise for positive values.
                                    RotateTransform myRotateTransform = new RotateTransform(-mark.Angle);
                                    myText.RenderTransform = myRotateTransform;
                                }

                                ClipGrid.Children.Add(myText);
                            }
                        }
                    }
                }
                else if (m_markerType == ImageMarkerType.AWBStats)
                {
                    if (m_imageData.AWBDecision != null && m_imageData.AWBDecision.Markers != null)
                    {
                        AWBDecisionMap.Marker[,] markers = m_imageData.AWBDecision.Markers;
                        // The lower and upper bounds are read from the array itself, so a grid
                        // that does not start at zero is still covered in full.
                        int x2 = markers.GetUpperBound(0);
                        int y2 = markers.GetUpperBound(1);
                        for (int x = markers.GetLowerBound(0); x <= x2; x++)
                        {
                            for (int y = markers.GetLowerBound(1); y <= y2; y++)
                            {
                                AWBDecisionMap.Marker marker = markers[x, y];
                                if (marker != null)
                                {
                                    Rectangle rect = new Rectangle();
                                    // Selected cells are drawn black instead of their own colour,
                                    // and every cell gets a 30% opaque fill so the image shows
                                    // through.
                                    QCColor color = marker.Selected ? QCColor.Black : marker.Color;
                                    rect.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(color));
                                    rect.Fill = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(color));
                                    rect.Fill.Opacity = 0.3;
                                    rect.Width = marker.Rectangle.Width / m_ratio;
                                    rect.Height = marker.Rectangle.Height / m_ratio;
                                    rect.Margin = new System.Windows.Thickness(marker.Rectangle.Left / m_ratio, marker.Rectangle.Top / m_ratio, 0, 0);
                                    rect.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                                    rect.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                                    rect.ToolTip = marker.Tooltip;
                                    ClipGrid.Children.Add(rect);
                                }
                            }
                        }
                    }
                }
                else if (m_lineMarker != null)
                {
                    // A line whose two endpoints are the same point is skipped.
                    if (m_lineMarker[0] != m_lineMarker[1])
                    {
                        DrawMarkerLine(m_lineMarker[0].X, m_lineMarker[0].Y, m_lineMarker[1].X, m_lineMarker[1].Y);
                    }
                }
                else if (m_markerType == ImageMarkerType.Rect && m_rectMarker.Width > 0 && m_rectMarker.Height > 0)
                {
                    DrawMarker(m_rectMarker);
                }
                else if (m_multiRectMarkers != null)
                {
                    foreach (System.Windows.Rect mark in m_multiRectMarkers)
                    {
                        DrawMarker(mark);
                    }
                }
                else if (m_markerType == ImageMarkerType.POI && m_poiMarkers != null)
                {
                    foreach (System.Windows.Point pointMark in m_poiMarkers)
                    {
                        DrawMarkerPoint(pointMark);
                    }
                }
                else if (m_rcc != null)
                {
                    // Each radius is a fraction of the bitmap's half-diagonal. Example: a
                    // 4000x3000 bitmap has a half-diagonal of 2500, so radius 0.5 gives a
                    // 1250-pixel circle around m_rcc.Center.
                    foreach (float radius in m_rcc.Radius)
                    {
                        Ellipse markerEllipse = new Ellipse();
                        double ellipseRadius = Math.Sqrt(Math.Pow((m_imageData.BitmapWidth / 2), 2)
                                                        + Math.Pow((m_imageData.BitmapHeight / 2), 2))
                                                        * radius;
                        double left = (m_rcc.Center.X - ellipseRadius) / m_ratio;
                        double top = (m_rcc.Center.Y - ellipseRadius) / m_ratio;
                        double width = ellipseRadius * 2 / m_ratio;
                        double height = width;
                        markerEllipse.Stroke = new SolidColorBrush(System.Windows.Media.Colors.Red);
                        markerEllipse.Fill = null;
                        markerEllipse.Width = width;
                        markerEllipse.Height = height;
                        markerEllipse.Margin = new System.Windows.Thickness(left, top, 0, 0);
                        markerEllipse.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        markerEllipse.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        ClipGrid.Children.Add(markerEllipse);
                    }
                }

                if (m_circles != null)
                {
                    // The dot radius is 6 bitmap pixels converted to the screen, so the dots grow
                    // and shrink with zoom.
                    double radius = 6 / m_ratio;

                    foreach (System.Windows.Point point in m_circles)
                    {
                        double x = point.X / m_ratio;
                        double y = point.Y / m_ratio; Ellipse dot = new Ellipse();
                        dot.Width = radius * 2;
                        dot.Height = radius * 2;
                        dot.Margin = new Thickness(x - radius, y - radius, 0, 0);
                        dot.Stroke = Brushes.Red;
                        dot.StrokeThickness = 1;
                        dot.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        dot.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        ClipGrid.Children.Add(dot);
                    }

                }

                // Same dots as above in blue. The check on m_ratio avoids a division by zero
                // before layout.
                if (m_grid != null && m_ratio > double.Epsilon)
                {
                    double radius = 6 / m_ratio;
                    foreach (System.Windows.Point point in m_grid)
                    {
                        double x = point.X / m_ratio;
                        double y = point.Y / m_ratio;
                        Ellipse dot = new Ellipse();
                        dot.Width = radius * 2;
                        dot.Height = radius * 2;
                        dot.Margin = new Thickness(x - radius, y - radius, 0, 0);
                        dot.Stroke = Brushes.Blue;
                        dot.StrokeThickness = 1;
                        dot.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        dot.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        ClipGrid.Children.Add(dot);
                    }
                }
                // Copies the marker set to the partner, and SetMarker is told not to sync, so it
                // does not copy back.
                if (sync && m_sync != null)
                {
                    m_sync.m_imageData.CopyMarkers(this.m_imageData);
                    m_sync.SetMarker(this.m_markerType, false);
                }
                
            }
        }

        /// <summary>
        /// m_ratio is bitmap pixels per screen pixel for a bitmap fitted uniformly into ImageBox,
        /// and the offset centers it on the axis with spare room. Example: 4000x3000 in 800x800
        /// gives ratios of 5 and 3.75, so m_ratio is 5 and m_yOffset is (800-600)/2 = 100.
        /// </summary>
        private void CalculateOffsetAndRatio()
        {
            double widthRatio = (double)m_imageData.BitmapWidth / ImageBox.ActualWidth;
            double heightRatio = (double)m_imageData.BitmapHeight / ImageBox.ActualHeight;
            m_ratio = Math.Max(widthRatio, heightRatio);

            m_xOffset = 0;
            m_yOffset = 0;

            if (widthRatio < heightRatio)
            {
                m_xOffset = (ImageBox.ActualWidth - m_imageData.BitmapWidth / m_ratio) / 2;
            }
            else
            {
                m_yOffset = (ImageBox.ActualHeight - m_imageData.BitmapHeight / m_ratio) / 2;
            }
        }

        /// <summary>
        /// Inverse of the drawing transform: the mouse position in ImageBox minus the offset, times
        /// m_ratio, truncated toward zero. Example: mouse (500,300) with offset (0,100) and ratio 5
        /// gives (2500,1000).
        /// </summary>
        private System.Windows.Point GetImagePoint()
        {
            System.Windows.Point mouse = Mouse.GetPosition(ImageBox);
            int x = (int)((mouse.X - m_xOffset) * m_ratio);
            int y = (int)((mouse.Y - m_yOffset) * m_ratio);

            return new System.Windows.Point(x, y);
        }

        /// <summary>
        /// Raises the event here and then on the partner. The partner uses
        /// SendSyncMarkerChangedEvent, which does not forward again, so each viewer fires once.
        /// </summary>
        private void SendMarkerChangedEvent()
        {
            MarkersChanged?.Invoke(this, new EventArgs());
            m_sync?.SendSyncMarkerChangedEvent();
        }

        private void SendSyncMarkerChangedEvent()
        {
            MarkersChanged?.Invoke(this, new EventArgs());
        }
    }
}
