/*
 * Shows a 256-unit square Cb/Cr colour plane for a chosen luma as the background of ImageBox,
 * overlays markers and connecting lines placed in Cr (horizontal) and Cb (vertical, increasing
 * upward) coordinates, and lets the user drag them with the mouse. Every layout or data change
 * goes through DrawMarkers, which recomputes the canvas-to-image offset and ratio and rebuilds all
 * shapes in ClipGrid from m_markers, so the shapes hold no state of their own apart from the Line
 * kept on each connection for hit testing. The mouse handlers share m_selectedMarker,
 * m_selectedConnection and m_movePos: MouseDown picks a target, MouseMove applies deltas and
 * raises the Changing events, and MouseUp or MouseLeave raise the Changed events and clear the
 * selection. The coordinate mapping assumes the background brush is stretched uniformly and
 * centred, as DrawRectangle sets it up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Media = System.Windows.Media;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for ColorRectangle.xaml
    /// </summary>
    public partial class ColorRectangle : UserControl
    {
        #region Nested class

        /// <summary>
        /// A point in the Cb/Cr plane with its drawing style and a Move type that limits how it can
        /// be dragged; it also keeps the connections it shares with other markers. Position changes
        /// only through Adjust and Update, and neither clamps to the plane's range.
        /// </summary>
        public class Marker
        {
            /// <summary>
            /// None has no branch in DrawMarker, so such a marker is kept in the list but draws
            /// nothing.
            /// </summary>
            public enum MarkerType { None, Square, Diamond, X, Plus, Circle }
            /// <summary>
            /// None makes a marker or connection undraggable, since the hit tests skip it;
            /// Horizontal changes only Cr, Vertical only Cb, and Free both.
            /// </summary>
            public enum MoveType { None, Vertical, Horizontal, Free }

            /// <summary>
            /// One instance is shared by both endpoint markers, each holding it in its own list, so
            /// both sides see the same Line.
            /// </summary>
            public class Connection
            {
                public Connection(Marker marker1, Marker marker2, MoveType move, QCColor color, double opacity, double width, object tag)
                {
                    Marker1 = marker1;
                    Marker2 = marker2;
                    Move = move;
                    Color = color;
                    Opacity = opacity;
                    Width = width;
                    Tag = tag;
                    Line = null;
                }

                public Marker Marker1 { get; private set; }
                public Marker Marker2 { get; private set; }
                public MoveType Move { get; private set; }
                public QCColor Color { get; private set; }
                public double Opacity { get; private set; }
                public double Width { get; private set; }
                public object Tag { get; private set; }
                /// <summary>
                /// Set by DrawMarkers each time the shapes are rebuilt and read by
                /// GetMovableConnection for its IsMouseOver hit test; null until the first draw
                /// after the connection is made.
                /// </summary>
                public Line Line { get; set; }
            }

            /// <summary>
            /// Markers start with no connections; size is in image units and is divided by the
            /// current ratio when drawn.
            /// </summary>
            public Marker(double cr, double cb, MarkerType type, MoveType move, QCColor color, double opacity, double size, object tag)
            {
                Cr = cr;
                Cb = cb;
                Type = type;
                Move = move;
                Color = color;
                Opacity = opacity;
                Size = size;
                Tag = tag;

                m_connections = new List<Connection>();
            }

            /// <summary>
            /// Creates a single Connection and registers it on both sides. If either marker already
            /// has a connection to the other, that side keeps its old one and ignores the new one.
            /// </summary>
            public void Connect(Marker marker, MoveType move, QCColor color, double opacity, double width, object tag)
            {
                Connection connection = new Connection(this, marker, move, color, opacity, width, tag);
                Connect(connection, marker);
                marker.Connect(connection, this);
            }

            /// <summary>
            /// Moves by a delta in Cr/Cb units, as dragging does; Update sets an absolute position
            /// instead.
            /// </summary>
            public void Adjust(double crChange, double cbChange)
            {
                Cr += crChange;
                Cb += cbChange;
            }

            public void Update(double cr, double cb)
            {
                Cr = cr;
                Cb = cb;
            }

            /// <summary>
            /// Adds the connection only when none to this sibling exists yet, so this list holds at
            /// most one connection per partner.
            /// </summary>
            private void Connect(Connection connection, Marker sibling)
            {
                Connection con = m_connections.Find(x => x.Marker1 == sibling || x.Marker2 == sibling);
                if (con == null)
                {
                    m_connections.Add(connection);
                }
            }

            /// <summary>
            /// Removes the connection to the given marker, then asks that marker to do the same.
            /// The mutual call stops because on the second pass this marker no longer finds a match
            /// and does nothing.
            /// </summary>
            public void Disconnect(Marker marker)
            {
                Connection con = m_connections.Find(x => x.Marker1 == marker || x.Marker2 == marker);
                if (con != null)
                {
                    m_connections.Remove(con);
                    marker.Disconnect(this);
                }
            }

            /// <summary>
            /// Removes a known connection here, then calls the sibling's Disconnect(Marker), which
            /// removes its reference and calls back through the Marker overload, which finds
            /// nothing left.
            /// </summary>
            public void Disconnect(Connection connection)
            {
                Marker sibling = connection.Marker1 == this ? connection.Marker2 : connection.Marker1;
                m_connections.Remove(connection);
                sibling.Disconnect(this);
            }

            /// <summary>
            /// Each Disconnect shrinks this list by one and also clears the entry on the other
            /// marker, so the loop ends with both sides unlinked; a foreach over the list would
            /// throw because the list changes during the loop.
            /// </summary>
            public void ClearConnections()
            {
                while (m_connections.Count > 0)
                {
                    Disconnect(m_connections[0]);
                }
            }

            public double Cr { get; private set; }
            public double Cb { get; private set; }
            public MarkerType Type { get; private set; }
            public MoveType Move { get; private set; }
            public QCColor Color { get; private set; }
            public double Opacity { get; private set; }
            public double Size { get; private set; }
            public object Tag { get; private set; }
            /// <summary>
            /// Returns a copy, so callers can adjust markers or disconnect while iterating without
            /// altering the array they walk.
            /// </summary>
            public Connection[] Connections { get { return m_connections.ToArray(); } }

            private List<Connection> m_connections;
        }

        #endregion

        #region Event delegate

        public delegate void MarkerChangedEventHandler(object sender, Marker marker);
        public delegate void ConnectionChangedEventHandler(object sender, Marker.Connection connection);

        #endregion

        #region Events

        /// <summary>
        /// Changing events fire on every drag step that moves something; Changed events fire once
        /// when the drag ends on mouse up or when the pointer leaves ImageBox.
        /// </summary>
        public event MarkerChangedEventHandler MarkerChanging;
        public event MarkerChangedEventHandler MarkerChanged;

        public event ConnectionChangedEventHandler ConnectionChanging;
        public event ConnectionChangedEventHandler ConnectionChanged;

        #endregion

        #region Private variable

        #region Renvoza size dependent

        /// <summary>
        /// Side length of the square plane in image units; the bitmap and all coordinate
        /// conversions use it.
        /// </summary>
        const double CBCR_SIZE = 256.0;
        /// <summary>
        /// Defaults copied into CBCRMax and CBCRMin by the constructor; the conversions read the
        /// properties, not these fields.
        /// </summary>
        double CBCR_MAX = 127.0;
        double CBCR_MIN = -128.0;

        #endregion

        /// <summary>
        /// Drag target chosen on mouse down; while dragging, at most one of this and
        /// m_selectedConnection is non-null.
        /// </summary>
        Marker m_selectedMarker;
        Marker.Connection m_selectedConnection;
        List<Marker> m_markers;

        /// <summary>
        /// Luma used for the background bitmap and returned as Y by GetYCbCr; starts at 128.
        /// </summary>
        byte m_luma;
        bool m_drawAxis;

        double m_xOffset, m_yOffset, m_ratio; // current canvas to image offset and ratio

        const int TOLERANCE = 5; // 5 pixel

        /// <summary>
        /// Image-unit position where the last drag step was applied; each MouseMove measures its
        /// delta from here.
        /// </summary>
        Point m_movePos;

        #endregion

        #region Public methods and propeties

        /// <summary>
        /// Nothing is drawn here; the background appears on load and the markers on the first size
        /// change or marker call.
        /// </summary>
        public ColorRectangle()
        {
            InitializeComponent();

            m_markers = new List<Marker>();
            m_luma = 128;
            m_drawAxis = true;

            m_selectedMarker = null;
            m_selectedConnection = null;

            CBCRMax = CBCR_MAX;
            CBCRMin = CBCR_MIN;
        }

        /// <summary>
        /// Setting it redraws the background bitmap but leaves the markers where they are.
        /// </summary>
        public byte Luma
        {
            get { return m_luma; }
            set { m_luma = value; DrawRectangle(); }
        }

        /// <summary>
        /// Range mapped across the plane; changing it triggers no redraw, so the next DrawMarkers
        /// picks it up.
        /// </summary>
        public double CBCRMax
        {
            get; set;
        }

        public double CBCRMin
        {
            get; set;
        }

        /// <summary>
        /// Passed to the bitmap generator; setting it redraws the background.
        /// </summary>
        public bool DrawAxis
        {
            get { return m_drawAxis; }
            set { m_drawAxis = value; DrawRectangle(); }
        }

        /// <summary>
        /// Converts a point in ImageBox coordinates to YCbCr. Cr grows rightward from CBCRMin and
        /// Cb grows upward, so the top edge is CBCRMax; points outside the displayed square clamp
        /// to the range limits. Example with a 512x400 box (ratio 0.64, x offset 56) and the
        /// default range: canvas X 256 gives x 200 and Cr 200*0.64-128 = 0.
        /// </summary>
        public void GetYCbCr(Point canvasPoint, out double Y, out double Cb, out double Cr)
        {
            // w and h are the displayed square's size, since the offset lies on both sides of it.
            double x = canvasPoint.X - m_xOffset, y = canvasPoint.Y - m_yOffset;
            double w = ImageBox.ActualWidth - m_xOffset * 2, h = ImageBox.ActualHeight - m_yOffset * 2;
            Cb = 0; Cr = 0;
            if (x < 0)
            {
                Cr = CBCRMin;
            }
            else if (x > w)
            {
                Cr = CBCRMax;
            }
            else
            {
                Cr = x * m_ratio + CBCRMin;
            }

            if (y < 0)
            {
                Cb = CBCRMax;
            }
            else if (y > h)
            {
                Cb = CBCRMin;
            }
            else
            {
                // Flips the axis so a larger canvas Y gives a smaller Cb.
                Cb = (h - 1 - y) * m_ratio + CBCRMin;
            }

            // Y is the control's fixed luma and does not depend on the position.
            Y = m_luma;
        }

        /// <summary>
        /// Same lookup as GetYCbCr, followed by WPFUtilities' conversion to RGB.
        /// </summary>
        public void GetRGB(Point canvasPoint, out double R, out double G, out double B)
        {
            double Y; double Cb; double Cr;
            GetYCbCr(canvasPoint, out Y, out Cb, out Cr);
            WPFUtilities.YCbCr2RGB(Y, Cb, Cr, out R, out G, out B);
        }

        /// <summary>
        /// Uses the current mouse position relative to ImageBox.
        /// </summary>
        public void GetYCbCr(out double Y, out double Cb, out double Cr)
        {
            GetYCbCr(Mouse.GetPosition(ImageBox), out Y, out Cb, out Cr);
        }

        /// <summary>
        /// Uses the current mouse position relative to ImageBox and returns the RGB result through
        /// these out parameters.
        /// </summary>
        public void GetRGB(out double Y, out double Cb, out double Cr)
        {
            GetRGB(Mouse.GetPosition(ImageBox), out Y, out Cb, out Cr);
        }

        /// <summary>
        /// Appends a marker and redraws everything; later markers are drawn on top and win hit
        /// tests over earlier ones at the same spot.
        /// </summary>
        public Marker AddMarker(double cr, double cb, Marker.MarkerType marker, Marker.MoveType move, QCColor color, double opacity, double size, object tag)
        {
            Marker m = new Marker(cr, cb, marker, move, color, opacity, size, tag);
            m_markers.Add(m);
            DrawMarkers();
            return m;
        }

        public void UpdateMarker(Marker marker, double cr, double cb)
        {
            marker.Update(cr, cb);
            DrawMarkers();
        }

        /// <summary>
        /// Also unlinks it from every partner, so no remaining marker keeps a connection to it.
        /// </summary>
        public void RemoveMarker(Marker marker)
        {
            m_markers.Remove(marker);
            marker.ClearConnections();
            DrawMarkers();
        }

        /// <summary>
        /// Tags compare as object references, so a boxed value matches only the same boxed
        /// instance; only the first match is removed.
        /// </summary>
        public void RemoveMarker(object tag)
        {
            Marker marker = m_markers.Find(x => x.Tag == tag);
            if (marker != null)
                RemoveMarker(marker);
        }

        /// <summary>
        /// A duplicate pair is ignored by Marker.Connect, though the control still redraws.
        /// </summary>
        public void ConnectMarkers(Marker marker1, Marker marker2, Marker.MoveType move, QCColor color, double opacity, double width, object tag)
        {
            marker1.Connect(marker2, move, color, opacity, width, tag);
            DrawMarkers();
        }

        /// <summary>
        /// Returns false and changes nothing when either tag has no marker; tags compare by
        /// reference, as in RemoveMarker(object).
        /// </summary>
        public bool ConnectMarkers(object tag1, object tag2, Marker.MoveType move, QCColor color, double opacity, double width, object tag)
        {
            bool ret = false;
            Marker marker1 = m_markers.Find(x => x.Tag == tag1);
            Marker marker2 = m_markers.Find(x => x.Tag == tag2);
            if (marker1 != null && marker2 != null)
            {
                ret = true;
                ConnectMarkers(marker1, marker2, move, color, opacity, width, tag);
            }
            return ret;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Rebuilds every overlay shape from scratch. ClipGrid is sized to the displayed square and
        /// placed at the offset, so shapes use coordinates relative to the square's top-left
        /// corner.
        /// </summary>
        private void DrawMarkers()
        {
            ClipGrid.Children.Clear();
            CalculateOffsetAndRatio();
            ClipGrid.Width = 256 / m_ratio;
            ClipGrid.Height = 256 / m_ratio;
            Canvas.SetLeft(ClipGrid, m_xOffset);
            Canvas.SetTop(ClipGrid, m_yOffset);

            // Tracks drawn connections, because each one appears in both endpoints' lists and
            // would otherwise be drawn twice; the unordered endpoint pair is the key.
            List<Marker.Connection> connections = new List<Marker.Connection>();

            foreach (Marker marker in m_markers)
            {
                // The marker's colour and opacity serve for both stroke and fill.
                DrawMarker(marker.Type, marker.Cr, marker.Cb, marker.Size, marker.Color, marker.Opacity, marker.Color, marker.Opacity, true);
                foreach (Marker.Connection connection in marker.Connections)
                {
                    if (connections.Find(x => (x.Marker1 == connection.Marker1 && x.Marker2 == connection.Marker2) || (x.Marker1 == connection.Marker2 && x.Marker2 == connection.Marker1)) == null)
                    {
                        // Storing the new Line replaces the one cleared from ClipGrid above,
                        // keeping hit tests in GetMovableConnection tied to what is on screen.
                        connection.Line = DrawLine(connection.Marker1.Cr, connection.Marker1.Cb, connection.Marker2.Cr, connection.Marker2.Cb, connection.Color, connection.Opacity, connection.Width);
                        connections.Add(connection);
                    }
                }
            }
        }

        /// <summary>
        /// Fits the 256-unit square inside ImageBox with uniform scaling: m_ratio is image units
        /// per canvas pixel, taken from the tighter dimension, and the spare space on the other
        /// axis is split evenly. Example: a 512x400 box gives ratioW 0.5 and ratioH 0.64, so
        /// m_ratio is 0.64, the square is 400 pixels wide and m_xOffset is (512-400)/2 = 56. When
        /// both sizes are 0 the ratio is infinite and the square collapses to zero size.
        /// </summary>
        private void CalculateOffsetAndRatio()
        {
            double ratioW = CBCR_SIZE / ImageBox.ActualWidth;
            double ratioH = CBCR_SIZE / ImageBox.ActualHeight;
            m_ratio = Math.Max(ratioW, ratioH);
            m_xOffset = 0; m_yOffset = 0;
            if (ratioW < ratioH)
            {
                m_xOffset = (ImageBox.ActualWidth - CBCR_SIZE / m_ratio) / 2;
            }
            else
            {
                m_yOffset = (ImageBox.ActualHeight - CBCR_SIZE / m_ratio) / 2;
            }
        }

        /// <summary>
        /// Maps both endpoints from Cr/Cb to ClipGrid coordinates with the same formula as
        /// DrawMarker, inverting Cb so it grows upward, and adds the line to ClipGrid.
        /// </summary>
        private Line DrawLine(double cr1, double cb1, double cr2, double cb2, QCColor color, double opacity, double width)
        {
            // With the default range and ratio 0.64, Cr 0 and Cb 0 map to (128/0.64, 128/0.64) =
            // (200, 200), the centre of a 400-pixel square.
            double x1 = (cr1 - CBCRMin) / m_ratio, y1 = (CBCR_SIZE - (cb1 - CBCRMin)) / m_ratio;
            double x2 = (cr2 - CBCRMin) / m_ratio, y2 = (CBCR_SIZE - (cb2 - CBCRMin)) / m_ratio;

            Line i = new Line();
            i.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(color));
            i.StrokeThickness = width;
            i.Opacity = opacity;
            i.X1 = x1;
            i.Y1 = y1;
            i.X2 = x2;
            i.Y2 = y2;
            i.Margin = new Thickness(0, 0, 0, 0);
            i.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            i.VerticalAlignment = VerticalAlignment.Top;
            ClipGrid.Children.Add(i);
            return i;
        }

        /// <summary>
        /// Draws one marker centred on its Cr/Cb point, with its size converted from image units to
        /// pixels. Fill applies only to Square, Diamond and Circle, and only when requested,
        /// defined and not fully transparent.
        /// </summary>
        private void DrawMarker(Marker.MarkerType type, double cr, double cb, double size, QCColor lineColor, double lineOpacity, QCColor fillColor, double fillOpacity, bool fill)
        {
            double w = size / m_ratio;
            double h = size / m_ratio;
            double hw = w / 2;
            double hh = h / 2;
            double x0 = (cr - CBCRMin) / m_ratio, y0 = (CBCR_SIZE - (cb - CBCRMin)) / m_ratio;
            if (type == Marker.MarkerType.Square || type == Marker.MarkerType.Diamond)
            {
                Rectangle square = new Rectangle();
                square.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(lineColor));

                if (fill && !fillColor.IsUndefined && fillOpacity != 0)
                {
                    square.Fill = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(fillColor));
                    square.Fill.Opacity = fillOpacity;
                }
                else
                {
                    square.Fill = null;
                }
                square.Width = w;
                square.Height = h;

                square.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                square.VerticalAlignment = VerticalAlignment.Top;
                // The margin places the top-left corner so the square is centred on the point.
                square.Margin = new Thickness(x0 - w / 2, y0 - h / 2, 0, 0);
                if (type == Marker.MarkerType.Diamond)
                {
                    // The rotation turns about the top-left corner, so the left margin moves to x0
                    // to put the top vertex directly above the point.
                    square.RenderTransform = new RotateTransform(45);
                    square.Margin = new Thickness(x0, y0 - h / 2, 0, 0);
                }
                ClipGrid.Children.Add(square);
            }
            else if (type == Marker.MarkerType.Plus)
            {
                // Plus: one horizontal and one vertical stroke, each spanning the marker size
                // through the point.
                Line line1 = new Line();
                Line line2 = new Line();

                line1.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(lineColor));
                line1.Opacity = lineOpacity;
                line1.X1 = x0 - hw;
                line1.Y1 = y0;
                line1.X2 = x0 + hw;
                line1.Y2 = y0;
                line1.Margin = new Thickness(0, 0, 0, 0);
                line1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line1.VerticalAlignment = VerticalAlignment.Top;

                line2.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(lineColor));
                line2.Opacity = lineOpacity;
                line2.X1 = x0;
                line2.Y1 = y0 - hh;
                line2.X2 = x0;
                line2.Y2 = y0 + hh;
                line2.Margin = new Thickness(0, 0, 0, 0);
                line2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line2.VerticalAlignment = VerticalAlignment.Top;

                ClipGrid.Children.Add(line1);
                ClipGrid.Children.Add(line2);
            }
            else if (type == Marker.MarkerType.X)
            {
                // X: the two diagonals of the marker's square.
                Line line1 = new Line();
                Line line2 = new Line();

                line1.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(lineColor));
                line1.Opacity = lineOpacity;
                line1.X1 = x0 - hw;
                line1.Y1 = y0 - hh;
                line1.X2 = x0 + hw;
                line1.Y2 = y0 + hh;
                line1.Margin = new Thickness(0, 0, 0, 0);
                line1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line1.VerticalAlignment = VerticalAlignment.Top;

                line2.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(lineColor));
                line2.Opacity = lineOpacity;
                line2.X1 = x0 - hw;
                line2.Y1 = y0 + hh;
                line2.X2 = x0 + hw;
                line2.Y2 = y0 - hh;
                line2.Margin = new Thickness(0, 0, 0, 0);
                line2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                line2.VerticalAlignment = VerticalAlignment.Top;

                ClipGrid.Children.Add(line1);
                ClipGrid.Children.Add(line2);
            }
            else if (type == Marker.MarkerType.Circle)
            {
                // Circle: an ellipse with a diameter equal to the marker size, centred on the
                // point, with a 1-pixel outline.
                double x = x0;
                double y = y0;

                Ellipse ellipse = new Ellipse();
                ellipse.Width = hw * 2;
                ellipse.Height = hh * 2;
                ellipse.Margin = new Thickness(x - hw, y - hh, 0, 0);

                ellipse.Stroke = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(lineColor));
                ellipse.Stroke.Opacity = lineOpacity;
                ellipse.StrokeThickness = 1;

                ellipse.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                ellipse.VerticalAlignment = VerticalAlignment.Top;

                if (fill && !fillColor.IsUndefined && fillOpacity != 0)
                {
                    ellipse.Fill = new SolidColorBrush(WPFUtilities.QCColorToMediaColor(fillColor));
                    ellipse.Fill.Opacity = fillOpacity;
                }
                else
                {
                    ellipse.Fill = null;
                }

                ClipGrid.Children.Add(ellipse);
            }
        }

        /// <summary>
        /// Regenerates the 256x256 background bitmap for the current luma and axis flag and paints
        /// it as a uniformly stretched, centred brush; CalculateOffsetAndRatio assumes exactly this
        /// placement, so changing Stretch or alignment would misplace markers and the mouse
        /// mapping.
        /// </summary>
        private void DrawRectangle()
        {

            // High-quality scaling smooths the small bitmap when it is stretched to the box.
            RenderOptions.SetBitmapScalingMode(ImageBox, BitmapScalingMode.HighQuality);
            System.Drawing.Bitmap bmp = WPFUtilities.DrawColorRectangle((int)CBCR_SIZE, (int)CBCR_SIZE, m_luma, m_drawAxis);
            System.Drawing.Graphics grf = System.Drawing.Graphics.FromImage(bmp);
            
            ImageBrush brush = new ImageBrush(WPFUtilities.SourceFromBitmap(bmp))
            {
                AlignmentX = AlignmentX.Center,
                AlignmentY = AlignmentY.Center,
                Stretch = Stretch.Uniform
            };

            ImageBox.Background = brush;
        }

        /// <summary>
        /// Converts the mouse position to whole image units (0 to 255 inside the square) by
        /// removing the offset and scaling by m_ratio. The int cast truncates toward zero, so a
        /// point less than one unit left of or above the square still reads as 0.
        /// </summary>
        private Point GetImagePoint()
        {
            Point point = Mouse.GetPosition(ImageBox);
            int x = (int)((point.X - m_xOffset) * m_ratio);
            int y = (int)((point.Y - m_yOffset) * m_ratio);
            return new Point(x, y);
        }

        /// <summary>
        /// Finds the draggable marker within TOLERANCE pixels of the point, checked on each axis
        /// separately, so the hit area is a square. The tolerance is converted to image units and
        /// kept at least 1. When several match, the last in the list wins, which is the one drawn
        /// on top.
        /// </summary>
        private Marker GetMovableMarker(Point imagePoint)
        {
            Marker retMarker = null;
            double tolerance = TOLERANCE * m_ratio;
            if (tolerance < 1)
            {
                tolerance = 1;
            }
            // Inverse of the drawing formula: image X becomes Cr and the flipped image Y becomes
            // Cb.
            double cr = imagePoint.X + CBCRMin, cb = CBCR_SIZE - imagePoint.Y + CBCRMin;
            foreach (Marker marker in m_markers)
            {
                if (marker.Move != Marker.MoveType.None && Math.Abs(marker.Cr - cr) <= tolerance && Math.Abs(marker.Cb - cb) <= tolerance)
                {
                    retMarker = marker;
                }
            }
            return retMarker;
        }

        /// <summary>
        /// Hit-tests connections through their drawn Line's IsMouseOver rather than by coordinates,
        /// so only lines from the latest DrawMarkers count; the first draggable one found wins.
        /// </summary>
        private Marker.Connection GetMovableConnection(Point imagePoint)
        {
            Marker.Connection retConnection = null;
            foreach (Marker marker in m_markers)
            {
                foreach (Marker.Connection connection in marker.Connections)
                {
                    if (connection.Move != Marker.MoveType.None && connection.Line != null && connection.Line.IsMouseOver)
                    {
                        retConnection = connection;
                        break;
                    }
                }
                if (retConnection != null)
                {
                    break;
                }
            }
            return retConnection;
        }

        #endregion

        #region Events handling

        /// <summary>
        /// The background is drawn once the control has loaded.
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            DrawRectangle();
        }

        /// <summary>
        /// Any size change recomputes the fit and redraws the markers.
        /// </summary>
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawMarkers();
        }

        private void ImageGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void ImageBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawMarkers();
        }

        /// <summary>
        /// Drives dragging and cursor feedback while the pointer is inside the square. With a
        /// selection, the delta from m_movePos in image units moves the target, with Y negated
        /// because Cb grows upward; m_movePos advances only when something moved. Without one, the
        /// cursor shows how the item under the pointer can move, or shows a cross.
        /// </summary>
        private void ImageBox_MouseMove(object sender, MouseEventArgs e)
        {
            Point imagePoint = GetImagePoint();
            if (imagePoint.X >= 0 && imagePoint.X < CBCR_SIZE && imagePoint.Y >= 0 && imagePoint.Y < CBCR_SIZE)
            {
                if (m_selectedMarker != null)
                {
                    Point change = new Point(imagePoint.X - m_movePos.X, imagePoint.Y - m_movePos.Y);
                    if (change.X != 0 || change.Y != 0)
                    {
                        if (m_selectedMarker.Move == Marker.MoveType.Free)
                        {
                            // A Free marker also drags partners on Horizontal or Vertical
                            // connections along that axis only; partners on Free or None
                            // connections stay put. Example: a step of (+3, -2) moves the marker
                            // by Cr +3, Cb +2 and a Horizontal partner by Cr +3 only.
                            m_selectedMarker.Adjust(change.X, -change.Y);
                            foreach(Marker.Connection con in m_selectedMarker.Connections)
                            {
                                if (con.Move == Marker.MoveType.Horizontal)
                                {
                                    // Whichever end is not the dragged marker is the partner.
                                    if (con.Marker1 != m_selectedMarker)
                                    {
                                        con.Marker1.Adjust(change.X, 0);
                                    }
                                    else if (con.Marker2 != m_selectedMarker)
                                    {
                                        con.Marker2.Adjust(change.X, 0);
                                    }
                                    ConnectionChanging?.Invoke(this, con);
                                }
                                else if (con.Move == Marker.MoveType.Vertical)
                                {
                                    if (con.Marker1 != m_selectedMarker)
                                    {
                                        con.Marker1.Adjust(0, -change.Y);
                                    }
                                    else if (con.Marker2 != m_selectedMarker)
                                    {
                                        con.Marker2.Adjust(0, -change.Y);
                                    }
                                    ConnectionChanging?.Invoke(this, con);
                                }
                            }
                        }
                        else if (m_selectedMarker.Move == Marker.MoveType.Horizontal)
                        {
                            m_selectedMarker.Adjust(change.X, 0);
                        }
                        else if (m_selectedMarker.Move == Marker.MoveType.Vertical)
                        {
                            m_selectedMarker.Adjust(0, -change.Y);
                        }
                        m_movePos = imagePoint;
                        DrawMarkers();
                        // Raised after the redraw, so handlers see the updated positions and
                        // shapes.
                        MarkerChanging?.Invoke(this, m_selectedMarker);
                    }
                }
                else if (m_selectedConnection != null)
                {
                    Point change = new Point(imagePoint.X - m_movePos.X, imagePoint.Y - m_movePos.Y);
                    if (change.X != 0 || change.Y != 0)
                    {
                        // Both endpoints shift together, so the line keeps its length and
                        // direction; a Free connection takes both branches.
                        if (m_selectedConnection.Move == Marker.MoveType.Horizontal || m_selectedConnection.Move == Marker.MoveType.Free)
                        {
                            m_selectedConnection.Marker1.Adjust(change.X, 0);
                            m_selectedConnection.Marker2.Adjust(change.X, 0);
                        }
                        if (m_selectedConnection.Move == Marker.MoveType.Vertical || m_selectedConnection.Move == Marker.MoveType.Free)
                        {
                            m_selectedConnection.Marker1.Adjust(0, -change.Y);
                            m_selectedConnection.Marker2.Adjust(0, -change.Y);
                        }
                        m_movePos = imagePoint;
                        DrawMarkers();
                        ConnectionChanging?.Invoke(this, m_selectedConnection);
                    }
                }
                else
                {
                    Marker marker = GetMovableMarker(imagePoint);
                    if (marker != null)
                    {
                        if (marker.Move == Marker.MoveType.Free)
                        {
                            Mouse.OverrideCursor = Cursors.SizeAll;
                        }
                        else if (marker.Move == Marker.MoveType.Horizontal)
                        {
                            Mouse.OverrideCursor = Cursors.SizeWE;
                        }
                        else if (marker.Move == Marker.MoveType.Vertical)
                        {
                            Mouse.OverrideCursor = Cursors.SizeNS;
                        }
                    }
                    else
                    {
                        Marker.Connection connection = GetMovableConnection(imagePoint);
                        if (connection != null)
                        {
                            if (connection.Move == Marker.MoveType.Free)
                            {
                                Mouse.OverrideCursor = Cursors.SizeAll;
                            }
                            else if (connection.Move == Marker.MoveType.Horizontal)
                            {
                                Mouse.OverrideCursor = Cursors.SizeWE;
                            }
                            else if (connection.Move == Marker.MoveType.Vertical)
                            {
                                Mouse.OverrideCursor = Cursors.SizeNS;
                            }
                        }
                        else
                        {
                            Mouse.OverrideCursor = Cursors.Cross;
                        }
                    }
                }
            }
            else
            {
                // Outside the square the cursor override is released; an active drag moves nothing
                // until the pointer returns, when the whole delta since m_movePos applies at once.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Starts a drag with any mouse button: a marker under the pointer takes priority over a
        /// connection, and the press position becomes the delta anchor. A press outside the square
        /// leaves the selection as it was.
        /// </summary>
        private void ImageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point imagePoint = GetImagePoint();
            if (imagePoint.X >= 0 && imagePoint.X < CBCR_SIZE && imagePoint.Y >= 0 && imagePoint.Y < CBCR_SIZE)
            {
                m_selectedMarker = GetMovableMarker(imagePoint);
                if (m_selectedMarker == null)
                {
                    m_selectedConnection = GetMovableConnection(imagePoint);
                }
                else
                {
                    m_selectedConnection = null;
                }
                m_movePos = imagePoint;
            }
        }

        /// <summary>
        /// Ends any drag when the pointer leaves. For a selected marker it also reports its
        /// Horizontal and Vertical connections as changed, the kinds along which a Free marker
        /// moves its partners.
        /// </summary>
        private void ImageBox_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
            if (m_selectedMarker != null)
            {
                MarkerChanged?.Invoke(this, m_selectedMarker);
                foreach(Marker.Connection con in m_selectedMarker.Connections)
                {
                    if (con.Move == Marker.MoveType.Horizontal || con.Move == Marker.MoveType.Vertical)
                    {
                        ConnectionChanged?.Invoke(this, con);
                    }
                }
                m_selectedMarker = null;
            }
            if (m_selectedConnection != null)
            {
                ConnectionChanged?.Invoke(this, m_selectedConnection);
                m_selectedConnection = null;
            }
        }

        /// <summary>
        /// Ends the drag on release; unlike ImageBox_MouseLeave, it reports only the marker or
        /// connection itself, not the marker's connections.
        /// </summary>
        private void ImageBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (m_selectedMarker != null)
            {
                MarkerChanged?.Invoke(this, m_selectedMarker);
                m_selectedMarker = null;
            }
            if (m_selectedConnection != null)
            {
                ConnectionChanged?.Invoke(this, m_selectedConnection);
                m_selectedConnection = null;
            }
        }

        #endregion
    }
}
