/*
 * Handles the image viewer's mouse interaction, its crop and brightness tools, and its Macbeth
 * chart utilities. The mouse handlers share a small state machine in m_moveAction: MouseDown picks
 * a mode from the button, the marker type and what lies under the cursor, MouseMove updates the
 * drawing for that mode, and MouseUp or MouseLeave commits or drops it. m_movePos holds the drag
 * anchor and m_selectionRect the on-canvas rubber band. An image point maps to canvas space as
 * point / m_ratio plus m_xOffset or m_yOffset. Menu handlers open MTF and statistics panels,
 * docked or in floating windows, and the Macbeth handlers import, export, reset and measure the
 * chart's patch rectangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using RalnoZa;
using RALNOZA.WPF.Controls;
using Microsoft.Win32;
using System.IO;
using System.ComponentModel;
using System.Globalization;

namespace RalnoZa
{
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        /// <summary>
        /// Has three outcomes. If an MTF panel already exists, it is brought forward, either as the
        /// dock selection or by activating its floating window. If no image is loaded, nothing
        /// happens. Otherwise a new MTFTestControl is created and bound to this view. m_mtfTest
        /// stays set until MTFTestHost_Closing clears it, so repeated clicks reuse one panel.
        /// </summary>
        private void MTFTestMenu_Click(object sender, RoutedEventArgs e)
        {
            if (m_mtfTest != null)
            {
                if (Dock != null)
                {
                    Dock.Selection = m_mtfTest;
                }
                else if (m_mtfTestHost != null)
                {
                    m_mtfTestHost.Activate();
                }
            }
            else if (m_imageData != null)
            {
                m_mtfTest = new MTFTestControl();
                m_mtfTest.ImageView = this;

                if (Dock != null)
                {
                    // A linked view in m_sync places the panel in its own right or bottom dock
                    // area with an explicit 700 by 500 size. A lone view adds it as a tab beside
                    // this viewer instead.
                    if (m_sync != null)
                    {
                        Dock.Add("MTF: " + m_imageData.DisplayName, m_mtfTest, true, DockingManager.Location.Right, DockingManager.Location.Bottom, DockingManager.TAB_POS_END, 25, 700, 500);
                    }
                    else
                    {
                        Dock.Add("MTF: " + m_imageData.DisplayName, m_mtfTest, true, this, DockingManager.Location.Tab, DockingManager.TAB_POS_END, 25);
                    }
                }
                else
                {
                    // With no docking manager, the panel goes into a floating QWindow. The Closing
                    // hook clears both fields, so the next click builds a fresh panel rather than
                    // activating a closed window.
                    m_mtfTestHost = new QWindow();
                    m_mtfTestHost.Content = m_mtfTest;
                    m_mtfTestHost.Title = "MTF: " + m_imageData.DisplayName;
                    m_mtfTestHost.Closing += MTFTestHost_Closing;
                    m_mtfTestHost.Show();
                }
            }
        }

        /// <summary>
        /// Mirrors MTFTestMenu_Click for the statistics panel. It uses m_stats and m_statsHost, a
        /// 240 by 540 docked size when linked, and StatsHost_Closing to reset the fields.
        /// </summary>
        private void StatisticsMenu_Click(object sender, RoutedEventArgs e)
        {
            if (m_stats != null)
            {
                if (Dock != null)
                {
                    Dock.Selection = m_stats;
                }
                else if (m_statsHost != null)
                {
                    m_statsHost.Activate();
                }
            }
            else if (m_imageData != null)
            {
                m_stats = new ImageStatisticsControl();
                m_stats.ImageView = this;

                if (Dock != null)
                {
                    if (m_sync != null)
                    {
                        Dock.Add("Statistics: " + m_imageData.DisplayName, m_stats, true, DockingManager.Location.Right, DockingManager.Location.Bottom, DockingManager.TAB_POS_END, 25, 240, 540);
                    }
                    else
                    {
                        Dock.Add("Statistics: " + m_imageData.DisplayName, m_stats, true, this, DockingManager.Location.Tab, DockingManager.TAB_POS_END, 25);
                    }
                }
                else
                {
                    m_statsHost = new QWindow();
                    m_statsHost.Content = m_stats;
                    m_statsHost.Title = "Statistics: " + m_imageData.DisplayName;
                    m_statsHost.Closing += StatsHost_Closing;
                    m_statsHost.Show();
                }
            }
        }

        /// <summary>
        /// The host closing handlers null the control and its window together. The menu handlers
        /// test the control field first, so a stale window reference is never activated after
        /// closing.
        /// </summary>
        private void StatsHost_Closing(object sender, CancelEventArgs e)
        {
            m_stats = null;
            m_statsHost = null;
        }

        private void ColorCurveHost_Closing(object sender, CancelEventArgs e)
        {
            m_colorCurve = null;
            m_colorCurveHost = null;
        }

        private void HistogramHost_Closing(object sender, CancelEventArgs e)
        {
            m_histogram = null;
            m_histogramHost = null;
        }

        private void MTFTestHost_Closing(object sender, CancelEventArgs e)
        {
            m_mtfTest = null;
            m_mtfTestHost = null;
        }

        /// <summary>
        /// Builds a Delta E comparison for the 24 chart patches. A modal illuminant dialog runs
        /// first, and the illuminant it returns loads the reference CIELAB values into data. The
        /// patch RGB is then measured from the current image, Delta E is computed, and measured and
        /// reference Lab values are shown side by side in a new non-modal window.
        /// </summary>
        private unsafe void CalcAndDisplayDeltaEForImage()
        {
            MacbethChartData data = new MacbethChartData();
            IlluminantSelection cct = new IlluminantSelection();
            cct.ShowDialog();
            Illum cct_value = cct.GetCCT();
            data.LoadMCCCIELAB(cct_value);
            // The conversion below runs only when patch extraction succeeds. The Delta E step and
            // the window after the block run in either case.
            if (CalculateRGB(data) == true)
            {
                // Each of the 24 patches has three channel values reached through the unsafe
                // pointer m_RGB[i] + j, and each value is rewritten in place. Values above 0.04045
                // go through the power form of the sRGB decoding curve, ((v + 0.055) / 1.055)^2.4,
                // and values near zero are divided by 12.92. For example, 0.5 becomes (0.555 /
                // 1.055)^2.4, about 0.214, and 0.02 becomes about 0.00155.
                for (int i = 0; i < 24; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {

                        if (*(data.m_RGB[i] + j) > 0.04045)
                        {
                            *(data.m_RGB[i] + j) = Math.Pow(((*(data.m_RGB[i] + j) + 0.055) / 1.055), 2.4);
                        }
                        else if (*(data.m_RGB[i] + j) > -0.04045 && *(data.m_RGB[i] + j) <= 0.04045)
                        {
                            *(data.m_RGB[i] + j) = (*(data.m_RGB[i] + j)) / 12.92;

                        }
                        else
                        {
                            *(data.m_RGB[i] + j) = (-1) * Math.Pow(((*(data.m_RGB[i] + j) + 0.055) / 1.055), 2.4);

                        }
                    }
                }
            }
            // CalculateDeltaE reads the linearized data and fills ccc.m_macbethLab with measured
            // Lab triples. The copy loop below reads those triples.
            ColorCorrectionUtils ccc = new ColorCorrectionUtils();
            ccc.CalculateDeltaE(data);
            Window window = new Window();
            window.Width = 780;
            window.Height = 620;
            DeltaEControl newfrm = new DeltaEControl();
            window.Content = newfrm;
            DeltaEControl.DeltaEData deb = new DeltaEControl.DeltaEData();
            // Copies into deb's two 24 by 3 arrays, measured values in macbethData and reference
            // values in refData, with the patch in the first index and the Lab component in the
            // second. DrawChart needs this layout.
            for (int i = 0; i < 24; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    deb.macbethData[i, j] = ccc.m_macbethLab[i][j];
                    deb.refData[i, j] = *(data.m_RefLab[i] + j);
                }
            }
            newfrm.DrawChart(deb);
            window.Show();
        }

        /// <summary>
        /// Wraps the current image data in a ChromatixImage set to BMP format and automatic colour
        /// temperature. It returns whether ImageUtils could extract the chart's per-patch RGB into
        /// pMacbeth.
        /// </summary>
        private bool CalculateRGB(MacbethChartData pMacbeth)
        {
            ChromatixImage ci = new ChromatixImage(ImageFileFormat.BMP, ColorTemperature.Auto);
            ci.AddImage(m_imageData);

            return ImageUtils.ExtractMacbethChartRGB(ci, pMacbeth);
        }

        /// <summary>
        /// Besides dropping the viewer reference, unchecks the debug-info menu item so the menu
        /// matches the closed window.
        /// </summary>
        private void MetadataViewer_Closing(object sender, CancelEventArgs e)
        {
            m_metadataViewer = null;
            DebugInfoMenu.IsChecked = false;
        }

        private void FitButton_Click(object sender, RoutedEventArgs e)
        {
            Zoom(ZOOM_FIT, true, new Point(), true);
        }

        private void OriginalSizeButton_Click(object sender, RoutedEventArgs e)
        {
            Zoom(ZOOM_FULL, true, new Point(), true);
        }

        private void BrightnessIcon_Click(object sender, RoutedEventArgs e)
        {
            BrightnessSlider.Value = 0;
        }

        /// <summary>
        /// Toggles crop mode. On entry, it shows the current crop margins in the four text boxes,
        /// draws a rectangle over the kept area and disables most of the toolbar. On exit, it
        /// removes the rectangle, applies the text-box values through Crop_TextChanged and
        /// re-enables the toolbar.
        /// </summary>
        private void SelectCropIcon_Click(object sender, RoutedEventArgs e)
        {
            if (m_moveAction != MouseMoveAction.Cropping)
            {
                // The Crop values are read into locals first, because the text boxes are about to
                // be blanked and Crop may be recomputed from them.
                int left = Crop.Left;
                int right = Crop.Right;
                int top = Crop.Top;
                int bottom = Crop.Bottom;

                // The boxes are blanked and pending UI work is flushed while the mode is not yet
                // Cropping. The values are written back only after the mode switch, so the later
                // TextChanged events see Cropping active.
                CropLeft.Text = null;
                CropRight.Text = null;
                CropTop.Text = null;
                CropBottom.Text = null;
                WPFUtilities.DoEvents();

                m_moveAction = MouseMoveAction.Cropping;
                CropLeft.Text = left.ToString();
                CropRight.Text = right.ToString();
                CropTop.Text = top.ToString();
                CropBottom.Text = bottom.ToString();

                SelectCropIcon.Background = FindResource("Brush.ToolbarItem.Selected.Background") as SolidColorBrush;

                if (m_selectionRect != null)
                {
                    ImageBox.Children.Remove(m_selectionRect);
                }

                // The margins become a canvas rectangle. For example, left 100, right 200, top 50,
                // ChannelCropWidth 1000, m_ratio 2 and m_xOffset 10 give x = 100 / 2 + 10 = 60 and
                // width = (1000 - 300) / 2 = 350. Math.Max stops margins larger than the image
                // from giving a negative size.
                m_movePos = new Point(left, top);
                m_selectionRect = new Rectangle();
                double x = left / m_ratio + m_xOffset;
                double y = top / m_ratio + m_yOffset;
                double width = (m_imageData.ChannelCropWidth - (left + right)) / m_ratio;
                double height = (m_imageData.ChannelCropHeight - (top + bottom)) / m_ratio;

                m_selectionRect.Stroke = FindResource("Brush.Panel.Title.Background") as SolidColorBrush;
                m_selectionRect.Fill = new SolidColorBrush(Color.FromArgb(85, 42, 43, 44));
                m_selectionRect.Width = Math.Max(0, width);
                m_selectionRect.Height = Math.Max(0, height);
                Canvas.SetLeft(m_selectionRect, x);
                Canvas.SetTop(m_selectionRect, y);
                ImageBox.Children.Add(m_selectionRect);

                // The toolbar stays off for the whole crop session. The rectangle's canvas
                // position is fixed by the current m_ratio and offsets, which a zoom would change.
                ToolbarEnable(false);
            }
            else
            {
                m_moveAction = MouseMoveAction.None;
                SelectCropIcon.Background = FindResource("Brush.ToolbarItem.Normal.Background") as SolidColorBrush;

                if (m_selectionRect != null)
                {
                    ImageBox.Children.Remove(m_selectionRect);
                    m_selectionRect = null;
                }

                // Passing nulls calls the text-changed logic directly, so the margins typed or
                // dragged during the session are applied once crop mode ends.
                Crop_TextChanged(null, null);
                ToolbarEnable(true);
            }
        }

        private void ToolbarEnable(bool enable)
        {
            OpenButton.IsEnabled = enable;
            SaveButton.IsEnabled = enable;
            ZoomInButton.IsEnabled = enable;
            ZoomOutButton.IsEnabled = enable;
            ZoomMenu.IsEnabled = enable;
            FitButton.IsEnabled = enable;
            OriginalSizeButton.IsEnabled = enable;
            UtilitiesMenu.IsEnabled = enable;
            MarkMenu.IsEnabled = enable;
        }

        /// <summary>
        /// Any brightness change cancels the delta-image toggle and stores the integer slider value
        /// on the image data. Setting m_sync.m_diff to null makes a linked pair rebuild its
        /// difference image before the redraw.
        /// </summary>
        private void BrightnessSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            CancelDeltaImageToggle();
            ImageData.Brightness = (int)BrightnessSlider.Value;
            if (m_sync != null)
            {
                // Clear the diff image in the sync set so that the diffs are recalculated.
                m_sync.m_diff = null;
            }
            Redraw();
        }

        /// <summary>
        /// Each wheel notch moves the slider by exactly 1, and the Minimum and Maximum checks stop
        /// the step at either end. The changed Value fires BrightnessSlider_ValueChanged. Marking
        /// the event handled keeps the wheel from also zooming or scrolling a parent.
        /// </summary>
        private void BrightnessSlider_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                if (BrightnessSlider.Value < BrightnessSlider.Maximum)
                {
                    BrightnessSlider.Value += 1;
                }
            }
            else if (BrightnessSlider.Value > BrightnessSlider.Minimum)
            {
                BrightnessSlider.Value -= 1;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Zooms around the cursor position in ImageBox coordinates. A zero Delta does nothing.
        /// </summary>
        private void ImageBox_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                Zoom(ZOOM_IN, false, e.GetPosition(ImageBox), true);
            }
            else if (e.Delta < 0)
            {
                Zoom(ZOOM_OUT, false, e.GetPosition(ImageBox), true);
            }
        }

        /// <summary>
        /// Fills the pixel readout for an image point. It shows position, RGB, HSV, HSL and YCbCr
        /// values with chroma magnitude, then mirrors the same point to a linked viewer and
        /// remembers it in m_statsPoint.
        /// </summary>
        public void ShowPixelStats(Point point, bool sync = true)
        {
            // Outside the crop modes, the crop origin is added so the shown position is in
            // full-image coordinates. For example, point.X 10 with Crop.Left 100 shows 110. In the
            // crop modes, the point is shown unchanged.
            if (m_moveAction != MouseMoveAction.Cropping &&
                m_moveAction != MouseMoveAction.CroppingResize &&
                m_moveAction != MouseMoveAction.CroppingMove)
            {
                PixelXPos.Text = (point.X + Crop.Left).ToString("F0");
                PixelYPos.Text = (point.Y + Crop.Top).ToString("F0");
            }
            else
            {
                PixelXPos.Text = point.X.ToString("F0");
                PixelYPos.Text = point.Y.ToString("F0");
            }
            PixelData pdata = ImageData.GetPixel((int)point.X, (int)point.Y, false);
            PixelRed.Text = pdata.R.ToString("F0");
            PixelBlue.Text = pdata.B.ToString("F0");
            PixelGreen.Text = pdata.G.ToString("F0");

            Hue.Text = pdata.Hue.ToString("F1");
            Sat.Text = (pdata.Saturation * 100).ToString("F1") + "%";
            HueValue.Text = (pdata.HSValue * 100).ToString("F1") + "%";

            HSLHue.Text = pdata.Hue.ToString("F1");
            HSLSat.Text = (pdata.HSLSaturation * 100).ToString("F1") + "%";
            Lightness.Text = (pdata.Lightness * 100).ToString("F1") + "%";

            double Y, Cb, Cr;
            string data1, data2;
            // A PixelYuvUpdate subscriber can supply its own Y, Cb and Cr values and two extra
            // text lines. Without one, the pixel's own values are used and the extra lines are
            // left empty.
            if (PixelYuvUpdate != null)
            {
                PixelYuvUpdate(point, out Y, out Cb, out Cr, out data1, out data2);
            }
            else
            {
                Y = pdata.Y;
                Cb = pdata.Cb;
                Cr = pdata.Cr;
                data1 = string.Empty;
                data2 = string.Empty;
            }

            // Centered
            int centerValue = 1 << (m_imageData.BPP - 1);

            // Cb and Cr are centred on 1 << (BPP - 1) before taking the chroma length. With BPP 8
            // the centre is 128, so Cb 140 and Cr 120 give U = 12, V = -8 and C = sqrt(144 + 64),
            // about 14.4.
            double U = Cb - centerValue;
            double V = Cr - centerValue;

            double C = Math.Sqrt(U * U + V * V);

            PixelY.Text = Y.ToString("F0");
            PixelCb.Text = Cb.ToString("F0");
            PixelCr.Text = Cr.ToString("F0");
            Chromaticity.Text = C.ToString("F1");
            ExtraData1.Text = data1;
            ExtraData2.Text = data2;

            // The linked viewer is called with sync false, so it doesn't call back and the two
            // views don't recurse forever.
            if (sync)
            {
                m_sync?.ShowPixelStats(point, false);
            }
            m_statsPoint = point;

        }

        /// <summary>
        /// Runs the per-mode drag logic only while the cursor is over the bitmap. Off the bitmap, a
        /// marker being moved is removed and the cross cursor is cleared.
        /// </summary>
        private void ImageBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_imageData == null)
            {
                return;
            }
            var point = GetImagePoint();
            if ((point.X >= 0) && (point.X < m_imageData.BitmapWidth) &&
                (point.Y >= 0) && (point.Y < m_imageData.BitmapHeight))
            {
                // The override cursor is set only when none is active, so an existing override
                // isn't replaced on every move.
                if (Mouse.OverrideCursor == null)
                {
                    Mouse.OverrideCursor = Cursors.Cross;
                }
                ShowPixelStats(point);

                if (m_moveAction == MouseMoveAction.Cropping)
                {
                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
                        // Normalises the drag from the anchor in m_movePos to the cursor, so
                        // dragging up or left still gives a positive rectangle. The right and
                        // bottom text boxes hold margins, not edges. With ChannelCropWidth 1000, a
                        // drag from x 100 to 600 shows left 100 and right 1000 - 600 = 400.
                        int left = (int)Math.Min(m_movePos.X, point.X);
                        int top = (int)Math.Min(m_movePos.Y, point.Y);
                        int right = (int)Math.Max(m_movePos.X, point.X);
                        int bottom = (int)Math.Max(m_movePos.Y, point.Y);
                        double x = left / m_ratio + m_xOffset;
                        double y = top / m_ratio + m_yOffset;
                        double width = (right - left) / m_ratio;
                        double height = (bottom - top) / m_ratio;

                        int crop_right = m_imageData.ChannelCropWidth - right;
                        int crop_bottom = m_imageData.ChannelCropHeight - bottom;

                        Canvas.SetLeft(m_selectionRect, x);
                        Canvas.SetTop(m_selectionRect, y);
                        m_selectionRect.Width = width;
                        m_selectionRect.Height = height;
                        CropLeft.Text = left.ToString();
                        CropRight.Text = crop_right.ToString();
                        CropTop.Text = top.ToString();
                        CropBottom.Text = crop_bottom.ToString();
                    }
                    else
                    {
                        // With the button up, the move only updates the hover state from
                        // CheckMarkerChange, which can tell MouseDown what sits under the cursor.
                        CheckMarkerChange(point);
                    }
                }
                else if (m_moveAction == MouseMoveAction.CroppingResize)
                {
                    ResizeMarkers(point);
                }
                else if (m_moveAction == MouseMoveAction.CroppingMove)
                {
                    MoveMarkers(point);
                }
                else if (m_moveAction == MouseMoveAction.Selecting)
                {
                    // Rubber band for AWB grid selection. It spans from the anchor to the cursor
                    // in any direction and is converted to canvas space the same way as the crop
                    // rectangle.
                    double x = Math.Min(m_movePos.X, point.X) / m_ratio + m_xOffset;
                    double y = Math.Min(m_movePos.Y, point.Y) / m_ratio + m_yOffset;
                    double width = Math.Abs(m_movePos.X - point.X) / m_ratio;
                    double height = Math.Abs(m_movePos.Y - point.Y) / m_ratio;
                    Canvas.SetLeft(m_selectionRect, x);
                    Canvas.SetTop(m_selectionRect, y);
                    m_selectionRect.Width = width;
                    m_selectionRect.Height = height;
                }
                else if (m_moveAction == MouseMoveAction.Panning)
                {
                    // Panning works in ImageGrid screen coordinates, not image coordinates. Each
                    // move pans by the distance since the last event, then moves the anchor
                    // forward so the deltas don't add up.
                    Point pos = e.GetPosition(ImageGrid);
                    Pan(pos.X - m_movePos.X, pos.Y - m_movePos.Y);
                    m_movePos = pos;
                }
                else if (m_moveAction == MouseMoveAction.Changing)
                {
                    if (m_moveMarker != MARKER_NONE)
                    {
                        MoveMarkers(point);
                    }
                    else if (m_resizeMarker != MARKER_NONE)
                    {
                        ResizeMarkers(point);
                    }
                }
                else if (m_moveAction == MouseMoveAction.Adding)
                {
                    // Adding gives a live preview. POI markers follow the cursor, and rectangle
                    // markers grow with false as the second argument, while MouseUp repeats the
                    // call with true.
                    if (m_markerType == ImageMarkerType.POI)
                    {
                        AddPOIMarker(point);
                    }
                    else
                    {
                        AddRectangleMarker(point, false);
                    }
                }
                else
                {
                    CheckMarkerChange(point);
                }
            }
            else
            {
                // Dragging an existing marker off the bitmap deletes it, for POI, standard and DCC
                // markers only.
                if (m_moveAction == MouseMoveAction.Changing)
                {
                    if (m_moveMarker != MARKER_NONE)
                    {
                        if (m_markerType == ImageMarkerType.POI)
                        {
                            RemovePOIMarker(m_moveMarker);
                        }
                        else if (m_markerType == ImageMarkerType.Marker || m_markerType == ImageMarkerType.DCCMarker)
                        {
                            RemoveRectangleMarker(m_moveMarker);
                        }
                    }
                }

                if (Mouse.OverrideCursor != null)
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// Right button starts panning, anchored in ImageGrid coordinates. Left button picks the
        /// mode from the crop state, the marker under the cursor and the current marker type. A
        /// press with no image loaded is ignored.
        /// </summary>
        private void ImageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (m_imageData == null)
            {
                return;
            }
            if (e.RightButton == MouseButtonState.Pressed)
            {
                m_moveAction = MouseMoveAction.Panning;
                m_movePos = e.GetPosition(ImageGrid);
            }
            else if (e.LeftButton == MouseButtonState.Pressed)
            {
                var point = GetImagePoint();

                if (m_moveAction == MouseMoveAction.Cropping)
                {
                    // The grab tolerance is 5 screen units converted to image pixels, with a floor
                    // of 1. For example, m_ratio 2 gives 10 pixels and m_ratio 0.1 gives 0.5,
                    // which is raised to 1.
                    double offset = 5 * m_ratio;
                    if (offset < 1)
                    {
                        offset = 1;
                    }

                    // Converts the rectangle back from canvas to image coordinates, the inverse of
                    // the divide-then-offset mapping, so it can be tested against the image-space
                    // point.
                    double crop_left = (Canvas.GetLeft(m_selectionRect) - m_xOffset) * m_ratio;
                    double crop_top = (Canvas.GetTop(m_selectionRect) - m_yOffset) * m_ratio;
                    double crop_right = crop_left + m_selectionRect.Width * m_ratio;
                    double crop_bottom = crop_top + m_selectionRect.Height * m_ratio;
                    double crop_midx = (crop_left + crop_right) / 2;
                    double crop_midy = (crop_top + crop_bottom) / 2;

                    // Pressing within the tolerance of the bottom-right corner resizes the
                    // rectangle. Pressing within ten times the tolerance of its centre moves it.
                    // The corner is tested first, so it wins where the two zones overlap.
                    if (Math.Abs(crop_right - point.X) <= offset && Math.Abs(crop_bottom - point.Y) <= offset)
                    {
                        m_moveAction = MouseMoveAction.CroppingResize;
                        m_movePos = point;
                    }
                    else if (Math.Abs(crop_midx - point.X) <= offset * 10 && Math.Abs(crop_midy - point.Y) <= offset * 10)
                    {
                        m_moveAction = MouseMoveAction.CroppingMove;
                        m_movePos = point;
                    }
                    else
                    {
                        // Anywhere else starts a new rectangle at the press point. The mode stays
                        // Cropping, so the drag in MouseMove redraws from this anchor.
                        m_movePos = point;
                        double x = point.X / m_ratio + m_xOffset;
                        double y = point.Y / m_ratio + m_yOffset;

                        if (m_selectionRect == null)
                        {
                            m_selectionRect = new Rectangle();
                        }
                        m_selectionRect.Width = 1;
                        m_selectionRect.Height = 1;
                        Canvas.SetLeft(m_selectionRect, x);
                        Canvas.SetTop(m_selectionRect, y);
                    }
                }
                else
                {
                    // With nothing under the cursor, the addable marker types enter Adding and
                    // return at once, so none of the branches below run for them.
                    if (m_moveMarker == MARKER_NONE && m_resizeMarker == MARKER_NONE)
                    {
                        if (m_markerType == ImageMarkerType.Marker || m_markerType == ImageMarkerType.DCCMarker ||
                            m_markerType == ImageMarkerType.LightSourceMarker || m_markerType == ImageMarkerType.POI)
                        {
                            m_moveAction = MouseMoveAction.Adding;
                            m_movePos = point;
                            return;
                        }
                    }
                    // The move or resize index is non-negative when the hover check found a marker
                    // under the cursor. The drag then edits that marker.
                    if (m_moveMarker != MARKER_NONE || m_resizeMarker != MARKER_NONE)
                    {
                        m_moveAction = MouseMoveAction.Changing;
                        m_movePos = point;
                    }
                    else if (m_markerType == ImageMarkerType.AWBStats)
                    {
                        // AWB statistics selection replaces any earlier rubber band with a fresh 1
                        // by 1 rectangle at the press point. MouseMove then grows it.
                        if (m_selectionRect != null)
                        {
                            ImageBox.Children.Remove(m_selectionRect);
                        }

                        m_moveAction = MouseMoveAction.Selecting;
                        m_movePos = point;
                        m_selectionRect = new Rectangle();
                        double x = point.X / m_ratio + m_xOffset;
                        double y = point.Y / m_ratio + m_yOffset;

                        m_selectionRect.Stroke = FindResource("Brush.Panel.Title.Background") as SolidColorBrush;
                        m_selectionRect.Fill = new SolidColorBrush(Color.FromArgb(85, 42, 43, 44));
                        m_selectionRect.Width = 1;
                        m_selectionRect.Height = 1;
                        Canvas.SetLeft(m_selectionRect, x);
                        Canvas.SetTop(m_selectionRect, y);
                        ImageBox.Children.Add(m_selectionRect);
                    }
                    else if (m_markerType == ImageMarkerType.ACEBrGaMarker ||
                             m_markerType == ImageMarkerType.ACECcMarker ||
                             m_markerType == ImageMarkerType.ACERgMarker)
                    {
                        // For the ACE line-marker types, a press collapses both line points onto
                        // the click and enters Changing with resize index 0 and the line-end flag
                        // set. The following drag then goes through ResizeMarkers.
                        m_lineMarker[0].X = point.X;
                        m_lineMarker[0].Y = point.Y;
                        m_lineMarker[1].X = point.X;
                        m_lineMarker[1].Y = point.Y;
                        m_resizeMarker = 0;
                        m_resizeLineEnd = true;
                        m_moveAction = MouseMoveAction.Changing;
                        m_movePos = point;
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the control ends any non-crop action. A marker that was being moved is deleted,
        /// as when it is dragged off the bitmap. The crop modes are kept, so the user can leave and
        /// come back without leaving crop mode.
        /// </summary>
        private void ImageBox_MouseLeave(object sender, MouseEventArgs e)
        {
            if (m_moveAction == MouseMoveAction.Changing && m_moveMarker != MARKER_NONE)
            {
                if (m_markerType == ImageMarkerType.POI)
                {
                    RemovePOIMarker(m_moveMarker);
                }
                else if (m_markerType == ImageMarkerType.Marker || m_markerType == ImageMarkerType.DCCMarker)
                {
                    RemoveRectangleMarker(m_moveMarker);
                }
            }
            if (m_moveAction != MouseMoveAction.Cropping &&
                m_moveAction != MouseMoveAction.CroppingResize &&
                m_moveAction != MouseMoveAction.CroppingMove)
            {
                m_moveAction = MouseMoveAction.None;
            }
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Commits whatever the press and drag started, then returns to None unless crop mode is
        /// active.
        /// </summary>
        private void ImageBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The crop resize and move modes end at release, and the mode goes back to plain
            // Cropping. The next press then runs the corner and centre hit-test again.
            if (m_moveAction == MouseMoveAction.Cropping ||
                m_moveAction == MouseMoveAction.CroppingResize ||
                m_moveAction == MouseMoveAction.CroppingMove)
            {
                m_moveAction = MouseMoveAction.Cropping;
            }
            else if (m_moveAction == MouseMoveAction.Adding)
            {
                if (m_markerType == ImageMarkerType.POI)
                {
                    AddPOIMarker(m_movePos);
                }
                else
                {
                    AddRectangleMarker(m_movePos, true);
                }
            }
            else if (m_moveAction == MouseMoveAction.Selecting && m_markerType == ImageMarkerType.AWBStats)
            {
                // Builds the selection rectangle in image coordinates from the anchor and the
                // release point. A marker cell is selected when either rectangle contains the
                // other, so a tiny click inside a single cell still selects that cell.
                List<int> indices = new List<int>();
                var point = GetImagePoint();
                Rect r = new Rect(Math.Min(m_movePos.X, point.X),
                                  Math.Min(m_movePos.Y, point.Y),
                                  Math.Abs(m_movePos.X - point.X),
                                  Math.Abs(m_movePos.Y - point.Y));
                var markers = m_imageData.AWBDecision.Markers;
                int cols = markers.GetUpperBound(0);
                int rows = markers.GetUpperBound(1);
                for (int x = markers.GetLowerBound(0); x <= cols; ++x)
                {
                    for (int y = markers.GetLowerBound(1); y <= rows; ++y)
                    {
                        AWBDecisionMap.Marker marker = markers[x, y];
                        if (marker != null)
                        {
                            marker.Selected = r.Contains(marker.Rectangle) || marker.Rectangle.Contains(r);
                        }
                    }
                }

                if (m_imageData != null)
                {
                        if (m_imageData.Metadata != null)
                        {
                            if (m_statsChart != null)
                            {
                                ChartLine line = m_statsChart.GetLine("Grid Stats");

                                if (line != null)
                                {
                                    foreach (ChartPoint cp in line.Points)
                                    {
                                        try
                                        {
                                            // Maps selected grid cells onto points of the Grid
                                            // Stats chart line. In Spectra metadata, only points
                                            // whose Index2 is a multiple of HorizontalOffset match
                                            // a column, at Index2 / HorizontalOffset. For example,
                                            // offset 4 maps Index2 8 to column 2 and skips Index2
                                            // 6.
                                            if (m_imageData.Metadata.Format == MetadataFormat.Spectra)
                                            {
                                                if ((cp.Index2 % m_imageData.AWBDecision.HorizontalOffset) == 0)
                                                {
                                                    int col_index = cp.Index2 / m_imageData.AWBDecision.HorizontalOffset;
                                                    AWBDecisionMap.Marker marker =
                                                        m_imageData.AWBDecision.Markers[cp.Index1, col_index];
                                                    if (marker != null)
                                                    {
                                                        if (marker.Selected)
                                                        {
                                                            indices.Add(cp.LineIndex);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Other formats index the marker grid directly by
                                                // the point's two indices. Any point whose lookup
                                                // throws is skipped by the empty catch, and the loop
                                                // goes on.
                                                if (m_imageData.AWBDecision.Markers[cp.Index1, cp.Index2].Selected)
                                                {
                                                    indices.Add(cp.LineIndex);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // The collected line indices replace the chart's selection, so
                                    // the chart highlights the same cells as the image.
                                    var selectedPoints = new ChartControl.SelectPointsClass[]
                                    {
                                    new ChartControl.SelectPointsClass("Grid Stats", indices.ToArray())
                                    };
                                    m_statsChart.SelectPoints(selectedPoints);
                                }
                            }
                        }
                }

                DrawMarkers(true);
                SendMarkerChangedEvent();
            }
            else if (m_moveAction == MouseMoveAction.Changing)
            {
                // Committing a drag of the ROI markers publishes the edited rectangles as the
                // image ROIs.
                if (m_markerType == ImageMarkerType.ROI)
                {
                    ImageData.ROIs = m_multiRectMarkers;
                }
                SendMarkerChangedEvent();
            }

            if (m_moveAction != MouseMoveAction.Cropping)
            {
                m_moveAction = MouseMoveAction.None;
            }
        }

        /// <summary>
        /// Reads every remaining line into an array. A line whose read throws is left out, and
        /// reading continues until the end of the stream.
        /// </summary>
        private string[] ReadLines(StreamReader file)
        {
            List<string> lineReader = new List<string>();
            while (!file.EndOfStream)
            {
                try
                {
                    string lineChecker = file.ReadLine();                 
                    lineReader.Add(lineChecker);
               
                }
                catch {
                }
               
            }

            return lineReader.ToArray();
        }

        /// <summary>
        /// Loads Macbeth patch rectangles from a text file with one left,top,width,height line per
        /// patch. The line count alone picks the chart variant, so the file must hold exactly as
        /// many lines as one of the two marker sets.
        /// </summary>
        private void MacbethImport_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFile = new Microsoft.Win32.OpenFileDialog();
            openFile.Filter = "MCC Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (openFile.ShowDialog() == true)
            {
                string error = null;
                int lineNo = 0;

                StreamReader file = new StreamReader(openFile.OpenFile());
                {
                    if (file != null)
                    {
                        double fTemp;
                        string[] lines = ReadLines(file);
                        file.Close();

                        //Check the number of lines/entries, this ensures we load the correct import file
                        if (lines.Length == m_macbethOrigMP.Count)
                        {
                            // Assigning Marker switches the viewer to the matching Macbeth marker
                            // type before the rectangles are overwritten.
                            Marker = ImageMarkerType.MacbethMarker;
                        }
                        else if (lines.Length == m_macbethSGMP.Count)
                        {
                            Marker = ImageMarkerType.MacbethMarkerSG;
                        }
                        else
                        {
                            Message.Show("Invalid Macbeth export file.");
                            return;
                        }

                        // The loop stops at the shorter of the file and the marker array. Lines
                        // are numbered from 1 for the error message. Parsing uses the invariant
                        // culture, so a decimal point is always a dot.
                        for (int i = 0; i < lines.Length && i < m_multiRectMarkers.Length; ++i)
                        {
                            string[] entry = lines[i].Split(',');
                            ++lineNo;

                            // On the first bad line or field, the loop stops. Rectangles and
                            // fields already parsed stay as written, so a bad file can leave the
                            // markers partly updated.
                            if (entry.Length != 4)
                            {
                                error = "Incorrect number of entries found. " + entry.Length.ToString() + " found, 4 are required";
                                break;
                            }

                            if (double.TryParse(entry[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                            {
                                m_multiRectMarkers[i].X = fTemp;
                            }
                            else
                            {
                                error = "Bad value (" + entry[0] + ") found for Left";
                                break;
                            }

                            if (double.TryParse(entry[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                            {
                                m_multiRectMarkers[i].Y = fTemp;
                            }
                            else
                            {
                                error = "Bad value (" + entry[1] + ") found for Top";
                                break;
                            }

                            if (double.TryParse(entry[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                            {
                                m_multiRectMarkers[i].Width = fTemp;
                            }
                            else
                            {
                                error = "Bad value (" + entry[2] + ") found for Width";
                                break;
                            }

                            if (double.TryParse(entry[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                            {
                                m_multiRectMarkers[i].Height = fTemp;
                            }
                            else
                            {
                                error = "Bad value (" + entry[3] + ") found for Height";
                                break;
                            }
                        }

                        if (error != null)
                        {
                            Message.Show("MCC Format error at line " + lineNo.ToString() + ": " + error);
                        }
                    }
                }
            }

            // The redraw and change notification run after any parse error and after a cancelled
            // dialog. Only the invalid-count branch returns before them.
            DrawMarkers(true);
            SendMarkerChangedEvent();
        }

        private void MacbethExport_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog fileSave = new Microsoft.Win32.SaveFileDialog();
            fileSave.Filter = "MCC Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (fileSave.ShowDialog() == true)
            {
                StreamWriter file = new StreamWriter(fileSave.OpenFile());
                {
                    if (file != null)
                    {
                        // Writes one line per marker rectangle. The line count therefore matches
                        // the marker set, which is what the import uses to pick the variant.
                        foreach (Rect r in m_multiRectMarkers)
                        {
                            // The values are written in the same left, top, width, height order
                            // that the import reads back. They use the invariant culture format, as
                            // the import parsing does, so a decimal comma never splits a field.
                            file.WriteLine(r.Left.ToString(CultureInfo.InvariantCulture) + "," +
                                           r.Top.ToString(CultureInfo.InvariantCulture) + "," +
                                           r.Width.ToString(CultureInfo.InvariantCulture) + "," +
                                           r.Height.ToString(CultureInfo.InvariantCulture));
                        }
                        file.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a column header to the chosen file and hands the open writer, the image data and
        /// the Macbeth rectangles to m_Worker as a list in that order. The writer is passed on
        /// while open and isn't closed in this method.
        /// </summary>
        private void MacbethStatistics_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog fileSave = new Microsoft.Win32.SaveFileDialog();
            fileSave.Filter = "Text Files (*.txt)|*.txt";
            if (fileSave.ShowDialog() == true)
            {
                StreamWriter file = new StreamWriter(fileSave.OpenFile());
                {
                    if (file != null)
                    {
                        file.WriteLine("Region    Red       Green       Blue        R/G        B/G");
                        file.WriteLine("===========================================================");

                        Rect[] markers = m_imageData.Macbeth;
                        // The worker starts only when the image has Macbeth rectangles. Otherwise
                        // the file holds just the header.
                        if (markers.Length > 0)
                        {
                            List<object> workerParams = new List<object>();
                            workerParams.Add(m_imageData);
                            workerParams.Add(file);
                            workerParams.Add(markers);
                            m_Worker.RunWorkerAsync(workerParams);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the image's default Macbeth rectangles. When a Macbeth marker type is active,
        /// it also pushes them into MultiRectMarkers so the on-screen markers match.
        /// </summary>
        private void MacbethReset_Click(object sender, RoutedEventArgs e)
        {
            if (m_imageData != null)
            {
                m_imageData.ResetMacbethMarkers();
                if ((m_markerType == ImageMarkerType.MacbethMarker) || (m_markerType == ImageMarkerType.MacbethMarkerSG))
                {
                    MultiRectMarkers = m_imageData.Macbeth;
                }
            }
        }
    }
}
