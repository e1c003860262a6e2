/*
 * Works out which overlay marker a mouse position on the image would move or resize, and sets the
 * cursor to match. It also holds the toolbar and menu handlers of the image viewer.
 * CheckMarkerChange clears m_moveMarker and m_resizeMarker and then hands off, by marker type, to
 * a checker that writes the index it hits into one of those fields. SetMarker changes the active
 * marker type: it swaps the menu icons, binds the marker arrays of the current image data to the
 * fields the checkers read, redraws and raises the change event. The other handlers open and save
 * images, zoom, rotate and flip, compare with a synced viewer through a difference image or a held
 * overlay, and open histogram, colour curve and metadata views, either docked or in their own
 * window.
 */
using RALNOZA.WPF.Controls;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using static RalnoZa.DockingManager;

namespace RalnoZa
{
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        /// <summary>
        /// Check the image point to see if it changes rectangle marker
        /// </summary>
        /// <param name="imagePoint">mouse position on image</param>
        private void CheckChangeRectangle(Point imagePoint)
        {
            // The grab tolerance is five screen units turned into image pixels by m_ratio, with a
            // floor of one pixel. With m_ratio 0.5 it is 2.5 pixels. With m_ratio 0.1 it would be
            // 0.5, so it is raised to 1, which keeps a handle grabbable at high zoom.
            double delta = 5 * m_ratio;
            if (delta < 1)
            {
                delta = 1;
            }
            // Both indexes are cleared first, so a position that hits nothing leaves no marker
            // selected from an earlier mouse move.
            m_resizeMarker = MARKER_NONE;
            m_moveMarker = MARKER_NONE;

            // The bottom-right corner handle is tested before the body. A point near the corner,
            // even one inside the rectangle, therefore resizes rather than moves. Index 0 stands
            // for the single rectangle.
            if (m_markerType == ImageMarkerType.Rectangle)
            {
                if (Math.Abs(m_rectMarker.Right - imagePoint.X) <= delta &&
                    Math.Abs(m_rectMarker.Bottom - imagePoint.Y) <= delta)
                {
                    m_resizeMarker = 0;
                    Mouse.OverrideCursor = Cursors.SizeNWSE;
                }
                else if (m_rectMarker.Contains(imagePoint))
                {
                    m_moveMarker = 0;
                    Mouse.OverrideCursor = Cursors.SizeAll;
                }
            }
            else if (m_multiRectMarkers != null)
            {
                // The loop does not stop at a hit. With overlapping rectangles, the highest
                // matching index wins for each field and the cursor comes from the last hit. A
                // resize on one rectangle and a move on another can both be recorded.
                for (int i = 0; i < m_multiRectMarkers.Length; i++)
                {
                    if (Math.Abs(m_multiRectMarkers[i].Right - imagePoint.X) <= delta &&
                        Math.Abs(m_multiRectMarkers[i].Bottom - imagePoint.Y) <= delta)
                    {
                        m_resizeMarker = i;
                        Mouse.OverrideCursor = Cursors.SizeNWSE;
                    }
                    else if (m_multiRectMarkers[i].Contains(imagePoint))
                    {
                        m_moveMarker = i;
                        Mouse.OverrideCursor = Cursors.SizeAll;
                    }
                }
            }
            else if (m_moveAction == MouseMoveAction.Cropping)
            {
                // Turns the canvas position of the selection rectangle into image coordinates by
                // taking off the image offset and scaling by m_ratio, so it can be compared with
                // imagePoint. For example, canvas left 120, m_xOffset 20 and m_ratio 2 give left
                // 200.
                double left = (Canvas.GetLeft(m_selectionRect) - m_xOffset) * m_ratio;
                double top = (Canvas.GetTop(m_selectionRect) - m_yOffset) * m_ratio;
                double right = left + m_selectionRect.Width * m_ratio;
                double bottom = top + m_selectionRect.Height * m_ratio;
                double hCenter = (left + right) / 2;
                double vCenter = (top + bottom) / 2;
                // The bottom-right corner of the crop selection is its resize handle, tested
                // before the centre zone.
                if (Math.Abs(right - imagePoint.X) <= delta &&
                    Math.Abs(bottom - imagePoint.Y) <= delta)
                {
                    Mouse.OverrideCursor = Cursors.SizeNWSE;
                }
                else if (Math.Abs(hCenter - imagePoint.X) <= delta * 10 &&
                    Math.Abs(vCenter - imagePoint.Y) <= delta * 10)
                {
                    Mouse.OverrideCursor = Cursors.SizeAll;
                }
                else
                {
                    // Anywhere else during cropping, the cross cursor shows that a new selection
                    // will start.
                    Mouse.OverrideCursor = Cursors.Cross;
                }
            }
        }

        /// <summary>
        /// Check the image point to see if it changes Point Of Interest (POI) marker
        /// </summary>
        /// <param name="imagePoint">mouse position on image</param>
        private void CheckChangePOI(Point imagePoint)
        {
            double delta = 5 * m_ratio;
            if (delta < 1)
            {
                delta = 1;
            }
            m_resizeMarker = MARKER_NONE;
            m_moveMarker = MARKER_NONE;
            // Points of interest can only be moved, so m_resizeMarker stays at none. There is no
            // break, so when several points fall within tolerance the last one wins.
            if (m_poiMarkers != null)
            {
                for (int i = 0; i < m_poiMarkers.Length; i++)
                {
                    if (Math.Abs(m_poiMarkers[i].X - imagePoint.X) <= delta && Math.Abs(m_poiMarkers[i].Y - imagePoint.Y) <= delta)
                    {
                        m_moveMarker = i;
                        Mouse.OverrideCursor = Cursors.SizeAll;
                    }
                }
            }
        }

