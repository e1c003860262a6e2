using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using System.IO;
using MiveMex.PatchMarkingLibrary;
using RALNOZA.WPF.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Interop;

namespace AutoTune.PatchMarkingLibrary
{
    public partial class RefinePatchMarking : QWindow
    {
        private Image RefineImage;
        private static string resEllipseName = "pointC_";       // constant names of Ellipse's Points.
        private static string EllipseStrokeName = "_strk";      // constant names of Ellipse's stroke image.
        public string coord;
        private string XmlPath;     // Path of XML file.
        private int Mode;           // Mode of the window : Mark LC/HC image, Refine LC/HC patch.
        private int PointCounter;   // Number of points marked on the image.
        private int ContrastMode;   // Mode of the window : LC/HC image.

        // Keep track of the last mouse coordinates.
        private Point? lastMousePoint;
        private enum inCenterFields
        {
            invalid = 0,
            top_left = 1,
            top_right = 2,
            bottom_right = 3,
            bottom_left = 4
        };

        // Switcher.
        private WindowResult windowResult;
        private bool ellipse;

        const int PointsNum = 4;    // Number of points to be marked on the image.

        // Folder containting tune files.
        private string rootFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Talvavan", "Chromatix7");

        // Strings to be shown in the ToolTip.
        private string[] toolTipOrder = { "Top Left", "Top Right", "Bottom Right", "Bottom Left", "Done" };

        // Points marked on the image.
        private List<Point> MetricPoints = new List<Point>();

        // ContextMenu of the image.
        private ContextMenu LcOrHcContext = new ContextMenu();

        // ToolTip following the mouse on the image.
        private ToolTip imageToolTip = new ToolTip();

        // Name of the next point to be marked, shown in the ToolTip.
        private string contentToDisplay = "TOP_LEFT";

        public String Title_1
        {
            get { return "autotune"; }
        }

        // Constructor.
        public RefinePatchMarking()
        {
            InitializeComponent();
            // Marking is on by default, and Mode 1 turns it off in RefinePatchMarking_CreatePatch.
            ellipse = true;     // Mark mode is ON.
        }

        /// <summary>
        /// Show the window as a dialog and return its result.
        /// </summary>
        /// <param name="dialogResult"></param>
        public void ShowDialog(out WindowResult dialogResult)
        {
            // The hook is attached on Loaded because the window handle exists only by then. It is
            // subscribed before ShowDialog because ShowDialog blocks until the window closes.
            Loaded += (s, a) =>
            {
                ((HwndSource)HwndSource.FromDependencyObject(this)).AddHook(WindowProc);
            };
            ShowDialog();
            // This is read after the window has closed, so it holds whatever the close path last
            // set.
            dialogResult = windowResult;
        }

