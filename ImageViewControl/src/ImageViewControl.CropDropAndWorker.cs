/*
 * Connects this viewer's user interface to its image state. Chart point selections become selected
 * AWB grid markers, and the Raw, Demosaic and Grayscale menu items set the image's display flags.
 * Dropped image files are passed on through ImageDropEvent, and the crop check box and text boxes
 * drive CropBitmap, the cached m_sync difference and the on-screen selection rectangle. A
 * BackgroundWorker writes per-rectangle colour averages to a StreamWriter while updating the
 * progress bar, then shows a result message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using RalnoZa;
using Microsoft.Win32;
using RALNOZA.WPF.Controls;
using static RalnoZa.DockingManager;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ImageViewControl.xaml
    /// </summary>
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        /// <summary>
        /// Switches the marker mode to AWBStats if it is not already set, clears every marker's
        /// Selected flag, then selects one marker per chart point. Index2 is divided by
        /// HorizontalOffset, and only exact multiples select anything: with an offset of 4, Index2
        /// 8 selects Markers[Index1, 2] and Index2 6 is skipped.
        /// </summary>
        private void Chart_PointsSelected(object sender, ChartPoint[] points)
        {
            if (m_markerType != ImageMarkerType.AWBStats)
            {
                SetMarker(ImageMarkerType.AWBStats, true);
            }

            if (m_imageData.AWBDecision.Markers != null)
            {
                // Unselect all parts of the grid
                int cols = m_imageData.AWBDecision.Markers.GetUpperBound(0);
                int rows = m_imageData.AWBDecision.Markers.GetUpperBound(1);
                for (int c = m_imageData.AWBDecision.Markers.GetLowerBound(0); c <= cols; c++)
                {
                    for (int r = m_imageData.AWBDecision.Markers.GetLowerBound(1); r <= rows; r++)
                    {
                        AWBDecisionMap.Marker marker = m_imageData.AWBDecision.Markers[c, r];
                        if (marker != null)
                        {
                            marker.Selected = false;
                        }
                    }
                }

                // Select on the points from the chart
                if (points != null)
                {
                    foreach (ChartPoint pt in points)
                    {
                        try
                        {
                            if (pt.Index2 % m_imageData.AWBDecision.HorizontalOffset == 0)
                            {
                                var x = pt.Index2 / m_imageData.AWBDecision.HorizontalOffset;
                                m_imageData.AWBDecision.Markers[pt.Index1, x].Selected = true;
                            }
                        }
                        catch (Exception) { }
                    }
                }

                // Runs even when points is null, so clearing the selection still appears on
                // screen.
                DrawMarkers(true);
            }
        }

        /// <summary>
        /// The three display-mode handlers keep exactly one menu item checked and the header in
        /// step with it. Grayscale and Demosaic are never set true together. With no image loaded,
        /// only the menu changes.
        /// </summary>
        private void RawMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RawDisplay.Header = "Raw";
            RawMenuItem.IsChecked = true;
            DemosaicMenuItem.IsChecked = false;
            GrayscaleMenuItem.IsChecked = false;

            if (m_imageData != null)
            {
                m_imageData.Grayscale = false;
                m_imageData.Demosaic = false;
                Redraw();
            }
        }

        private void DemosaicMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RawDisplay.Header = "Demosaic";
            RawMenuItem.IsChecked = false;
            DemosaicMenuItem.IsChecked = true;
            GrayscaleMenuItem.IsChecked = false;

            if (m_imageData != null)
            {
                m_imageData.Grayscale = false;
                m_imageData.Demosaic = true;
                Redraw();
            }
        }

        private void GrayscaleMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RawDisplay.Header = "Grayscale";
            RawMenuItem.IsChecked = false;
            DemosaicMenuItem.IsChecked = false;
            GrayscaleMenuItem.IsChecked = true;

            if (m_imageData != null)
            {
                m_imageData.Grayscale = true;
                m_imageData.Demosaic = false;
                Redraw();
            }
        }

        /// <summary>
        /// The copy effect is offered as soon as any one dropped file has a recognised format;
        /// otherwise the drop is refused.
        /// </summary>
        private void ImageViewControl_DragOver(object sender, DragEventArgs e)
        {
            bool ok = false;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        string ext = Path.GetExtension(file).ToLower();
                        if (ChromatixImage.GetFileFormat(file) != ImageFileFormat.Undefined)
                        {
                            ok = true;
                            break;
                        }
                    }
                }
            }

            e.Effects = ok ? DragDropEffects.Copy : DragDropEffects.None;
            e.Handled = true;
        }

        private void ImageViewControl_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // The drop side comes from the pointer X against half the control width. With
                // ActualWidth 800, X 350 gives Left and X 400 gives Right.
                Point dropp = WPFUtilities.GetPosition(this);
                Location location = dropp.X < ActualWidth / 2 ? Location.Left : Location.Right;
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        if (ChromatixImage.GetFileFormat(file) != ImageFileFormat.Undefined)
                        {
                            e.Handled = true;
                            ImageDropEvent?.Invoke(this, file, location);
                            // Only the first recognised file raises the event. If no file is
                            // recognised, Handled stays false.
                            break; // we only allow one at a time.
                        }
                    }
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Checked once at load, so drops are enabled only if ImageDropEvent already had a
            // handler by then.
            AllowDrop = ImageDropEvent != null;
        }

        /// <summary>
        /// All four margins are zero while cropping is disabled, and a text box that fails to parse
        /// contributes 0. The constructor takes left, top, right, bottom, which differs from the
        /// parse order above.
        /// </summary>
        private CropSettings Crop
        {
            get
            {
                int left = 0;
                int right = 0;
                int top = 0;
                int bottom = 0;
                if (EnableCrop.IsChecked == true)
                {
                    int.TryParse(CropLeft.Text, out left);
                    int.TryParse(CropRight.Text, out right);
                    int.TryParse(CropTop.Text, out top);
                    int.TryParse(CropBottom.Text, out bottom);
                }
                return new CropSettings(left, top, right, bottom);
            }
        }

        /// <summary>
        /// Besides showing or hiding the crop controls, it discards any selection rectangle, ends
        /// any mouse action and re-enables the toolbar. It then pushes the new crop to the image
        /// and clears m_sync.m_diff so the difference is rebuilt at the next Redraw.
        /// </summary>
        private void EnableCrop_Checked(object sender, RoutedEventArgs e)
        {
            SelectCropIcon.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropLeftLabel.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropLeft.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropTopLabel.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropTop.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropRightLabel.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropRight.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropBottomLabel.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            CropBottom.Visibility = EnableCrop.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            SelectCropIcon.Background = this.FindResource("Brush.ToolbarItem.Normal.Background") as System.Windows.Media.SolidColorBrush;

            if (m_selectionRect != null)
            {
                ImageBox.Children.Remove(m_selectionRect);
            }
            m_selectionRect = null;
            m_moveAction = MouseMoveAction.None;
            ToolbarEnable(true);

            if (m_imageData != null)
            {
                m_imageData.CropBitmap = Crop;
            }
            if (m_sync != null)
            {
                m_sync.m_diff = null; // invalidate cache
            }
            Redraw();
        }

        /// <summary>
        /// Rejects any typed text that contains a non-digit, so a minus sign cannot be typed and
        /// the margins stay non-negative.
        /// </summary>
        private void Numeric_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            var textBox = sender as System.Windows.Controls.TextBox;
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        private void Crop_TextChanged(object sender, TextChangedEventArgs e)
        {
            // While a crop is being dragged, only the rectangle follows the text, and the image is
            // not re-cropped.
            if (m_moveAction == MouseMoveAction.Cropping || m_moveAction == MouseMoveAction.CroppingResize || m_moveAction == MouseMoveAction.CroppingMove)
            {
                double cropLeft = this.Crop.Left;
                double cropRight = this.Crop.Right;
                double cropTop = this.Crop.Top;
                double cropBottom = this.Crop.Bottom;

                // update cropping rectangle
                if (m_selectionRect != null)
                {
                    // Image pixels convert to screen coordinates by dividing by m_ratio and adding
                    // the offset. With m_ratio 2, cropLeft 100 and m_xOffset 10, the left edge is
                    // at 60.
                    double left = cropLeft / m_ratio + m_xOffset;
                    double top = cropTop / m_ratio + m_yOffset;

                    // The remaining channel width is scaled the same way. A ChannelCropWidth of
                    // 1000 with 100 cropped from each side gives 800 / 2 = 400.
                    double width = (m_imageData.ChannelCropWidth - (cropLeft + cropRight)) / m_ratio;
                    double height = (m_imageData.ChannelCropHeight - (cropTop + cropBottom)) / m_ratio;

                    // Margins larger than the image would give a negative size, so the size is
                    // held at 0.
                    m_selectionRect.Width = Math.Max(0, width);
                    m_selectionRect.Height = Math.Max(0, height);
                    System.Windows.Controls.Canvas.SetLeft(m_selectionRect, left);
                    System.Windows.Controls.Canvas.SetTop(m_selectionRect, top);
                }
            }
            else
            {
                CancelDeltaImageToggle(); // since image may change, delta image will need to be recalculated.

                if (m_imageData != null)
                {
                    // Each read of Crop parses the four text boxes again.
                    m_imageData.CropBitmap = this.Crop;
                    if (m_sync != null)
                    {
                        m_sync.m_diff = null; // invalidate cache
                    }
                }

                Redraw();
            }
        }

        private void Show_Click(object sender, RoutedEventArgs e)
        {
            UpdateStatusBar();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument list must hold the image data, the writer and the rectangles, in that
            // order; casts that fail yield null.
            List<object> args = e.Argument as List<object>;
            if (args != null)
            {
                ChromatixImageData imageData = args[0] as ChromatixImageData;
                StreamWriter fout = args[1] as StreamWriter;
                Rect[] rects = args[2] as Rect[];

                try
                {
                    int Index = 0;
                    ChromatixImageProperties imgProp = null;
                    foreach (Rect rect in rects)
                    {
                        bool is_ret_val = false;

                        (sender as BackgroundWorker).ReportProgress(Index, rects.Length);

                        // The averages are taken from the imageData argument, not from
                        // m_imageData. Images that are neither Bayer nor JPEG leave is_ret_val false,
                        // so no line is written for them.
                        if (imageData.IsBayer)
                        {
                            is_ret_val = imageData.CalculateAverageRGAndBGOfFOV(rect, out imgProp);
                        }
                        else if (imageData.IsJPEG)
                        {
                            is_ret_val = imageData.CalculateAverageRGAndBGOfFOVForJPEG(rect, out imgProp);
                        }

                        if (is_ret_val)
                        {
                            float AvgR = imgProp.AvgR, AvgG = imgProp.AvgG, AvgB = imgProp.AvgB, AvgRG = imgProp.AvgRG, AvgBG = imgProp.AvgBG;
                            // One line per successful rectangle: the index padded to 4 characters,
                            // then R, G and B averages to 3 decimals and the R/G and B/G ratios to
                            // 4 decimals, each padded to 10. Skipped rectangles leave a gap in the
                            // index column.
                            fout.WriteLine("{0,4} {1,10:N3} {2,10:N3} {3,10:N3} {4,10:N4} {5,10:N4}", Index, AvgR, AvgG, AvgB, AvgRG, AvgBG);
                        }
                        Index++;
                    }
                    // The writer is closed on both the normal and the error path, so the output
                    // file is released either way.
                    fout.Close();
                }
                catch (Exception ex)
                {
                    fout.Close();
                    // The exception is returned through Result rather than rethrown, and the
                    // completion handler reads it from there.
                    e.Result = ex;
                }
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int Index = e.ProgressPercentage;
            int Length = (int)e.UserState;
            // Index * CONTINUE_INTERVAL is divided by Length with integer division before the
            // cast, so fractions are truncated. Because reports come before each rectangle, the
            // last value is (n-1)/n of CONTINUE_INTERVAL rather than the full amount.
            this.Progress.Value = (double)((Index * CONTINUE_INTERVAL) / Length);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is reset to empty whether the run succeeded or failed.
            this.Progress.Value = 0;
            Exception exc = e.Result as Exception;
            // Only an exception stored in Result by DoWork counts as failure here. Any other
            // outcome reports success.
            if (exc != null)
            {
                MessageBox.Show(exc.Message, "Error");
            }
            else
            {
                MessageBox.Show("Statistics information was successfully extracted", "Success");
            }
        }
    }
}