        /// <summary>
        /// Check the image point to see if it changes row column marker
        /// </summary>
        /// <param name="imagePoint">mouse position on image</param>
        private void CheckChangeRowCol(Point imagePoint)
        {
            double delta = 5 * m_ratio;
            if (delta < 1)
            {
                delta = 1;
            }
            m_resizeMarker = MARKER_NONE;
            m_moveMarker = MARKER_NONE;
            // This checker indexes [0] and [1] directly, so the array must hold two entries. Edges
            // are tested before interiors, so a point on an edge resizes even when it also lies
            // inside a band. The bottom of [0] is dragged up and down (SizeNS); the left of [1] is
            // dragged sideways (SizeWE).
            if (Math.Abs(m_multiRectMarkers[0].Bottom - imagePoint.Y) <= delta)
            {
                m_resizeMarker = 0;
                Mouse.OverrideCursor = Cursors.SizeNS;
            }
            else if (Math.Abs(m_multiRectMarkers[1].Left - imagePoint.X) <= delta)
            {
                m_resizeMarker = 1;
                Mouse.OverrideCursor = Cursors.SizeWE;
            }
            else if (m_multiRectMarkers[0].Contains(imagePoint))
            {
                m_moveMarker = 0;
                Mouse.OverrideCursor = Cursors.SizeAll;
            }
            else if (m_multiRectMarkers[1].Contains(imagePoint))
            {
                m_moveMarker = 1;
                Mouse.OverrideCursor = Cursors.SizeAll;
            }
        }

        /// <summary>
        /// Check the image point to see if it changes line marker
        /// </summary>
        /// <param name="imagePoint">mouse position on image</param>
        private void CheckChangeLine(Point imagePoint)
        {
            // With no line data, the method leaves both indexes as the caller set them.
            if (m_lineMarker != null)
            {
                double delta = 5 * m_ratio;
                if (delta < 1)
                {
                    delta = 1;
                }
                m_resizeMarker = MARKER_NONE;
                m_moveMarker = MARKER_NONE;

                // End point [1] is tested before start point [0], so on a line shorter than the
                // tolerance the end is grabbed first. m_resizeLineEnd records which end a resize
                // drags. The early returns stop the centre test from overriding an endpoint hit.
                if (Math.Abs(m_lineMarker[1].X - imagePoint.X) <= delta &&
                    Math.Abs(m_lineMarker[1].Y - imagePoint.Y) <= delta)
                {
                    m_resizeMarker = 0;
                    m_resizeLineEnd = true;
                    Mouse.OverrideCursor = Cursors.SizeAll;
                    return;
                }
                if (Math.Abs(m_lineMarker[0].X - imagePoint.X) <= delta &&
                    Math.Abs(m_lineMarker[0].Y - imagePoint.Y) <= delta)
                {
                    m_resizeMarker = 0;
                    m_resizeLineEnd = false;
                    Mouse.OverrideCursor = Cursors.SizeAll;
                    return;
                }
                // Only a point within tolerance of the midpoint moves the whole line. For ends
                // (10,10) and (50,30), the centre is (30,20).
                Point center = new Point((m_lineMarker[0].X + m_lineMarker[1].X) / 2, (m_lineMarker[0].Y + m_lineMarker[1].Y) / 2);
                if (Math.Abs(center.X - imagePoint.X) <= delta &&
                    Math.Abs(center.Y - imagePoint.Y) <= delta)
                {
                    m_moveMarker = 0;
                    Mouse.OverrideCursor = Cursors.SizeAll;
                }
            }
        }