        /// <summary>
        /// Update the window with the user's interactions.
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // On session end the result is set to ok, so the closing handler unloads the image
                // without asking.
                case 0x0011:    // WM_QUERYENDSESSION
                case 0x0016:    // WM_ENDSESSION
                    windowResult = WindowResult.ok;
                    break;
                case 0x0112:    // WM_SYSCOMMAND
                    // The low four bits of the system command are used by the system, so they are
                    // masked off before comparing with SC_CLOSE. For example, 0xF063 & 0xFFF0 =
                    // 0xF060. Setting cancel here is what makes the closing handler ask for
                    // confirmation.
                    if ((LOWORD((int)wParam) & 0xfff0) == 0xf060)   // SC_CLOSE
                        windowResult = WindowResult.cancel;
                    break;

            }
            // The handled flag is left false, so every message still gets its normal processing.
            return IntPtr.Zero;

        }

        /// <summary>
        /// Get the lower 16 bits of an Inetegr.
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private static int LOWORD(int n)
        {
            return (n) & 0xffff;
        }

        #region ContextMenus
        /// <summary>
        /// Initiate the ContextMenu.
        /// </summary>
        private void RefinePatchMarking_InitContextMenus()
        {
            MenuItem coordinateItem = new MenuItem() { Name = "MarkPoints", Header = "Mark Points" };
            coordinateItem.Click += ImageMenuItem_Click;
            LcOrHcContext.Items.Add(coordinateItem);
            ImageGrid.ContextMenu = LcOrHcContext;
        }

        /// <summary>
        /// Methods when an item is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            // Only the Mark Points item turns marking on; any other item turns it off.
            ellipse = false;
            if (item.Name == "MarkPoints")
            {
                ellipse = true;

            }
            else
            {
                ellipse = false;
            }
        }
        #endregion ContextMenus

        #region Initialization
        /// <summary>
        /// Method to create the window's pop-up content.
        /// </summary>
        /// <param name="aXmlPath"> Path of XML file. </param>
        /// <param name="aImage"> Source of the image to be displayed. </param>
        /// <param name="aMode"> Operating mode of the window. </param>
        public void RefinePatchMarking_CreatePatch(String aXmlPath, Image aImage, int aMode)
        {
            RefineImage = aImage;
            XmlPath = aXmlPath;
            // The low nibble selects the mode and the high nibble the contrast. For example, 0x11
            // gives Mode 1 and ContrastMode 0x10 (high contrast). A contrast value other than 0 or
            // 0x10 leaves the title unchanged.
            Mode = aMode & 0x0F;
            ContrastMode = aMode & 0xF0;

            if (ContrastMode == 0)
                Title = "Low Dead Leaves Refining";
            else if (ContrastMode == 0b0001_0000)
                Title = "High Dead Leaves Refining";

            Cursor = Cursors.Wait;

            // Load image and data points.
            RefinePatchMarking_LoadImage();

            Cursor = null;

            switch (Mode)
            {
                case 0:
                    // In Mode 0, Next stays disabled until four points are marked. In Mode 1,
                    // marking is off, so plain clicks pan.
                    restart_button.IsEnabled = false;
                    break;
                case 1:
                    next_button.Content = "End";
                    next_button.IsEnabled = true;
                    restart_button.IsEnabled = true;
                    ellipse = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Method to unload the image.
        /// </summary>
        private void RefinePatchMarking_UnloadImage()
        {
            RefineImagePatch.Source = null;
        }

        /// <summary>
        /// Method to load the image.
        /// </summary>
        private void RefinePatchMarking_LoadImage()
        {
            // Only the source is shared, because the caller's Image element cannot have a second
            // parent.
            RefineImagePatch.Source = RefineImage.Source;
        }
        #endregion Initialization

        #region Canvas_Methods
        /// <summary>
        /// Method to draw points on the Image.
        /// </summary>
        /// <param name="mousePoint"> Actual Mouse Position. </param>
        /// <param name="name"> Name of the Ellipse to be marked on the image. </param>
        private void RefinePatchMarking_AddPoints(Point mousePoint, string name)
        {
            // Create the Points to be marked on the Image.
            Ellipse ellipse = new Ellipse();
            Ellipse ellipse_inner = new Ellipse();

            // Set attributes for the Points on the image.
            // Attributes for the inner Ellipse.
            SolidColorBrush solid1 = new SolidColorBrush();
            SolidColorBrush solid2 = new SolidColorBrush();
            solid1.Color = Color.FromArgb(255, 255, 0, 0);
            solid1.Opacity = 1;
            ellipse.Fill = solid1;
            ellipse.StrokeThickness = 0;
            ellipse.Stroke = Brushes.Black;

            // Attributes for the outer Ellipse.
            double resScaleFactor = 0;
            // The markers sit inside the scaled grid, so dividing by the zoom keeps them the same
            // size on screen. At ScaleX 2 the 4-unit dot becomes 2 units, which still shows as 4
            // pixels.
            resScaleFactor = 1 / previewScaleTransform.ScaleX;
            solid2.Color = Color.FromArgb(255, 0, 255, 0);
            solid2.Opacity = .35;
            ellipse_inner.Fill = solid2;
            ellipse_inner.StrokeThickness = 2;
            ellipse_inner.Name = name + EllipseStrokeName;
            ellipse.Stroke = Brushes.Blue;
            ellipse.Name = name;
            ellipse.Width = 4 * resScaleFactor;
            ellipse.Height = 4 * resScaleFactor;
            ellipse_inner.Width = 13 * resScaleFactor;
            ellipse_inner.Height = 13 * resScaleFactor;

            cnv.Children.Remove(ellipse);
            cnv.Children.Remove(ellipse_inner);

            // Add the new ellipse to the canvas.
            cnv.Children.Add(ellipse_inner);
            cnv.Children.Add(ellipse);
            // Set ellipse position.
            Canvas.SetLeft(ellipse, mousePoint.X - RefineImagePatch.ActualWidth / 2 - ellipse.Width / 2);
            Canvas.SetTop(ellipse, mousePoint.Y - RefineImagePatch.ActualHeight / 2 - ellipse.Height / 2);
            Canvas.SetLeft(ellipse_inner, mousePoint.X - RefineImagePatch.ActualWidth / 2 - ellipse_inner.Width / 2);
            Canvas.SetTop(ellipse_inner, mousePoint.Y - RefineImagePatch.ActualHeight / 2 - ellipse_inner.Height / 2);
        }

        /// <summary>
        /// Method to clean the Canvas.
        /// </summary>
        private void RefinePatchMarking_ClearCanvas()
        {
            cnv.Children.Clear();
        }

        /// <summary>
        /// Method to mark marked points with the new zoom level.
        /// </summary>
        private void RefinePatchMarking_UpdatePoints()
        {
            for (int i = 0; i < MetricPoints.Count(); i++)
            {
                // The index in the name must match the one Remove_EllipsePoints looks up.
                RefinePatchMarking_AddPoints(MetricPoints[i], resEllipseName + i);
            }
        }
        #endregion Canvas_Methods

        #region EventMethods
        /// <summary>
        /// Event method when the mouse wheel is moved to zoom in and zoom out.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                // Each wheel notch changes the zoom by a tenth of its current value: 1.0 goes to
                // 1.1 and then 1.21, while zooming out multiplies by 0.9.
                previewScaleTransform.ScaleX += (previewScaleTransform.ScaleX / 10);
                previewScaleTransform.ScaleY += (previewScaleTransform.ScaleY / 10);
            }
            // The limit is checked before shrinking, so the scale can drop just under 0.01 but
            // never reaches zero. This keeps 1 / ScaleX finite.
            if (e.Delta < 0 && previewScaleTransform.ScaleX > 0.01d && previewScaleTransform.ScaleY > 0.01d)
            {
                previewScaleTransform.ScaleX -= (previewScaleTransform.ScaleX / 10);
                previewScaleTransform.ScaleY -= (previewScaleTransform.ScaleY / 10);
            }
            // The canvas is redrawn so the markers are rebuilt at the size for the new zoom.
            RefinePatchMarking_ClearCanvas();
            RefinePatchMarking_UpdatePoints();
        }

        /// <summary>
        /// Event method when the mouse left button is released.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This handler is wired to both the preview and the bubbling release events, so it can
            // run twice per release.
            ScrollViewer scViewer = (ScrollViewer)sender;
            scViewer.Cursor = Cursors.Arrow;
            scViewer.ReleaseMouseCapture();
            lastMousePoint = null;
            // Only in mark mode are points ordered and Next toggled. In Mode 1, Next is already
            // enabled as End.
            if (Mode < 1) RefinePatchMarking_UpdateButtons();
        }

        /// <summary>
        /// Event method when the mouse left button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScrollViewer scViewer = (ScrollViewer)sender;
            Point mousePoint = e.GetPosition(scViewer);
            // Ctrl+drag pans whether or not marking is on.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                scViewer.Cursor = Cursors.SizeAll;
                lastMousePoint = mousePoint;
                Mouse.Capture(scViewer);
            }
            else if (mousePoint.X <= scViewer.ViewportWidth && mousePoint.Y < scViewer.ViewportHeight && !ellipse)
            {
                scViewer.Cursor = Cursors.SizeAll;
                lastMousePoint = mousePoint;
                Mouse.Capture(scViewer);
            }
            else if (ellipse)
            {
                Point mousePoint_Image = e.GetPosition(RefineImagePatch);
                // Only clicks inside the image are accepted. The position is taken relative to the
                // image, which lies inside the layout transform, so stored points are in image
                // pixels whatever the zoom.
                if (mousePoint_Image.X > 0 && mousePoint_Image.X <= RefineImagePatch.ActualWidth
                  && mousePoint_Image.Y > 0 && mousePoint_Image.Y < RefineImagePatch.ActualHeight)
                {
                    if (PointCounter < PointsNum)
                    {
                        // Undo removes the last entry, so the count normally equals PointCounter
                        // and the point is appended. Otherwise the existing slot is overwritten.
                        if (MetricPoints.Count() <= PointCounter)
                        {
                            MetricPoints.Add(mousePoint_Image);
                        }
                        else
                        {
                            MetricPoints[PointCounter] = mousePoint_Image;
                        }
                        RefinePatchMarking_AddPoints(mousePoint_Image, resEllipseName + PointCounter);
                        PointCounter++;
                        // This names the next corner for the tooltip and must stay in step with
                        // the matching switch in Remove_EllipsePoints.
                        switch (PointCounter)
                        {
                            case 1: contentToDisplay = "TOP_RIGHT"; break;
                            case 2: contentToDisplay = "BOTTOM_RIGHT"; break;
                            case 3: contentToDisplay = "BOTTOM_LEFT"; break;
                            case 4: contentToDisplay = " "; break;
                            default: break;
                        }
                    }
                    else
                    {
                        // A click after all four points are placed turns marking off, so later
                        // plain clicks pan instead.
                        ellipse = false;
                    }

                }
            }
        }

        /// <summary>
        /// Methods to take some actions based on the number of points marked on the image.
        /// </summary>
        private void RefinePatchMarking_UpdateButtons()
        {

            if (PointCounter >= PointsNum)
            {
                RefinePatchMarking_SortPoints();

                // After sorting, indices 0 and 1 are treated as the top pair and 2 and 3 as the
                // bottom pair. These swaps leave them in the order top left, top right, bottom
                // right, bottom left, which is the order written to in_centers.
                if (MetricPoints[0].X > MetricPoints[1].X) // Switching Top_left and Top_right
                {
                    PatchMarkingWindow.SwapPoints(MetricPoints, 0, 1);
                }
                if (MetricPoints[3].X > MetricPoints[2].X) // Switching Bottom_left and Bottom_right
                {
                    PatchMarkingWindow.SwapPoints(MetricPoints, 2, 3);
                }

                next_button.IsEnabled = true;

            }
            else
            {
                next_button.IsEnabled = false;
            }
        }
        private void RefinePatchMarking_SortPoints()
        {
           PatchMarkingWindow.BubbleSort(MetricPoints);
        }
        /// <summary>
        /// Event method when the mouse is moving.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_OnMouseMove(object sender, MouseEventArgs e)
        {
            ScrollViewer scViewer = (ScrollViewer)sender;
            if (lastMousePoint.HasValue)
            {
                Point mouse = e.GetPosition(scViewer);
                double deltaX = mouse.X - lastMousePoint.Value.X;
                double deltaY = mouse.Y - lastMousePoint.Value.Y;
                // The last point is updated on each move so the deltas stay incremental. Dragging
                // 10 pixels right scrolls 10 pixels left, so the content follows the cursor.
                lastMousePoint = mouse;
                previewScrollViewer.ScrollToHorizontalOffset(previewScrollViewer.HorizontalOffset - deltaX);
                previewScrollViewer.ScrollToVerticalOffset(previewScrollViewer.VerticalOffset - deltaY);
            }

            // Attibutes for the tooltip information.
            if (PointCounter < PointsNum && Mode == 0)
            {
                // Closing and reopening the tooltip makes it move to the current mouse position.
                imageToolTip.IsOpen = false;
                Point toolTipPoint = e.GetPosition(RefineImagePatch);
                imageToolTip.Content = contentToDisplay + "\n X: " + toolTipPoint.X + ", Y: " + toolTipPoint.Y;
                imageToolTip.IsOpen = true;
            }
            else
            {
                imageToolTip.IsOpen = false;
            }
        }

        /// <summary>
        /// Event method when the window is closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (windowResult == WindowResult.cancel)
            {
                MessageBoxResult result = MessageBox.Show("Are you sure want to close?", "Question",
                MessageBoxButton.YesNo, MessageBoxImage.Warning);

                if (result == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    // A later close from the title bar sets cancel again through WindowProc, so
                    // the question is asked again.
                    windowResult = WindowResult.failed;
                }
                else
                {
                    RefinePatchMarking_UnloadImage();
                    windowResult = WindowResult.cancel;
                }
            }
            else
            {
                RefinePatchMarking_UnloadImage();
            }
            // The tooltip is closed even when the close is cancelled.
            imageToolTip.IsOpen = false;
        }

        /// <summary>
        /// Event method when the Restart button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_RestartClick(object sender, RoutedEventArgs e)
        {
            // The retry result makes the closing handler skip the confirmation.
            windowResult = WindowResult.retry;
            Close();
        }

        /// <summary>
        /// Event method when the Undo button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_UndoClick(object sender, RoutedEventArgs e)
        {
            Remove_EllipsePoints();
        }

        /// <summary>
        /// Event method when the ctrl + Z is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_keyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Z && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                Remove_EllipsePoints();
            }
        }

        /// <summary>
        /// Method to remove a point one by one each time the ctrl + Z is clicked.
        /// </summary>
        private void Remove_EllipsePoints()
        {
            // Undo acts only while marking is on. Otherwise, in mark mode, only the button state is
            // refreshed.
            if (ellipse)
            {
                if (PointCounter == 0)
                {
                    return;
                }
                PointCounter--;
                // These names are built the same way as in RefinePatchMarking_AddPoints: prefix
                // plus index, and the same with the stroke suffix.
                UIElement ellipse = (UIElement)LogicalTreeHelper.FindLogicalNode(cnv, resEllipseName + PointCounter);
                UIElement ellipse_inner = (UIElement)LogicalTreeHelper.FindLogicalNode(cnv, resEllipseName + PointCounter + EllipseStrokeName);
                cnv.Children.Remove(ellipse);
                cnv.Children.Remove(ellipse_inner);
                MetricPoints.RemoveAt(PointCounter);
                switch (PointCounter)
                {
                    case 0:
                        contentToDisplay = "TOP_LEFT";
                        break;
                    case 1:
                        contentToDisplay = "TOP_RIGHT";
                        break;
                    case 2:
                        contentToDisplay = "BOTTOM_RIGHT";
                        break;
                    case 3:
                        contentToDisplay = "BOTTOM_LEFT";
                        break;
                    default: break;
                }
            }
            // In mark mode this runs even when nothing was removed, so Next is disabled as soon as
            // fewer than four points remain.
            if (Mode < 1) RefinePatchMarking_UpdateButtons();
        }

        /// <summary>
        /// Event method when the NextBtn or Endtn button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefinePatchMarking_NextBtnOrEndBtnClick(object sender, RoutedEventArgs e)
        {
            if (Mode == 0)
            {
                Cursor = Cursors.Wait;

                // Update XML file with data points.
                String filepath = System.IO.Path.Combine(rootFolder, "temp.xml");
                XmlDocument xmlDocument = new XmlDocument();
                // External resources referenced by the file are not fetched while loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(filepath);
                XmlNode rootnode;
                // ContrastMode 0 selects lcDeadLeaf, and any other value selects hcDeadLeaf.
                if (ContrastMode == 0)
                    rootnode = xmlDocument.DocumentElement["lcDeadLeaf"];
                else
                    rootnode = xmlDocument.DocumentElement["hcDeadLeaf"];

                XmlNode in_centers = rootnode.SelectSingleNode("in_centers");
                int i = 0;
                // Children are filled in order from MetricPoints, so in_centers may hold at most
                // as many children as there are points, or ElementAt throws.
                foreach (XmlNode childnode in in_centers)
                {
                    System.Windows.Point p = MetricPoints.ElementAt(i);
                    // Coordinates are truncated, so (123.7, 45.2) is written as "123 45".
                    childnode.InnerText = $"{(int)p.X} {(int)p.Y}";
                    i++;
                }
                xmlDocument.Save(filepath);

                Cursor = null;
            }
            // The result is set before Close so the closing handler skips the confirmation and
            // just unloads the image.
            windowResult = WindowResult.ok;
            Close();
        }
        #endregion EventMethods
    }
}
