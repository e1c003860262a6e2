/*
 * An interactive HSV color wheel: the hue wheel is rendered as a System.Drawing bitmap and shown
 * in the WPF WheelImage, with either one selector for SelectedHSVColor or a set of draggable named
 * markers drawn on top. Every state change funnels into DrawWheel, which rebuilds the whole bitmap
 * from the current color and the named points. Mouse handlers hit-test named points, convert
 * pointer positions to HSV through the angle and distance from the wheel center, and raise
 * NamedPointChanged after each move. InitializeComponent must run first, since drawing reads
 * WheelImage and MainGrid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;

using System.Reflection;

using PointF=System.Drawing.PointF;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using DashStyle = System.Drawing.Drawing2D.DashStyle;

namespace RalnoZa
{
    public partial class ColorWheel : UserControl
    {
        /// <summary>
        /// Backing store for SelectedHSVColor; it is drawn as the single selector only while no
        /// named points exist.
        /// </summary>
        private HSVColor m_currentColor;
        /// <summary>
        /// Named markers in insertion order; that order decides hit-test priority and drawing order
        /// within each pass of DrawWheel.
        /// </summary>
        private List<NamedPoint> m_namedPoints;
        /// <summary>
        /// The point being dragged, set on left mouse down over a draggable point and cleared on
        /// mouse up.
        /// </summary>
        private NamedPoint m_movePoint;
        /// <summary>
        /// Offset from the pointer to the dragged point's Location at mouse down, subtracted on
        /// every move so the marker keeps its place relative to the cursor instead of jumping to
        /// it.
        /// </summary>
        private int m_offsetX;
        private int m_offsetY;
        
        /// <summary>
        /// Raised from the SelectedHSVColor setter after the wheel is redrawn.
        /// </summary>
        public delegate void SelectedColorEventHandler(HSVColor color);
        public event SelectedColorEventHandler SelectionChanged;

        /// <summary>
        /// Raised from MoveNamedPoint after each drag step, once the point's color is updated and
        /// the wheel redrawn.
        /// </summary>
        public delegate void NamedPointEventHandler(NamedPoint np);
        public event NamedPointEventHandler NamedPointChanged;

        /* Control Properties */
        [Category("Behavior"), DefaultValue(false)]
        public bool AdjustHueAngleOnly { get; set; }


        [Category("Appearance"), DefaultValue(false)]
        public bool ShowRadiusLine { get; set; }


        /// <summary>
        /// Used as the value component of every color computed from a mouse position.
        /// </summary>
        [Category("Behavior"), DefaultValue(1.0)]
        public double Value { get; set; }


        [Category("Behavior")]
        public QCColor SelectedRGBColor { get; set; }


        [Category("Behavior")]
        public HSVColor SelectedHSVColor
        {
            get
            {
                return m_currentColor;
            }
            set
            {
                // The wheel is redrawn and SelectionChanged raised only when the new value differs
                // by !=, so assigning an equal color does neither.
                if (m_currentColor != value)
                {
                    m_currentColor = value;
                    DrawWheel();
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(m_currentColor);
                    }
                }
            }
        }


        [Category("Behavior")]
        public NamedPoint MousePoint { get; private set; }


        [Category("Appearance"), DefaultValue(false)]
        public bool HollowCenter { get; set; }


        /// <summary>
        /// Width passed to the wheel renderer for the hollow center; it is ignored while
        /// HollowCenter is false.
        /// </summary>
        [Category("Appearance"), DefaultValue(16)]
        public int HollowCircleWidth { get; set; }

        /* Public Methods */

        public NamedPoint AddNamedPoint(string name)
        {
            // Returns null rather than a second point when the name is already taken, so names
            // stay unique. A new point starts at hue 0, saturation 1 and value 1, and no redraw
            // happens until Refresh or another redraw trigger.
            NamedPoint np = null;
            if (GetNamedPoint(name) == null)
            {
                np = new NamedPoint(name, new HSVColor(0, 1, 1, true), this);
                m_namedPoints.Add(np);
            }

            return np;
        }

        /// <summary>
        /// Linear search by exact name; null when there is no match.
        /// </summary>
        public NamedPoint GetNamedPoint(string name)
        {
            return m_namedPoints.Find(X => X.Name == name);
        }

        /// <summary>
        /// ToArray gives a new array, so callers can read the points but not add or remove them;
        /// changes to the NamedPoint objects themselves still show after a redraw.
        /// </summary>
        public NamedPoint[] Points
        {
            get 
            {
                return m_namedPoints.ToArray(); ; 
            }
        }

        public void Refresh()
        {
            DrawWheel();
        }

        public ColorWheel()
        {
            // Must come first, because DrawWheel below reads WheelImage and MainGrid, which are
            // only set once the XAML is loaded.
            InitializeComponent();
            this.HollowCenter = true;
            this.HollowCircleWidth = 16;
            this.Value = 1.0;
            m_namedPoints = new List<NamedPoint>();
            m_currentColor = new HSVColor((byte)0, (byte)0, (byte)1);
            m_movePoint = null;

            DrawWheel();
        }

        /* Private Methods, Properties */

        private CircleF Circle
        {
            get
            {
                // Before layout the image has zero size, so a 250 by 250 area is assumed; the same
                // fallback is used by WheelRectangle and DrawWheel so all geometry agrees.
                double tWidth = WheelImage.ActualWidth;
                double tHeight = WheelImage.ActualHeight;
                if (tWidth == 0 || tHeight == 0)
                {
                    tWidth = 250;
                    tHeight = 250;
                }

                RectangleF rect = new RectangleF(0, 0, (float)tWidth, (float)tHeight);
                // Shrinks the area by 12 on every side, matching the -12 margin given to
                // DrawColorWheel; for 250 by 250 this leaves a 226-wide area starting at (12, 12).
                rect.Inflate(-12, -12);
                return new CircleF(rect);
            }
        }

        private Rectangle WheelRectangle
        {
            get
            {
                double tWidth = WheelImage.ActualWidth;
                double tHeight = WheelImage.ActualHeight;
                if (tWidth == 0 || tHeight == 0)
                {
                    tWidth = 250;
                    tHeight = 250;
                }

                Rectangle rect = new Rectangle(0, 0, (int)tWidth, (int)tHeight);
                // Unlike Circle, this rectangle is squared to the smaller side before the margin
                // is applied; for 300 by 250 it becomes 226 by 226 at (12, 12).
                int i = Math.Min(rect.Width, rect.Height);
                rect.Width = i;
                rect.Height = i;
                rect.Inflate(-12, -12);
                return rect;
            }
        }

        private RectangleF SelectorRectangle
        {
            get
            {
                // A box of size 6 around the point that SelectedHSVColor maps to on the wheel.
                return WPFUtilities.PointToRectF(WPFUtilities.HSVColorToPointF(m_currentColor, Circle), 6);
            }
        }

        enum SelectorMode { Normal, Disabled };

        /// <summary>
        /// True as soon as any named point exists, which hides the single color selector.
        /// </summary>
        private bool NoSelector { get { return m_namedPoints.Count > 0; } }

        /// <summary>
        /// Rebuilds the whole image: wheel, then the selector or the named points, then assigns the
        /// bitmap to WheelImage. It also stores each visible point's screen Location, which mouse
        /// down relies on to compute the drag offset.
        /// </summary>
        private void DrawWheel()
        {
            int width = (int)WheelImage.ActualWidth;
            int height = (int)WheelImage.ActualHeight;
            
            if (width == 0 || height == 0)
            {
                width = 250;
                height = 250;
            }

            // Zero means no hollow center is requested from the renderer.
            int tmpHollowCircleWidth = 0;
            if (HollowCenter)
            {
                tmpHollowCircleWidth = HollowCircleWidth;
            }

            Bitmap wheelBitmap = WPFUtilities.DrawColorWheel(width, height, -12, tmpHollowCircleWidth, MainGrid.Background);

            Graphics g = Graphics.FromImage(wheelBitmap);

            // The selector image is centered on the point by subtracting half its width and height
            // from the position.
            if (!NoSelector)
            {
                //Draw selector
                CircleF drawWheel = Circle;
                PointF selPoint = WPFUtilities.HSVColorToPointF(m_currentColor, drawWheel);
                Bitmap selColorActive = GetImage("SelectedColorActive.png");
                g.DrawImageUnscaled(selColorActive, (int)(selPoint.X - selColorActive.Width / 2), (int)(selPoint.Y - selColorActive.Height / 2));
            }
            
            // Non-draggable points are drawn in a first pass and draggable ones in a second, so
            // draggable markers always end up on top.
            foreach (NamedPoint np in m_namedPoints)
            {
                if (np.Visible == true && np.Draggable == false)
                {
                    PointF p = WPFUtilities.HSVColorToPointF(np.SelectedColor, Circle);
                    np.Location = new PointD(p.X, p.Y);

                    VectorDrawSelector(g, np);

                }
            }

            foreach (NamedPoint np in m_namedPoints)
            {
                if (np.Visible == true && np.Draggable == true)
                {
                    PointF p = WPFUtilities.HSVColorToPointF(np.SelectedColor, Circle);
                    np.Location = new PointD(p.X, p.Y);

                    VectorDrawSelector(g, np);

                }
            }
 
            // Converts the finished GDI bitmap into a WPF image source; the old source is replaced
            // on every redraw.
            WheelImage.Source = WPFUtilities.SourceFromBitmap(wheelBitmap);
        }

        private void VectorDrawSelector(Graphics graphics, NamedPoint np)
        {
            // The radial line is drawn before the marker so the marker covers its end.
            if (np.LineWidth > 0)
            {
                DrawRadialLine(graphics, np);
            }

            // A point with a size of zero or less shows only its radial line, if any.
            if (np.Size <= 0)
            {
                return;
            }

            HSVColor color = np.SelectedColor;
           
            Rectangle r = WPFUtilities.PointToRect(WPFUtilities.HSVColorToPointF(color, Circle), np.Size);

            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Color selColor = WPFUtilities.HSVColorToDrawingColor(color);

            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(WPFUtilities.QCColorToDrawingColor(np.Color));

            System.Drawing.Pen p;
            // Fill color rule: 0 uses the point's own color, a positive angle uses the color
            // inverted by that angle, and a negative value keeps the fixed Color property.
            if (np.InvertColorAngle == 0)
            {
                b.Color = selColor;
                double hue = color.Hue;
                // For hues from 45 to 90 the fill uses a different value: at hue 60 it is 0.9 + 0
                // = 0.9, and at hue 45 it is 0.9 + 15/225, about 0.967.
                if (hue >= 45 && hue <= 90)
                {
                    double value = (0.9 + (Math.Abs(60 - hue) / 225));
                    b.Color = WPFUtilities.HSVColorToDrawingColor(new HSVColor(hue, 1, value, true));
                }
            }
            else if (np.InvertColorAngle > 0)
            {
                b.Color = WPFUtilities.HSVColorToDrawingColor(color.Invert(np.InvertColorAngle));
            }
           
            // The pen always starts with BorderColor and width BorderWidth; the checks below
            // override only its color.
            p = new System.Drawing.Pen(WPFUtilities.QCColorToDrawingColor(np.BorderColor), np.BorderWidth);

            
            // Border color follows the same rule as the fill: 0 takes the point's color, a
            // positive angle the inverted color, and the default -1 keeps BorderColor.
            if (np.BorderWidth > 0)
            {
                if (np.InvertBorderColorAngle == 0)
                {
                    p.Color = selColor;
                }
                if (np.InvertBorderColorAngle > 0)
                {
                    p.Color = WPFUtilities.HSVColorToDrawingColor(color.Invert(np.InvertBorderColorAngle));
                }
            }



            // Any marker type other than Square, Triangle or Diamond falls through to the circle.
            if (np.Marker == NamedPoint.MarkerType.Square)
            {
                graphics.FillRectangle(b, r);
                if (np.BorderWidth > 0)
                {
                    graphics.DrawRectangle(p, r);
                }
            }
            else if (np.Marker == NamedPoint.MarkerType.Triangle)
            {
                
                
                System.Drawing.Point[] pts=new Point[3];
                
                // Apex at the top center, one pixel below the top edge, with the base along the
                // bottom of the box.
                pts[0] = new Point(r.Left + r.Width/2, r.Top + 1);
                pts[1] = new Point(r.Left, r.Bottom);
                pts[2] = new Point(r.Right, r.Bottom);
                graphics.FillPolygon(b, pts);
                if (np.BorderWidth > 0)
                {
                    graphics.DrawPolygon(p, pts);
                }

            }
            else if (np.Marker == NamedPoint.MarkerType.Diamond)
            {
                
                
                System.Drawing.Point[] pts=new Point[4];
                
                // Top, left, bottom and right midpoints, with the side points pulled one pixel
                // inward.
                pts[0] = new Point(r.Left + r.Width / 2, r.Top);
                pts[1] = new Point(r.Left+1, r.Y + r.Height / 2);
                pts[2] = new Point(r.Left + r.Width / 2, r.Bottom);
                pts[3] = new Point(r.Right - 1, r.Y + r.Height / 2);
                graphics.FillPolygon(b, pts);
                if (np.BorderWidth > 0)
                {
                    graphics.DrawPolygon(p, pts);
                }

            }

            else
            {
                graphics.FillEllipse(b, r);
                if (np.BorderWidth > 0)
                {
                    graphics.DrawEllipse(p, r);
                }
            }
        }

        /// <summary>
        /// Draws a line from the point's position on the wheel to the circle center in the point's
        /// line style.
        /// </summary>
        private void DrawRadialLine(Graphics graphics, NamedPoint np)
        {
            CircleF c = this.Circle;
            PointF p = WPFUtilities.HSVColorToPointF(np.SelectedColor, this.Circle);

            Pen pen = new Pen(WPFUtilities.QCColorToDrawingColor(np.LineColor), np.LineWidth);
            // Same color rule as the marker: 0 takes the point's color, a positive angle the
            // inverted color, and a negative value (the default -1) keeps LineColor.
            if (np.InvertLineColorAngle == 0)
            {
                pen.Color = WPFUtilities.HSVColorToDrawingColor(np.SelectedColor);
            }
           else if (np.InvertLineColorAngle > 0)
            {
                pen.Color = WPFUtilities.HSVColorToDrawingColor(np.SelectedColor.Invert(np.InvertLineColorAngle));
            }
            pen.DashStyle = FromLineType(np.LineStyle);
            pen.DashOffset = 2;
            graphics.DrawLine(pen, p.X, p.Y, c.X, c.Y);
        }

        /// <summary>
        /// Maps the point's line type to the GDI dash style, with Solid as the fallback for any
        /// value not listed.
        /// </summary>
        private DashStyle FromLineType(NamedPoint.LineType type)
        {
            DashStyle style = DashStyle.Solid;

            switch (type)
            {
                case NamedPoint.LineType.Dash:
                    style = DashStyle.Dash;
                    break;
                case NamedPoint.LineType.DashDot:
                    style = DashStyle.DashDot;
                    break;
                case NamedPoint.LineType.DashDotDot:
                    style = DashStyle.DashDotDot;
                    break;
                case NamedPoint.LineType.Dot:
                    style = DashStyle.Dot;
                    break;
                case NamedPoint.LineType.Solid:
                    style = DashStyle.Solid;
                    break;
            }
            return style;
        }

        /// <summary>
        /// Converts a position in image pixels to an HSV color: the hue comes from the angle around
        /// the circle center, the saturation from the distance relative to the radius, and the
        /// value from Value.
        /// </summary>
        private HSVColor HSVColorFromXY(int x, int y, bool bHueAngleOnly)
        {
            CircleF c = this.Circle;
            double newX = x - c.X;
            double newY = y - c.Y;
            // Atan only returns -90 to 90 degrees, so the quadrant is fixed below. The screen y
            // axis points down, so a point 10 right and 10 above the center gives atan(-1) = -45,
            // and 360 - (-45) = 405, reduced to 45.
            double hue = Utilities.ToDegrees(Math.Atan(newY / newX));
            double saturation = 1;
            if (!bHueAngleOnly)
            {
                double distance = Math.Pow((Math.Pow(newX, 2) + Math.Pow(newY, 2)), .5);
                // The distance is divided by the radius and passed to Clamp with bounds 0 and 1;
                // with a radius of 113, a point 56.5 away gives 0.5. With bHueAngleOnly the
                // saturation stays 1.
                saturation = Utilities.Clamp<double>(0, 1, (distance / c.Radius));
            }
            // For the left half, a point 10 left and 10 above gives atan(1) = 45, then 180 - 45 =
            // 135.
            if (newX < 0)
            {

                hue = 180 - hue;
            }
            else
            {
                hue = 360 - hue;
            }
            if (hue >= 360)
            {
                hue -= 360;
            }

            return new HSVColor(hue, saturation, this.Value, true);
        }

        /// <summary>
        /// Moves a named point to follow the pointer; if the point has a nominal angle, its hue is
        /// limited to that angle plus or minus PlusMinus, rounded to two decimals, then the wheel
        /// is redrawn and NamedPointChanged raised.
        /// </summary>
        void MoveNamedPoint(NamedPoint np, int x, int y)
        {
            // The offset stored at mouse down is removed first, so the color is taken at the
            // point's own position rather than at the cursor.
            HSVColor color = HSVColorFromXY(x - m_offsetX, y - m_offsetY, np.HueAngleOnly);

            double newHue = color.Hue;
            // A negative nominal angle, -1 by default, means the hue is not limited.
            if (np.NominalHueAngle >= 0)
            {
                double min = NormalizeAngle(np.NominalHueAngle - np.PlusMinus);
                double max = NormalizeAngle(np.NominalHueAngle + np.PlusMinus);
                newHue = HueMinMax(newHue, min, max);
            }
            // A hue that reaches 360 after rounding is not reduced to 0 here.
            color.Hue = Math.Round(newHue, 2); ;

            np.SelectedColor = color;
  
            DrawWheel();

            if (NamedPointChanged != null)
            {
                NamedPointChanged(np);
            }
        }

        /// <summary>
        /// Loads an embedded resource under the "RalnoZa.Resources." prefix. The file name is
        /// case-sensitive.
        /// </summary>
        private Bitmap GetImage(string name)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            BitmapImage bmp = new BitmapImage();
            return new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("RalnoZa.Resources." + name));
        }

        /// <summary>
        /// Hit test over visible, draggable points in list order; the first box containing the
        /// position wins. The box is never smaller than 6, so tiny markers can still be grabbed.
        /// </summary>
        private NamedPoint GetNamedPoint(double x, double y)
        {
            NamedPoint selected = null;
            foreach (NamedPoint np in m_namedPoints)
            {
                if (np.Visible == true && np.Draggable == true)
                {
                    int size = np.Size > 6 ? np.Size : 6;
                    Rectangle r = WPFUtilities.PointToRect(WPFUtilities.HSVColorToPointF(np.SelectedColor, Circle), size);
                    if (r.Contains((int)x, (int)y))
                    {
                        selected = np;
                        break;
                    }
                }
            }
            return selected;
        }

        /// <summary>
        /// Limits a hue to the range from min to max. When max is below 90 or above 270, the range
        /// can wrap past 0, so all three angles are turned by 180 degrees, clamped, and turned
        /// back.
        /// </summary>
        private static double HueMinMax(double hue, double min, double max)
        {
            // With a nominal angle of 10 and a tolerance of 20, min is 350 and max 30; after
            // turning they become 170 and 210, a hue of 50 becomes 230 and is clamped to 210,
            // which turns back to 30.
            if (max < 90 || max > 270)
            {
                hue = NormalizeAngle(hue + 180);
                min = NormalizeAngle(min + 180);
                max = NormalizeAngle(max + 180);
                hue = Utilities.Clamp<double>(min, max, hue);
                hue = NormalizeAngle(hue - 180);
            }
            else
            {
                hue = Utilities.Clamp<double>(min, max, hue);
            }
            return hue;
        }

        /// <summary>
        /// Adds or subtracts 360 at most once, so only inputs from -360 to 720 are brought into
        /// range, and exactly 360 stays 360.
        /// </summary>
        private static double NormalizeAngle(double angle)
        {
            if (angle < 0)
            {
                angle += 360.0f;
            }
            if (angle > 360)
            {
                angle -= 360.0f;
            }

            return angle;
        }

        /// <summary>
        /// Sets the public selection, which redraws the wheel and raises SelectionChanged when the
        /// color changes.
        /// </summary>
        private void SelectColorFromXY(int x, int y)
        {
            SelectedHSVColor = HSVColorFromXY(x, y, AdjustHueAngleOnly);
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            DrawWheel();
        }

        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawWheel();
        }

        /// <summary>
        /// Only the left button starts a drag, and only over a visible, draggable point.
        /// </summary>
        private void WheelImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                System.Windows.Point p = e.GetPosition(WheelImage);
                NamedPoint np = GetNamedPoint(p.X, p.Y);
                if (np != null && np.Visible == true && np.Draggable == true)
                {
                    m_movePoint = np;
                    // Location was stored by the last DrawWheel, so the offset is measured from
                    // where the marker is currently drawn.
                    m_offsetX = (int)(p.X - np.Location.X);
                    m_offsetY = (int)(p.Y - np.Location.Y);
                    MoveNamedPoint(np, (int)p.X, (int)p.Y);
                }
            }
        }

        /// <summary>
        /// Picks a resize cursor from the point's hue in 45-degree sectors, each sector together
        /// with its opposite one; null restores the default cursor.
        /// </summary>
        private void SetOverrideCursor(NamedPoint np)
        {
            if (np == null)
            {
                Mouse.OverrideCursor = null;
            }
            else
            {
                HSVColor c = np.SelectedColor;
                // Checks run in order, so a boundary hue such as exactly 22.5 gets the first
                // matching cursor, SizeNS.
                if (c.Hue >= 337.5 || c.Hue <= 22.5 || (c.Hue >= 157.5 && c.Hue <= 202.5))
                {
                    Mouse.OverrideCursor = Cursors.SizeNS;
                }
                else if ((c.Hue >= 22.5 && c.Hue <= 67.5) || (c.Hue >= 202.5 && c.Hue <= 247.5))
                {
                    Mouse.OverrideCursor = Cursors.SizeNWSE;
                }
                else if ((c.Hue >= 67.5 && c.Hue <= 112.5) || (c.Hue >= 247.5 && c.Hue <= 292.5))
                {
                    Mouse.OverrideCursor = Cursors.SizeWE;
                }
                else
                {
                    Mouse.OverrideCursor = Cursors.SizeNESW;
                }
            }
        }

        /// <summary>
        /// While dragging, each move updates the dragged point. Otherwise the pointer is only
        /// hit-tested so the cursor can show that a point can be grabbed.
        /// </summary>
        private void WheelImage_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point p = e.GetPosition(WheelImage);
            if (m_movePoint != null)
            {
                SetOverrideCursor(m_movePoint);
                MoveNamedPoint(m_movePoint, (int)p.X, (int)p.Y);

                if (NoSelector == false)
                {
                    SelectColorFromXY((int)p.X, (int)p.Y);
                }
            }
            else
            {
                // Without a drag, the cursor tracks the hue of whichever draggable point lies
                // under the pointer, or goes back to the default.
                NamedPoint np = GetNamedPoint(p.X, p.Y);
                if(m_movePoint != null)
                {
                    SetOverrideCursor(m_movePoint);
                }
                else if (np != null && np.Visible == true && np.Draggable == true)
                {
                    SetOverrideCursor(np);
                }
                else
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// Ends any drag and clears the cursor.
        /// </summary>
        private void WheelImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            m_movePoint = null;
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Only the cursor is cleared; m_movePoint stays set, so a drag that leaves the image still
        /// continues when the pointer comes back, until a mouse up on the image.
        /// </summary>
        private void WheelImage_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// A marker tied to a color on the wheel, with settings for its look (marker, size, border,
        /// radial line) and for how dragging may change its hue.
        /// </summary>
        public class NamedPoint
        {
            private ColorWheel m_colorWheel;
            private QCColor m_color;

            public NamedPoint(string name, HSVColor color, ColorWheel colorWheel)
            {
                this.Name = name;
                this.SelectedColor = color;
                this.HueAngleOnly = false;
                // -1 turns hue limiting off; MoveNamedPoint only limits when this is 0 or more.
                this.NominalHueAngle = -1;
                this.PlusMinus = 0;
                this.Visible = true;
                this.Draggable = true;
                this.LineStyle= LineType.Solid;
                this.LineColor = QCColor.White;
                // A width of 0 means no radial line is drawn.
                this.LineWidth = 0;
                // -1 keeps LineColor, and the same convention applies to InvertBorderColorAngle
                // below.
                this.InvertLineColorAngle = -1;
                this.Marker = MarkerType.Circle;
                this.Size = 6;
                this.BorderWidth = 2;
                this.BorderColor = QCColor.White;
                this.InvertBorderColorAngle = -1;
                // 0 makes the fill follow the point's own selected color.
                this.InvertColorAngle = 0;
                m_color = QCColor.Black;
                m_colorWheel = colorWheel;
                this.Location = default(PointD);
            }

            public enum LineType { Dash, DashDot, DashDotDot, Dot, Solid };

            public string Name { get; set; }

            public HSVColor SelectedColor { get; set; }

            public bool HueAngleOnly { get; set; }

            public bool Visible { get; set; }

            public bool Draggable { get; set; }

            public double NominalHueAngle { get; set; }

            public double PlusMinus { get; set; }

            public QCColor LineColor { get; set; }

            public int LineWidth { get; set; }

            public LineType LineStyle { get; set; }

            public int InvertLineColorAngle { get; set; }

            public int BorderWidth { get; set; }

            public QCColor BorderColor { get; set; }

            public int InvertBorderColorAngle { get; set; }

            public int InvertColorAngle { get; set; }

            public QCColor Color { get; set; }

            public enum MarkerType { Circle, Triangle, Square, Diamond };

            public MarkerType Marker { get; set; }

            public int Size { get; set; }

            public double HueOffset { get; set; }

        
            public PointD Location { get; set; }

        }
    }
}