        /// <summary>
        /// Determine if the point is located inside easy move area.  The easy move area covers center 50% rectangle.
        /// With Shift down any patch qualifies; with Ctrl down only corner and edge patches qualify.
        /// </summary>
        /// <param name="imagePoint">current mouse position</param>
        /// <returns></returns>
        private int GetMCCMoveMarker(Point imagePoint)
        {
            // quick check if the point is inside inner 50% area of any patch.
            int inner = -1;
            // Each patch is shrunk by a quarter of its size on every side. For a patch at Left
            // 100, Top 50, 40 wide and 20 tall, hdelta is 10 and ddelta is 5, so X 110 to 130 and
            // Y 55 to 65 qualify, bounds included. The loop breaks at the first match, so the
            // lower index wins.
            for (int i = 0; i < m_multiRectMarkers.Length; i++)
            {
                double hdelta = m_multiRectMarkers[i].Width / 4;
                double ddelta = m_multiRectMarkers[i].Height / 4;
                if (imagePoint.X >= m_multiRectMarkers[i].Left + hdelta && imagePoint.X <= m_multiRectMarkers[i].Right - hdelta &&
                    imagePoint.Y >= m_multiRectMarkers[i].Top + ddelta && imagePoint.Y <= m_multiRectMarkers[i].Bottom - ddelta)
                {
                    inner = i;
                    break;
                }
            }

            // Ctrl is checked before Shift, so Ctrl plus Shift follows the Ctrl rule. A found
            // patch survives only if it is UL, UR, LL, LR, T1, T2, L1, L2, R1, R2, B1 or B2; any
            // other index becomes -1.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (inner != m_macbethMP.UL &&
                    inner != m_macbethMP.UR &&
                    inner != m_macbethMP.LL &&
                    inner != m_macbethMP.LR &&
                    inner != m_macbethMP.T1 &&
                    inner != m_macbethMP.T2 &&
                    inner != m_macbethMP.L1 &&
                    inner != m_macbethMP.L2 &&
                    inner != m_macbethMP.R1 &&
                    inner != m_macbethMP.R2 &&
                    inner != m_macbethMP.B1 &&
                    inner != m_macbethMP.B2)
                {
                    inner = -1;
                }
            }
            else if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) == false)
            {
                // if not Shift, select only corner, can still be UL, UR, LL, LR or Camera Awb.
                if (inner != m_macbethMP.UL &&
                    inner != m_macbethMP.UR &&
                    inner != m_macbethMP.LL &&
                    inner != m_macbethMP.LR &&
                    inner != m_macbethMP.C1 &&
                    inner != m_macbethMP.C2 &&
                    inner != m_macbethMP.C3 &&
                    inner != m_macbethMP.C4)
                {
                    inner = -1;
                }
            }

            // Returns the patch index to move, or -1 when no patch qualifies under the current
            // modifier keys.
            return inner;
        }

        /// <summary>
        /// Check the image point and see if it is on the corner of any patch.
        /// </summary>
        /// <param name="imagePoint">current mouse position on image</param>
        /// <param name="ul">upper left corner of a patch.  In the index array used.</param>
        /// <param name="ur">upper right corner</param>
        /// <param name="ll">lower left corner</param>
        /// <param name="lr">lower right corner</param>
        private void CheckChange(Point imagePoint, int ul, int ur, int ll, int lr)
        {
            // Uses the same tolerance rule as the other checkers: five screen units in image
            // pixels, at least one.
            double delta = 5 * m_ratio;
            if (delta < 1)
            {
                delta = 1;
            }
            // A -1 argument turns that corner off. Corners are tested in the order ul, ur, ll, lr,
            // and the first match wins. Upper-left and lower-right drag along SizeNWSE; the other
            // two drag along SizeNESW.
            if (ul != -1 && Math.Abs(m_multiRectMarkers[ul].Left - imagePoint.X) <= delta && Math.Abs(m_multiRectMarkers[ul].Top - imagePoint.Y) <= delta)
            {
                m_resizeMarker = ul;
                Mouse.OverrideCursor = Cursors.SizeNWSE;
            }
            else if (ur != -1 && Math.Abs(m_multiRectMarkers[ur].Right - imagePoint.X) <= delta && Math.Abs(m_multiRectMarkers[ur].Top - imagePoint.Y) <= delta)
            {
                m_resizeMarker = ur;
                Mouse.OverrideCursor = Cursors.SizeNESW;
            }
            else if (ll != -1 && Math.Abs(m_multiRectMarkers[ll].Left - imagePoint.X) <= delta && Math.Abs(m_multiRectMarkers[ll].Bottom - imagePoint.Y) <= delta)
            {
                m_resizeMarker = ll;
                Mouse.OverrideCursor = Cursors.SizeNESW;
            }
            else if (lr != -1 && Math.Abs(m_multiRectMarkers[lr].Right - imagePoint.X) <= delta && Math.Abs(m_multiRectMarkers[lr].Bottom - imagePoint.Y) <= delta)
            {
                m_resizeMarker = lr;
                Mouse.OverrideCursor = Cursors.SizeNWSE;
            }
            // The method never clears m_resizeMarker, so this test relies on the caller having
            // reset it first, as CheckMarkerChange does.
            if (m_resizeMarker == MARKER_NONE)
            {
                // not on the corner, check if at the center 50% of the rectangle patch
                int marker = -1;
                // For Macbeth layouts, the move choice goes to GetMCCMoveMarker, which applies the
                // modifier-key rules. Its result, -1 when nothing qualifies, is written straight
                // into m_moveMarker. Other types only consider the four corner patches.
                if (m_markerType == ImageMarkerType.Macbeth || m_markerType == ImageMarkerType.MacbethDigital)
                {
                    m_moveMarker = GetMCCMoveMarker(imagePoint);
                    if (m_moveMarker >= 0)
                    {
                        Mouse.OverrideCursor = Cursors.SizeAll;
                        return;
                    }
                }
                else
                {
                    // Takes the first corner patch that contains the point, in the order ul, ur,
                    // ll, lr.
                    if (ul != -1 && m_multiRectMarkers[ul].Contains(imagePoint))
                    {
                        marker = ul;
                    }
                    else if (ur != -1 && m_multiRectMarkers[ur].Contains(imagePoint))
                    {
                        marker = ur;
                    }
                    else if (ll != -1 && m_multiRectMarkers[ll].Contains(imagePoint))
                    {
                        marker = ll;
                    }
                    else if (lr != -1 && m_multiRectMarkers[lr].Contains(imagePoint))
                    {
                        marker = lr;
                    }
                    if (marker != -1)
                    {
                        // The point must then lie in the central half of that patch, using strict
                        // comparisons, unlike the inclusive test in GetMCCMoveMarker. For a 40 by
                        // 20 patch centred at (120,60), this means |dx| < 10 and |dy| < 5.
                        double hdelta = m_multiRectMarkers[marker].Width / 4;
                        double ddelta = m_multiRectMarkers[marker].Height / 4;
                        double xm = (m_multiRectMarkers[marker].Left + m_multiRectMarkers[marker].Right) / 2;
                        double ym = (m_multiRectMarkers[marker].Top + m_multiRectMarkers[marker].Bottom) / 2;
                        if (Math.Abs(xm - imagePoint.X) < hdelta && Math.Abs(ym - imagePoint.Y) < ddelta)
                        {
                            m_moveMarker = marker;
                            Mouse.OverrideCursor = Cursors.SizeAll;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check if the image point can activate the change of an existing marker
        /// </summary>
        /// <param name="imagePoint">mouse position in image coordination</param>
        private void CheckMarkerChange(Point imagePoint)
        {
            // Entry point for hover hit-testing. Resetting both indexes here is what lets
            // CheckChange test m_resizeMarker against MARKER_NONE.
            m_moveMarker = MARKER_NONE;
            m_resizeMarker = MARKER_NONE;
            if (m_markerType == ImageMarkerType.Macbeth || m_markerType == ImageMarkerType.MacbethDigital)
            {
                // For Macbeth layouts, the four corner patch indexes come from the active layout
                // m_macbethMP.
                CheckChange(imagePoint, m_macbethMP.UL, m_macbethMP.UR, m_macbethMP.LL, m_macbethMP.LR);
            }
            else if (m_markerType == ImageMarkerType.GridPatch)
            {
                // For the grid, only the first patch's upper-left corner and the last patch's
                // lower-right corner act as resize handles; the other two slots are off (-1). With
                // 12 patches, the last index is 11.
                CheckChange(imagePoint, 0, -1, -1, m_multiRectMarkers.Length - 1);
            }
            else if (m_markerType == ImageMarkerType.Rectangle || m_markerType == ImageMarkerType.MultiRect ||
                m_markerType == ImageMarkerType.ROI || m_moveAction == MouseMoveAction.Cropping)
            {
                // Cropping reaches this checker only when the marker type matched none of the
                // earlier branches.
                CheckChangeRectangle(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.POI)
            {
                CheckChangePOI(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.RowColumn)
            {
                CheckChangeRowCol(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.HorizLine ||
                     m_markerType == ImageMarkerType.VertLine ||
                     m_markerType == ImageMarkerType.DiagLine)
            {
                CheckChangeLine(imagePoint);
            }
            if (m_moveMarker == MARKER_NONE && m_resizeMarker == MARKER_NONE && m_moveAction != MouseMoveAction.Cropping)
            {
                // The cross cursor is the fallback when nothing is grabbed. It is skipped while
                // cropping, so the crop cursor CheckChangeRectangle chose stays in place.
                Mouse.OverrideCursor = Cursors.Cross;
            }
        }

        /// <summary>
        /// Image box's container grid size changed event handler
        /// </summary>
        private void ImageBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the container is resized, the zoom header text is refreshed and the markers are
            // redrawn with sync false.
            UpdateZoomMenuHeader();
            DrawMarkers(false);
        }

        /// <summary>
        /// Image box's grid size changed event handler
        /// </summary>
        private void ImageGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Nothing happens until a nonzero box size has been stored. In fit mode, the image is
            // fitted again.
            if (m_imageBoxHeight != 0 && m_imageBoxWidth != 0)
            {
                if (m_fit)
                {
                    Zoom(ZOOM_FIT, true, new Point(), false);
                }
                else
                {
                    // Outside fit mode, the image stays centred by splitting the size change
                    // across both margins. If the actual width is 900 and the stored width is 800,
                    // delta is 50, added to both the left and right margins.
                    double width = ImageBox.ActualWidth;
                    double height = ImageBox.ActualHeight;
                    double delta = (width - m_imageBoxWidth) / 2;
                    double vert = (height - m_imageBoxHeight) / 2;
                    ImageBox.Margin = new Thickness(ImageBox.Margin.Left + delta, ImageBox.Margin.Top + vert,
                                                    ImageBox.Margin.Right + delta, ImageBox.Margin.Bottom + vert);
                }
            }
        }

        /// <summary>
        /// Open file button clicked event handler
        /// </summary>
        public void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            // m_filePath is cleared first because Load returns the chosen path through an out
            // parameter. The failure message shows whatever path it returned.
            m_filePath = null;
            ColorTemperature ct;
            bool useOldFileUnloading;
            ChromatixImage image = ChromatixImage.Load("Load image file", m_sensorData, ImageFileFormat.All, false, out ct, out m_filePath, out useOldFileUnloading);
            // ImageData is assigned even when loading fails; image?.First then sets it to null.
            ImageData = image?.First;
            if (image == null)
            {
                // When Load reports useOldFileUnloading, the failure message is not shown.
                if(!useOldFileUnloading)
                     Message.Show("Failed to load image file: " + m_filePath);
            }
            else
            {
                // ImageLoaded is raised only on success, after ImageData already holds the new
                // data.
                ImageLoaded?.Invoke(this);
            }
        }

        /// <summary>
        /// Save image button clicked event handler
        /// </summary>
        public void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (m_imageData != null)
            {
                // Saving goes through the Parent of the current image data. The button does
                // nothing when no image is loaded.
                m_imageData.Parent.Save();
            }
        }

        /// <summary>
        /// Zoom in button clicked event handler
        /// </summary>
        private void ZoomInButton_Click(object sender, RoutedEventArgs e)
        {
            // Zooms by the ZOOM_IN step with a default Point and false as the second argument; the
            // zoom-out handler makes the same call with ZOOM_OUT.
            Zoom(ZOOM_IN, false, new Point(), true);
        }

        /// <summary>
        /// Zoom out button clicked event handler
        /// </summary>
        private void ZoomOutButton_Click(object sender, RoutedEventArgs e)
        {
            Zoom(ZOOM_OUT, false, new Point(), true);
        }

        /// <summary>
        /// Fit Menu item click event handler.  It is used to zoom image to the fit size.
        /// </summary>
        /// <param name="sender">MenuItem</param>
        private void FitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            if (menu != null && menu.Tag != null)
            {
                // The menu item's Tag text is read as a zoom percentage: a Tag of "200" calls
                // Zoom(200, true, ...). double.Parse uses the current culture and throws on text
                // that is not a number.
                double percent = double.Parse(menu.Tag.ToString());
                Zoom(percent, true, new Point(), true);
            }
        }

        /// <summary>
        /// Rotate menu item click event handler
        /// </summary>
        private void RotateMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item != null && item.Tag != null)
            {
                // The Tag is turned into whole degrees before SetAngle; a Tag of "90" passes 90.
                int degree = Utilities.ConvertToInt(item.Tag);
                SetAngle(degree);
            }
        }

        /// <summary>
        /// Flip menu item click event handler
        /// </summary>
        private void FlipMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item != null && item.Tag != null)
            {
                // The flip kind stays as the Tag's text, and SetFlip interprets it.
                string flip = item.Tag.ToString();
                SetFlip(flip);
            }
        }

        /// <summary>
        /// Get Image control for a specified marker.  The image icon is contained in a Image control.
        /// This control is used in the menu item for a marker.
        /// </summary>
        /// <param name="marker">Image Marker type</param>
        /// <param name="darkBackground">Choose a different image for dark background, used in image view when marker is on</param>
        /// <returns></returns>
        private Image GetImage(ImageMarkerType marker, bool darkBackground)
        {
            // The icon stays null for marker types with no case, such as None and MacbethCustom,
            // so the caller gets no icon for them.
            Image image=null;

            // darkBackground picks the Light.png variant, used for the Mark menu header while a
            // marker is on; otherwise the 16x16.png variant used by the menu entries is picked.
            switch (marker)
            {
                case ImageMarkerType.Macbeth:
                    if (darkBackground)
                    {
                        image = GetImage("MCCLight.png");
                    }
                    else
                    {
                        image = GetImage("MCC16x16.png");
                    }
                    break;
                case ImageMarkerType.MacbethDigital:
                    if (darkBackground)
                    {
                        image = GetImage("MCCSGLight.png");
                    }
                    else
                    {
                        image = GetImage("MCCSG16x16.png");
                    }
                    break;
                case ImageMarkerType.GridPatch:
                    if (darkBackground)
                    {
                        image = GetImage("GridPatchLight.png");
                    }
                    else
                    {
                        image = GetImage("GridPatch16x16.png");
                    }
                    break;
                case ImageMarkerType.Rectangle:
                    if (darkBackground)
                    {
                        image = GetImage("HorzRectLight.png");
                    }
                    else
                    {
                        image = GetImage("HorzRect16x16.png");
                    }
                    break;
                case ImageMarkerType.MultiRect:
                    if (darkBackground)
                    {
                        image = GetImage("MultiRectLight.png");
                    }
                    else
                    {
                        image = GetImage("MultiRect16x16.png");
                    }
                    break;
                case ImageMarkerType.HorizLine:
                    if (darkBackground)
                    {
                        image = GetImage("HorzLineLight.png");
                    }
                    else
                    {
                        image = GetImage("HorzLine16x16.png");
                    }
                    break;
                case ImageMarkerType.VertLine:
                    if (darkBackground)
                    {
                        image = GetImage("VertLineLight.png");
                    }
                    else
                    {
                        image = GetImage("VertLine16x16.png");
                    }
                    break;
                case ImageMarkerType.DiagLine:
                    if (darkBackground)
                    {
                        image = GetImage("DiagLineLight.png");
                    }
                    else
                    {
                        image = GetImage("DiagLine16x16.png");
                    }
                    break;
                case ImageMarkerType.RowColumn:
                    if (darkBackground)
                    {
                        image = GetImage("RowColumnLight.png");
                    }
                    else
                    {
                        image = GetImage("RowColumn16x16.png");
                    }
                    break;
                case ImageMarkerType.RCC:
                    if (darkBackground)
                    {
                        image = GetImage("RCCLight.png");
                    }
                    else
                    {
                        image = GetImage("RCC16x16.png");
                    }
                    break;
                case ImageMarkerType.AWBStats:
                    if (darkBackground)
                    {
                        image = GetImage("AWBLight.png");
                    }
                    else
                    {
                        image = GetImage("AWB16x16.png");
                    }
                    break;
                case ImageMarkerType.ROI:
                    if (darkBackground)
                    {
                        image = GetImage("ROILight.png");
                    }
                    else
                    {
                        image = GetImage("ROI16x16.png");
                    }
                    break;
                case ImageMarkerType.POI:
                    if (darkBackground)
                    {
                        image = GetImage("POILight.png");
                    }
                    else
                    {
                        image = GetImage("POI16x16.png");
                    }
                    break;
            }
            return image;
        }

        /// <summary>
        /// Get Image control for a specified image file name.
        /// </summary>
        /// <param name="name">image file name</param>
        /// <returns>created WPF image control</returns>
        private Image GetImage(string name)
        {
            // Resources are looked up in the assembly that contains this code.
            Assembly ass = Assembly.GetExecutingAssembly();
            BitmapImage bmi = new BitmapImage();
            // BitmapImage properties such as StreamSource must be set between BeginInit and
            // EndInit; EndInit applies them.
            bmi.BeginInit();
            // Icons are embedded resources named "RalnoZa.Resources." plus the file name.
            // A name with no matching resource gives a null stream.
            bmi.StreamSource = ass.GetManifestResourceStream("RalnoZa.Resources." + name);
            bmi.EndInit();
            // A new Image is built on each call because a WPF element can have only one parent, so
            // each menu item needs its own icon element. Stretch.None shows the bitmap at its own
            // size.
            Image image = new Image();
            image.Source = bmi;
            image.Stretch = Stretch.None;

            return image;
        }

        /// <summary>
        /// Set up mark menu icons for its children menu items.
        /// </summary>
        private void SetupMarkMenu()
        {
            // Top-level entries that are not MenuItem objects, such as separators, are skipped.
            for (int i = 0; i < MarkMenu.Items.Count; i++)
            {
                MenuItem item = MarkMenu.Items[i] as MenuItem;
                if (item != null)
                {
                    SetupMarkMenu(item);
                }
            }
        }

        /// <summary>
        /// Recursively setup the menu item and its descendants with menu icons.
        /// </summary>
        /// <param name="item"></param>
        private void SetupMarkMenu(MenuItem item)
        {
            // Only items whose Tag holds an ImageMarkerType get an icon. Children are visited
            // either way, so marker entries at any depth are reached.
            if (item.Tag is ImageMarkerType)
            {
                item.Icon = GetImage((ImageMarkerType)item.Tag, false);
            }
            for (int i = 0; i < item.Items.Count; i++)
            {
                MenuItem child = item.Items[i] as MenuItem;
                if (child != null)
                {
                    SetupMarkMenu(child);
                }
            }
        }

        /// <summary>
        /// Set the menu marker icon from pass in menu item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="marker"></param>
        /// <param name="check"></param>
        private void SetMenuImage(MenuItem item, ImageMarkerType marker, bool check)
        {
            // Walks the whole subtree under item. With marker None, no icon changes, but the walk
            // still runs.
            if (item != null)
            {
                if (marker != ImageMarkerType.None)
                {
                    if (item.Tag is ImageMarkerType)
                    {
                        // An item matches when its Tag equals the marker. For either Macbeth type,
                        // an item that has children and is tagged with either Macbeth type also
                        // matches, so the parent entry is marked as well as the leaf.
                        if (marker == (ImageMarkerType)item.Tag ||
                            (item.Items.Count > 0 && (marker == ImageMarkerType.Macbeth || marker == ImageMarkerType.MacbethDigital) &&
                            ((ImageMarkerType)item.Tag == ImageMarkerType.Macbeth || (ImageMarkerType)item.Tag == ImageMarkerType.MacbethDigital)))
                        {
                            // check puts the check icon on the item. Otherwise the icon of the
                            // marker argument is restored, not the icon of the item's own Tag.
                            if (check)
                            {
                                item.Icon = GetImage("check_sm_2a2b2c.png");
                            }
                            else
                            {
                                item.Icon = GetImage(marker, false);
                            }
                        }
                    }
                }
                for (int i = 0; i < item.Items.Count; i++)
                {
                    MenuItem child = item.Items[i] as MenuItem;
                    if (child != null)
                    {
                        SetMenuImage(child, marker, check);
                    }
                }
            }
        }

        /// <summary>
        /// Set the menu marker icon
        /// </summary>
        /// <param name="marker">marker type</param>
        /// <param name="check">true to set check mark icon</param>
        private void SetMenuImage(ImageMarkerType marker, bool check)
        {
            // Applies the icon change under every top-level entry of the Mark menu.
            for (int i = 0; i < MarkMenu.Items.Count; i++)
            {
                MenuItem item = MarkMenu.Items[i] as MenuItem;
                if (item != null)
                {
                    SetMenuImage(item, marker, check);
                }
            }
        }

        /// <summary>
        /// Set marker
        /// </summary>
        /// <param name="marker">marker type</param>
        private void SetMarker(ImageMarkerType marker, bool sync = true)
        {
            // Without image data the call is ignored and the marker type stays as it was.
            if (m_imageData == null)
            {
                return;
            }
            // modified is true when the type changes. MacbethCustom always counts as modified, so
            // selecting it again raises the change event again.
            bool modified = m_markerType != marker || marker == ImageMarkerType.MacbethCustom;
            // The old type's menu entry gets its normal icon back before the new entry is checked.
            // This step is skipped when the old type is None or MacbethCustom.
            if (m_markerType != ImageMarkerType.None && m_markerType != ImageMarkerType.MacbethCustom)
            {
                SetMenuImage(m_markerType, false);
            }
            // The header goes back to the text "Mark" with automatic size (NaN) when the new type
            // is None or the previous type was MacbethCustom. Otherwise it shows the new type's
            // dark-background icon at 30 by 30.
            if (marker == ImageMarkerType.None || m_markerType == ImageMarkerType.MacbethCustom)
            {
                MarkMenu.Icon = null;
                MarkMenu.Header = "Mark";
                MarkMenu.Width = double.NaN;
                MarkMenu.Height = double.NaN;
            }
            else
            {
                MarkMenu.Icon = GetImage(marker, true);
                MarkMenu.Header = "";
                MarkMenu.Width = 30;
                MarkMenu.Height = 30;
            }
            
            // The new entry gets the check icon unless the new type is None or the previous type
            // was MacbethCustom.
            if (marker != ImageMarkerType.None && m_markerType != ImageMarkerType.MacbethCustom)
            {
                SetMenuImage(marker, true);
            }

            // The handler is detached from the old RCC set before the field is replaced, so that
            // set's edits stop redrawing this view.
            if (m_rcc != null)
            {
                m_rcc.Modified -= RCC_Modified;
            }

            m_markerType = marker;
            // Line, multi-rectangle and RCC references are cleared so hit-testing and drawing see
            // only the new type's data. m_rectMarker, m_poiMarkers and m_customMarkers are only
            // overwritten when their own type is chosen.
            m_lineMarker = null;
            m_multiRectMarkers = null;
            m_rcc = null;

            switch (m_markerType)
            {
                case ImageMarkerType.Macbeth: // 24 patches of standard Macbeth
                    // The layout is chosen first. SetMacbethCount then sizes the patch array to
                    // its Width by Height, and only then is the Macbeth array read.
                    m_macbethMP = m_macbethOrigMP;
                    m_imageData.SetMacbethCount(m_macbethMP.Width, m_macbethMP.Height);
                    m_multiRectMarkers = m_imageData.Macbeth;
                    break;
                case ImageMarkerType.MacbethDigital: // special 20 patches of MCC on Digital sensor
                    m_macbethMP = m_macbethSGMP;
                    m_imageData.SetMacbethCount(m_macbethMP.Width, m_macbethMP.Height);
                    m_multiRectMarkers = m_imageData.Macbeth;
                    break;
                case ImageMarkerType.GridPatch: // grid markers
                    m_multiRectMarkers = m_imageData.GridPatch;
                    break;
                case ImageMarkerType.Rectangle: // rectangle marker
                    m_rectMarker = m_imageData.Rectangle;
                    break;
                case ImageMarkerType.MultiRect: // multi rectangle region
                    m_multiRectMarkers = m_imageData.MultiRectangle;
                    break;
                case ImageMarkerType.HorizLine: // horizontal line
                    m_lineMarker = m_imageData.HorizLine;
                    break;
                case ImageMarkerType.VertLine: // vertical line
                    m_lineMarker = m_imageData.VertLine;
                    break;
                case ImageMarkerType.DiagLine: // diagonal line
                    m_lineMarker = m_imageData.DiagLine;
                    break;
                case ImageMarkerType.RowColumn:  // row column marker
                    m_multiRectMarkers = m_imageData.RowColumn;
                    break;
                case ImageMarkerType.RCC:  // RCC marker
                    m_rcc = m_imageData.RCC;
                    if (m_rcc != null)
                    {
                        // Subscribing means later edits to the RCC set redraw the view and raise
                        // the change event.
                        m_rcc.Modified += RCC_Modified;
                    }
                    break;
                case ImageMarkerType.ROI:  // ROI marker
                    m_multiRectMarkers = m_imageData.ROIs;
                    break;
                case ImageMarkerType.POI:  // POI marker
                    m_poiMarkers = m_imageData.POIs;
                    break;
                case ImageMarkerType.MacbethCustom:
                    m_customMarkers = m_imageData.CustomMarkers;
                    break;
            }
            // Macbeth export, reset and statistics are enabled only while one of the two Macbeth
            // types is active.
            MacbethExport.IsEnabled = m_markerType == ImageMarkerType.Macbeth || m_markerType == ImageMarkerType.MacbethDigital;
            MacbethReset.IsEnabled = m_markerType == ImageMarkerType.Macbeth || m_markerType == ImageMarkerType.MacbethDigital;
            MacbethStatistics.IsEnabled = m_markerType == ImageMarkerType.Macbeth || m_markerType == ImageMarkerType.MacbethDigital;

            // The view is redrawn on every call, with sync passed through. The change event
            // follows only when modified is true.
            DrawMarkers(sync);
            if (modified)
            {
                SendMarkerChangedEvent();
            }
        }

        /// <summary>
        /// RCC marker sets modified event handler
        /// </summary>
        private void RCC_Modified(object sender, EventArgs e)
        {
            // An edit to the RCC set redraws with sync true and then notifies listeners of the
            // marker change.
            DrawMarkers(true);
            SendMarkerChangedEvent();
        }

        /// <summary>
        /// Mark Menu item click event handler.  It will bring up the appropriate marker.
        /// </summary>
        /// <param name="sender">MenuItem</param>
        private void MarkMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a MenuItem whose Tag holds an ImageMarkerType. Clicking the
            // active type turns markers off; any other choice selects that type through the Marker
            // property.
            MenuItem menu = sender as MenuItem;
            ImageMarkerType marker = (ImageMarkerType)menu.Tag;
            if (m_markerType == marker)
            {
                Marker = ImageMarkerType.None;
            }
            else
            {
                Marker = (ImageMarkerType)menu.Tag;
            }
        }

        /// <summary>
        /// Metadata button click event handler.
        /// </summary>
        private void MetadataButton_Click(object sender, RoutedEventArgs e)
        {
            // Each click flips the metadata display on or off.
            ShowMetadata = !ShowMetadata;
        }

        /// <summary>
        /// Difference image button click event handler
        /// </summary>
        private void ImageDeltaButton_Click(object sender, RoutedEventArgs e)
        {
            // make sure it is primary side
            if (m_isSyncPrimary && m_sync != null && m_sync.ImageData != null)
            {
                // The toggle applies only on the primary side when a synced partner has image
                // data; otherwise clicks are ignored.
                m_deltaToggled = !m_deltaToggled;

                if (m_deltaToggled)
                {
                    ImageDeltaButton.Background = FindResource("Brush.ToolbarItem.Selected.Background") as SolidColorBrush;
                    // The difference image is computed once and cached in m_diff. Later toggles
                    // reuse it while m_diff is set.
                    if (m_diff == null)
                    {
                        m_diff = ImageData.GetDifference(m_sync.ImageData);
                    }
                    if (m_diff != null)
                    {
                        SetImage(m_diff);
                    }
                    else
                    {
                        // A null difference is reported as a size mismatch, and the toggle is
                        // undone through CancelDeltaImageToggle.
                        Message.Show("Diff tool requires both the left-side and right-side images have the same dimensions.  Dimensions can be adjusted using the Crop, Rotate, and Flip settings.");
                        CancelDeltaImageToggle();
                    }
                }
                else
                {
                    // Turning the toggle off goes through the same CancelDeltaImageToggle path.
                    CancelDeltaImageToggle();
                }
            }
        }

        /// <summary>
        /// Toggle image overlay control PreviewMouseDown event handler
        /// </summary>
        private void ImageOVerlayButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Holding the left button shows the partner's bitmap. m_showingOverlay records this so
            // that release or leaving the button restores the view only once.
            if (e.ChangedButton == MouseButton.Left && m_sync != null && m_sync.ImageData != null)
            {
                SetImage(m_sync.ImageData.Bitmap);
                m_showingOverlay = true;
            }
        }

        /// <summary>
        /// Toggle image overlay control PreviewMouseUp event handler
        /// </summary>
        private void ImageOVerlayButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (m_isSyncPrimary && m_showingOverlay)
            {
                // Restores whichever view was active before: the difference image if it is toggled
                // on and computed, otherwise this viewer's own bitmap.
                if (m_deltaToggled && m_diff != null)
                {
                    SetImage(m_diff);
                }
                else if (m_imageData != null)
                {
                    SetImage(ImageData.Bitmap);
                }
                m_showingOverlay = false;
            }
        }

        /// <summary>
        /// Toggle image overlay control MouseLeave event handler
        /// </summary>
        private void ImageOVerlayButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // if mouse is still pressed outside of the image, it should not switch back
            if (m_isSyncPrimary && m_showingOverlay)
            {
                // Does the same restore as mouse-up, so moving off the button while it is held
                // ends the overlay.
                if (m_deltaToggled && m_diff != null)
                {
                    SetImage(m_diff);
                }
                else if (m_imageData != null)
                {
                    SetImage(ImageData.Bitmap);
                }
                m_showingOverlay = false;
            }
        }

        /// <summary>
        /// Macbeth marker menu item mouse down event handler
        /// </summary>
        private void MacbethMarkMenu_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            ImageMarkerType marker = (ImageMarkerType)menu.Tag;
            // Applies the same toggle as MarkMenuItem_Click, but on preview mouse down. The sender
            // must be a MenuItem tagged with an ImageMarkerType.
            if (m_markerType == marker)
            {
                Marker = ImageMarkerType.None;
            }
            else
            {
                Marker = (ImageMarkerType)menu.Tag;
            }
        }

        /// <summary>
        /// Debug information menu button click event handler
        /// </summary>
        private void DebugInfoMenu_Click(object sender, RoutedEventArgs e)
        {
            // The viewer is built only when metadata exists and no viewer is open. It gets the
            // file name without its extension and a Closing handler, and the menu entry is marked
            // checked. Later clicks show the existing viewer again.
            if (m_imageData.Metadata != null && m_metadataViewer == null)
            {
                m_metadataViewer = new MetadataViewerWindow(m_imageData.Metadata, Path.GetFileNameWithoutExtension(FilePath));
                m_metadataViewer.Closing += MetadataViewer_Closing;
                DebugInfoMenu.IsChecked = true;
            }
            if (m_metadataViewer != null)
            {
                m_metadataViewer.Show();
            }
        }

        /// <summary>
        /// Delta E button click event handler
        /// </summary>
        private void DeltaEMenu_Click(object sender, RoutedEventArgs e)
        {
            // Delta E is computed only for the standard Macbeth type, not MacbethDigital, and only
            // when image data is loaded.
            if (Marker != ImageMarkerType.Macbeth)
            {
                return;
            }

            if (m_imageData == null)
            {
                return;
            }

            CalcAndDisplayDeltaEForImage();
        }

        /// <summary>
        /// Histogram menu item click event handler
        /// </summary>
        private void HistogramMenu_Click(object sender, RoutedEventArgs e)
        {
            // An existing histogram is brought forward: docked panels through Dock.Selection, a
            // floating window through Activate. No second histogram is created.
            if (m_histogram != null)
            {
                if (Dock != null)
                {
                    Dock.Selection = m_histogram;
                }
                else if (m_histogramHost != null)
                {
                    m_histogramHost.Activate();
                }
            }
            else if (m_imageData != null)
            {
                m_histogram = new HistogramControl();
                m_histogram.ImageView = this;
                if (Dock != null)
                {
                    // With a synced partner, the histogram docks at the right and top with the
                    // extra size arguments. Otherwise it docks below this viewer.
                    if (m_sync != null)
                    {
                        Dock.Add("Histogram: " + m_imageData.DisplayName, m_histogram, true, Location.Right, Location.Top,
                                 DockingManager.TAB_POS_END, 25, 700, 500, true);
                    }
                    else
                    {
                        Dock.Add("Histogram: " + m_imageData.DisplayName, m_histogram, true, this, Location.Bottom, DockingManager.TAB_POS_END, 25);
                    }
                }
                else
                {
                    // Without a docking manager, the histogram opens in its own QWindow, with a
                    // Closing handler attached.
                    m_histogramHost = new QWindow();
                    m_histogramHost.Content = m_histogram;
                    m_histogramHost.Title = "Histogram: " + m_imageData.DisplayName;
                    m_histogramHost.Closing += HistogramHost_Closing;
                    m_histogramHost.Show();
                }
            }
        }

        /// <summary>
        /// Color Curve menu item click event handler
        /// </summary>
        private void ColorCurveMenu_Click(object sender, RoutedEventArgs e)
        {
            // Follows the same pattern as the histogram: reuse and bring forward if present,
            // otherwise create it docked or in its own window, placed the same way.
            if (m_colorCurve != null)
            {
                if (Dock != null)
                {
                    Dock.Selection = m_colorCurve;
                }
                else if (m_colorCurveHost != null)
                {
                    m_colorCurveHost.Activate();
                }
            }
            else if (m_imageData != null)
            {
                m_colorCurve = new ColorCurveControl();
                m_colorCurve.ImageView = this;
                if (Dock != null)
                {
                    if (m_sync != null)
                    {
                        Dock.Add("Color Curve: " + m_imageData.DisplayName, m_colorCurve, true, Location.Right, Location.Top,
                                 DockingManager.TAB_POS_END, 25, 700, 500, true);
                    }
                    else
                    {
                        Dock.Add("Color Curve: " + m_imageData.DisplayName, m_colorCurve, true, this, Location.Bottom, DockingManager.TAB_POS_END, 25);
                    }
                }
                else
                {
                    m_colorCurveHost = new QWindow();
                    m_colorCurveHost.Content = m_colorCurve;
                    m_colorCurveHost.Title = "Color Curve: " + m_imageData.DisplayName;
                    m_colorCurveHost.Closing += ColorCurveHost_Closing;
                    m_colorCurveHost.Show();
                }
            }
        }
    }
}
