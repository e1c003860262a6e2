/*
 * Edits the image markers from pointer input: it adds and removes point and rectangle markers, and
 * moves or resizes whichever marker kind m_markerType selects. MoveMarkers and ResizeMarkers pass
 * each pointer position, in image coordinates, to a handler for that kind; crop dragging is routed
 * through the rectangle handlers. Every handler measures its change from m_movePos, so m_movePos
 * must already hold the previous pointer position before the first call. Handlers write into the
 * marker arrays returned by m_imageData, store the position they consumed back into m_movePos,
 * redraw with DrawMarkers(true) and raise MarkersChanging. Add and remove raise
 * SendMarkerChangedEvent instead. The selected marker comes from m_moveMarker or m_resizeMarker.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ImageViewControl.xaml
    /// </summary>
    
    public partial class ImageViewControl : UserControl, IImageViewer
    {
        #region Methods
        #region Markers
        /// <summary>
        /// Keeps at most one point marker. Every existing point is removed, the new one is added,
        /// and it becomes the dragged marker with the action set to Changing. Later pointer moves
        /// therefore drag the new point without a second press.
        /// </summary>
        void AddPOIMarker(Point imagePoint)
        {
            // Index 0 is removed repeatedly until m_imageData returns a null or empty array. The
            // loop only ends because each removal returns a shorter array.
            while (m_poiMarkers != null && m_poiMarkers.Length > 0)
                m_poiMarkers = m_imageData.RemovePOIMarker(0);

            m_poiMarkers = m_imageData.AddPOIMarker(imagePoint);
            // The new point is appended, so its index is Length - 1. After the clearing loop
            // above, that index is 0.
            m_moveMarker = m_poiMarkers.Length - 1;
            m_moveAction = MouseMoveAction.Changing;
            Mouse.OverrideCursor = Cursors.SizeAll;
            DrawMarkers(true);           
            SendMarkerChangedEvent();
        }

        /// <summary>
        /// Does nothing when no point markers exist. Otherwise it clears both selection indices and
        /// the move action, so a drag still in progress cannot keep using an index that was just
        /// removed.
        /// </summary>
        void RemovePOIMarker(int index)
        {
            if (m_poiMarkers != null && m_poiMarkers.Length > 0)
            {
                m_poiMarkers = m_imageData.RemovePOIMarker(index);
                m_resizeMarker = MARKER_NONE;
                m_moveMarker = MARKER_NONE;
                m_moveAction = MouseMoveAction.None;
                DrawMarkers(true);
                SendMarkerChangedEvent();
            }
        }

        /// <summary>
        /// Has two modes. When addDefault is set, it places a 400 by 400 box centred on the point.
        /// Otherwise it builds a rectangle from the drag start in m_movePos to the current point.
        /// If addDefault is set but either coordinate is below 200, the drag branch is tried
        /// instead.
        /// </summary>
        void AddRectangleMarker(Point imagePoint, bool addDefault)
        {         
            // Both coordinates must be at least 200 so the top-left corner is not negative. For
            // example, point (300, 250) gives corners (100, 50) and (500, 450). The bottom-right
            // corner is not checked against the bitmap size.
            if (addDefault && imagePoint.X >= 200 && imagePoint.Y >= 200)
            {
                var leftTop = new Point(imagePoint.X - 200, imagePoint.Y - 200);
                var rightBottom = new Point(imagePoint.X + 200, imagePoint.Y + 200);

                // Rectangle replaces the single rectangle marker, MultiRectangle appends to the
                // rectangle list, and every other type appends to the region-of-interest list.
                if (m_markerType == ImageMarkerType.Rectangle)
                    m_rectMarker = m_imageData.SetRectangleMarker(leftTop, rightBottom);
                else if(m_markerType == ImageMarkerType.MultiRectangle)
                    m_multiRectMarkers = m_imageData.AddRectangleMarker(leftTop, rightBottom);
                else
                    m_multiRectMarkers = m_imageData.AddROIMarker(leftTop, rightBottom);

                DrawMarkers(true);                
                SendMarkerChangedEvent();
            }
            else if (Math.Abs(imagePoint.X - m_movePos.X) > 5 && Math.Abs(imagePoint.Y - m_movePos.Y) > 5)
            {
                if (m_markerType == ImageMarkerType.Rectangle)
                {
                    m_rectMarker = m_imageData.SetRectangleMarker(m_movePos, imagePoint);
                    // The new rectangle is recorded in m_resizeMarker, with the Changing action
                    // and a diagonal cursor. The single rectangle is always index 0; an appended
                    // one is the last index.
                    m_resizeMarker = 0;
                }
                else if (m_markerType == ImageMarkerType.MultiRectangle)
                {
                    m_multiRectMarkers = m_imageData.AddRectangleMarker(m_movePos, imagePoint);
                    m_resizeMarker = m_multiRectMarkers.Length - 1;
                }
                else
                {
                    m_multiRectMarkers = m_imageData.AddROIMarker(m_movePos, imagePoint);
                    m_resizeMarker = m_multiRectMarkers.Length - 1;
                }
                m_moveAction = MouseMoveAction.Changing;
                Mouse.OverrideCursor = Cursors.SizeNWSE;
                DrawMarkers(true);
                // Only MarkersChanging is raised here, not SendMarkerChangedEvent. The default-box
                // branch above raises SendMarkerChangedEvent instead.
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Removes from the rectangle list for MultiRectangle and from the region-of-interest list
        /// for any other type. The returned array replaces m_multiRectMarkers, and the selection is
        /// reset just as RemovePOIMarker does.
        /// </summary>
        void RemoveRectangleMarker(int index)
        {
            if (m_multiRectMarkers != null && m_multiRectMarkers.Length > 0)
            {
                if (m_markerType == ImageMarkerType.MultiRectangle)
                    m_multiRectMarkers = m_imageData.RemoveRectangleMarker(index);
                else
                    m_multiRectMarkers = m_imageData.RemoveROIMarker(index);
                m_resizeMarker = MARKER_NONE;
                m_moveMarker = MARKER_NONE;
                m_moveAction = MouseMoveAction.None;
                DrawMarkers(true);
                SendMarkerChangedEvent();
            }
        }

        /// <summary>
        /// Moves a chart grid stored row by row in m_multiRectMarkers, where patch (x, y) has index
        /// x + y * Width. m_macbethMP names the special patch indices. Holding Ctrl warps the grid
        /// around the grabbed edge or corner patch. Holding Shift moves only the grabbed patch.
        /// Grabbing C1 to C4 moves the whole grid. Any other grab stretches the grid from a corner.
        /// Nothing happens when no patch is grabbed.
        /// </summary>
        void MoveMacbeth(Point imagePoint)
        {
            if (m_moveMarker != MARKER_NONE)
            {
                Point distance = new Point(imagePoint.X - m_movePos.X, imagePoint.Y - m_movePos.Y);

                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Converts the grabbed index to its column i and row j. For example, with
                    // Width 6, index 8 gives i = 2 and j = 1.
                    int i = m_moveMarker % m_macbethMP.Width;
                    int j = m_moveMarker / m_macbethMP.Width;
                    Point originPoint = new Point(m_multiRectMarkers[m_moveMarker].X, m_multiRectMarkers[m_moveMarker].Y);

                    if (m_moveMarker == m_macbethMP.UL || m_moveMarker == m_macbethMP.UR ||
                        m_moveMarker == m_macbethMP.LL || m_moveMarker == m_macbethMP.LR)
                    {
                        // Mirrors the grabbed corner to the diagonally opposite corner, toMin.
                        // minDistance is the distance between the grabbed and opposite corners,
                        // and it sets the scale of the falloff below.
                        int x1 = m_macbethMP.Width - i - 1;
                        int y1 = m_macbethMP.Height - j - 1;
                        int toMin = x1 + y1 * m_macbethMP.Width;
                        Point minPoint = new Point(m_multiRectMarkers[toMin].X, m_multiRectMarkers[toMin].Y);
                        double minDistance = Utilities.Distance(originPoint, minPoint);
                        
                        for (int x = 0; x < m_macbethMP.Width; x++)
                        {
                            for (int y = 0; y < m_macbethMP.Height; y++)
                            {
                                int index = x + y * m_macbethMP.Width;
                                Point newPoint = new Point(m_multiRectMarkers[index].X, m_multiRectMarkers[index].Y);
                                double distance2 = Utilities.Distance(originPoint, newPoint);
                                double distanceX = Utilities.Distance(originPoint, new Point(newPoint.X, originPoint.Y));
                                double distanceY = Utilities.Distance(originPoint, new Point(originPoint.X, newPoint.Y));
                                // The weight drops linearly with distance from the grabbed patch.
                                // The grabbed patch (distance 0) moves by the full drag, and the
                                // opposite corner (distance minDistance) stays put. If minDistance
                                // is 100, a patch 25 away moves 0.75 of the drag. Patches farther
                                // away than minDistance get a negative weight and move the other
                                // way.
                                double ratio = (minDistance - distance2) / minDistance;

                                m_multiRectMarkers[index].X += distance.X * ratio;
                                m_multiRectMarkers[index].Y += distance.Y * ratio;
                            }
                        }                        
                    }
                    else if (m_moveMarker == m_macbethMP.T1 || m_moveMarker == m_macbethMP.T2 ||
                             m_moveMarker == m_macbethMP.B1 || m_moveMarker == m_macbethMP.B2)
                    {
                        // Mirrors the grabbed row. A top-edge grab anchors the falloff on the last
                        // row, and a bottom-edge grab anchors it on the first row.
                        int x1 = m_macbethMP.Height - j - 1;

                        for (int x = 0; x < m_macbethMP.Width; x++)
                        {
                            int xIndex;

                            // The left half of the columns measures distance from T1 or B1, and
                            // the right half from T2 or B2. Each half's falloff ends at the edge
                            // column (0 or Width - 1) on the mirrored row.
                            if (x < m_macbethMP.Width / 2)
                            {
                                xIndex = 0;

                                if (m_moveMarker == m_macbethMP.T1 || m_moveMarker == m_macbethMP.T2)
                                    originPoint = new Point(m_multiRectMarkers[m_macbethMP.T1].X, m_multiRectMarkers[m_macbethMP.T1].Y);
                                else
                                    originPoint = new Point(m_multiRectMarkers[m_macbethMP.B1].X, m_multiRectMarkers[m_macbethMP.B1].Y);
                            }
                            else
                            {
                                xIndex = m_macbethMP.Width - 1;

                                if (m_moveMarker == m_macbethMP.T1 || m_moveMarker == m_macbethMP.T2)
                                    originPoint = new Point(m_multiRectMarkers[m_macbethMP.T2].X, m_multiRectMarkers[m_macbethMP.T2].Y);
                                else
                                    originPoint = new Point(m_multiRectMarkers[m_macbethMP.B2].X, m_multiRectMarkers[m_macbethMP.B2].Y);
                            }

                            int toMin = xIndex + x1 * m_macbethMP.Width;
                            Point minPoint = new Point(m_multiRectMarkers[toMin].X, m_multiRectMarkers[toMin].Y);
                            double minDistance = Utilities.Distance(originPoint, minPoint);

                            for (int y = 0; y < m_macbethMP.Height; y++)
                            {
                                int index = x + y * m_macbethMP.Width;
                                Point newPoint = new Point(m_multiRectMarkers[index].X, m_multiRectMarkers[index].Y);
                                double distance2 = Utilities.Distance(originPoint, newPoint);
                                double distanceX = Utilities.Distance(originPoint, new Point(newPoint.X, originPoint.Y));
                                double distanceY = Utilities.Distance(originPoint, new Point(originPoint.X, newPoint.Y));
                                double ratio = (minDistance - distance2) / minDistance;

                                // Edge columns get a smaller weight. The interior columns outside
                                // the two middle ones get a column-specific multiplier, chosen by
                                // whether the grid in use is m_macbethOrigMP. Columns are paired
                                // symmetrically, except the pair that uses MACBETH_SG_HEIGHT.
                                if (x == 0 || x == m_macbethMP.Width - 1)
                                    ratio = ratio / 1.2;
                                else if (x < m_macbethMP.Width / 2 - 1 || x > m_macbethMP.Width / 2)
                                {
                                    if (m_macbethMP == m_macbethOrigMP)
                                    {
                                        if (x == 1 || x == 4)
                                            ratio *= ZOOM_IN;
                                    }
                                    else
                                    {
                                        if (x == 1 || x == 12) ratio *= 1.03;
                                        else if (x == 2 || x == 11) ratio *= 1.07;
                                        else if (x == 3 || x == MACBETH_SG_HEIGHT) ratio *= ZOOM_IN;
                                        else if (x == 4 || x == 9) ratio *= 1.09;
                                        else if (x == 5 || x == 8) ratio *= 1.06;
                                    }
                                }

                                m_multiRectMarkers[index].X += distance.X * ratio;
                                m_multiRectMarkers[index].Y += distance.Y * ratio;
                            }
                        }
                    }
                    else if (m_moveMarker == m_macbethMP.L1 || m_moveMarker == m_macbethMP.L2 ||
                             m_moveMarker == m_macbethMP.R1 || m_moveMarker == m_macbethMP.R2)
                    {
                        // Mirrors the grabbed column. A left-edge grab anchors the falloff on the
                        // last column, and a right-edge grab anchors it on the first column.
                        int x1 = m_macbethMP.Width - i - 1;

                        for (int x = 0; x < m_macbethMP.Width; x++)
                        {
                            for (int y = 0; y < m_macbethMP.Height; y++)
                            {
                                int yIndex;

                                // Rows in the upper half measure distance from L1 or R1 and end at
                                // row 0. Rows in the lower half use L2 or R2 and end at the last
                                // row. Origin and minDistance are therefore recomputed for every
                                // patch.
                                if (y < m_macbethMP.Height / 2)
                                {
                                    yIndex = 0;

                                    if (m_moveMarker == m_macbethMP.L1 || m_moveMarker == m_macbethMP.L2)
                                        originPoint = new Point(m_multiRectMarkers[m_macbethMP.L1].X, m_multiRectMarkers[m_macbethMP.L1].Y);
                                    else
                                        originPoint = new Point(m_multiRectMarkers[m_macbethMP.R1].X, m_multiRectMarkers[m_macbethMP.R1].Y);
                                }
                                else
                                {
                                    yIndex = m_macbethMP.Height - 1;

                                    if (m_moveMarker == m_macbethMP.L1 || m_moveMarker == m_macbethMP.L2)
                                        originPoint = new Point(m_multiRectMarkers[m_macbethMP.L2].X, m_multiRectMarkers[m_macbethMP.L2].Y);
                                    else
                                        originPoint = new Point(m_multiRectMarkers[m_macbethMP.R2].X, m_multiRectMarkers[m_macbethMP.R2].Y);
                                }

                                int toMin = x1 + yIndex * m_macbethMP.Width;
                                Point minPoint = new Point(m_multiRectMarkers[toMin].X, m_multiRectMarkers[toMin].Y);
                                double minDistance = Utilities.Distance(originPoint, minPoint);

                                int index = x + y * m_macbethMP.Width;
                                Point newPoint = new Point(m_multiRectMarkers[index].X, m_multiRectMarkers[index].Y);
                                double distance2 = Utilities.Distance(originPoint, newPoint);
                                double distanceX = Utilities.Distance(originPoint, new Point(newPoint.X, originPoint.Y));
                                double distanceY = Utilities.Distance(originPoint, new Point(originPoint.X, newPoint.Y));
                                double ratio = (minDistance - distance2) / minDistance;

                                // The first and last rows get a smaller weight. Only the
                                // m_macbethSGMP grid also scales rows 1 to 3 and 6 to 8 by fixed
                                // factors.
                                if (y == 0 || y == m_macbethMP.Height - 1)
                                    ratio = ratio / 1.2;
                                else if (m_macbethMP == m_macbethSGMP)
                                {
                                    if (y == 1 || y == 8) ratio *= 1.05;
                                    else if (y == 2 || y == 7) ratio *= 1.065;
                                    else if (y == 3 || y == 6) ratio *= 1.05;
                                }
                                m_multiRectMarkers[index].X += distance.X * ratio;
                                m_multiRectMarkers[index].Y += distance.Y * ratio;
                            }
                        }
                    }
                }
                else if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    // With Shift held, only the grabbed patch moves, by the full drag. The rest of
                    // the grid is left as it is.
                    m_multiRectMarkers[m_moveMarker].X += distance.X;
                    m_multiRectMarkers[m_moveMarker].Y += distance.Y;
                }
                else if (m_moveMarker == m_macbethMP.C1 || m_moveMarker == m_macbethMP.C2 ||
                         m_moveMarker == m_macbethMP.C3 || m_moveMarker == m_macbethMP.C4)
                {
                    // Grabbing any centre patch translates every patch by the same drag, so the
                    // grid moves rigidly.
                    distance = new Point(imagePoint.X - m_movePos.X, imagePoint.Y - m_movePos.Y);
                    for (int x = 0; x < m_macbethMP.Width; x++)
                    {
                        for (int y = 0; y < m_macbethMP.Height; y++)
                        {
                            int index = x + y * m_macbethMP.Width;
                            m_multiRectMarkers[index].X += distance.X;
                            m_multiRectMarkers[index].Y += distance.Y;                            
                        }
                    }
                }
                else
                {
                    // Corner stretch. The drag is split into Width - 1 by Height - 1 steps. Each
                    // column and row then moves by as many steps as it lies from the opposite
                    // side, so the grabbed corner moves fully and the opposite corner stays.
                    int width = m_macbethMP.Width;
                    int height = m_macbethMP.Height;
                    int widthCount = (width - 1);
                    int heightCount = (height - 1);

                    // For example, with Width 6 and a horizontal drag of 10, widthCount is 5 and
                    // the step is 2. Grabbing UL moves column 0 by 10 and column 3 by 4, and
                    // column 5 not at all. A grab on any index other than the four corners leaves
                    // every patch unchanged.
                    distance = new Point((imagePoint.X - m_movePos.X) / widthCount, (imagePoint.Y - m_movePos.Y) / heightCount);

                    for (int x = 0; x < width; x++)
                    {
                        for (int y = 0; y < height; y++)
                        {
                            int index = x + y * width;

                            if (m_moveMarker == m_macbethMP.UL)
                            {
                                m_multiRectMarkers[index].X += distance.X * (widthCount - x);
                                m_multiRectMarkers[index].Y += distance.Y * (heightCount - y);
                            }
                            else if (m_moveMarker == m_macbethMP.UR)
                            {
                                m_multiRectMarkers[index].X += distance.X * x;
                                m_multiRectMarkers[index].Y += distance.Y * (heightCount - y);
                            }
                            else if (m_moveMarker == m_macbethMP.LL)
                            {
                                m_multiRectMarkers[index].X += distance.X * (widthCount - x);
                                m_multiRectMarkers[index].Y += distance.Y * y;
                            }
                            else if (m_moveMarker == m_macbethMP.LR)
                            {
                                m_multiRectMarkers[index].X += distance.X * x;
                                m_multiRectMarkers[index].Y += distance.Y * y;
                            }
                        }
                    }
                }

                // The current pointer becomes the new base, so the next call applies only the
                // further motion and does not repeat this drag.
                m_movePos = imagePoint;
                DrawMarkers(true);             
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Treats m_multiRectMarkers as a single strip. Grabbing marker 0 stretches the strip from
        /// its first end and leaves the last patch fixed; grabbing any other marker stretches it
        /// from the other end with the first patch fixed. Vertical drag moves every patch equally.
        /// </summary>
        void MoveGridPatch(Point imagePoint)
        {   
            int length = m_multiRectMarkers.Length - 1;
            // The horizontal step is the drag divided by the number of gaps and truncated to an
            // integer. With 5 patches (4 gaps), a drag of 10 gives a step of 2, so the grabbed end
            // moves 8.
            int distance = (int)(imagePoint.X - m_movePos.X) / length;
            int distance2 = (int)(imagePoint.Y - m_movePos.Y);

            if (distance != 0 || distance2 != 0)
            {
                for (int i = 0; i < m_multiRectMarkers.Length; i++)
                {
                    if (m_moveMarker == 0)
                        m_multiRectMarkers[i].X += distance * (length - i);
                    else
                        m_multiRectMarkers[i].X += distance * i;
                    m_multiRectMarkers[i].Y += distance2;
                }

                // m_movePos advances only by the distance actually applied. The unapplied
                // remainder (2 pixels in the example above) carries into the next call and is not
                // lost.
                m_movePos = new Point(m_movePos.X + distance * length, m_movePos.Y + distance2);

                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Moves either the crop window or a rectangle marker by the whole-pixel part of the drag.
        /// Fractional motion below one pixel leaves m_movePos unchanged, so it accumulates until it
        /// adds up to a full pixel.
        /// </summary>
        void MoveRectangle(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                // Crop.Left, Right, Top and Bottom are treated as margins. Moving by x adds x to
                // the left margin and subtracts it from the right margin, so the window keeps its
                // size.
                if (m_moveAction == MouseMoveAction.CroppingMove)
                {
                    double l = Crop.Left;
                    double r = Crop.Right;
                    double t = Crop.Top;
                    double b = Crop.Bottom;

                    // Clamps the move so no margin goes negative. For example, with l = 10, r = 50
                    // and x = -20, x becomes -10, giving l = 0 and r = 60. The excess drag is then
                    // discarded, because m_movePos is set to the raw pointer.
                    if (l + x < 0)
                        x = -(int)l;
                    if (r - x < 0)
                        x = (int)r;
                    if (t + y < 0)
                        y = -(int)t;
                    if (b - y < 0)
                        y = (int)b;
                    l = l + x;
                    r = r - x;
                    t = t + y;
                    b = b - y;

                    // Converts image-space margins to canvas coordinates: divide by m_ratio, then
                    // add the canvas offset. This branch does not redraw markers or raise
                    // MarkersChanging.
                    var left = l / m_ratio + m_xOffset;
                    var top = t / m_ratio + m_yOffset;

                    Canvas.SetLeft(m_selectionRect, left);
                    Canvas.SetTop(m_selectionRect, top);

                    CropLeft.Text = l.ToString();
                    CropRight.Text = r.ToString();
                    CropTop.Text = t.ToString();
                    CropBottom.Text = b.ToString();

                    m_movePos = imagePoint;
                }
                else
                {
                    // Rect is a value type, so rect is a copy used only for the bounds checks. The
                    // stored marker is changed further down.
                    Rect rect = m_rectMarker;

                    if (m_markerType != ImageMarkerType.Rectangle) rect = m_multiRectMarkers[m_moveMarker];

                    // Each clamp also shifts imagePoint by the part of the drag that was refused.
                    // m_movePos then records where the rectangle actually went. As a result, after
                    // hitting an edge the rectangle stays there until the pointer returns to its
                    // original offset from the rectangle.
                    if (rect.X + x < 0)
                    {
                        int limit = -(int)rect.X;
                        imagePoint.X += limit - x;
                        x = limit;
                    }

                    if (rect.Y + y < 0)
                    {
                        int limit = -(int)rect.Y;
                        imagePoint.Y += limit - y;
                        y = limit;
                    }

                    // Keeps the right edge within BitmapWidth. For example, with X 900, Width 100,
                    // BitmapWidth 1024 and x = 40, the limit is 24.
                    if (rect.X + x + rect.Width > m_imageData.BitmapWidth)
                    {
                        int limit = (int)(m_imageData.BitmapWidth - rect.X - rect.Width);
                        imagePoint.X += limit - x;
                        x = limit;
                    }

                    if (rect.Y + y + rect.Height > m_imageData.BitmapHeight)
                    {
                        int limit = (int)(m_imageData.BitmapHeight - rect.Y - rect.Height);
                        imagePoint.Y += limit - y;
                        y = limit;
                    }


                    // The single rectangle is written back through SetRectangleMarker.
                    // Multi-rectangle entries are changed in place in the array, which works
                    // because an array element of a struct is modified directly rather than
                    // copied.
                    if (m_markerType == ImageMarkerType.Rectangle)
                    {
                        m_rectMarker.X += x;
                        m_rectMarker.Y += y;
                        m_imageData.SetRectangleMarker(m_rectMarker);
                    }
                    else
                    {
                        m_multiRectMarkers[m_moveMarker].X += x;
                        m_multiRectMarkers[m_moveMarker].Y += y;
                    }

                    m_movePos = imagePoint;

                    DrawMarkers(true);
                    if (MarkersChanging != null)
                        MarkersChanging(this, new EventArgs());
                }
            }
        }

        void MovePOI(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                // Uses the same clamp-and-shift scheme as MoveRectangle, but for a point. The
                // point may reach BitmapWidth or BitmapHeight itself, because there is no size to
                // subtract.
                Point rect = m_poiMarkers[m_moveMarker];

                if (rect.X + x < 0)
                {
                    int limit = -(int)rect.X;
                    imagePoint.X += limit - x;
                    x = limit;
                }

                if (rect.Y + y < 0)
                {
                    int limit = -(int)rect.Y;
                    imagePoint.Y += limit - y;
                    y = limit;
                }

                if (rect.X + x > m_imageData.BitmapWidth)
                {
                    int limit = (int)(m_imageData.BitmapWidth - rect.X);
                    imagePoint.X += limit - x;
                    x = limit;
                }

                if (rect.Y + y > m_imageData.BitmapHeight)
                {
                    int limit = (int)(m_imageData.BitmapHeight - rect.Y);
                    imagePoint.Y += limit - y;
                    y = limit;
                }

                m_poiMarkers[m_moveMarker].X += x;
                m_poiMarkers[m_moveMarker].Y += y;
                m_movePos = imagePoint;
                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Translates both line endpoints by the whole-pixel drag. The line keeps its length and
        /// direction.
        /// </summary>
        void MoveLine(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                m_lineMarker[0].X += x;
                m_lineMarker[0].Y += y;
                m_lineMarker[1].X += x;
                m_lineMarker[1].Y += y;
                m_movePos = imagePoint;
                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        void MoveRowCol(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                // Marker 0 is the row band and only moves vertically. Any other index is a column
                // band and only moves horizontally.
                if (m_moveMarker == 0)
                    m_multiRectMarkers[m_moveMarker].Y += y;
                else
                    m_multiRectMarkers[m_moveMarker].X += x;
                m_movePos = imagePoint;

                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Checks run in order and the first match wins. A crop move reaches MoveRectangle only
        /// when the marker type is not a chart or grid type. Types not listed here, and crop moves
        /// for those chart or grid types, are ignored.
        /// </summary>
        void MoveMarkers(Point imagePoint)
        {
            if (m_markerType == ImageMarkerType.Macbeth ||
                m_markerType == ImageMarkerType.MacbethSG)
            {
                MoveMacbeth(imagePoint);
            }
            else if(m_markerType == ImageMarkerType.GridPatch)
            {
                MoveGridPatch(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.Rectangle ||
                     m_markerType == ImageMarkerType.MultiRectangle ||
                     m_markerType == ImageMarkerType.ROI ||
                     m_moveAction == MouseMoveAction.CroppingMove)
            {
                MoveRectangle(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.POI)
            {
                MovePOI(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.RowColumn)
            {
                MoveRowCol(imagePoint);
            }
            else if (m_markerType == ImageMarkerType.HLine ||
                     m_markerType == ImageMarkerType.VLine ||
                     m_markerType == ImageMarkerType.DiagLine)
            {
                MoveLine(imagePoint);
            }
        }

        /// <summary>
        /// Resizes every chart patch by the same amount from the grabbed corner. Patch positions
        /// are not rescaled, only each patch's own bounds.
        /// </summary>
        void ResizeMacbeth(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            // The pointer must stay at least 5 pixels inside the grabbed corner patch's opposite
            // edges. For UL, that means left of UL.Right - 5 and above UL.Bottom - 5. When the
            // check fails, m_movePos is not updated, so the refused motion is held back.
            if ((m_resizeMarker == m_macbethMP.UL && imagePoint.X < m_multiRectMarkers[m_macbethMP.UL].Right - 5 && imagePoint.Y < m_multiRectMarkers[m_macbethMP.UL].Bottom - 5) ||
                (m_resizeMarker == m_macbethMP.UR && imagePoint.X > m_multiRectMarkers[m_macbethMP.UR].Left + 5 && imagePoint.Y < m_multiRectMarkers[m_macbethMP.UR].Bottom - 5) ||
                (m_resizeMarker == m_macbethMP.LL && imagePoint.X < m_multiRectMarkers[m_macbethMP.LL].Right - 5 && imagePoint.Y > m_multiRectMarkers[m_macbethMP.LL].Top + 5) ||
                (m_resizeMarker == m_macbethMP.LR && imagePoint.X > m_multiRectMarkers[m_macbethMP.LR].Left + 5 && imagePoint.Y > m_multiRectMarkers[m_macbethMP.LR].Top + 5))
            {
                if (x != 0 || y != 0)
                {
                    for (int i = 0; i < m_macbethMP.Width; i++)
                    {
                        for (int j = 0; j < m_macbethMP.Height; j++)
                        {
                            int index = i + j * m_macbethMP.Width;
                            double left = m_multiRectMarkers[index].X;
                            double top = m_multiRectMarkers[index].Y;
                            double width = m_multiRectMarkers[index].Width;
                            double height = m_multiRectMarkers[index].Height;

                            // Grabbing UL moves the left and top edges and shrinks the size by the
                            // same amount, keeping the right and bottom edges fixed. For example,
                            // x = 3 adds 3 to X and removes 3 from Width. UR and LL each fix one
                            // edge on each axis, and LR only grows or shrinks the size.
                            if (m_resizeMarker == m_macbethMP.UL)
                            {
                                left += x;
                                top += y;
                                width -= x;
                                height -= y;
                            }
                            else if (m_resizeMarker == m_macbethMP.UR)
                            {
                                top += y;
                                width += x;
                                height -= y;
                            }
                            else if (m_resizeMarker == m_macbethMP.LL)
                            {
                                left += x;
                                width -= x;
                                height += y;
                            }
                            else if (m_resizeMarker == m_macbethMP.LR)
                            {
                                width += x;
                                height += y;
                            }
                            // Each value is written only if it is not negative. A component that
                            // would go below zero keeps its old value while the others still
                            // change, so the patch shape can shift.
                            if (left >= 0) m_multiRectMarkers[index].X = left;
                            if (top >= 0) m_multiRectMarkers[index].Y = top;
                            if (width >= 0) m_multiRectMarkers[index].Width = width;
                            if (height >= 0) m_multiRectMarkers[index].Height = height;
                        }
                    }

                    m_movePos = imagePoint;
                    DrawMarkers(true);                    
                    if (MarkersChanging != null)
                        MarkersChanging(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Applies the same size change to every patch. Index 0 resizes from the top-left corner
        /// with the bottom-right corner fixed; any other index resizes from the bottom-right
        /// corner.
        /// </summary>
        void ResizeGridPatch(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                for (int i = 0; i < m_multiRectMarkers.Length; i++)
                {
                    double left = m_multiRectMarkers[i].X;
                    double top = m_multiRectMarkers[i].Y;
                    double width = m_multiRectMarkers[i].Width;
                    double height = m_multiRectMarkers[i].Height;

                    if (m_resizeMarker == 0)
                    {
                        left += x;
                        top += y;
                        width -= x;
                        height -= y;
                    }
                    else
                    {
                        width += x;
                        height += y;
                    }

                    if (left >= 0) m_multiRectMarkers[i].X = left;
                    if (top >= 0) m_multiRectMarkers[i].Y = top;
                    if (width >= 0) m_multiRectMarkers[i].Width = width;
                    if (height >= 0) m_multiRectMarkers[i].Height = height;
                }

                m_movePos = imagePoint;
                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Grows or shrinks a rectangle, or the crop selection, from its bottom-right corner. Any
        /// exception inside is swallowed and leaves the state as far as it got.
        /// </summary>
        void ResizeRectangle(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                try
                {
                    if (m_markerType == ImageMarkerType.Rectangle)
                    {
                        // The single rectangle changes only if both sides stay positive. If either
                        // would not, the whole step is refused and m_movePos is kept, so the
                        // motion accumulates.
                        if (m_rectMarker.Width + x > 0 && m_rectMarker.Height + y > 0)
                        {
                            m_rectMarker.Width += x;
                            m_rectMarker.Height += y;
                            m_imageData.SetRectangleMarker(m_rectMarker);
                            m_movePos = imagePoint;
                            DrawMarkers(true);
                            if (MarkersChanging != null)
                                MarkersChanging(this, new EventArgs());
                        }
                    }
                    else if (m_moveAction == MouseMoveAction.CroppingResize)
                    {
                        // Converts the image-space delta to canvas units by dividing by m_ratio.
                        // Width and height are checked separately, so one axis can still update
                        // when the other would become non-positive.
                        double resizeWidth = x / m_ratio;
                        double resizeHeight = y / m_ratio;
                        if (m_selectionRect.Width + resizeWidth > 0)
                        {
                            m_selectionRect.Width += resizeWidth;
                            m_movePos = imagePoint;
                            var selectionLeft = (Canvas.GetLeft(m_selectionRect) - m_xOffset) * m_ratio;
                            // The right margin is the channel crop width minus the selection's
                            // width and left, both converted back to image pixels. For example,
                            // 1000 - 600 - 100 gives 300.
                            var newWidth = (int)(m_imageData.ChannelCropWidth - m_selectionRect.Width * m_ratio - selectionLeft);
                            CropRight.Text = newWidth.ToString();
                        }
                        if (m_selectionRect.Height + resizeHeight > 0)
                        {
                            m_selectionRect.Height += resizeHeight;
                            m_movePos = imagePoint;
                            var selectionTop = (Canvas.GetTop(m_selectionRect) - m_yOffset) * m_ratio;
                            var newHeight = (int)(m_imageData.ChannelCropHeight - m_selectionRect.Height * m_ratio - selectionTop);
                            CropBottom.Text = newHeight.ToString();
                        }
                    }
                    else
                    {
                        // Resizes the entry selected by m_resizeMarker. As with the single
                        // rectangle, it changes only if both sides stay positive.
                        if (m_multiRectMarkers[m_resizeMarker].Width + x > 0 && m_multiRectMarkers[m_resizeMarker].Height + y > 0)
                        {
                            m_multiRectMarkers[m_resizeMarker].Width += x;
                            m_multiRectMarkers[m_resizeMarker].Height += y;
                            m_movePos = imagePoint;

                            DrawMarkers(true);
                            if (MarkersChanging != null)
                                MarkersChanging(this, new EventArgs());
                        }
                    }
                }
                catch { }
            }
        }

        void ResizeLine(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);
            // changed decides whether to redraw and raise MarkersChanging. A DiagLine with no
            // whole-pixel motion on either axis causes neither.
            bool changed = false;

            // DiagLine ends move on whichever axis changed; VLine ends move only in X and HLine ends
            // only in Y. m_resizeLineEnd selects the second point.
            if (m_markerType == ImageMarkerType.VLine || (m_markerType == ImageMarkerType.DiagLine && x != 0))
            {
                if (m_resizeLineEnd)
                {
                    m_lineMarker[1].X += x;
                    changed = true;
                }
                else
                {
                    m_lineMarker[0].X += x;
                    changed = true;
                }
                // m_movePos takes the full pointer position, including the axis this line type
                // ignores. For a VLine, vertical motion is therefore dropped rather than
                // accumulated.
                m_movePos = imagePoint;
            }
            if (m_markerType == ImageMarkerType.HLine || (m_markerType == ImageMarkerType.DiagLine && y != 0))
            {
                if (m_resizeLineEnd)
                {
                    m_lineMarker[1].Y += y;
                    changed = true;
                }
                else
                {
                    m_lineMarker[0].Y += y;
                    changed = true;
                }
                m_movePos = imagePoint;
            }
            if (changed)
            {
                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Marker 0, the row band, changes height from its bottom edge. Any other index, a column
        /// band, changes from its left edge with the right edge fixed. Either band must stay larger
        /// than 10 pixels.
        /// </summary>
        void ResizeRowCol(Point imagePoint)
        {
            int x = (int)(imagePoint.X - m_movePos.X);
            int y = (int)(imagePoint.Y - m_movePos.Y);

            if (x != 0 || y != 0)
            {
                if (m_resizeMarker == 0)
                {
                    if (m_multiRectMarkers[m_resizeMarker].Height + y > 10)
                        m_multiRectMarkers[m_resizeMarker].Height += y;
                }
                else
                {
                    if (m_multiRectMarkers[m_resizeMarker].Width - x > 10)
                    {
                        m_multiRectMarkers[m_resizeMarker].X += x;
                        m_multiRectMarkers[m_resizeMarker].Width -= x;
                    }
                }
                // m_movePos is updated even when the size limit refused the change. Motion past
                // the limit is discarded, not accumulated.
                m_movePos = imagePoint;

                DrawMarkers(true);
                if (MarkersChanging != null)
                    MarkersChanging(this, new EventArgs());
            }
        }


        /// <summary>
        /// Dispatch is by marker type, with the first match winning. Point markers have no resize.
        /// Any exception from a handler is swallowed.
        /// </summary>
        void ResizeMarkers(Point imagePoint)
        {
            try
            {
                if (m_markerType == ImageMarkerType.Macbeth ||
                    m_markerType == ImageMarkerType.MacbethSG)
                {
                    ResizeMacbeth(imagePoint);
                }
                else if(m_markerType == ImageMarkerType.GridPatch)
                {
                    ResizeGridPatch(imagePoint);
                }
                else if (m_markerType == ImageMarkerType.Rectangle ||
                         m_markerType == ImageMarkerType.MultiRectangle ||
                         m_markerType == ImageMarkerType.ROI ||
                         m_moveAction == MouseMoveAction.CroppingResize)
                {
                    ResizeRectangle(imagePoint);
                }
                else if (m_markerType == ImageMarkerType.RowColumn)
                {
                    ResizeRowCol(imagePoint);
                }
                else if (m_markerType == ImageMarkerType.HLine ||
                        m_markerType == ImageMarkerType.VLine ||
                        m_markerType == ImageMarkerType.DiagLine)
                {
                    ResizeLine(imagePoint);
                }
            }
            catch  { }
        }
        #endregion
        #endregion
    }
}
