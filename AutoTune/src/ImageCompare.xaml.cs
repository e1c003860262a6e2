/*
 * Shows a set of Photo images side by side in a grid and keeps the views in step for comparison. A
 * caller passes the photos and the column count through ImageCompare_UpdateImages before the
 * window loads. On load, each photo gets a bordered cell with a scrollable, zoomable image and an
 * info line, and the controls of each cell are kept in parallel lists indexed like the photo list.
 * The mouse wheel zooms and a left-drag pans every cell together, or only the cell under the mouse
 * while Ctrl is held. With pixel info switched on from any context menu, hovering one image shows
 * the pixel at the same relative spot in every image.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RALNOZA.WPF.Controls;

namespace AutoTune
{
    /// <summary>
    /// Interaction logic for ImageCompare.xaml
    /// </summary>
    public partial class ImageCompare : QWindow
    {
        // member variables 
        private System.Windows.Point? lastMousePoint;
        /// <summary>
        /// Last pointer position over the hovered image, in that image element's own coordinates;
        /// ImageCompare_PrintRGB reads it together with SelecetdImage.
        /// </summary>
        private System.Windows.Point RightMouseButtonPoint;
        /// <summary>
        /// Image element that last raised a mouse move; its source size is the reference for
        /// mapping the pointer onto the other photos.
        /// </summary>
        private System.Windows.Controls.Image SelecetdImage;
        /// <summary>
        /// Number of cells built; it is set from the photo list and is the loop bound for every
        /// per-cell list.
        /// </summary>
        private int imageCount;
        private int gridScaleFactor = 2;                         // scaling factor for images in multi view
        /// <summary>
        /// Most cells per grid row; it must be non-zero because the row count is derived by
        /// division and modulo by it.
        /// </summary>
        private int layoutColumnNum = 4;
        /// <summary>
        /// One flag shared by all cells; each newly built cell's menu item starts checked to match
        /// it.
        /// </summary>
        private bool showPixelData = false;
        /// <summary>
        /// Set once the grid is built, so loading happens once and unloading only tears down what
        /// exists.
        /// </summary>
        private bool imageViewLoaded = false;
        /// <summary>
        /// Controls for each cell; entry i of each list belongs to images[i], which the zoom, pan
        /// and label code relies on.
        /// </summary>
        private List<ScrollViewer> scrollViewer = new List<ScrollViewer>();
        private List<ScaleTransform> scaleTransform = new List<ScaleTransform>();
        private List<TextBox> pixelInfoBox = new List<TextBox>();
        private List<ContextMenu> imageMenus = new List<ContextMenu>();
        private List<TextBox> imageIDBox = new List<TextBox>();
        private List<Photo> images;

        public ImageCompare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the window's Loaded event builds the grid. For zero columns it
        /// returns false and stores nothing, which keeps the layout code from dividing by zero.
        /// </summary>
        public Boolean ImageCompare_UpdateImages(List<Photo> aImages, int aColumnNum)
        {
            if (aColumnNum == 0)
                return false;

            images = aImages;
            layoutColumnNum = aColumnNum;
            imageCount = aImages.Count();

            Debug.WriteLine("[IMG CMPR] Image count : " + aImages.Count());
            return true;

        }

        /// <summary>
        /// The flag keeps a repeated Loaded event from adding a second set of row and column
        /// definitions and cells.
        /// </summary>
        private void ImageCompare_WindowLoaded(object sender, RoutedEventArgs e)
        {
            if (imageViewLoaded == false)
            {
                ImageCompare_LoadImageView();
                imageViewLoaded = true;
            }
        }

        /// <summary>
        /// The loaded flag checked inside the unload makes this do nothing when no grid is built.
        /// </summary>
        private void ImageCompare_WindowUnloaded(object sender, RoutedEventArgs e)
        {
            Debug.WriteLine("[IMG CMPR] Unloading image view");
            ImageCompare_UnloadImageView();
        }

        /// <summary>
        /// Sizes the outer grid and places one cell per photo in row-major order. For 10 photos and
        /// 3 columns: columns = 3 and rows = 10/3 + 1 = 4, so photo 9 lands alone in row 3, column
        /// 0.
        /// </summary>
        private void ImageCompare_LoadImageView()
        {
            int rows = 0;
            int columns = 0;

            /* if imgs are 6 layout column is 4 then col is 4; else col num is 2  */
            columns = imageCount <= layoutColumnNum ? imageCount : layoutColumnNum;

            /* if imgs are 6 layout column is 4 then rows is 2 i.e. 1 row for 1st 4 images & 1 row for 5th & 6th image; else row num is 3 for 6 images  */
            rows = imageCount % layoutColumnNum > 0 ?
                         (imageCount / layoutColumnNum) + 1 : (imageCount / layoutColumnNum);

            for (int j = 0; j < columns; j++)
            {
                ImageCompareLayout.ColumnDefinitions.Add(new ColumnDefinition());
            }

            for (int j = 0; j < rows; j++)
            {
                ImageCompareLayout.RowDefinitions.Add(new RowDefinition());
            }

            // The counters are reused as the placement cursor: columns wraps to 0 and rows
            // advances after each full row.
            rows = 0;
            columns = 0;
            for (int i = 0; i < imageCount; i++)
            {
                Border content = ImageCompare_SetupImageView(i);
               
                Grid.SetRow(content, rows);
                Grid.SetColumn(content, columns++);

                if (columns >= layoutColumnNum)
                {
                    rows++;
                    columns = 0;
                }
                ImageCompareLayout.Children.Add(content);
            }

            // Gives every cell its id label from the start, since pixel data is only written on
            // mouse movement.
            ImageCompare_clearPixelData();
        }

        /// <summary>
        /// Builds one cell: a border around a two-row grid whose first row is a scroll viewer
        /// holding a scaled grid with the image, and whose 20-unit second row is the info box. The
        /// controls are inserted at index, so calls must run in order from 0 for entry i to line up
        /// with images[i].
        /// </summary>
        public Border ImageCompare_SetupImageView(int index)
        {
            ScrollViewer scrView = new ScrollViewer();
            Grid grid = new Grid();
            Grid infoLayout = new Grid();
            ScaleTransform scaleTr = new ScaleTransform();
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            MenuItem miPixelInfo = new MenuItem();
            ContextMenu cm = new ContextMenu();
            TextBox pixelInfo = new TextBox();
            TextBox imageInfo = new TextBox();
            Border border = new Border
            {
                BorderThickness = new Thickness(2),
                Background = Brushes.LightGray
            };
            RowDefinition row = new RowDefinition();
            row.Height = new GridLength(20);
            infoLayout.ColumnDefinitions.Add(new ColumnDefinition());
            infoLayout.RowDefinitions.Add(new RowDefinition());
            infoLayout.RowDefinitions.Add(row);


            image.Source = images.ElementAt(index).Image; 
            image.MouseMove += new MouseEventHandler(ImageCompare_ImageOnMouseMove);
            Grid.SetRow(image, 0);
            Grid.SetColumn(image, 0);

            cm.Items.Add(miPixelInfo);
            miPixelInfo.Header = "Pixel info";
            miPixelInfo.IsCheckable = true;
            // Every cell's menu shares this handler, and the handler syncs all menus, so toggling
            // in one cell affects all of them.
            miPixelInfo.Click += new RoutedEventHandler(ImageCompare_UpdatePixelInfoDisplay);

            if (showPixelData == true)
            {
                miPixelInfo.IsChecked = true;
            }
            else
            {
                miPixelInfo.IsChecked = false;
            }

            // Cell size is the source size in device-independent units times gridScaleFactor; for
            // example, a 320×240 source gives a 640×480 grid before zoom.
            grid.Width = (images[index].Image.Width) * gridScaleFactor;
            grid.Height = (images[index].Image.Height) * gridScaleFactor;
            grid.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
            // A layout transform, unlike a render transform, changes the measured size, so the
            // scroll viewer sees the zoomed extent and can pan across it.
            grid.LayoutTransform = scaleTr;
            grid.ContextMenu = cm;
            grid.Children.Add(image);

            imageInfo.Text = "Sample";

            scrView.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            scrView.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

            // The preview wheel event is used and marked handled in its handler, so the wheel
            // zooms instead of scrolling the viewer.
            scrView.PreviewMouseWheel += new MouseWheelEventHandler(ImageCompare_OnMouseWheel);
            scrView.MouseLeftButtonUp += new MouseButtonEventHandler(ImageCompare_OnMouseLeftButtonUp);
            // The preview button-up event still reaches this handler when a child marks the
            // bubbling event handled, so the drag still ends.
            scrView.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(ImageCompare_OnMouseLeftButtonUp);
            scrView.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(ImageCompare_OnMouseLeftButtonDown);


            scrView.Content = grid;

            Grid.SetRow(scrView, 0);
            Grid.SetColumn(scrView, 0);

            pixelInfo.Height = 20;
            pixelInfo.Background = Brushes.DarkGray;

            Grid.SetRow(pixelInfo, 1);
            Grid.SetColumn(pixelInfo, 0);

            infoLayout.Children.Add(scrView);
            infoLayout.Children.Add(pixelInfo);

            border.Child = infoLayout;


            scaleTransform.Insert(index, scaleTr);
            scrollViewer.Insert(index, scrView);
            pixelInfoBox.Insert(index, pixelInfo);
            imageMenus.Insert(index, cm);

            // Add a border around each of this stuff
            return border;
        }

        /// <summary>
        /// Reads one pixel by cropping a 1×1 region and copying its four bytes with a stride of 4.
        /// The bytes are taken in blue, green, red order and the fourth is dropped. A null source,
        /// or a crop outside the bitmap (which throws and is swallowed), returns white.
        /// </summary>
        public static Color ImageCompare_GetPixelColor(BitmapSource source, int x, int y)
        {
            Color color = Colors.White;
            if (source != null)
            {
                try
                {
                    var crop = new CroppedBitmap(source, new Int32Rect(x, y, 1, 1));
                    var pixels = new byte[4];
                    crop.CopyPixels(pixels, 4, 0);
                    color = Color.FromRgb(pixels[2], pixels[1], pixels[0]);
                }
                catch (Exception)
                {

                }
            }

            return color;
        }

        /// <summary>
        /// Resets every info box to just the photo's node id, dropping any pixel readout.
        /// </summary>
        private void ImageCompare_clearPixelData()
        {

            long node;
            for (int i = 0; i < imageCount; i++)
            {
                node = images[i].Node;
                pixelInfoBox[i].Text = "[Id] " + node + "" ;

                ImageCompare_formatTextBox(pixelInfoBox[i]);
            }
        }

        /// <summary>
        /// Maps the hover point on the selected image to the same relative spot on every photo and
        /// shows that pixel. Example: the hovered source is 400 units wide and the pointer is at x
        /// = 300 in the image element. Dividing by 2 gives 150, which is 37.5%. On a photo 800
        /// units and 1600 pixels wide, that is 300 units, then pixel 600.
        /// </summary>
        private void ImageCompare_PrintRGB()
        {
            // if pixel data not shown return.
            if (showPixelData == false)
            {
                return;
            }

            ToolTip cursorCoordinatesToolTip = new ToolTip();

            double xScaleFactor;
            double yScaleFactor;
            long node;


            for (int i = 0; i < imageCount; i++)
            {

                BitmapFrame image = images[i].Image;

                node = images[i].Node;

                // The pointer is in the image element's local space, which the zoom on the parent
                // grid leaves unchanged. That element fills a grid gridScaleFactor times the
                // source size, so dividing gives source units.
                double x = RightMouseButtonPoint.X / gridScaleFactor;
                double y = RightMouseButtonPoint.Y / gridScaleFactor;

                // Calculate the postion of the mouse hover in the image source in %
                double xPercent = (double)(x) / SelecetdImage.Source.Width;
                double yPercent = (double)(y) / SelecetdImage.Source.Height;

                // Apply the above ration to get view port pixel data.
                double viewPortX = (double)(images[i].Image.Width) * xPercent;
                double viewPortY = (double)(images[i].Image.Height) * yPercent;

                Debug.WriteLine("[IMG CMPR] Image Dimension : " + SelecetdImage.Source.Width + " X " + SelecetdImage.Source.Height);
                Debug.WriteLine("[IMG CMPR] Pixel Dimension : " + image.PixelWidth + " X " + image.PixelHeight);
                Debug.WriteLine("[IMG CMPR] Mouse Pos := X : " + viewPortX + " Y : " + viewPortY);

                // Scale Factor
                xScaleFactor = (double)(image.PixelWidth) / images[i].Image.Width;
                // Pixels per device-independent unit; this is 1 for a 96-DPI bitmap and 2 for a
                // 192-DPI one.
                yScaleFactor = (double)(image.PixelHeight) / images[i].Image.Height;

                // Get actual image pixel data
                viewPortX *= xScaleFactor;
                viewPortY *= yScaleFactor;

                Debug.WriteLine("[IMG CMPR] Pixel factor := X : " + xScaleFactor + " Y : " + xScaleFactor);
                Debug.WriteLine("[IMG CMPR] Updted Mouse Pos := X : " + viewPortX + " updatedY : " + viewPortY);

                // Coordinates are truncated toward zero; a point falling outside a photo yields
                // white from the lookup.
                Color pixelColor = ImageCompare_GetPixelColor(image, (int)viewPortX, (int)viewPortY);
                Debug.WriteLine("[IMG CMPR] Red : " + pixelColor.R + " Green : " + pixelColor.G + " Blue : " + pixelColor.B);

                pixelInfoBox[i].Text = "[Id] " + node + " [Pixel Data] " + "X:" + (int)viewPortX + ", " + "Y:" + (int)viewPortY +
                                                "  RGB:" + pixelColor.R + "," + pixelColor.G + "," + pixelColor.B;

                ImageCompare_formatTextBox(pixelInfoBox[i]);
            }
        }

        private void ImageCompare_formatTextBox(TextBox textBox)
        {
                textBox.FontWeight = FontWeights.Bold;
        }

        /// <summary>
        /// Removes the cells and row and column definitions added by ImageCompare_LoadImageView,
        /// recomputing the counts with the same formulas so the same number are removed. Removal
        /// runs from the end so that earlier indices stay valid.
        /// </summary>
        private void ImageCompare_UnloadImageView()
        {

            int rows = 0;
            int columns = 0;
            columns = imageCount <= layoutColumnNum ? imageCount : layoutColumnNum;
            rows = imageCount % layoutColumnNum > 0 ? (imageCount / layoutColumnNum) + 1 : (imageCount / layoutColumnNum);

            if (imageViewLoaded == true)
            {
                for (int i = imageCount - 1; i >= 0; i--)
                {
                    scrollViewer.RemoveAt(i);
                    scaleTransform.RemoveAt(i);
                    ImageCompareLayout.Children.RemoveAt(i);
                }

                for (int i = columns - 1; i >= 0; i--)
                {
                    ImageCompareLayout.ColumnDefinitions.RemoveAt(i);
                }

                for (int i = rows - 1; i >= 0; i--)
                {
                    ImageCompareLayout.RowDefinitions.RemoveAt(i);
                }

                imageViewLoaded = false;
            }

        }

        /// <summary>
        /// The clicked item's new check state sets the shared flag, and turning it off also resets
        /// the labels. Each cell's menu item is then set to match, so all menus show one state.
        /// </summary>
        private void ImageCompare_UpdatePixelInfoDisplay(object sender, RoutedEventArgs e)
        {
            MenuItem pixelInfo = ((MenuItem)sender);

            if (pixelInfo.IsChecked == true)
            {
                showPixelData = true;
            }
            else
            {
                ImageCompare_clearPixelData();
                showPixelData = false;
            }

            for (int i = 0; i < imageCount; i++)
            {
                // The pixel info item is the only item added to each menu, so it sits at position
                // 0.
                MenuItem imageMenu = (MenuItem)imageMenus[i].Items.GetItemAt(0);

                if (showPixelData == true)
                {
                    imageMenu.IsChecked = true;
                }
                else
                {
                    imageMenu.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Records which image is hovered and where, then refreshes all labels;
        /// ImageCompare_PrintRGB returns at once while pixel info is off.
        /// </summary>
        private void ImageCompare_ImageOnMouseMove(object sender, MouseEventArgs e)
        {
            SelecetdImage = (System.Windows.Controls.Image)sender;
            RightMouseButtonPoint = Mouse.GetPosition(SelecetdImage);
            ImageCompare_PrintRGB();
        }

        /// <summary>
        /// Drag panning is active only between button-down, which sets lastMousePoint, and
        /// button-up, which clears it. Each move uses the delta from the previous move. From
        /// (100,50) to (110,45), dX = 10 and dY = −5, so the horizontal offset drops by 10 and the
        /// vertical offset rises by 5, moving the content with the pointer.
        /// </summary>
        private void ImageCompare_ScrollViewOnMouseMove(object sender, MouseEventArgs e)
        {
            var sView = (ScrollViewer)sender;

            if (lastMousePoint.HasValue)
            {
                var pos = e.GetPosition(sView);

                var dX = pos.X - lastMousePoint.Value.X;
                var dY = pos.Y - lastMousePoint.Value.Y;

                // Stored before scrolling, so the next move measures from here rather than from
                // the drag start.
                lastMousePoint = pos;

                // Ctrl limits panning to the dragged view; otherwise every view moves by the same
                // amount.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    sView.ScrollToHorizontalOffset(sView.HorizontalOffset - dX);
                    sView.ScrollToVerticalOffset(sView.VerticalOffset - dY);
                }
                else
                {
                    for (int i = 0; i < imageCount; i++)
                    {
                        scrollViewer[i].ScrollToHorizontalOffset(scrollViewer[i].HorizontalOffset - dX);
                        scrollViewer[i].ScrollToVerticalOffset(scrollViewer[i].VerticalOffset - dY);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag on the clicked viewer. Capturing the mouse keeps move and up events coming
        /// to this viewer even after the pointer leaves it.
        /// </summary>
        private void ImageCompare_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Save starting point, used later when determining how much to scroll.
            var sView = (ScrollViewer)sender;
            var pos = e.GetPosition(sView);

            if (pos.X <= sView.ViewportWidth && pos.Y < sView.ViewportHeight) // make sure we still can use the scrollbars
            {
                sView.Cursor = Cursors.SizeAll;
                lastMousePoint = pos;
                Mouse.Capture(sView);
            }

            // Detaching from all viewers first leaves exactly one move handler, on the current
            // viewer. Removing with a new delegate works because delegates compare by target and
            // method.
            for (int i = 0; i < imageCount; i++)
            {
                scrollViewer[i].MouseMove -= new MouseEventHandler(ImageCompare_ScrollViewOnMouseMove);
            }

            sView.MouseMove += new MouseEventHandler(ImageCompare_ScrollViewOnMouseMove);
        }

        private void ImageCompare_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var sView = (ScrollViewer)sender;
            sView.Cursor = Cursors.Arrow;
            sView.ReleaseMouseCapture();
            // With the point cleared, further move events do nothing until the next button-down.
            lastMousePoint = null;
        }

        /// <summary>
        /// With Ctrl held, only the viewer under the pointer zooms, found by matching its grid's
        /// transform object to an entry in scaleTransform; without Ctrl, all views zoom. Zooming
        /// out stops once either scale is at or below 0.01. Marking the event handled keeps the
        /// viewer from scrolling.
        /// </summary>
        private void ImageCompare_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            Grid grid = (Grid)(((ScrollViewer)sender).Content);

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                for (int i = 0; i < imageCount; i++)
                {
                    if (grid.LayoutTransform.Equals(scaleTransform[i]))
                    {
                        if (e.Delta > 0)                                                    // Zoom In
                            ImageCompare_ZoomIn(scaleTransform[i]);
                        if (e.Delta < 0 && scaleTransform[i].ScaleX > 0.01 && scaleTransform[i].ScaleY > 0.01)           // zoom out            
                            ImageCompare_ZoomOut(scaleTransform[i]);
                    }

                }
            }
            else
            {

                if (e.Delta > 0)
                {
                    for (int i = 0; i < imageCount; i++)
                    {
                        ImageCompare_ZoomIn(scaleTransform[i]);
                    }

                }

                if (e.Delta < 0)
                {
                    for (int i = 0; i < imageCount; i++)
                    {
                        if (scaleTransform[i].ScaleX > 0.01 && scaleTransform[i].ScaleY > 0.01)
                            ImageCompare_ZoomOut(scaleTransform[i]);
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Grows each scale by a tenth: 1 → 1.1 → 1.21.
        /// </summary>
        private void ImageCompare_ZoomIn(ScaleTransform scaleTr)
        {
            scaleTr.ScaleX += scaleTr.ScaleX / 10;
            scaleTr.ScaleY += scaleTr.ScaleY / 10;
        }

        /// <summary>
        /// Shrinks each scale by a tenth, so it does not exactly undo a zoom in: 1.1 × 0.9 = 0.99.
        /// </summary>
        private void ImageCompare_ZoomOut(ScaleTransform scaleTr)
        {
            scaleTr.ScaleX -= scaleTr.ScaleX / 10;
            scaleTr.ScaleY -= scaleTr.ScaleY / 10;
        }

        /// <summary>
        /// Rebuilds all cells, creating fresh viewers and transforms at scale 1, which resets zoom
        /// and pan.
        /// </summary>
        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {

            ImageCompare_UnloadImageView();

            if (imageViewLoaded == false)
            {
                ImageCompare_LoadImageView();
                imageViewLoaded = true;
            }
        }

    }
}
