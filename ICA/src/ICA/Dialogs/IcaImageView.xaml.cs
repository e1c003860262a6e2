/*
 * Shows a chromatix image with an editable distortion grid drawn over it, and handles zoom, pan
 * and mouse picking of grid points. SetGrid renders the bitmap, the grid lines and the highlight
 * and selection markers into one drawing that becomes the ImageBox background. Zoom and Pan work
 * by changing ImageBox margins, which can be copied to a synced view. CalculateOffsetAndRatio then
 * maps mouse positions back to image pixels through GetImagePoint. Mouse handlers turn those
 * pixels into grid indices with ClosestGridPoint and report them through the GridPointSelected and
 * GridPointHighlighted events.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RalnoZa;

namespace ICA.Dialogs
{
    /// <summary>
    /// Lets code find a Grid child by its attached row and column.
    /// </summary>
    internal static class GridExtension
    {
        public static UIElement GetChild(this Grid grid, int row, int column)
        {
            // First throws InvalidOperationException when no child sits at that cell, and returns
            // the first match when several do.
            return grid.Children.Cast<UIElement>().First(e => Grid.GetRow(e) == row && Grid.GetColumn(e) == column);
        }
    }

    /// <summary>
    /// Interaction logic for IcaImageView.xaml
    /// </summary>
    public partial class IcaImageView : UserControl
    {
        #region Constants

        /// <summary>
        /// Size of the virtual domain that grid coordinates use, after they are divided by 8;
        /// VirtualToImageX and VirtualToImageY scale from it to crop pixels.
        /// </summary>
        private const int ICA_VIRTUAL_DOMAIN_WIDTH = 8192;
        private const int ICA_VIRTUAL_DOMAIN_HEIGHT = 6144;

        /// <summary>
        /// ZOOM_FIT and ZOOM_FULL are read as special values only by an absolute Zoom; the wheel
        /// uses the relative ZOOM_IN and ZOOM_OUT factors.
        /// </summary>
        private const double ZOOM_FIT = 0;
        private const double ZOOM_FULL = 1;
        private const double ZOOM_IN = 1.1;
        private const double ZOOM_OUT = 0.9;

        #endregion

        #region Variables, Enum & Structs

        public class GridPointSelectedEventArgs : EventArgs
        {
            /// <summary>
            /// Column and row indices into the grid array, not pixel positions; (-1, -1) means no
            /// point.
            /// </summary>
            public int ix, iy;

            public GridPointSelectedEventArgs(int ix, int iy)
            {
                this.ix = ix;
                this.iy = iy;
            }
        }

        public delegate void GridPointSelectedEventHandler(object sender, GridPointSelectedEventArgs args);

        private enum MouseMoveAction
        {
            None,
            Panning
        }

        public event GridPointSelectedEventHandler GridPointSelected;
        public event GridPointSelectedEventHandler GridPointHighlighted;

        /// <summary>
        /// Size of the drawing last built by SetGrid. Until SetGrid runs with image data both are
        /// zero, so the ratio and bounds checks that use them have nothing to work with.
        /// </summary>
        double width;
        double height;

        MouseMoveAction m_moveAction;
        /// <summary>
        /// Last ImageGrid mouse position while panning; each move pans by the change since this
        /// point and then replaces it.
        /// </summary>
        Point m_movePos;

        ChromatixImageData m_imageData;

        /// <summary>
        /// Letterbox offsets and the box-to-image scale factor from CalculateOffsetAndRatio, used
        /// by GetImagePoint.
        /// </summary>
        double m_xOffset;
        double m_yOffset;
        double m_ratio;

        int m_selectedGridPointIndexX;
        int m_selectedGridPointIndexY;
        bool m_isSelectedGridPoint;

        IcaImageView syncedImage;

        /// <summary>
        /// Grid index of the hover marker; (-1, -1) means no marker is drawn.
        /// </summary>
        Point m_highlightedPoint = new Point(-1, -1);

        /// <summary>
        /// Grid points indexed [column, row] in virtual coordinates times 8. SetGrid keeps this
        /// array reference, so values it fills in are visible to whoever passed the array in.
        /// </summary>
        Point[,] m_Grid = null;

        public ChromatixImageData ImageData
        {
            get
            {
                return m_imageData;
            }
            set
            {
                m_imageData = value;

                // The background is replaced only when there is data with a nonzero crop area;
                // null or empty data leaves the previous background in place.
                if (m_imageData != null && m_imageData.ChannelCropWidth * m_imageData.ChannelCropHeight > 0)
                {
                    ImageBrush brush = new ImageBrush(m_imageData.Bitmap);
                    brush.AlignmentX = AlignmentX.Center;
                    brush.AlignmentY = AlignmentY.Center;
                    brush.Stretch = Stretch.Uniform;
                    ImageBox.Background = brush;
                }
            }
        }

        public Brush GridBrush { get; set; }

        public double GridThickness { get; set; }

        public bool DisplayHighlightPoint { get; set; }

        #endregion

        #region Construction & Destruction

        public IcaImageView()
        {
            InitializeComponent();
            m_moveAction = MouseMoveAction.None;
            ImageData = null;
            GridBrush = Brushes.Red;
            GridThickness = 11;
            DisplayHighlightPoint = true;
            RenderOptions.SetBitmapScalingMode(ImageBox, BitmapScalingMode.HighQuality);
        }

        #endregion

        #region Methods

        /// <summary>Public interface for setting margin (limiting panning and zooming)</summary>
        public void SetMargin(Thickness margin )
        {
            ImageBox.Margin = margin;
            CalculateOffsetAndRatio();
        }

        public void SetSyncedView( IcaImageView imageView )
        {
            syncedImage = imageView;
        }

        /// <summary>
        /// Example: with a crop width of 4096, virtual x 2048 maps to 2048 / 8192 * 4096 = 1024
        /// pixels.
        /// </summary>
        double VirtualToImageX(double x)
        {
            return x / ICA_VIRTUAL_DOMAIN_WIDTH * m_imageData.ChannelCropWidth;
        }

        double VirtualToImageY(double y)
        {
            return y / ICA_VIRTUAL_DOMAIN_HEIGHT * m_imageData.ChannelCropHeight;
        }

        internal void SetGrid(Point[,] grid)
        {
            // The ratio is worked out from the width and height of the previous drawing, because
            // those fields are only updated at the end of this method.
            CalculateOffsetAndRatio();

            m_Grid = grid;

            if (m_imageData == null)
            {
                return;
            }
            DrawingVisual drawingVisual = new DrawingVisual();

            using (DrawingContext dc = drawingVisual.RenderOpen())
            {
                // The bitmap is drawn centred on the origin, so the drawing's pixel origin is the
                // image centre; GetImagePoint subtracts half the size to match.
                dc.DrawImage(m_imageData.Bitmap, new Rect(-m_imageData.ChannelCropWidth / 2, -m_imageData.ChannelCropHeight / 2, m_imageData.ChannelCropWidth, m_imageData.ChannelCropHeight));

                if (m_Grid != null)
                {
                    // draw highlighted grid point
                    if(DisplayHighlightPoint && !m_highlightedPoint.Equals(new Point(-1,-1)))
                    {
                        // m_highlightedPoint holds indices, so they are cast back to ints to index
                        // the array.
                        Point point = m_Grid[(int)m_highlightedPoint.X, (int)m_highlightedPoint.Y];
                        dc.DrawEllipse(new SolidColorBrush(Color.FromArgb(125, 255, 255, 255)), null, new Point(VirtualToImageX(point.X / 8), VirtualToImageY(point.Y / 8)), 35, 35);
                    }

                    if (m_isSelectedGridPoint)
                    {
                        if (m_selectedGridPointIndexX != -1 && m_selectedGridPointIndexY != -1)
                        {
                            Point point = m_Grid[m_selectedGridPointIndexX, m_selectedGridPointIndexY];
                            dc.DrawEllipse(Brushes.Lime, null, new Point(VirtualToImageX(point.X / 8), VirtualToImageY(point.Y / 8)), 35, 35);
                        }
                    }

                    // Here x is the column count and y the row count, following the [column, row]
                    // layout.
                    int x = m_Grid.GetLength(0);
                    int y = m_Grid.GetLength(1);

                    double hStep = m_ratio;
                    double wStep = m_ratio;

                    for (int i = 0; i < y; i++)
                    {
                        for (int j = 0; j < x; j++)
                        {
                            if (double.IsNaN(m_Grid[j, i].X))
                            {
                                // A point whose X is NaN is filled in with its regular cell
                                // position, written into the shared array. For example, column 3
                                // gets x = 3 * VIRTUAL_DOMAIN_CELL_WIDTH.
                                m_Grid[j, i].X = j * IcaBasicView.VIRTUAL_DOMAIN_CELL_WIDTH;
                                m_Grid[j, i].Y = i * IcaBasicView.VIRTUAL_DOMAIN_CELL_HEIGHT;
                            }

                            double vx = VirtualToImageX(m_Grid[j, i].X / 8);
                            double vy = VirtualToImageY(m_Grid[j, i].Y / 8);

                            // Draw x-axis lines
                            if (i == 0 || j == 0)
                            {
                                // Row 0 and column 0 are only end points: lines are drawn from a
                                // point back to its left and upper neighbours, so each segment is
                                // drawn once.
                                continue;
                            }
                            else
                            {
                                // A line from the left neighbour is drawn on every row except the
                                // last.
                                if (i != y - 1)
                                {
                                    dc.DrawLine(new Pen(GridBrush, GridThickness),
                                        new Point((VirtualToImageX(m_Grid[j - 1, i].X / 8)), (VirtualToImageY(m_Grid[j - 1, i].Y / 8))),    // left
                                        new Point(vx, vy)); // right
                                }

                                // Draw y-axis line if grid cell not the last one
                                if (j != x - 1)
                                {
                                    dc.DrawLine(new Pen(GridBrush, GridThickness),
                                        new Point((VirtualToImageX(m_Grid[j, i - 1].X / 8)), (VirtualToImageY(m_Grid[j, i - 1].Y / 8))),    // top
                                        new Point(vx, vy)); // bottom
                                }
                            }
                        }
                    }
                }
            }

            DrawingImage drawingImage = new DrawingImage(drawingVisual.Drawing);
            // These bounds include everything drawn, so large markers near an edge can make them
            // larger than the crop size.
            width = drawingImage.Width;
            height = drawingImage.Height;

            ImageBrush brush = new ImageBrush(drawingImage);
            brush.AlignmentX = AlignmentX.Center;
            brush.AlignmentY = AlignmentY.Center;
            brush.Stretch = Stretch.Uniform;
            ImageBox.Background = brush;
        }

        /// <summary>
        /// Passing ix = -1 clears the selection and keeps the old indices. Any other value selects
        /// (ix, iy). Either way the drawing is rebuilt at once.
        /// </summary>
        internal void SetSelectedGridIndex(int ix, int iy)
        {
            if (ix != -1)
            {
                m_selectedGridPointIndexX = ix;
                m_selectedGridPointIndexY = iy;
                m_isSelectedGridPoint = true;
            }
            else
            {
                m_isSelectedGridPoint = false;
            }

            SetGrid(m_Grid);
        }

        /// <summary>
        /// Only stores the index; the marker appears at the next SetGrid, for example after a mouse
        /// click or a resize.
        /// </summary>
        internal void SetHighlightedGridIndex(int ix, int iy)
        {
            m_highlightedPoint = new Point(ix, iy);
        }

        /// <summary>
        /// Finds the grid indices, not the coordinates, of the point nearest the given image
        /// position by squared distance. On a tie the earlier point in row-major order wins. A null
        /// or empty grid gives (-1, -1).
        /// </summary>
        Point ClosestGridPoint(Point point)
        {
            if (!(m_Grid != null && m_Grid.GetLength(0) > 0) || m_Grid.GetLength(1) == 0)
            {
                return new Point(-1, -1);
            }
            Point closest = new Point(0, 0);
            double minDist = (point - new Point(VirtualToImageX(m_Grid[0, 0].X / 8), VirtualToImageY(m_Grid[0, 0].Y / 8))).LengthSquared;

            for (int i = 0; i < m_Grid.GetLength(1); ++i)
            {
                for (int j = 0; j < m_Grid.GetLength(0); ++j)
                {
                    double virtualX = VirtualToImageX(m_Grid[j, i].X / 8);
                    double virtualY = VirtualToImageY(m_Grid[j, i].Y / 8);

                    Point vp = new Point(virtualX, virtualY);

                    double d = (point - vp).LengthSquared;
                    if ( d < minDist)
                    {
                        minDist = d;
                        closest = new Point(j, i);
                    }
                }
            }

            return closest;
        }

        Point GetImagePoint()
        {
            Point mouse = Mouse.GetPosition(ImageBox);

            // The offset is subtracted before scaling, so a click in the letterbox bar gives a
            // negative value or one beyond the image. The cast truncates toward zero.
            int point_x = (int)((mouse.X - m_xOffset) * m_ratio);
            int point_y = (int)((mouse.Y - m_yOffset) * m_ratio);

            // Shifts to the centred origin used by SetGrid. For example, with width 4000, box x
            // 2000 becomes 0.
            return new Point(point_x - width / 2, point_y - height / 2);
        }

        /// <summary>Zoom by given factor (absolute false = 1.10 means 10% larger)</summary>
        void Zoom(double amount, bool absolute, Point point)
        {
            double width = this.ImageBox.ActualWidth;
            // Left and right margins are negative while zoomed in, so adding them gives the full
            // laid-out width.
            double height = this.ImageBox.ActualWidth + this.ImageBox.Margin.Left + this.ImageBox.Margin.Right;

            double x = point.X;
            double y = point.Y;
            double newWidth;

            if (m_imageData == null)
            {
                return;
            }

            double ratio = (double)ImageData.ChannelCropHeight / ImageData.ChannelCropWidth;
            // The zoom anchor is set from height / 2, and y from that value times the image aspect
            // ratio.
            x = height / 2;
            y = x * ratio;

            if (absolute && m_imageData != null)
            {
                if (amount == ZOOM_FULL)
                {
                    newWidth = m_imageData.ChannelCropWidth;
                }
                else if (amount == ZOOM_FIT)
                {
                    newWidth = height;
                }
                else
                {
                    // An absolute amount other than FIT or FULL scales the crop width, so 0.5
                    // shows the image at half its pixel width.
                    newWidth = m_imageData.ChannelCropWidth * amount;
                }
            }
            else
            {
                // A relative zoom scales the current width. For example, 1000 * 1.1 gives 1100.
                newWidth = width * amount;
            }

            // Vratio and Hratio give the anchor's position as a fraction of the current box, so
            // the anchor stays put as the box grows or shrinks.
            double Vratio = (x - this.ImageBox.Margin.Left) / width;
            double Hratio = (y - this.ImageBox.Margin.Top) / (width * ratio);
            double Left = x - newWidth * Vratio;
            double Right = x - newWidth * (1 - Vratio);
            double Top = y - newWidth * ratio * Hratio;
            double Bottom = y - newWidth * ratio * (1 - Hratio);

            // A zero width or crop size can give NaN, which is replaced by 0 so the margin stays
            // valid.
            if (Double.IsNaN(Left))
                Left = 0;
            if (Double.IsNaN(Right))
                Right = 0;
            if (Double.IsNaN(Top))
                Top = 0;
            if (Double.IsNaN(Bottom))
                Bottom = 0;

            // A margin of zero or more means the image no longer fills that axis, so both sides
            // are set to their average to centre it.
            if ((Left >= 0) || (Right >= 0))
            {
                x = (Left + Right) / 2;
                Left = Right = x;
            }
            if ((Top >= 0) || (Bottom >= 0))
            {
                y = (Top + Bottom) / 2;
                Top = Bottom = y;

            }

            this.ImageBox.Margin = new Thickness(Left, Top, Right, Bottom);

            // Update both
            if (syncedImage != null)
            {
                // The synced view gets the same margin, so both views keep the same zoom.
                syncedImage.SetMargin(ImageBox.Margin);
            }

            CalculateOffsetAndRatio();
        }

        void Pan(double x, double y)
        {
            // Moves of 4 pixels or less on both axes are ignored, and m_movePos is still advanced
            // after them.
            if (Math.Abs(x) > 4 || Math.Abs(y) > 4)
            {
                double Left = this.ImageBox.Margin.Left;
                double Right = this.ImageBox.Margin.Right;
                double Top = this.ImageBox.Margin.Top;
                double Bottom = this.ImageBox.Margin.Bottom;

                // An axis moves only if both its margins stay negative, so the image edge never
                // comes inside the view. For example, Left -100, Right -100, x 20 gives -80 and
                // -120; Left -10 with x 20 is refused.
                if (Left + x < 0 && Right - x < 0)
                {
                    Left += x;
                    Right -= x;
                }

                if (Top + y < 0 && Bottom - y < 0)
                {
                    Top += y;
                    Bottom -= y;
                }
                this.ImageBox.Margin = new Thickness(Left, Top, Right, Bottom);
                
                // Update both
                if (syncedImage != null)
                {
                    syncedImage.SetMargin(ImageBox.Margin);
                }
            }

            CalculateOffsetAndRatio();
        }

        /// <summary>
        /// Follows Stretch.Uniform: the larger content-to-box ratio sets the scale, and the other
        /// axis gets a centring offset. Does nothing without image data.
        /// </summary>
        void CalculateOffsetAndRatio()
        {
            if (m_imageData == null) return;

            // calculate the ratio of the width and height of the original image to the size of the image box
            double ratioX = width / ImageBox.ActualWidth;
            double ratioY = height / ImageBox.ActualHeight;

            m_ratio = Math.Max(ratioX, ratioY);

            m_xOffset = 0;
            m_yOffset = 0;

            // depending on which ratio is the smallest we know either how much will be cut off on the left and right of the image box, or top and bottom
            if (ratioX < ratioY)
            {
                // Example: content 4000x3000 in an 800x800 box gives ratioX 5 and ratioY 3.75. The
                // ratio becomes 5 and this branch is skipped, so the y offset is (800 - 3000/5) /
                // 2 = 100.
                m_xOffset = ((ImageBox.ActualWidth - width / m_ratio) / 2);
            }
            else
            {
                m_yOffset = ((ImageBox.ActualHeight - height / m_ratio) / 2);
            }
        }

        #endregion

        #region Event Handlers

        private void ImageBox_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                Zoom(ZOOM_IN, false, e.GetPosition(ImageBox));
            }
            else if (e.Delta < 0)
            {
                Zoom(ZOOM_OUT, false, e.GetPosition(ImageBox));
            }
        }

        private void ImageBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A resize changes the box size, so the mapping and the rendered drawing are both
            // rebuilt.
            CalculateOffsetAndRatio();
            SetGrid(m_Grid);
        }

        private void ImageBox_MouseMove(object sender, MouseEventArgs e)
        {

            CalculateOffsetAndRatio();

            //Calculate pixel x and y
            Point imagePoint = GetImagePoint();

            //Check bounds of image
            if (imagePoint.X >= -width / 2 && imagePoint.X < width / 2 && imagePoint.Y >= -height / 2 && imagePoint.Y < height / 2)
            {
                if (Mouse.OverrideCursor == null)
                {
                    Mouse.OverrideCursor = Cursors.Cross;
                }

                PixelXPos.Text = imagePoint.X.ToString();
                PixelYPos.Text = imagePoint.Y.ToString();

                // Panning only continues while the cursor is over the image; outside it m_movePos
                // is not updated.
                if (m_moveAction == MouseMoveAction.Panning)
                {
                    Point pt = e.GetPosition(ImageGrid);
                    Pan(pt.X - m_movePos.X, pt.Y - m_movePos.Y);
                    m_movePos = pt;
                }
            }
            else
            {
                if (Mouse.OverrideCursor != null)
                {
                    Mouse.OverrideCursor = null;
                }
            }

            if(DisplayHighlightPoint && m_Grid != null)
            { 
                Point closest = ClosestGridPoint(imagePoint);
                Point vp = m_Grid[(int)closest.X, (int)closest.Y];
                Point ip = new Point(VirtualToImageX(vp.X) / 8, VirtualToImageY(vp.Y) / 8);


                double d = (ip - imagePoint).LengthSquared;

                // The comparison uses the index last given to SetHighlightedGridIndex. This
                // control does not update it, so the event keeps firing on each move until the
                // owner calls that method.
                if(!closest.Equals(m_highlightedPoint))
                {
                    GridPointHighlighted?.Invoke(this, new GridPointSelectedEventArgs((int)closest.X, (int)closest.Y));
                }
            }
        }

        private void ImageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (m_imageData != null)
            {
                // The right button starts panning, which stops when the button is released or the
                // mouse leaves; the left button picks a grid point.
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    m_moveAction = MouseMoveAction.Panning;
                    m_movePos = e.GetPosition(ImageGrid);
                }
                else if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if (m_Grid == null)
                        return;

                    Point imagePoint = GetImagePoint();
                    
                    Point closest = ClosestGridPoint(imagePoint);
                    Point gridPoint = new Point(VirtualToImageX(closest.X), VirtualToImageY(closest.Y));

                    double d = (gridPoint - imagePoint).LengthSquared;
                    if (!d.Equals(new Point(-1, -1)))
                    {
                        GridPointSelected(this, new GridPointSelectedEventArgs((int)closest.X, (int)closest.Y));
                    }
                    else
                    {
                        GridPointSelected(this, new GridPointSelectedEventArgs(-1, -1));
                        m_isSelectedGridPoint = false;
                    }
                }

                // Redraws so a selection or cleared state set by handlers of the event shows at
                // once.
                SetGrid(m_Grid);
            }
        }

        private void ImageBox_MouseLeave(object sender, MouseEventArgs e)
        {
            m_moveAction = MouseMoveAction.None;
            // Clears the crosshair cursor that ImageBox_MouseMove may have set, since no move
            // event outside the box will reset it.
            Mouse.OverrideCursor = null;
        }

        private void ImageBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            m_moveAction = MouseMoveAction.None;
        }

        #endregion

    }
}
